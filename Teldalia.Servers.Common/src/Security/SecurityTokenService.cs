using System;
using System.Xml.Serialization;
using System.IO;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Net;
using Teldalia.Common.Generic;

namespace Teldalia.Servers.Common.Security
{
    /// <summary>
    /// Single shared instance built in the static constructor. The protected constructor still
    /// allows subclasses.
    /// </summary>
    [Serializable]
    public class SecurityTokenService : MarshalByRefForever
    {
        //Static Consts
        private const string rsaKey = "<RSAKeyValue><Modulus>lXNwbW0lqXn3ywwQnFTE2tL+SJIUk50HQCcEyykyaLSvKSAHsZ6zsmMM4V6kBh2eqIk7UxGJW0UTk4DuWtAY8yb9A1IejpzR+SlWj1SKSS4wVyzbBjfAznoimCGN1xKiyVnA2Y2PBxOXWB8Xc2ik6xlWTWqJ/K7LedipHwYCLaE=</Modulus><Exponent>AQAB</Exponent><P>vRYPC4XM2vQk6OL+E+N02lFZubIbI4Zl3AkkO4eoHuII2rociiTQZZkFx26jsSrW8xnYKW7Gw1nWfHWFlrk/+w==</P><Q>ylaxjjItSVeiC9aKBIgjwwptJlfdLwaZCDzcrZvNjlfMr57QxWzm0jeMVNcSZRP6X+1YTHi5nrDx9w5Xv6XqEw==</Q><DP>gg1uA6rfn6lUyal2wA8uDArv/7z01ZZW8OSIuzku9S7akDZ58rona/m389exVuX0OfiIqNa8dxiPYcMjQuvfiQ==</DP><DQ>GYeYvZVNK3zYIGBAZ9P5lylgnj7l1IIjmut6+Ji49eXUGLCULOTRtuJ1XVsJoiFELQhYZMWyvfgbf42aur6naw==</DQ><InverseQ>Ay7R16qMz8CgmPc1VFFJ80MCcDLcW90JaAXslheBmCAg26BnibFWd1nP++o/0txRMsHJG0o1l1K09h5VMFQveA==</InverseQ><D>XYYkMRZAn1IIUzR1oJ8boaSwJFHmNonp46eHRGu/c+6+PoogxnJ+GYAKq25CTuFyTB201kL/JfKQUZo5jvLy6SHlcRtcdkUGFZz/N2vT+MJpgvPPT1bDmYA6zxcq21BO4WRFsH0KbFMojPlur39FDZQgJgqhNBAD9f9J1VVIOhE=</D></RSAKeyValue>";

        private static SecurityTokenService _instance;

        static SecurityTokenService()
        {
            _instance = new SecurityTokenService();
        }

        public static SecurityTokenService Instance
        {
            get
            {
                return _instance;
            }
        }

        protected SecurityTokenService()
        {
        }

        /// <summary>
        /// Generate a security token to pass back to the client side.
        /// </summary>
        /// <param name="user">User to base all security tokens on</param>
        /// <param name="host">IP Address of remote host to restrict usage to</param>
        /// <returns></returns>
        public SecurityToken GenerateToken(User user, string host)
        {
            Token token = new Token();
            token.TokenID = user.UserID;
            token.Type = TokenType.User;
            token.HostAddress = host;
            return this.Generate(token);
        }

        /// <summary>
        /// Generate a security token to pass back to the client side.
        /// </summary>
        /// <param name="server">Server to base all security tokens on; its IP restricts usage</param>
        /// <returns></returns>
        public SecurityToken GenerateToken(Server server)
        {
            // The server's own IP becomes the only host the token is valid from.
            Token token = new Token();
            token.TokenID = server.ServerID;
            token.Type = TokenType.Server;
            token.HostAddress = server.IP;
            return this.Generate(token);
        }

        /// <summary>
        /// Validate a token 
        /// </summary>
        /// <param name="token"></param>
        /// <param name="host"></param>
        /// <returns></returns>
        public bool ValidateToken(SecurityToken token, string host)
        {
            Token securityToken;
            try
            {
                XmlSerializer tokenSz = new XmlSerializer(typeof(Token));
                // A token that fails to decrypt or deserialize counts as invalid. This method
                // never throws for it.
                TextReader tokenTr = new StringReader(TeldaliaEncryption.DecryptString(token.Value, 1024, rsaKey));
                securityToken = (Token)tokenSz.Deserialize(tokenTr);
            }
            catch
            {
                return false;
            }

            // The host is compared only when VerifyHashCode is true; otherwise the result is
            // always false.
            if (token.VerifyHashCode)
            {
                return securityToken.CheckHost(host);
            }
            return false;
        }

        /// <summary>
        /// Get User/Server ID from token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public int GetID(SecurityToken token)
        {
            // Unlike ValidateToken, GetID and IsServer let decryption and XML errors propagate,
            // and neither checks the host.
            XmlSerializer tokenSz = new XmlSerializer(typeof(Token));
            TextReader tokenTr = new StringReader(TeldaliaEncryption.DecryptString(token.Value, 1024, rsaKey));
            Token securityToken = (Token)tokenSz.Deserialize(tokenTr);

            return securityToken.TokenID;
        }

        /// <summary>
        /// Determine if the token was generated against a server object.
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public bool IsServer(SecurityToken token)
        {
            XmlSerializer tokenSz = new XmlSerializer(typeof(Token));
            TextReader tokenTr = new StringReader(TeldaliaEncryption.DecryptString(token.Value, 1024, rsaKey));
            Token securityToken = (Token)tokenSz.Deserialize(tokenTr);

            return securityToken.Type == TokenType.Server;
        }

        /// <summary>
        /// Determine if the token was generated agains a user.
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public bool IsUser(SecurityToken token)
        {
            // Any type other than Server counts as a user.
            return !this.IsServer(token);
        }

        private SecurityToken Generate(Token securityToken)
        {
            Teldalia.Common.Net.SecurityToken token = new Teldalia.Common.Net.SecurityToken();
            //Generate token
            XmlSerializer tokenSz = new XmlSerializer(typeof(Token));
            StringWriter tokenTr = new StringWriter();
            // The token is encrypted as XML. Renaming Token's properties changes that XML and
            // breaks tokens issued earlier.
            tokenSz.Serialize(tokenTr, securityToken);
            //Fill the SecurityToken object
            token.Assigned = DateTime.Now;
            token.Value = TeldaliaEncryption.EncryptString(tokenTr.ToString(), 1024, rsaKey);

            return token;
        }

        /// <summary>
        /// AM I ALIVE FUNCTION
        /// FOR SS HEART BEAT
        /// </summary>
        /// <returns></returns>
        public bool IsAlive()
        {
            // Always true, so a successful reply alone shows the service is reachable.
            return true;
        }
    }

    /// <summary>
    /// XmlSerializer needs the implicit public constructor and the public read/write properties.
    /// </summary>
    [Serializable]
    public class Token
    {
        private TokenType _type;
        private int _TokenID;
        private string _ip;

        /// <summary>
        /// Type of token
        /// </summary>
        public TokenType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// ID of object
        /// </summary>
        public int TokenID
        {
            get { return _TokenID; }
            set { _TokenID = value; }
        }

        /// <summary>
        /// Address of object
        /// </summary>
        public string HostAddress
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public bool CheckHost(string Address)
        {
            return _ip.CompareTo(Address) == 0;
        }

    }
}
