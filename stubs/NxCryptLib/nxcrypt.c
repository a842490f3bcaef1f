/* Stands in for NxCryptLib.dll, the native encryption library that Teldalia.Common's NxCrypt
 * wrapper loads (ARIAEncrypt/ARIADecrypt: a backup package's password, stored encrypted). The
 * ARIA cipher and the product's key are not here: this library encrypts with XTEA (64 rounds) in
 * counter mode under a key of its own and writes the cipher text as hex, so the text stays ASCII
 * as the wrapper expects. What it encrypts it decrypts; nothing else.
 * The wrapper passes the plain text with no length: it is read up to its first byte that is not
 * printable ASCII (the wrapper turns every other character into '?'), at most 120 bytes. */
#include <stdint.h>
#include <string.h>

static const uint32_t key[4] = { 0x54656c64u, 0x616c6961u, 0x4e784372u, 0x79707421u };

static void xtea(uint32_t v[2])
{
    uint32_t v0 = v[0], v1 = v[1], sum = 0, delta = 0x9E3779B9u;
    for (int i = 0; i < 32; i++) {
        v0 += (((v1 << 4) ^ (v1 >> 5)) + v1) ^ (sum + key[sum & 3]);
        sum += delta;
        v1 += (((v0 << 4) ^ (v0 >> 5)) + v0) ^ (sum + key[(sum >> 11) & 3]);
    }
    v[0] = v0; v[1] = v1;
}

/* XORs the data with the key stream of the counter blocks (counter mode: the same call decrypts). */
static void crypt(unsigned char *data, int size)
{
    for (int i = 0; i < size; i += 8) {
        uint32_t block[2] = { (uint32_t)(i / 8), 0x4e784372u };
        xtea(block);
        for (int j = 0; j < 8 && i + j < size; j++)
            data[i + j] ^= (unsigned char)(block[j / 4] >> (8 * (j % 4)));
    }
}

int ARIAEncrypt(unsigned char *plainText, unsigned char *encryptText)
{
    static const char hex[] = "0123456789abcdef";
    unsigned char buffer[120];
    int size = 0;
    while (size < (int)sizeof buffer && plainText[size] >= 0x20 && plainText[size] < 0x7f) {
        buffer[size] = plainText[size];
        size++;
    }
    if (size == 0)
        return 0;
    crypt(buffer, size);
    for (int i = 0; i < size; i++) {
        encryptText[2 * i] = hex[buffer[i] >> 4];
        encryptText[2 * i + 1] = hex[buffer[i] & 15];
    }
    return 2 * size;
}

static int nibble(unsigned char c)
{
    if (c >= '0' && c <= '9') return c - '0';
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    return -1;
}

int ARIADecrypt(unsigned char *encryptText, int encryptTextSize, unsigned char *decryptText)
{
    int size = encryptTextSize / 2;
    if (encryptTextSize <= 0 || encryptTextSize % 2 != 0 || size > 120)
        return 0;
    for (int i = 0; i < size; i++) {
        int high = nibble(encryptText[2 * i]), low = nibble(encryptText[2 * i + 1]);
        if (high < 0 || low < 0)
            return 0;
        decryptText[i] = (unsigned char)(high * 16 + low);
    }
    crypt(decryptText, size);
    return size;
}
