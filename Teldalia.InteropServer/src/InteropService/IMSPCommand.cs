using System;
using System.Globalization;
using System.Text;

namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// One IMSP message. On the wire a message is a start line and its fields, one a line, the
    /// Content field last; ContentLength bytes of content follow "Content: " and an empty line
    /// ends the message:
    /// <code>
    /// IMSP/1.0                      (a reply: IMSP/1.0 &lt;code&gt; &lt;name&gt;, e.g. IMSP/1.0 405 AuthorizeFail)
    /// MessageID: 7                  (optional, echoed in the reply)
    /// FieldType: String             (optional; Hex: Command is the value, e.g. 0x10002)
    /// Command: GetCameras
    /// ContentEncoding: None         (None, Ascii, Base64, UTF8, UTF16)
    /// ContentLength: 38
    /// Content: &lt;?xml ...?&gt;...
    /// </code>
    /// Lines end with CR LF; the message ends with CR LF CR LF.
    /// </summary>
    public class IMSPCommand
    {
        public const string Version = "1.0";
        private const string StartToken = "IMSP/";
        private const int MaxHeaderSize = 8192;
        private const string CrLf = "\r\n";

        public string MessageID { get; set; }
        public IMSPFieldType FieldTypeEnum { get; set; }
        public IMSPCommandType CommandEnum { get; set; }
        public IMSPConentEncodingType ContentEncodingTypeEnum { get; set; }
        public int ContentLength { get; set; }
        public string Content { get; set; }

        public IMSPCommand()
        {
            MessageID = "0";
            Content = string.Empty;
            ContentEncodingTypeEnum = IMSPConentEncodingType.None;
        }

        /// <summary>
        /// Content as text: Base64 and UTF16 content is Base64 of UTF-16 bytes, UTF8 content Base64
        /// of UTF-8 bytes (as MakeContents writes them); other content is the text itself.
        /// </summary>
        public string DecodingContent()
        {
            if (string.IsNullOrEmpty(Content))
                return string.Empty;

            switch (ContentEncodingTypeEnum)
            {
                case IMSPConentEncodingType.Base64:
                case IMSPConentEncodingType.UTF16:
                    return Encoding.Unicode.GetString(Convert.FromBase64String(Content));
                case IMSPConentEncodingType.UTF8:
                    return Encoding.UTF8.GetString(Convert.FromBase64String(Content));
                default:
                    return Content;
            }
        }

        /// <summary>
        /// Reads one message from the start of data. OK with parsedSize 0: the message is not
        /// complete yet. OK with parsedSize &gt; 0: command holds the message of that many bytes.
        /// Any other code: parsedSize bytes are to be dropped, and command (when not null) names the
        /// message that the error answers.
        /// </summary>
        public static IMSPErrorCode Parse(byte[] data, int size, out int parsedSize, out IMSPCommand command)
        {
            parsedSize = 0;
            command = null;

            int lineEnd = IndexOf(data, 0, size, CrLf);
            if (lineEnd < 0)
            {
                if (size > MaxHeaderSize)
                {
                    parsedSize = size;
                    return IMSPErrorCode.InvalidSyntax;
                }
                return IMSPErrorCode.OK;
            }

            string startLine = Encoding.ASCII.GetString(data, 0, lineEnd);
            if (!startLine.StartsWith(StartToken))
            {
                parsedSize = lineEnd + 2;
                return IMSPErrorCode.InvalidSyntax;
            }

            IMSPCommand cmd = new IMSPCommand();
            string commandText = null;
            string encodingText = null;
            int contentLength = 0;
            int contentStart = -1;
            int pos = lineEnd + 2;
            while (true)
            {
                lineEnd = IndexOf(data, pos, size, CrLf);
                if (lineEnd < 0)
                {
                    if (size > MaxHeaderSize)
                    {
                        parsedSize = size;
                        return IMSPErrorCode.InvalidSyntax;
                    }
                    return IMSPErrorCode.OK;
                }

                // An empty line ends a message that has no Content field.
                if (lineEnd == pos)
                {
                    pos += 2;
                    break;
                }

                string line = Encoding.ASCII.GetString(data, pos, lineEnd - pos);
                int colon = line.IndexOf(':');
                if (colon <= 0)
                {
                    parsedSize = lineEnd + 2;
                    command = cmd;
                    return IMSPErrorCode.InvalidSyntax;
                }

                string value = line.Substring(colon + 1).Trim();
                IMSPFieldKind kind;
                TryParseEnum(line.Substring(0, colon).Trim(), out kind);
                if (kind == IMSPFieldKind.Content)
                {
                    // The content is read by its length: XML content holds line breaks too.
                    contentStart = pos + colon + 1;
                    if (contentStart < size && data[contentStart] == (byte)' ')
                        contentStart++;
                    break;
                }

                switch (kind)
                {
                    case IMSPFieldKind.MessageID:
                        cmd.MessageID = value;
                        break;
                    case IMSPFieldKind.FieldType:
                        IMSPFieldType fieldType;
                        if (TryParseEnum(value, out fieldType))
                            cmd.FieldTypeEnum = fieldType;
                        break;
                    case IMSPFieldKind.Command:
                        commandText = value;
                        break;
                    case IMSPFieldKind.ContentEncoding:
                        encodingText = value;
                        break;
                    case IMSPFieldKind.ContentLength:
                        if (!int.TryParse(value, out contentLength) || contentLength < 0)
                        {
                            parsedSize = lineEnd + 2;
                            command = cmd;
                            return IMSPErrorCode.InvalidSyntax;
                        }
                        break;
                }
                pos = lineEnd + 2;
            }

            if (contentStart >= 0)
            {
                // Content, then the empty line that ends the message.
                if (contentStart + contentLength + 4 > size)
                    return IMSPErrorCode.OK;

                cmd.ContentLength = contentLength;
                cmd.Content = Encoding.UTF8.GetString(data, contentStart, contentLength);
                pos = contentStart + contentLength;
                if (IndexOf(data, pos, pos + 4, CrLf + CrLf) != pos)
                {
                    int next = IndexOf(data, pos, size, CrLf + CrLf);
                    parsedSize = next < 0 ? size : next + 4;
                    command = cmd;
                    return IMSPErrorCode.InvalidEndSyntax;
                }
                pos += 4;
            }

            parsedSize = pos;
            command = cmd;

            if (startLine.Substring(StartToken.Length).Trim() != Version)
                return IMSPErrorCode.MismatchVersion;

            if (encodingText != null)
            {
                IMSPConentEncodingType encoding;
                if (!TryParseEnum(encodingText, out encoding))
                    return IMSPErrorCode.UnknownContentEncoding;
                cmd.ContentEncodingTypeEnum = encoding;
            }

            IMSPCommandType commandType;
            if (!ParseCommand(commandText, cmd.FieldTypeEnum, out commandType))
                return IMSPErrorCode.UnknownCommand;
            cmd.CommandEnum = commandType;

            return IMSPErrorCode.OK;
        }

        /// <summary>
        /// The bytes of a reply (code given) or of a message sent by the server.
        /// </summary>
        public static byte[] MakePacket(string messageID, IMSPFieldType fieldType, IMSPCommandType commandType,
            IMSPErrorCode errorCode, IMSPConentEncodingType encodingType, string content)
        {
            byte[] body = Encoding.UTF8.GetBytes(content ?? string.Empty);
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}{1} {2} {3}\r\n", StartToken, Version, (int)errorCode, errorCode);
            sb.AppendFormat("{0}: {1}\r\n", IMSPFieldKind.MessageID, messageID);
            sb.AppendFormat("{0}: {1}\r\n", IMSPFieldKind.FieldType, fieldType);
            sb.AppendFormat("{0}: {1}\r\n", IMSPFieldKind.Command,
                fieldType == IMSPFieldType.Hex ? "0x" + ((int)commandType).ToString("X") : commandType.ToString());
            sb.AppendFormat("{0}: {1}\r\n", IMSPFieldKind.ContentEncoding, encodingType);
            sb.AppendFormat("{0}: {1}\r\n", IMSPFieldKind.ContentLength, body.Length);
            sb.AppendFormat("{0}: ", IMSPFieldKind.Content);

            byte[] header = Encoding.ASCII.GetBytes(sb.ToString());
            byte[] end = Encoding.ASCII.GetBytes(CrLf + CrLf);
            byte[] packet = new byte[header.Length + body.Length + end.Length];
            Buffer.BlockCopy(header, 0, packet, 0, header.Length);
            Buffer.BlockCopy(body, 0, packet, header.Length, body.Length);
            Buffer.BlockCopy(end, 0, packet, header.Length + body.Length, end.Length);
            return packet;
        }

        private static bool ParseCommand(string text, IMSPFieldType fieldType, out IMSPCommandType commandType)
        {
            commandType = IMSPCommandType.Undefined;
            if (string.IsNullOrEmpty(text))
                return false;

            if (fieldType == IMSPFieldType.Hex)
            {
                int value;
                string hex = text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? text.Substring(2) : text;
                if (!int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value)
                    || !Enum.IsDefined(typeof(IMSPCommandType), value))
                    return false;
                commandType = (IMSPCommandType)value;
                return true;
            }

            return TryParseEnum(text, out commandType) && Enum.IsDefined(typeof(IMSPCommandType), commandType);
        }

        private static bool TryParseEnum<T>(string text, out T value) where T : struct
        {
            value = default(T);
            int number;
            // A number is no name: Enum.TryParse would take any number.
            if (string.IsNullOrEmpty(text) || int.TryParse(text, out number))
                return false;
            return Enum.TryParse(text, true, out value);
        }

        /// <summary>
        /// First place of token in data[start, end), or -1.
        /// </summary>
        private static int IndexOf(byte[] data, int start, int end, string token)
        {
            byte[] t = Encoding.ASCII.GetBytes(token);
            for (int n = start; n + t.Length <= end; n++)
            {
                int k = 0;
                while (k < t.Length && data[n + k] == t[k]) k++;
                if (k == t.Length)
                    return n;
            }
            return -1;
        }
    }
}
