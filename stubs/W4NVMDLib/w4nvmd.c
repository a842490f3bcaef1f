/* Stands in for W4NVMDLib.dll, the native motion-detection library of Teldalia.Common's
 * VMDLibrary (the Search module's smart search runs the played-back frames of a camera through
 * it, with the regions drawn on the tile). No detector is here: each region of the setup (the
 * bounding box of its points, drawn on a palette of the setup's Width x Height, scaled to the
 * frame) is compared with the same region of the frame before, and the analysis answers the
 * share, in percent, of the region's pixels that changed (the largest of the regions; 0 for the
 * first frame). The result callback is registered through a pointer cut to 32 bits, which a
 * 64-bit process cannot call: it is kept and not called, and the motion map is not kept. */
#include <stdlib.h>
#include <string.h>

#define MAX_HANDLES 16
#define MAX_REGIONS 32

typedef struct { int left, top, right, bottom; } region;

typedef struct {
    int used, width, height, count, callback;
    region regions[MAX_REGIONS];
    unsigned char *previous;
    int previous_size;
} detector;

static detector detectors[MAX_HANDLES];

static detector *find(unsigned int handle)
{
    if (handle < 1 || handle > MAX_HANDLES || !detectors[handle - 1].used) return 0;
    return &detectors[handle - 1];
}

unsigned int W4NVMDCreate(void)
{
    for (int i = 0; i < MAX_HANDLES; i++)
        if (!detectors[i].used) {
            memset(&detectors[i], 0, sizeof detectors[i]);
            detectors[i].used = 1;
            return (unsigned int)(i + 1);
        }
    return 0;
}

int W4NVMDDestroy(unsigned int handle)
{
    detector *d = find(handle);
    if (!d) return 0;
    free(d->previous);
    memset(d, 0, sizeof *d);
    return 1;
}

/* The integer value of attribute name="n" within [from, to), or fallback. */
static int attribute(const char *from, const char *to, const char *name, int fallback)
{
    size_t length = strlen(name);
    for (const char *p = from; p && p + length + 2 < to; p++)
        if (strncmp(p, name, length) == 0 && p[length] == '=' && p[length + 1] == '"' && (p == from || p[-1] == ' '))
            return atoi(p + length + 2);
    return fallback;
}

/* The setup XML of VASetup: <VASetup Width Height ...><VAItems><VAItem ...><VAPoints>
 * <VAPoint X Y /> ... */
int W4NVMDSetup(unsigned int handle, const char *xml)
{
    detector *d = find(handle);
    if (!d || !xml) return 0;
    const char *end = xml + strlen(xml);
    const char *root = strstr(xml, "<VASetup");
    if (!root) return 0;
    const char *rootEnd = strchr(root, '>');
    d->width = attribute(root, rootEnd, "Width", 0);
    d->height = attribute(root, rootEnd, "Height", 0);
    d->count = 0;
    for (const char *item = strstr(rootEnd, "<VAItem "); item && d->count < MAX_REGIONS; item = strstr(item + 1, "<VAItem ")) {
        const char *itemEnd = strstr(item, "</VAItem>");
        if (!itemEnd) itemEnd = end;
        region r = { 1 << 30, 1 << 30, -1, -1 };
        for (const char *point = strstr(item, "<VAPoint "); point && point < itemEnd; point = strstr(point + 1, "<VAPoint ")) {
            const char *pointEnd = strchr(point, '>');
            int x = attribute(point, pointEnd, "X", 0), y = attribute(point, pointEnd, "Y", 0);
            if (x < r.left) r.left = x;
            if (y < r.top) r.top = y;
            if (x > r.right) r.right = x;
            if (y > r.bottom) r.bottom = y;
        }
        if (r.right >= r.left && r.bottom >= r.top)
            d->regions[d->count++] = r;
    }
    return 1;
}

int W4NVMDCallBackReg(unsigned int handle, int resultCallback)
{
    detector *d = find(handle);
    if (!d) return 0;
    d->callback = resultCallback;
    return 1;
}

int W4NVMDGetMotion(unsigned int handle, unsigned char *buffer, int width, int height)
{
    return 0;
}

/* bufferFormat 0: YUV 4:2:2 (2 bytes a pixel), 1: RGB (3 bytes a pixel). */
int W4NVMDAnalysis(unsigned int handle, int bufferFormat, const unsigned char *buffer, int imageWidth, int imageHeight)
{
    detector *d = find(handle);
    if (!d || !buffer || imageWidth <= 0 || imageHeight <= 0) return 0;
    int pixel = bufferFormat == 1 ? 3 : 2, size = imageWidth * imageHeight * pixel, level = 0;
    if (d->previous && d->previous_size == size) {
        for (int i = 0; i < d->count; i++) {
            region r = d->regions[i];
            int paletteWidth = d->width > 0 ? d->width : imageWidth, paletteHeight = d->height > 0 ? d->height : imageHeight;
            int left = r.left * imageWidth / paletteWidth, right = r.right * imageWidth / paletteWidth;
            int top = r.top * imageHeight / paletteHeight, bottom = r.bottom * imageHeight / paletteHeight;
            if (left < 0) left = 0;
            if (top < 0) top = 0;
            if (right > imageWidth) right = imageWidth;
            if (bottom > imageHeight) bottom = imageHeight;
            int total = 0, changed = 0;
            for (int y = top; y < bottom; y++)
                for (int x = left; x < right; x++, total++) {
                    int at = (y * imageWidth + x) * pixel;
                    if (memcmp(buffer + at, d->previous + at, pixel) != 0) changed++;
                }
            if (total > 0 && changed * 100 / total > level) level = changed * 100 / total;
        }
    } else {
        free(d->previous);
        d->previous = malloc(size);
        d->previous_size = size;
    }
    if (d->previous) memcpy(d->previous, buffer, size);
    return level;
}

int W4NVMDAnalysisWithDiffBuffer(unsigned int handle, int bufferFormat, const unsigned char *buffer, int imageWidth, int imageHeight, int flip)
{
    return W4NVMDAnalysis(handle, bufferFormat, buffer, imageWidth, imageHeight);
}
