/*
 * Authenticates clients, applications and peer servers that connect over Genuine Channels
 * remoting, and gives each accepted login a token and a SessionManager session. Login first checks
 * licenses and database readiness. It then checks credentials, application permission, user kind,
 * network address filter and password expiry, and finally records the client's Host row and
 * reports a login event. ConnectServer accepts a peer server only when its remote address matches
 * the stored address or fits an allowed relay or interop case. When a connection closes, the
 * Genuine Channels global event handler ends the session, marks host and device rows disconnected
 * and reports logoff or disconnect events; a timer rotates a GUID security key every ten minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Teldalia.Common.Client;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Belikov.GenuineChannels.Security.ZeroProofAuthorization;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Net;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Security;
using Teldalia.Servers.Common.Security;
using Belikov.GenuineChannels;
using System.Threading;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using System.Net.Mail;
using System.Net.Mime;
using System.Configuration;
using System.IO;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Servers.MediaControlServer.Security;
using Teldalia.Common.Watchdog;
namespace Teldalia.Servers.MediaControlServer.Services
{
    /// <summary>
    /// Server-side security endpoint exposed as a remote object. It serves the login, session and
    /// token calls of ISecurityService, the password lookup of IAuthorizationManager, and the
    /// status probe used by the watchdog.
    /// </summary>
    public class BranelorSecurityService : MarshalByRefForever, ISecurityService, IAuthorizationManager, IWatchableService, IRemoteService
    {
        #region InnerClass
        #region Constants
        /// <summary>
        /// Ten minutes, the same period the constructor passes to the rotation timer as 60 * 10 *
        /// 1000 ms.
        /// </summary>
        private const int SECURITY_KEY_REFRESH_MINUTES = 10;
        private const double SERVICE_VERSION = 1.0;
        #endregion Constants

        #region Fields

        /// <summary>
        /// Periodic timer that drives SetSecurityKey; the field keeps the timer referenced for the
        /// life of the service.
        /// </summary>
        private Timer securityKeyTimer;
        /// <summary>
        /// Holds the latest one-shot timer that blanks previousSecurityKey; each rotation replaces
        /// it with a new timer.
        /// </summary>
        private Timer clearPreviousKeyTimer;
        private SecurityTokenService tokenService;
        private BranelorServiceManager serviceManager;

        private MediaControlServer branelor;
        /// <summary>
        /// Entity store used for users, hosts, servers, devices, licenses and settings; it is taken
        /// from the service manager in the constructor.
        /// </summary>
        private Teldalia.Servers.MediaControlServer.Data.BranelorDataStore data;
        /// <summary>
        /// Built-in system user for LoginApplication; InitializeAppUser builds it once in the
        /// constructor.
        /// </summary>
        private User appUser;
        /// <summary>
        /// Machine snapshot taken once at construction; it stays null only if creating the object
        /// itself failed.
        /// </summary>
        private ServerLocalInformation _mediaControlServerInfo;

        /// <summary>
        /// Current rotating key; the timer replaces it with a fresh GUID string on every tick.
        /// </summary>
        private string securityKey = "";
        /// <summary>
        /// Key that was current before the latest rotation, kept for two minutes so callers holding
        /// it are not cut off at the moment of rotation.
        /// </summary>
        private string previousSecurityKey = "";
        #endregion Fields

        #region Constructors
        public BranelorSecurityService(BranelorServiceManager _serviceManager)
        {
            // Due time 0 sets the first key at once on a thread-pool thread; the period of 600,000
            // ms repeats the rotation every 10 minutes.
            securityKeyTimer = new Timer(SetSecurityKey, null, 0, 60 * 10 * 1000);
            serviceManager = _serviceManager;
            // The data field must be set before InitializeAppUser runs, because the system user is
            // built from SystemSettings and the Role list of this store.
            data = serviceManager.DataStore;
            tokenService = SecurityTokenService.Instance;
            // Gives this server's own record a token so it can identify itself like any other
            // server.
            serviceManager.DataService.BranelorServerRecord.Token = tokenService.GenerateToken(serviceManager.DataService.BranelorServerRecord);

            //Create SystemUser
            InitializeAppUser();
            //Valid Session Changed
            GenuineGlobalEventProvider.GenuineChannelsGlobalEvent += new GenuineChannelsGlobalEventHandler(GenuineChannelsEventHandler);
            // SessionEnded is subscribed here, but the handler below takes no action.
            Teldalia.Servers.MediaControlServer.Security.SessionManager.SessionEnded += new EventHandler<SessionEventArgs>(SessionManager_SessionEnded);
            // Runs last so a failure while reading machine details is only logged and does not
            // stop construction.
            GetMachineInformation();
        }
        private void EventDispatchResult(Belikov.GenuineChannels.BroadcastEngine.Dispatcher dispatcher, System.Runtime.Remoting.Messaging.IMessage message, Belikov.GenuineChannels.BroadcastEngine.ResultCollector resultCollector)
        {
        }

        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// Only validates the caller's session through SessionManager; nothing is registered with
        /// the receiver here.
        /// </summary>
        public void SubscribeToEvents(Teldalia.Common.Data.INotifyEventReceiver eventReceiver)
        {
            Teldalia.Servers.MediaControlServer.Security.SessionManager.ValidateSession();
        }

        /// <summary>
        /// Handler for SessionManager.SessionEnded. Its body is empty; cleanup after a disconnect
        /// happens in GenuineChannelsEventHandler instead.
        /// </summary>
        void SessionManager_SessionEnded(object sender, SessionEventArgs e)
        {
        }

        /// <summary>
        /// Returns the ID of the session bound to the current remoting call, as SessionManager
        /// tracks it.
        /// </summary>
        public string GetSessionID()
        {
            return SessionManager.GetCurrentSessionID();
        }

        #region Login
        /// <summary>
        /// Checks run in a fixed order and each failure throws, so no session or host row exists
        /// for a refused login. The order is: per-application license or readiness gate, user
        /// lookup and password, application permission, user-kind rules, then address filter and
        /// password expiry for ordinary users. Only after all of these does it issue a token,
        /// create the session, record the host and report the login.
        /// </summary>
        public User Login(ClientApplicationType appType, string name, string password, bool requireAdmin)
        {
            License license;
            switch (appType)
            {
                case ClientApplicationType.AdminTool:
                    // AdminTool logins are refused while the data store is read only, since
                    // configuration edits could not be saved.
                    if (data.IsReadOnly)
                    {
                        throw new DBIsNotReadyException(SeverityLevel.FYI, LoggingLevel.Audit, "BRANELORConnection", "BRANELOR DataService is started but read only. Possible DB problem on BRANELOR.");
                    }
                    break;
                case ClientApplicationType.RemoteClient:
                    // RemoteClient needs a valid license whose seat limit still admits one more of
                    // the currently logged-in RemoteClient sessions.
                    if (!data.LicenseManager.HaveValidLicense)
                    {
                        throw new LicenseException("Login denied because have not valid license");
                    }
                    if(!data.LicenseManager.CanAcceptLoginUser(SessionManager.GetLoggedInClientCount(ClientApplicationType.RemoteClient)))
                    {
                        throw new LicenseException("Login denied because allowed user count of license was reached.");
                    }
                    break;
                case ClientApplicationType.Gis:
                    // GIS logins use a separate license of kind Tsl, and its GISLicenseCapacity
                    // enforces the seat count against logged-in Gis sessions.
                    license = data.LicenseManager.GetPelneliaLicense(Teldalia.Common.UnmanagedLibraries.LicenseKinds.Tsl);
                    if (license == null)
                    {
                        throw new LicenseException("Login denied because have not valid license");
                    }
                    if (!((GISLicenseCapacity)license.Capacity).CanAcceptLoginUser(SessionManager.GetLoggedInClientCount(ClientApplicationType.Gis)))
                    {
                        throw new LicenseException("Login denied because allowed user count of license was reached.");
                    }
                    break;
                default:
                    break;
            }
            // User names match case-insensitively, so "Admin" and "admin" find the same user; the
            // password below is compared exactly with string.Equals.
            User user = data.GetEntityList<User>().FindByMethod(user2Check => { return user2Check.UserName.Equals(name, StringComparison.OrdinalIgnoreCase); });
            if (user == null)
            {
                throw new UserAuthenticationException(SeverityLevel.Error, LoggingLevel.Audit, "BranelorSecurityService", "User not found: " + name);
            }
            if (!user.Password.Equals(password))
            {
                throw new UserAuthenticationException(SeverityLevel.Error, LoggingLevel.Audit, "BranelorSecurityService", "Invalid login credentials: " + name);
            }
            // This permission check applies to every application type, not only AdminTool.
            if (!user.CanExecuteApplication(appType))
            {
                throw new PermissionException(SeverityLevel.FYI, LoggingLevel.Audit, "BranelorSecurityService", "The user have not permission for execute AdminTool.");
            }

            //Only login the user with user role is User      
            switch (appType)
            {
                case ClientApplicationType.AdminTool:
                    // With LimitConfigManager on, only one AdminTool session may exist. A second
                    // login is refused with the first session's user name and address, so the
                    // client can show who holds the lock.
                    if (data.BranelorSettings.MediaControlServer_LimitConfigManager)
                    {
                        var configManagerSessions = SessionManager.GetSessions(ClientApplicationType.AdminTool);
                        if (configManagerSessions.Count > 0)
                        {
                            ClientSession item = configManagerSessions[0] as ClientSession;
                            throw new BusinessException(SeverityLevel.Error, LoggingLevel.Audit, "BranelorSecurityService",
                                string.Format("Login refused : {0}, {1} ", item.RelatedEntityName, item.Address),
                                    new LoginUserInformation(BusinessExceptionType.LoginRefused,
                                                                     item.RelatedEntityName,
                                                                     item.Address,
                                                                     ClientApplicationType.AdminTool));
                        }
                        // Under the single-AdminTool limit, only Normal users may log in to
                        // AdminTool; without the limit, any user kind is accepted here.
                        if (user.UserKind != UserKindEnum.Normal)
                        {
                            throw new UserAuthenticationException(SeverityLevel.Error, LoggingLevel.Audit, "BranelorSecurityService", "Invalid login credentials: " + name);
                        }
                    }
                    break;
                case ClientApplicationType.RemoteClient:
                    // RemoteClient logins skip the user-kind check entirely.
                    break;
                default:
                    // Every other application type, such as Gis, requires a Normal user.
                    if (user.UserKind != UserKindEnum.Normal)
                    {
                        throw new UserAuthenticationException(SeverityLevel.Error, LoggingLevel.Audit, "BranelorSecurityService", "Invalid login credentials: " + name);
                    }
                    break;
            }

            //Making sure the user can login from specified IP address by network address filter of user
            if (user.IsSystemUser == false && user.IsAdministrator == false)
            {
                // Uses the bare IP address when the physical address is an IPEndPoint, so the port
                // does not take part in filter matching; otherwise it falls back to the address's
                // string form.
                string clientIp = GenuineUtility.CurrentRemoteHost.PhysicalAddress is System.Net.IPEndPoint ? ((System.Net.IPEndPoint)GenuineUtility.CurrentRemoteHost.PhysicalAddress).Address.ToString() : GenuineUtility.CurrentRemoteHost.PhysicalAddress.ToString();
                if (!user.IsNetAddressFilterAllowed(clientIp))
                {
                    throw new UserAuthenticationException(SeverityLevel.Error, LoggingLevel.Audit, "BranelorSecurityService", "Login denied because of network address filter : " + clientIp);
                }

                // Expired passwords block only ordinary users; system users and administrators
                // skip both this check and the address filter.
                if (user.IsPasswordExpired)
                {
                    throw new PasswordRuleException(SeverityLevel.FYI, LoggingLevel.Audit, "BranelorSecurityService", "The password of user was expired.");
                }
            }

            // The token is bound to the caller's remoting URI, and the session links that host,
            // token, application type and user.
            SecurityToken token = tokenService.GenerateToken(user, GenuineUtility.CurrentRemoteHost.Uri);
            Session session = null;
           
            //Login case of AdminTool is not store in database.
            session = SessionManager.CreateSession(GenuineUtility.CurrentRemoteHost, token, appType, user);
            // The session created here is treated as a ClientSession. HostID stays unset for
            // system users and is 0 when the application type has no stored HostType.
            if (!user.IsSystemUser)
                ((ClientSession)session).HostID = OnHostLoggedIn(appType, user);
            // For RemoteClient with CheckUsagePurpose on, the login event is deferred:
            // SetUsagePurpose reports it once the client picks a purpose.
            bool changeHostByUsagePurpose = appType == ClientApplicationType.RemoteClient && data.SystemSettings.General_CheckUsagePurpose;
            if (!changeHostByUsagePurpose)
            {
                serviceManager.EventService.ReportEvent(EventTypeEnum.UserLoggedIn, EventSourceType.User, user.UserID, appType.ToString(), "", null, SessionManager.GetCurrentSession());
            }
            return user;
        }
        #endregion

        /// <summary>
        /// Completes a deferred login when usage purposes are checked. Example: the first call with
        /// purposeID 5 finds the old ID 0, so it stores 5 and reports UserLoggedIn with EventData1
        /// "5". A later call with 7 stores 7 and returns without reporting again.
        /// </summary>
        public void SetUsagePurpose(int purposeID)
        {
            Session session = SessionManager.GetCurrentSession();
            // Server sessions have no usage purpose, so only client sessions are accepted.
            if (session == null || session.IsServerSession)
            {
                throw new InvalidRequestException(SeverityLevel.FYI, LoggingLevel.Audit, "SecurityService", "Invalid session." );
            }
            UsagePurpose usagePurpose = data.GetEntityList<UsagePurpose>().FindByID(purposeID);
            if (usagePurpose == null)
            {
                throw new InvalidRequestException(SeverityLevel.FYI, LoggingLevel.Audit, "SecurityService", "Can't find usage purpose.");
            }
            ClientSession clientSession = session as ClientSession;
            int oldID = clientSession.UsagePurposeID;
            clientSession.UsagePurposeID = purposeID;
            // A positive old ID means the login event was already reported, so only the stored
            // purpose changes.
            if (oldID > 0)
                return;
            EventMessage em = new EventMessage(EventTypeEnum.UserLoggedIn, EventSourceType.User, clientSession.User.ID, clientSession.ClientApplicationType.ToString(), "", null, session);
            em.EventData1 = purposeID.ToString();
            // The validation key is derived from this message's own ID and set before the message
            // is reported.
            em.ValidationKey = Utilities.GetValidationKey(em.MessageID);
            serviceManager.EventService.ReportEvent(em);
        }

        /// <summary>
        /// Reverses OnHostLoggedIn for a closed client connection by marking the matching Host row
        /// disconnected. Nothing happens if the application type has no HostType row or no Host
        /// matches.
        /// </summary>
        protected void OnHostLogoffed(ClientApplicationType appType, string address)
        {
            string hostIP = NetUtilities.IsLocalAddress(address) ? "127.0.0.1" : address;
            SortedBindingList<Host> hostList = data.GetEntityList<Host>().Filter(EntityField.Host_NetAddress, hostIP);
            HostType ht = data.GetEntityList<HostType>().Find(EntityField.HostType_Name, appType.ToString());
            if (ht == null)			//Host type is not stored for Admin, Web, Token, ...
                return;
            Host host = hostList.Find(EntityField.Host_HostTypeID, ht.ID);
            if (host == null)
                return;
            // Edits a clone, and writes it back through UpdateEntity, rather than changing the
            // cached entity in place.
            host = host.Clone();
            host.Reset();
            host.IsConnected = false;
            data.UpdateEntity(host);
            // The connection flag is pushed separately through the data service's custom-field
            // update after the entity update.
            serviceManager.DataService.UpdateCustomField(host);
        }
        /// <summary>
        /// Finds or creates the Host row keyed by caller address and application HostType, assigns
        /// it to this user and server, and marks it connected. Returns the host ID, or 0 when the
        /// application type has no HostType.
        /// </summary>
        protected int OnHostLoggedIn(ClientApplicationType appType, User user)
        {
            System.Net.IPEndPoint iep = GenuineUtility.CurrentRemoteHost.PhysicalAddress as System.Net.IPEndPoint;
            string remoteAddress = iep != null ? iep.Address.ToString() : GenuineUtility.CurrentRemoteHost.PhysicalAddress.ToString();
            string hostIP = NetUtilities.IsLocalAddress(remoteAddress) ? "127.0.0.1" : remoteAddress;            
            SortedBindingList<Host> hostList = data.GetEntityList<Host>().Filter(EntityField.Host_NetAddress, hostIP);
            HostType ht = data.GetEntityList<HostType>().Find(EntityField.HostType_Name, appType.ToString());
            if (ht == null)			//Host type is not stored for Admin, Web, Token, ...
                return 0;
            Host host = hostList.Find(EntityField.Host_HostTypeID, ht.ID);
            if (host == null)
            {
                host = new Host();
                host.NetAddress = hostIP;
                host.HostTypeID = ht.ID;
                host.UserID = user.ID;
                host.ServerID = data.BranelorServerRecord.ID;
                data.AddEntity(host);
            }
            else
            {
                // Reset comes before the edits and HasChanged is read after them, so UpdateEntity
                // runs only when the user or server assignment actually differs.
                host = host.Clone();
                host.Reset();
                host.UserID = user.ID;
                host.ServerID = data.BranelorServerRecord.ID;
                if (host.HasChanged())
                {
                    data.UpdateEntity(host);
                }
            }
            // IsConnected is set after any entity update and is persisted only by the custom-field
            // update below.
            host.IsConnected = true;
            
            serviceManager.DataService.UpdateCustomField(host);
            return host.ID;
        }

        /// <summary>
        /// Authenticates a peer server by its database ID and the network address of the call. On
        /// success it returns a server token and opens a server session.
        /// </summary>
        public SecurityToken ConnectServer(int serverID, string _securityKey)
        {
            Server srv = data.FindEntityByID<Server>(serverID);
            if (srv == null)
            {
                string host = Utilities.GetCurrentRemoteHostOrLocalhost();
                throw new InvalidRequestException(SeverityLevel.FYI, LoggingLevel.Audit, "Security Service", "Invalid Server connection from " + host);
            }

            //check up on the server IP we have from the DB table.   If we know
            //the address for this ServerID then we want to validate them so we know the
            //connection has not been spoofed with a different server id.
            if (!Utilities.IsEqualWithCurrentHost(srv.Address))
            {
                bool isInvalidServer = true;
                string currentHost = Utilities.GetCurrentRemoteHostOrLocalhost();
                if (srv.StorageServer != null)
                {
                    foreach (StreamingRelayServer rs in data.GetEntityList<StreamingRelayServer>().Filter(EntityField.StreamingRelayServer_StorageServerID, srv.StorageServer.ID))
                    {
                        if (currentHost == rs.RelayServerLocalAdress && srv.Address == rs.RelayServerPublicAddress)
                        {
                            isInvalidServer = false;
                        }

                    }
                }
                else
                {
                    // A server with no storage link that is an InteropServer is accepted from any
                    // address.
                    if(srv.ServerType == ServerType.InteropServer)
                    {
                        isInvalidServer = false;
                    }
                }

                if (isInvalidServer)
                {
                    throw new InvalidRequestException(SeverityLevel.FYI, LoggingLevel.Audit, "Security Service", "Invalid Server connection from " + currentHost + " claiming to be from " + srv.IP);
                }
            }

            // The server token and session are created only after the address check has passed.
            SecurityToken token = tokenService.GenerateToken(srv);
            SessionManager.CreateSession(GenuineUtility.CurrentRemoteHost, token, srv);
            serviceManager.EventService.ReportEvent(EventTypeEnum.ServerConnected, EventSourceType.Server, srv.ServerID, "BRANELOR Security Service", "", null);
            return token;
        }

        /// <summary>
        /// Lets a built-in application log in as the shared system user by presenting the system
        /// login hash. Every failure is logged to file and reported as false instead of being
        /// thrown to the caller.
        /// </summary>
        public bool LoginApplication(ClientApplicationType appType, string passHash)
        {
            try
            {
                if (!appUser.Password.Equals(passHash))
                {
                    throw new UserAuthenticationException(SeverityLevel.Error, LoggingLevel.Audit, "BranelorSecurityService", "Invalid login credentials for application: " + appType.ToString());
                }
                SecurityToken token = tokenService.GenerateToken(appUser, GenuineUtility.CurrentRemoteHost.Uri);
                // Each application login gets its own session, but all of them share the single
                // appUser object.
                SessionManager.CreateSession(GenuineUtility.CurrentRemoteHost, token, appType, appUser);

                LogWriter.WriteLogEntry("Application Login Success: " + appType.ToString(), LogType.FileOnly);
                return true;
            }
            catch (Exception ex) { LogWriter.WriteLogEntry(ex, LogType.FileOnly); }

            return false;
        }

        public void Logout()
        {
            // Calling Logout with no current session does nothing.
            Session s = SessionManager.GetCurrentSession();
            if (s != null)
            {
                SessionManager.EndCurrentSession();
            }
        }

        public bool ValidateToken(Teldalia.Common.Net.SecurityToken token)
        {
            System.Net.IPEndPoint iep = GenuineUtility.CurrentRemoteHost.PhysicalAddress as System.Net.IPEndPoint;
            // The token is checked against the caller's IP address without its port.
            return tokenService.ValidateToken(token, iep.Address.ToString());
        }

        public User Login(string DomainUserName)
        {
            throw new NotImplementedException("Active Directory support is not yet implemented.");
        }

        // Token Methods
        /// <summary>
        /// Returns User object associated with the users security token.
        /// </summary>
        /// <param name="token">User's security token</param>
        /// <returns>User object</returns>
        public User GetUser(SecurityToken token)
        {
            // The token must identify a user; its embedded ID is then looked up in the store.
            if (tokenService.IsUser(token))
            {
                return data.FindEntityByID<User>(tokenService.GetID(token));
            }
            throw new InvalidRequestException(SeverityLevel.FYI, LoggingLevel.Audit, "SecurityService", "not a server token");
        }

        /// <summary>
        /// Returns List of Active Sessions.
        /// </summary>
        /// <returns>List<Session> Active Sesssions</returns>
        public List<Session> GetSessions()
        {
            // The caller's session is validated before the full list of sessions is returned.
            SessionManager.ValidateSession();
            return SessionManager.GetSessions();
        }

        public Server GetServer(SecurityToken token)
        {
            // The token must identify a server; its embedded ID is then looked up in the store.
            if (tokenService.IsServer(token))
            {
                return data.FindEntityByID<Server>(tokenService.GetID(token));
            }
            throw new InvalidRequestException(SeverityLevel.FYI, LoggingLevel.Audit, "SecurityService", "not a server token");
        }

        public string GetAppConfiguration()
        {
            // The raw text of the running executable's configuration file is returned only after
            // the caller's session is validated.
            SessionManager.ValidateSession();
            string configString = "";
            Configuration cfgFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The result is an empty string when the executable has no configuration file.
            if (cfgFile.HasFile)
            {
                // FileShare.ReadWrite lets the file be read even while another handle has it open
                // for writing.
                using (FileStream fow = new FileStream(cfgFile.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    StreamReader reader = new StreamReader(fow);
                    configString = reader.ReadToEnd();
                }
            }
            return configString;
        }
        /// <summary>
        /// Returns the XML snapshot taken at construction, or an empty string when none was
        /// created.
        /// </summary>
        public string GetBRANELORMachineInformation()
        {
            if (_mediaControlServerInfo != null)
            {
                return _mediaControlServerInfo.SerializeXml;
            }
            return string.Empty;
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Builds the in-memory system user from SystemSettings.SystemLoginHash and gives it a
        /// single UserRole for the role named "Administrators". This user is not added to the
        /// store.
        /// </summary>
        private void InitializeAppUser()
        {
            string appUserHash = data.SystemSettings.SystemLoginHash;
            appUser = User.CreateSystemUser(appUserHash);
            appUser.DataStore = data;

            Role adminRole = data.GetEntityList<Role>().Find(EntityField.Role_RoleName, "Administrators");
            UserRole ur = new UserRole();
            ur.User = appUser;
            ur.Role = adminRole;
            appUser.UserRoles = new SortedBindingList<UserRole> { ur };
        }
        
        /// <summary>
        /// Timer callback that rotates the key. It moves the current key to previousSecurityKey,
        /// starts a one-shot timer (2 * 60 * 1000 ms, two minutes, no repeat) to blank it, then
        /// stores a new GUID. On the first tick the previous key is just the field's initial value.
        /// </summary>
        private void SetSecurityKey(object obj)
        {
            previousSecurityKey = securityKey;
            clearPreviousKeyTimer = new Timer(ClearPreviousSecurityKey, null, 2 * 60 * 1000, Timeout.Infinite);
            securityKey = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Ends the grace window opened by SetSecurityKey by blanking the previous key.
        /// </summary>
        private void ClearPreviousSecurityKey(object obj)
        {
            previousSecurityKey = "";
        }
        /// <summary>
        /// Fills the machine snapshot from Environment values and the processor name in the
        /// registry. The object is created first, so if a later step throws, the snapshot keeps
        /// only the fields set before the failure and the error is logged.
        /// </summary>
        private void GetMachineInformation()
        {
            //捕获异常
            try
            {
                _mediaControlServerInfo = new ServerLocalInformation();
                _mediaControlServerInfo.OSVersion = System.Environment.OSVersion.VersionString;
                _mediaControlServerInfo.ProcessorCount = System.Environment.ProcessorCount;
                using (Microsoft.Win32.RegistryKey cpuKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0"))
                    _mediaControlServerInfo.Processor = cpuKey.GetValue("ProcessorNameString").ToString();
                _mediaControlServerInfo.MachineName = System.Environment.MachineName;
                _mediaControlServerInfo.MachineUserName = System.Environment.UserName;
                _mediaControlServerInfo.FrameworkVersion = System.Environment.Version.ToString();
                _mediaControlServerInfo.CurrentDirectory = System.Environment.CurrentDirectory;
                _mediaControlServerInfo.WorkingSet = System.Environment.WorkingSet;
                _mediaControlServerInfo.ServerVision = "1.5.0.34566";
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.All);
            }


        }
        #endregion Private Methods
        #endregion InnerClass

        #region ISecurityService Members

        /// <summary>
        /// The current rotating key is given out only after the caller's session is validated.
        /// </summary>
        public string SecurityKey
        {
            get 
            {
                SessionManager.ValidateSession();
                return securityKey; 
            }
        }

        /// <summary>
        /// Watchdog liveness probe; any call that reaches this method counts as alive.
        /// </summary>
        public bool IsAlive()
        {
            return true;
        }

        /// <summary>
        /// Gets The version information about MediaControl Service itself.
        /// </summary>
        /// <returns>The Version information.</returns>
        public double GetVersion()
        {
            return SERVICE_VERSION;
        }
        #endregion

        #region IAuthorizationManager Members

        /// <summary>
        /// Password lookup required by IAuthorizationManager, by exact UserName through FindEntity.
        /// An unknown name throws instead of returning null.
        /// </summary>
        public string GetPassword(object loginName)
        {
            string userName = loginName.ToString();
            User user = data.FindEntity<User>("UserName", userName);
            if (user != null)
            {
                return user.Password;
            }
            throw new UserAuthenticationException(SeverityLevel.FYI, LoggingLevel.Audit, "SecurityService", "Invalid user name,");
        }

        /// <summary>
        /// Reports OK if SessionManager.IsValidSession can be read without an exception. Otherwise
        /// it reports Down and carries the exception message as the description.
        /// </summary>
        public ProcessStatusInfo GetServiceStatus()
        {
            ProcessStatus status = ProcessStatus.Down;
            string stateDescription = "";
            try
            {
                var s = SessionManager.IsValidSession;
                status = ProcessStatus.OK;
            }
            catch (Exception ex)
            {
                status = ProcessStatus.Down;
                stateDescription = ex.Message;
            }

            return new ProcessStatusInfo(status, stateDescription);
        }

        #endregion

        #region IAuthorizationManager Members

        /// <summary>
        /// Worker-pool job queued when a server disconnects. For an InteropServer it marks each of
        /// that server's connected interop devices with no storage server (StorageServerID &lt;= 0)
        /// as disconnected, in one batch update. Other server types change nothing.
        /// </summary>
        private void UpdateDeviceConnectionProc(object objState)
        {
            try
            {
                Server server = objState as Server;
                SortedBindingList<Device> deviceList = new SortedBindingList<Device>();
                switch (server.ServerType)
                {
                    case ServerType.InteropServer:
                        /* when data loader logoff, all of its devices will be logoff.
                         */
                        foreach (Device dev in server.InteropDevices)
                        {
                            if (dev.StorageServerID <= 0 && dev.IsConnected)
                            {
                                // Edits clones so the cached devices change only through the
                                // batched UpdateCustomField call.
                                Device d = dev.Clone();
                                d.IsConnected = false;
                                deviceList.Add(d);
                            }
                        }
                        break;
                    //don't deal with the case of Storage, until support multi BRANELOR redunancy
                }
                if (deviceList.Count > 0)
                {
                    serviceManager.DataService.UpdateCustomField(deviceList);
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when update connection status of device. the error is {0}", ex);
            }
        }

        /// <summary>
        /// Global Genuine Channels hook. On PeerLogout or ConnectionClosed it ends the host's
        /// session and undoes the state that login or connect created. Errors are logged rather
        /// than thrown back into the channel layer.
        /// </summary>
        public void GenuineChannelsEventHandler(object sender, GenuineEventArgs e)
        {
            #region LogGlobalEvent
            // With VerboseLogs set, every channel event is logged with its host identifiers and
            // any source exception.
            if (Teldalia.Servers.MediaControlServer.Properties.Settings.Default.VerboseLogs)
            {
                string s = string.Format("[Genuine] {0}, ", e.EventType);
                if (e.HostInformation != null)
                {
                    s += string.Format("URI = {0}, RemoteID = {1}, LocalID={2}, Remote={3}",
                        e.HostInformation.Uri == null ? "NULL" : e.HostInformation.Uri.ToString(),
                         e.HostInformation.RemoteHostUniqueIdentifier, e.HostInformation.LocalHostUniqueIdentifier,
                         e.HostInformation.PhysicalAddress == null ? "NULL" : e.HostInformation.PhysicalAddress.ToString());
                }
                if (e.SourceException != null)
                {
                    s += string.Format(Environment.NewLine + "     Exception = {0}", e.SourceException);
                }
                LogWriter.WriteLogEntry(s, LogType.All);
            }
            #endregion
            try
            {
                switch (e.EventType)
                {
                    case GenuineEventType.PeerLogout:
                    case GenuineEventType.ConnectionClosed:
                        if (e.HostInformation != null)
                        {
                            // EndSession returns the ended session, or null if the host had none;
                            // only an ended session triggers the cleanup below.
                            Session s = SessionManager.EndSession(e.HostInformation);
                            if (s != null)
                            {
                                //Server request must be processed in SessionManager
                                if (s.IsServerSession)
                                {
                                    //Report Event
                                    serviceManager.EventService.ReportEvent(EventTypeEnum.ServerDisconnected, EventSourceType.Server, s.RelatedEntityID, "BRANELOR Security Service", "", null);
                                    Server server = data.FindEntityByID<Server>(s.RelatedEntityID);
                                    if (server.ServerType != ServerType.StorageServer)
                                    {
                                        // Work items are grouped per server. For example,
                                        // InteropServer ID 7 gives "InteropServer_7", and pending
                                        // items of that group are cleared before one new update is
                                        // queued, so repeated disconnects do not pile up.
                                        string workItemGroup = string.Format("{0}_{1}", server.ServerType, server.ServerID);
                                        serviceManager.WorkerPool.ClearWorkItems(workItemGroup);
                                        serviceManager.WorkerPool.QueueUserWorkItem(UpdateDeviceConnectionProc, server, workItemGroup, 1000);
                                    }
                                }
                                else
                                {
                                    //UpdateEntity Host
                                    var clientSession = (s as ClientSession);

                                    // Host rows are only tracked for non-system users, matching
                                    // the HostID assignment in Login.
                                    if (clientSession.User != null && !clientSession.User.IsSystemUser)
                                    {
                                        OnHostLogoffed(clientSession.ClientApplicationType, s.Address);
                                    }

                                    // When an ArchiveWatchdog disconnects, every storage server
                                    // whose IP equals the watchdog's address has its connected
                                    // EDevice and VirtualDevice devices marked disconnected.
                                    if (clientSession.ClientApplicationType == ClientApplicationType.ArchiveWatchdog)
                                    {
                                        var ip = (s.HostInfo.PhysicalAddress as System.Net.IPEndPoint).Address.ToString();
                                         var stas = data.GetEntityList<Server>().Filter(EntityField.Server_ServerType, ServerType.StorageServer);
                                        foreach (Server sta in stas)
                                        {
                                             
                                            if (sta.IP == ip)
                                            {
                                                var deviceList = new SortedBindingList<Device>();
                                                foreach (Device dev in data.GetEntityList<Device>().Filter(EntityField.Device_StorageServerID, sta.StorageServer.ID))
                                                {
                                                    if (dev.DeviceModel.DeviceTypeEnum == DeviceTypeEnum.EDevice ||
                                                        dev.DeviceModel.DeviceTypeEnum == DeviceTypeEnum.VirtualDevice)
                                                    {
                                                        if (dev.IsConnected)
                                                        {
                                                            Device d = dev.Clone();
                                                            d.IsConnected = false;
                                                            deviceList.Add(d);
                                                        }
                                                    }
                                                }
                                                if (deviceList.Count > 0)
                                                {
                                                    serviceManager.DataService.UpdateCustomField(deviceList);
                                                }
                                            }
                                        }
                                    }

                                    //Report Event
                                    serviceManager.EventService.ReportEvent(EventTypeEnum.UserLoggedOff, EventSourceType.User, s.RelatedEntityID, (s as ClientSession).ClientApplicationType.ToString(), "", null, s);
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.All);
            }

        }
        #endregion
    }
}
