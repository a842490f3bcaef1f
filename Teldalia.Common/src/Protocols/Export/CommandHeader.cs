/*
 * Header of an export protocol message: a command, its type, the header's own size and the length
 * of a data part that follows. A header is built from its fields or parsed from a byte buffer
 * through StreamDataUtilities, and ToByteArray turns it back into bytes. HeaderSize and GetSize
 * use the marshaled size of the struct.
 */
using System.Runtime.InteropServices;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Protocols.Export
{
    public struct CommandHeader : IProtocolData
    {
        private int _exportHeaderSize;
        private Command _exportCommand;
        private CommandType _exportCommandType;
        private int _exportDataSize;
        public CommandHeader(Command command, CommandType commandType) : this(command, commandType, 0)
        {
        }
        public CommandHeader(Command command, CommandType commandType, int dataSize)
        {
            // Records the marshaled size of this struct, the same number GetSize returns; a header
            // made with default(CommandHeader) instead has 0 here.
            _exportHeaderSize = Marshal.SizeOf(typeof(CommandHeader));
            _exportCommand = command;
            _exportCommandType = commandType;
            _exportDataSize = dataSize;
        }
        public CommandHeader(byte[] buffer)
        {
            var ch = StreamDataUtilities.FromByteArray<CommandHeader>(buffer);
            _exportHeaderSize = ch.HeaderSize;
            _exportCommand = ch.Command;
            _exportCommandType = ch.CommandType;
            _exportDataSize = ch.DataSize;
        }

        #region "IProtocolData"
        public int HeaderSize
        {
            get { return _exportHeaderSize; }
            set { _exportHeaderSize = value; }
        }

        public Command Command
        {
            get { return _exportCommand; }
            set { _exportCommand = value; }
        }

        public CommandType CommandType
        {
            get { return _exportCommandType; }
            set { _exportCommandType = value; }
        }

        public int DataSize
        {
            get { return _exportDataSize; }
            set { _exportDataSize = value; }
        }

        public bool HaveDataPart
        {
            get
            {
                // Zero or a negative size both mean no data part follows.
                if ((_exportDataSize <= 0))
                {
                    return false;
                }
                return true;
            }
        }
        public void FromByteArray(byte[] buffer)
        {
            this.FromByteArray(buffer, 0, (buffer.Length));
        }

        public void FromByteArray(byte[] buffer, int startIndex, int count)
        {
            // Assigning this replaces every field of the struct with the parsed header, including
            // HeaderSize, which is taken from the buffer rather than recomputed.
            this = StreamDataUtilities.FromByteArray<CommandHeader>(buffer, startIndex, count);
        }

        public byte[] ToByteArray()
        {
            return StreamDataUtilities.ToByteArray(this);
        }

        public int GetSize()
        {
            return Marshal.SizeOf(this);
        }

        #endregion
    }
}
