/*
 * Turns a command-line argument list into user name, password, server address, server port and
 * start module. It also accepts a single URI-style argument, which it first rewrites into separate
 * options. Options it does not know are passed to the virtual HandleProgramOption for subclasses.
 * GetSessionArguments produces the reverse, an argument string carrying the current session that
 * this parser can read back. Later options overwrite earlier ones with the same name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// Program Argument Type
    /// </summary>
    public class ClientProgramArgs
    {
        #region "Variable Declaration"

        protected const string PROGRAM_ARGS_STARTMODULE = "startmodule";
        protected const string PROGRAM_ARGS_USERNAME = "username";
        protected const string PROGRAM_ARGS_USERPASSWORD = "userpassword";
        protected const string PROGRAM_ARGS_USERNPASSWORD = "usernpassword";
        protected const string PROGRAM_ARGS_LOCAL = "local";
        protected const string PROGRAM_ARGS_MCSADDRESS = "mcsaddress";
        protected const string PROGRAM_ARGS_MCSPORT = "mcsport";

        protected string _userName;
        protected string _userPassword;
        protected string _branelorAddress;
        protected int _branelorPort;

        /// <summary>
        /// Defaults to the name "None", so StartModuleType is None when no start module option is
        /// given.
        /// </summary>
        protected string _startModule = ClientModuleType.None.ToString();

        #endregion

        #region "Constructor..."

        public ClientProgramArgs(List<string> cmdLineArgs)
        {
            #region Redirect URI

            if (cmdLineArgs.Count == 1)
            {
                int uriParser = cmdLineArgs[0].IndexOf("://", StringComparison.Ordinal);

                if (uriParser >= 0)
                {
                    string escapedUriValue = cmdLineArgs[0].Substring(uriParser + "://".Length);
                    cmdLineArgs.Clear();

                    foreach (string uriStr in escapedUriValue.Split('&'))
                    {
                        cmdLineArgs.Add("/" + uriStr.Replace("/", string.Empty));
                    }
                }
            }
            #endregion

            foreach (string commandLineArgument in cmdLineArgs)
            {
                string argOption = string.Empty;
                string argDetail = string.Empty;

                // Splits at the first ':' only, and only when it is not the first character. For
                // example, "/mcsaddress:host:1" gives the option "/mcsaddress" and the detail
                // "host:1".
                if (commandLineArgument.IndexOf(':') > 0)
                {
                    //Option:Detail Arg
                    argOption = commandLineArgument.Substring(0, commandLineArgument.IndexOf(':'));
                    argDetail = commandLineArgument.Substring(commandLineArgument.IndexOf(':') + 1, commandLineArgument.Length - commandLineArgument.IndexOf(':') - 1);
                }
                else
                {
                    //Option Only Arg
                    argOption = commandLineArgument;
                }

                // Arguments that do not start with '/' are ignored. Option names are matched
                // without regard to case, but detail values keep their case.
                if (argOption.Length > 0 && argOption[0] == '/')
                {
                    argOption = argOption.Substring(1, argOption.Length - 1).ToLowerInvariant();

                    switch (argOption)
                    {
                        // Accepted but has no effect in this class.
                        case PROGRAM_ARGS_LOCAL:
                            break;
                        case PROGRAM_ARGS_USERNAME:
                            _userName = argDetail;
                            break;
                        case PROGRAM_ARGS_USERPASSWORD:
                            _userPassword = argDetail;
                            break;
                        case PROGRAM_ARGS_USERNPASSWORD:
                            // The detail is stored as its MD5 hash. Plain "userpassword" stores
                            // the detail unchanged.
                            _userPassword = TeldaliaEncryption.GetMd5Hash(argDetail);
                            break;
                        case PROGRAM_ARGS_MCSADDRESS:
                            _branelorAddress = argDetail;
                            break;
                        case PROGRAM_ARGS_MCSPORT:
                            // A detail that is empty or not a number makes Convert.ToInt32 throw,
                            // which ends the constructor.
                            _branelorPort = Convert.ToInt32(argDetail);
                            break;
                        case PROGRAM_ARGS_STARTMODULE:
                            _startModule = argDetail;
                            break;
                        default:
                            HandleProgramOption(argOption, argDetail);
                            break;
                    }
                }
            }
        }

        #endregion

        public string StartModule
        {
            get { return _startModule; }
        }

        public ClientModuleType StartModuleType
        {
            get
            {
                // The string must exactly match an enum member name, case included. Any other
                // value, including a number such as "1", yields None.
                if (!Enum.IsDefined(typeof(ClientModuleType), _startModule))
                    return ClientModuleType.None;

                return (ClientModuleType)Enum.Parse(typeof(ClientModuleType), _startModule);
            }
        }

        [XmlIgnore]
        public string UserName
        {
            get { return _userName; }
        }

        [XmlIgnore]
        public string UserPassword
        {
            get { return _userPassword; }
        }

        public string BRANELORAddress
        {
            get { return _branelorAddress; }
        }

        public int BRANELORPort
        {
            get { return _branelorPort; }
        }

        /// <summary>
        /// True only when a non-empty user name has been parsed. After ResetUserInformation it
        /// returns false.
        /// </summary>
        public bool CanUseSession
        {
            get
            {
                if (_userName != null && _userName.Length > 0)
                    return true;

                return false;
            }
        }

        protected virtual void HandleProgramOption(string optionName, string detailData)
        {

        }

        public void ResetUserInformation()
        {
            _userName = string.Empty;
            _userPassword = string.Empty;
        }

        public void SetSessionInformation(string addr, int port)
        {
            _branelorAddress = addr;
            _branelorPort = port;
        }

        /// <summary>
        /// For user "bob", password "x", address "srv" and port 9000, the result is /username:"bob"
        /// /userpassword:"x" /mcsaddress:"srv" /mcsport:"9000". The password goes under
        /// userpassword, so the receiving parser does not hash it again.
        /// </summary>
        public string GetSessionArguments(User user)
        {
            return string.Format("/{0}:\"{1}\" /{2}:\"{3}\" /{4}:\"{5}\" /{6}:\"{7}\"", ClientProgramArgs.PROGRAM_ARGS_USERNAME, user.UserName,
                ClientProgramArgs.PROGRAM_ARGS_USERPASSWORD, user.Password,
                ClientProgramArgs.PROGRAM_ARGS_MCSADDRESS, _branelorAddress, ClientProgramArgs.PROGRAM_ARGS_MCSPORT, _branelorPort);
        }
    }
}
