/*
 * Carries the login fields of the export protocol (protocol version, client Guid, user ID and
 * keep-alive duration) as a value that converts to and from raw bytes. The byte-array constructor,
 * FromByteArray and ToByteArray all go through StreamDataUtilities, so the byte layout follows
 * this struct's own layout. Equality compares all four fields.
 */
using System;
using Teldalia.Common;
using Teldalia.Common.Interfaces;
using System.Runtime.InteropServices;

namespace Teldalia.Common.Protocols.Export
{
    public struct LoginData : IProtocolData
    {
        #region Variables
        /// <summary>
        /// Default value: every field is zero and the Guid is Guid.Empty, so ProtocolVersion here
        /// is 0 rather than the current protocol version.
        /// </summary>
        public static readonly LoginData Empty;
        private uint exportProtocolVersion;
        private Guid exportClientGuid;
        private int loginUserID;
        private uint keepAliveDuration;
        #endregion

        #region Constructors
        public LoginData(System.Guid clientGuid, int userID, uint duration)
        {
            {
                // The version comes from the shared constant rather than from the caller, so
                // logins built here carry the current protocol version.
                exportProtocolVersion = ExportDefinedTypes.ProtocolVersion;
                exportClientGuid = clientGuid;
                loginUserID = userID;
                keepAliveDuration = duration;
            }
        }

        public LoginData(byte[] buffer)
        {
            {
                // Decodes into a temporary and then copies each field, so the version kept is the
                // one read from the buffer, which may differ from
                // ExportDefinedTypes.ProtocolVersion.
                LoginData temp = StreamDataUtilities.FromByteArray<LoginData>(buffer);

                exportProtocolVersion = temp.ProtocolVersion;
                exportClientGuid = temp.ClientGuid;
                loginUserID = temp.UserID;
                keepAliveDuration = temp.KeepAliveDuration;
            }
        }
        #endregion

        #region Methods
        public uint ProtocolVersion
        {
            get { return exportProtocolVersion; }
        }

        public System.Guid ClientGuid
        {
            get { return exportClientGuid; }
        }

        public int UserID
        {
            get { return loginUserID; }
        }

        public uint KeepAliveDuration
        {
            get { return keepAliveDuration; }
        }

        public void FromByteArray(byte[] buffer)
        {
            // Decodes the whole buffer from offset 0; a null buffer throws at buffer.Length.
            FromByteArray(buffer, 0, buffer.Length);
        }

        public void FromByteArray(byte[] buffer, int startIndex, int count)
        {
                // Overwrites all four fields of this instance at once with the decoded value.
                this = StreamDataUtilities.FromByteArray<LoginData>(buffer, startIndex, count);
        }

        public byte[] ToByteArray()
        {
                return StreamDataUtilities.ToByteArray(this);
        }

        public int GetSize()
        {
                return Marshal.SizeOf(this);
        }

        public override bool Equals(object obj)
        {
            // obj must be a boxed LoginData; another type throws InvalidCastException and null
            // throws NullReferenceException.
            LoginData temp = (LoginData)obj;
            if ((ProtocolVersion != temp.ProtocolVersion) ||
                (ClientGuid     != temp.ClientGuid) ||
                (KeepAliveDuration != temp.KeepAliveDuration) ||
                (UserID         != temp.UserID))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static bool operator ==(LoginData data1, LoginData data2)
        {
            // Defers to Equals, so two values are equal exactly when all four fields match.
            return data1.Equals(data2);
        }

        public static bool operator !=(LoginData data1, LoginData data2)
        {
            return !(data1.Equals(data2));
        }
        #endregion Methods
    }

}
