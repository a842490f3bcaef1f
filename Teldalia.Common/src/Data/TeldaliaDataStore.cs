/*
 * Keeps an in-memory cache of entity lists, one per entity type, over an IDataService, and keeps
 * it in step with both local writes and change notifications from the service. Lists are filled
 * all at once from a CacheDataset snapshot or lazily on the first GetEntityList<T>, and local add,
 * update and delete calls go to the service first and then into the cache. Writes that carry a
 * transaction ID are recorded per transaction and type and reach the cache only when the service
 * reports the commit, while a rollback drops the record. Incoming changes are applied to the cache
 * before DataChanged and the per-type receivers are raised, so handlers see updated lists. Generic
 * methods are reached from runtime Types through a reflection lookup cached per method and type,
 * and dataChangeLockObj serialises cache mutation while transLockObj guards the transaction
 * records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Data;
using System.Threading;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Data
{
    public abstract partial class TeldaliaDataStore : DataStoreBase, IDataService, IDataStore, ITransactionalDataStore, IDataChangeNotification, IDataTransactable, ITransactionNotification, ISupportsPermissions, ISupportsEntityChangedTime, IDisposable
    {
        #region Public/Protected Fields

        /// <summary>
        /// Default for the DeleteEntity overloads that take no cascade flag; with it true, a delete
        /// outside a transaction opens its own transaction so the cascaded related deletes and the
        /// main delete commit or roll back together.
        /// </summary>
        public const bool DefaultCascadingDelete = true;

        /// <summary>
        /// Serialises every change to the cached lists: loading, applying service notifications,
        /// local writes and commits. Monitor locks are reentrant, so nested paths on one thread,
        /// such as GetEntityList loading a list inside DeleteEntity or a cascaded DeleteEntity
        /// inside another, take it again without blocking.
        /// </summary>
        protected object dataChangeLockObj = new object();
        /// <summary>
        /// Guards only the transactionChanges dictionary; it is held briefly and never while
        /// subscribers run.
        /// </summary>
        protected object transLockObj = new object();

        #endregion

        #region Private Fields
        
        /// <summary>
        /// Created in the constructor with this store and exposed through PermissionManager;
        /// IsPermittedEntity uses it for the device checks.
        /// </summary>
        private PermissionManager permissionManager;
        private LicenseManager licenseManager;

        /// <summary>
        /// Types for which list change tracking should be on, and below those for change
        /// notification; the parameterless LoadEntityList&lt;T&gt; reads them, so a reload restores
        /// a setting a caller chose earlier, even one chosen before the list existed.
        /// </summary>
        private List<Type> lstListChangeTracking = new List<Type>();
        private List<Type> lstChangeNotification = new List<Type>();

        /// <summary>
        /// Cached instances currently inside an EditEntity scope while UseDataProtection is on;
        /// IsEditable returns true for a cached instance only while it is here.
        /// </summary>
        private List<TeldaliaBase> editableEntities = new List<TeldaliaBase>();
        /// <summary>
        /// Transaction ID to entity type to a List&lt;ChangedStackItem&lt;T&gt;&gt; stored as
        /// object, because T differs per type; GetTransChangeList and CommitChanges&lt;T&gt; cast
        /// it back. An ID's entry disappears when CommitChanges or RollbackChanges handles it.
        /// </summary>
        private Dictionary<int, Dictionary<Type, object>> transactionChanges = new Dictionary<int, Dictionary<Type, object>>();
        /// <summary>
        /// Closed generic MethodInfo per GenericMethod and entity type, filled lazily by
        /// GetGenericMethod. The key leaves out parameter types, so the overload found by the first
        /// lookup of a method and type pair is what every later lookup of that pair gets.
        /// </summary>
        private Dictionary<GenericMethod, Dictionary<Type, MethodInfo>> genericMethods = new Dictionary<GenericMethod, Dictionary<Type, MethodInfo>>();
        /// <summary>
        /// One EntityChangeSender per entity type, created on first request by
        /// GetDataChangeByEntity; OnDataChanged forwards each event to the sender for its type.
        /// </summary>
        private Dictionary<Type, EntityChangeSender> changeSenders = new Dictionary<Type, EntityChangeSender>();
        /// <summary>
        /// Local time of the last cache change per entity type, written by UpdateLastChangedTime
        /// and read by GetLastChangedTime; guarded by locking the dictionary itself.
        /// </summary>
        private Dictionary<Type, DateTime> lastUpdatedTimes = new Dictionary<Type, DateTime>();
        /// <summary>
        /// Log table types that still raise data change events while UseDataChangeForLogTable is
        /// false; IsEnabledDataChangeHandler consults it and InitializeDataService seeds it with
        /// AlarmCheck.
        /// </summary>
        private List<Type> enabledDataChangeHandlerForLogTable = new List<Type>();

        /// <summary>
        /// Bound once in the constructor to the virtual AreUpdateCustomField, so an override in a
        /// derived store is what UpdateChangedFields calls back when remote changes are applied.
        /// </summary>
        private AreUpdateCustomFieldHandler areUpdateCustomFieldDelegate;

        #endregion

        #region Public/Protected Properties


        
        /// <summary>
        /// Determines whether custom props should be reset in RefreshChanges/ProcessDataChanged when there are conflicting fields 
        /// with no clear restoration method (eg Secondary List Status, Alarm Email addresses).
        /// It takes preference over the Entities UpdateCustomFields flag.
        /// </summary>
        protected bool AutoResetFieldChanges { get; set; }


        /// <summary>
        /// If true, managed entities can only be edited through the data store, and direct additions/removals on the cached lists are cancelled.
        /// </summary>
        protected bool UseDataProtection { get; set; }


        /// <summary>
        /// Indicates whether or not an entity should be included in detail for deletion event arguments.
        /// This is ignored when receiving DataDeleted events from sub sections (included in DataChangeArgs).
        /// </summary>
        protected bool IncludeEntityOnDeleteEvent { get; set; }


        /// <summary>
        /// Gets the IDataProvider object which can be either a dataStore on the client side, or an OperationalDB object on the server side.
        /// </summary>
        public IDataService DataService
        {
            get { return ds; }
        }

        
        /// <summary>
        /// Specify if an IDataService object is derived from IRemoteDataServiceAdapter.
        /// </summary>
        protected bool IsClientSide
        {
            // A remote adapter marks the client side; InitializeDataService uses this to choose
            // the default for UseDataChangeForLogTable.
            get { return ds is IRemoteDataServiceAdapter; }
        }

        /// <summary>
        /// Whether or not to trigger data change events for log table changes. 
        /// Used on client side apps to minimize performance hit.
        /// </summary>
        public bool UseDataChangeForLogTable { get; set; }
        
        /// <summary>
        /// Specify which entity should be ignored for UseDataChangeForLogTabe value when the value is false.
        /// </summary>
        public List<Type> EnabledDataChangeHandlerForLogTabe { get { return enabledDataChangeHandlerForLogTable; } }
        

        #endregion
        #region Protected Fields

        /// <summary>
        /// Set by InitializeDataService; every cache miss, write and transaction call goes through
        /// it, and Dispose detaches from whichever service it holds at that time.
        /// </summary>
        protected IDataService ds;

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the TeldaliaDataStore class
        /// </summary>
        public TeldaliaDataStore(IDataService dataService)
        {
            // The service is wired before the managers are built, so both managers get a store
            // whose ds is already set.
            InitializeDataService(dataService);

            this.permissionManager = new PermissionManager(this);
            this.licenseManager = new LicenseManager(this);
            
            this.areUpdateCustomFieldDelegate = new AreUpdateCustomFieldHandler(AreUpdateCustomField);
        }

        /// <summary>
        /// Wires up the data service events when the data provider is instantiated.
        /// </summary>
        public void InitializeDataService(IDataService dataService)
        {
            // Each call subscribes to the new service without detaching from an earlier one and
            // appends AlarmCheck to the exemption list again; Dispose detaches only from the
            // service held at that time.
            this.ds = dataService;

            // DataChanged drives ProcessDataChanged, and TransactionComplete drives applying or
            // dropping the recorded changes of a transaction, so these two subscriptions are what
            // keep the cache in step with the service.
            this.ds.DataChanged += new EntityListChangeHandler(DataService_DataChanged);
            this.ds.TransactionBegin += new TransactionEventHandler(DataService_TransactionBegin);
            this.ds.TransactionComplete += new TransactionEventHandler(DataService_TransactionComplete);

            // Losing the connection sets IsReadOnly, which makes AddEntity, DeleteEntity,
            // UpdateEntity and UpdateEntityField throw until the connection is restored; reads are
            // still served from the cache.
            this.ds.ConnectionLost +=new EventHandler(DataService_ConnectionLost);
            this.ds.ConnectionRestored +=new EventHandler(DataService_ConnectionRestored);
            this.ds.MainDatabaseMirroringError += new EventHandler(ds_MainDatabaseMirroringError);
            this.ds.SubDatabaseMirroringError += new EventHandler(ds_SubDatabaseMirroringError);

            // Used on client side apps to minimize performance hit
            this.UseDataChangeForLogTable = IsClientSide;

            // AlarmCheck stays exempt, so its log-table changes are raised even when
            // UseDataChangeForLogTable is false.
            this.enabledDataChangeHandlerForLogTable.Add(typeof(AlarmCheck));
        }
        #endregion

        #region Public and protected Events
        #region DataChanged
        /// <summary>
        /// Delegate for invoking methods when the data has been changed.
        /// </summary>
        public event EntityListChangeHandler DataChanged;

        /// <summary>
        /// Raises the DataChanged event.
        /// </summary>
        /// <param name="e">The EntityListChangedEventArgs to pass to the DataChanged event.</param>
        protected virtual void OnDataChanged(Type entityType, EntityListChangedEventArgs e)
        {
            // Public subscribers run first, then the type's receiver, then the SystemSetting step.
            // An exception from any step is logged, not thrown, and it skips the steps after it,
            // so a failing DataChanged subscriber also keeps the receiver from being called.
            try
            {
                if (DataChanged != null)
                {
                    DataChanged(this, entityType, e);
                }

                //ds_DataChanged 에서 데이터를 받아 sorted binding list 를 먼저 처리한 뒤에 이벤트 핸들러를 호출 한다.
                //이 때문에 이벤트 핸들러가 호출될때는 데이터가 업데이트 된 상태 이므로 DataChanged 와 Source 를 구분 할 수 있다.
                IDataChangeReceiver dataChange = this.GetDataChangeByEntity(entityType);
                // GetDataChangeByEntity creates the sender when absent, so this call always finds
                // a receiver, even for a type nobody has asked about yet.
                dataChange.OnDataChanged(entityType, e);

                //SystemSetting 이 변했다면 EventType.IsChangedSystemSetting => true
                if (e.EntityType == EntityType.SystemSetting)
                {
                    // After a SystemSetting change every cached EventType is flagged; if the
                    // EventType list is not cached yet, GetEntityList loads it first, so the flags
                    // land on freshly loaded entities.
                    SortedBindingList<EventType> lstEventType = this.GetEntityList<EventType>();
                    foreach (EventType sys in lstEventType)
                    {
                        sys.IsChangedSystemSetting = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        #endregion

        #region TransactionBegin
        /// <summary>
        /// Delegate for invoking methods when a new transaction has begun.
        /// </summary>
        public event TransactionEventHandler TransactionBegin;

        /// <summary>
        /// Raises the TransactionBegin event.
        /// </summary>
        /// <param name="e">The TransactionEventArgs to pass to the TransactionBegin event.</param>
        protected virtual void OnTransactionBegin(TransactionEventArgs e)
        {
            // Subscriber exceptions are logged and swallowed, so a failing handler never reaches
            // the data service that raised the event.
            if (TransactionBegin != null)
            {
                try
                {
                    TransactionBegin(this, e);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }
        #endregion

        #region TransactionComplete
        /// <summary>
        /// Delegate for invoking methods when a transaction has completed.
        /// </summary>
        public event TransactionEventHandler TransactionComplete;

        /// <summary>
        /// Raises the TransactionComplete event.
        /// </summary>
        /// <param name="e">The TransactionEventArgs to pass to the TransactionComplete event.</param>
        protected virtual void OnTransactionComplete(TransactionEventArgs e)
        {
            if (TransactionComplete != null)
            {
                try
                {
                    // Runs after ProcessTransactionComplete, so TransactionComplete subscribers
                    // see the cache with the commit already applied and after the commit's
                    // DataChanged events were raised.
                    TransactionComplete(this, e);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }

            }
        }
        #endregion

        #endregion

        #region Protected Methods

        #region Receive data change event
        public IDataChangeReceiver GetDataChangeByEntity<T>()
            where T : TeldaliaBase
        {
            return this.GetDataChangeByEntity(typeof(T));
        }

        public IDataChangeReceiver GetDataChangeByEntity(Type entityType)
        {
            // Locking the dictionary makes the check and the add one step, so two threads asking
            // for the same type get the same sender instance.
            lock (this.changeSenders)
            {
                if (!this.changeSenders.ContainsKey(entityType))
                {
                    this.changeSenders.Add(entityType, new EntityChangeSender());
                }

                return this.changeSenders[entityType];
            }
        }
        #endregion

        #region Generic Method Handling


        
        
        
        
        
        /// <summary>
        /// Each member's name must equal the name of a generic method of the store, because
        /// FindGenericMethod searches by method.ToString(); for example GenericMethod.CommitChanges
        /// looks up CommitChanges&lt;T&gt;, and renaming either side makes the lookup throw
        /// InvalidOperationException.
        /// </summary>
        protected enum GenericMethod : int
        {
            GetEntityList,
            LoadEntityListServerStyle,
            DataChangeHandler,
            CommitChanges,
            LoadEntitiesFromDataList,
            CreateEntityList,

            SaveEntityList,
            CancelEntityList,

            UpdateEntity,

            RefreshDataChanges,
            FindEntityInDB
        }

        protected MethodInfo GetGenericMethod(GenericMethod method, Type genericType)
        {
            // A null parameter list lets the first generic method of that name be taken, whatever
            // its parameters.
            return GetGenericMethod(method, genericType, null);
        }

        protected MethodInfo GetGenericMethod(GenericMethod method, Type genericType, Type[] paramTypes)
        {
            // The whole lookup runs under one lock, so the two dictionary levels are created and
            // filled once even with concurrent callers.
            lock (this.genericMethods)
            {
                if (!this.genericMethods.ContainsKey(method))
                {
                    this.genericMethods.Add(method, new Dictionary<Type, MethodInfo>());
                }

                // FindGenericMethod throws before anything is added, so a failed lookup is not
                // cached and the next call searches again.
                if (!this.genericMethods[method].ContainsKey(genericType))
                {
                    MethodInfo mi = FindGenericMethod(method.ToString(), genericType, paramTypes);
                    this.genericMethods[method].Add(genericType, mi);
                }

                return this.genericMethods[method][genericType];
            }
        }

        protected MethodInfo FindGenericMethod(string methodName, Type genericType)
        {
            return FindGenericMethod(methodName, new Type[] { genericType }, null);
        }

        protected MethodInfo FindGenericMethod(string methodName, Type genericType, Type[] parameterTypes)
        {
            return FindGenericMethod(methodName, new Type[] { genericType }, parameterTypes);
        }

        /// <summary>
        /// A null parameterTypes takes the first generic method of that name that reflection
        /// returns. Type.EmptyTypes, by contrast, matches only a parameterless overload.
        /// MakeGenericMethod throws ArgumentException if a type breaks the method's constraints,
        /// for example a type not derived from TeldaliaBase. No match at all throws
        /// InvalidOperationException.
        /// </summary>
        protected MethodInfo FindGenericMethod(string methodName, Type[] genericTypes, Type[] parameterTypes)
        {
            MethodInfo typedMethod = null;
            ParameterInfo[] parameters = null;

            // Public and non-public instance methods are searched on the runtime type, which is a
            // derived class since the store is abstract. Reflection does not return private
            // methods declared on base classes this way, so every target named in GenericMethod
            // has to be protected or public.
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            Type myType = this.GetType();
            MethodInfo[] methods = myType.GetMethods(flags);
            foreach (MethodInfo mi in methods)
            {
                if (mi.Name == methodName && mi.IsGenericMethod)
                {
                    // With no parameter types the first name match wins, in the order reflection
                    // returns methods, which is not a documented order; callers that must pick one
                    // overload pass exact types.
                    if (parameterTypes == null)
                    {
                        typedMethod = mi.MakeGenericMethod(genericTypes);
                        break;
                    }
                    else
                    {
                        // Each candidate is closed before its parameters are compared, because a
                        // parameter typed T only becomes concrete then: UpdateEntity closed over
                        // Camera has parameters (Camera, int) and matches { typeof(Camera),
                        // typeof(int) }, while the one-parameter overload fails the length test.
                        MethodInfo cmi = mi.MakeGenericMethod(genericTypes);
                        parameters = cmi.GetParameters();
                        if (parameters.Length == parameterTypes.Length)
                        {
                            bool parmLengthOK = true;
                            for (int i = 0; i < parameters.Length; i++)
                            {
                                // Types must be equal, not assignable, so passing
                                // typeof(TeldaliaBase) for a parameter declared as T closed over
                                // Camera does not match.
                                if (parameters[i].ParameterType != parameterTypes[i])
                                {
                                    parmLengthOK = false;
                                    break;
                                }
                            }

                            if (parmLengthOK)
                            {
                                typedMethod = cmi;
                                break;
                            }
                        }
                    }
                }
            }

            if (typedMethod == null)
            {
                throw new InvalidOperationException("Method not found");
            }

            return typedMethod;
        }
        #endregion

        #region Data Load
        /// <summary>
        /// Replaces the whole cache with a snapshot from the service that includes state data.
        /// Returns false after logging when anything throws; by then the cache was already cleared,
        /// so it keeps only the lists created and filled before the failure.
        /// </summary>
        public bool LoadRemoteEntityData()
        {
            DateTime dtStart = DateTime.Now;
            try
            {
                CacheDataset cacheData = ds.GetDataDictionary(true);
                this.LoadFromDataDictionary(cacheData);
                
                // Elapsed wall-clock seconds rounded to two places, so a 3.456 second load is
                // logged as 3.46.
                LogWriter.WriteLogEntry(string.Format("========  DATA LOAD TIME: {0} seconds", Math.Round(DateTime.Now.Subtract(dtStart).TotalSeconds, 2)), LogType.DebugOnly);
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            return false;
        }


        public ISortedBindingList GetEntityListByType(Type entityType)
        {
            // Type.EmptyTypes picks the parameterless GetEntityList<T>. Exceptions from the
            // invoked method arrive wrapped in TargetInvocationException, and a result that is not
            // an ISortedBindingList becomes null through the as cast.
            MethodInfo method = this.GetGenericMethod(GenericMethod.GetEntityList, entityType, Type.EmptyTypes);
            return method.Invoke(this, null) as ISortedBindingList;
        }

        public ISortedBindingList GetEntityListByType(EntityType entityType)
        {
            // The enum value is first mapped to its entity class by the schema, then the same
            // reflective route is taken.
            Type teldaliaType = TeldaliaSchema.GetEntityTypeByEnum(entityType);
            MethodInfo method = this.GetGenericMethod(GenericMethod.GetEntityList, teldaliaType, Type.EmptyTypes);
            return method.Invoke(this, null) as ISortedBindingList;
        }

        protected void LoadFromDataDictionary(CacheDataset cacheData)
        {
            // Clear runs before both passes, so the lists created below take the place of what was
            // cached.
            this.Clear();

            //Create empty list first.
            foreach (string entityKey in cacheData.Data.Keys)
            {
                // First pass: an empty list for every key the schema recognises, all of them
                // before any is filled. A key the schema cannot map is logged and skipped, and an
                // exception while creating one list is logged without stopping the others.
                try
                {                
                    Type entityType = TeldaliaSchema.GetEntityTypeByName(entityKey);

                    if (entityType != null)
                    {
                        MethodInfo method = this.GetGenericMethod(GenericMethod.CreateEntityList, entityType);
                        method.Invoke(this, null);
                    }
                    else
                    {
                        LogWriter.WriteLogEntry(string.Format("Could not load entity type [{0}] because schema not supported", entityKey));
                    }
                }
                catch (Exception ex)
                {
                    //This will happen when DB is newer but data store does not support it.
                    LogWriter.WriteLogEntry("Failed to get CreateEntityList method for " + entityKey);
                    LogWriter.WriteLogEntry(ex);
                }
            }


            // Second pass fills the lists; unlike the first it catches nothing, so an exception
            // here ends the load and propagates to the caller, leaving later types empty.
            foreach (string entityKey in cacheData.Data.Keys)
            {
                LogWriter.WriteLogEntry(String.Format("Loading {0} ... ", entityKey), LogType.DebugOnly);

                Type entityType = TeldaliaSchema.GetEntityTypeByName(entityKey);
                if (entityType != null)
                {
                    MethodInfo method = this.GetGenericMethod(GenericMethod.LoadEntitiesFromDataList, entityType);
                    // The whole list of row dictionaries for the key goes in as the one argument
                    // of LoadEntitiesFromDataList<T>.
                    method.Invoke(this, new object[] { cacheData.Data[entityKey] });
                }
            }
        }
        #endregion
        #region Generic Entity Access API
        /// <summary>
        /// This method creates all of the persistable entity list objects.
        /// </summary>
        protected void CreateEntityList<T>()
            where T : TeldaliaBase
        {
            // An existing list is kept, so calling this twice for a type never replaces a list
            // that callers may already hold.
            if (ContainsKey(typeof(T)))
            {
                return;
            }

            SortedBindingList<T> theList = new SortedBindingList<T>();

            this[typeof(T)] = theList;
        }

        protected void LoadEntitiesFromDataList<T>(List<Dictionary<string, object>> dataList)
            where T : TeldaliaBase
        {
            // Rebuilds a type's cached entities from rows of name-to-value dictionaries. Each row
            // becomes a new T made by Activator, so T needs a public parameterless constructor; a
            // key matching a column sets that column's property, a key naming a custom property
            // sets that property, and any other key is dropped. Values are assigned as they are,
            // so a row holding a long for an int property makes SetValue throw.
            lock (dataChangeLockObj)
            {
                // The list must already exist, which the first pass of LoadFromDataDictionary
                // provides; the same instance is cleared and refilled rather than replaced.
                SortedBindingList<T> theList = (SortedBindingList<T>)base[typeof(T)];
                EntitySchema entitySchema = TeldaliaSchema.GetEntitySchema<T>();
                List<string> customProps = new List<string>();
                foreach (PropertyInfo pi in entitySchema.CustomProperties)
                {
                    customProps.Add(pi.Name);
                }

                theList.Clear();
                theList.DataStore = this;
                theList.RaiseItemCountChanged = true;

                // 성능향상
                theList.RaiseListChangedEvents = false;

                foreach (Dictionary<string, object> dicValues in dataList)
                {
                    T entity = Activator.CreateInstance<T>();
                    foreach (string key in dicValues.Keys)
                    {
                        ColumnSchema colSch = entitySchema.GetColumnByName(key);
                        if (colSch != null)
                        {
                            colSch.Property.SetValue(entity, dicValues[key], null);
                        }
                        else if (customProps.Contains(key))
                        {
                            PropertyInfo customProp = entitySchema.GetCustomPropByName(key);
                            customProp.SetValue(entity, dicValues[key], null);
                        }
                    }
                    // Flags are reset only after every value is assigned, so the loaded values
                    // become the entity's starting state.
                    entity.IsManagedEntity = true;
                    entity.ResetChangeFlags();
                    
                    theList.Add(entity);
                }

                theList.RaiseListChangedEvents = true;

                // The time is stamped even when there were no rows, so GetLastChangedTime reports
                // the load.
                UpdateLastChangedTime<T>();

                // The protection handlers are attached only after filling, so under
                // UseDataProtection the loader's own Add calls are not cancelled.
                theList.BeforeAddItem += new CancelItemEventHandler(EntityList_BeforeAddItem);
                theList.BeforeRemoveItem += new CancelItemEventHandler(EntityList_BeforeRemoveItem);
            }
        }
        #endregion
        #endregion

        #region Public Methods

        #region Cache Load/Save


        
        
        #region LoadFromDS
        /// <summary>
        /// The GetDataDictionary method is positioned here so that derived types will be able to make a call to this base class method.
        /// </summary>
        public CacheDataset GetDataDictionary(bool includeStateData)
        {
            // With no user, every cached type that is supported and not a log table is exported.
            return GetDataDictionary(includeStateData, null, false);
        }

        /// <summary>
        /// Retrieve all log dataset using binary transmission
        /// </summary>
        /// <returns>CacheDataset</returns>
        public CacheDataset GetAllLogDataDictionary()
        {
            // Log tables are included and custom state is left out.
            return GetDataDictionary(false, null, true);
        }

        public CacheDataset GetDataDictionary(bool includeStateData, User user)
        {
            return GetDataDictionary(includeStateData, user, false);
        }

        //성능향상 코드.
        public CacheDataset GetDataDictionary(bool includeStateData, User user, bool loadLogData)
        {
            CacheDataset tData = new CacheDataset();

            // Null or administrator users get every cached type straight from the cache; any other
            // user gets per-type lists built by UserPermissionManager, and the unsupported and
            // log-table filters below apply only to the first path.
            if (user == null || user.IsAdministrator)
            {
                foreach (Type t in this.Keys)
                {
                    EntitySchema es = TeldaliaSchema.GetEntitySchema(t);

                    if (es.IsUnsupported)
                    {
                        LogWriter.DebugWrite("GetDataDirectionary ->  Entity not supported ({0})", es.TableName);
                        continue;
                    }

                    // Log tables are skipped unless loadLogData is set, which among these
                    // overloads only GetAllLogDataDictionary does.
                    if (es.IsLogTable && loadLogData == false)
                    {
                        LogWriter.DebugWrite("GetDataDirectionary ->  Skip by log table ({0})", es.TableName);
                        continue;
                    }

                    // Keys are the type's short Name, the same string LoadFromDataDictionary
                    // passes to GetEntityTypeByName.
                    tData.Data.Add(t.Name, new List<Dictionary<string, object>>());

                    IEnumerable enumerable = (IEnumerable)this[t];
                    foreach (object o in enumerable)
                    {
                        // A failure reading one entity is logged and only that row is left out;
                        // the rest of the type is still exported.
                        try
                        {
                            Dictionary<string, object> dicData = new Dictionary<string, object>();
                            foreach (ColumnSchema cs in es.ColumnSchemas)
                            {
                                // Rows are keyed by ColumnName, which LoadEntitiesFromDataList
                                // resolves back with GetColumnByName; custom properties follow
                                // under their property names when includeStateData is set.
                                dicData.Add(cs.ColumnName, cs.Property.GetValue(o, null));
                            }

                            if (includeStateData)
                            {
                                foreach (PropertyInfo pi in es.CustomProperties)
                                {
                                    dicData.Add(pi.Name, pi.GetValue(o, null));
                                }
                            }
                            tData.Data[t.Name].Add(dicData);
                        }
                        catch (Exception ex)
                        {
                            LogWriter.WriteLogEntry(ex);
                        }
                    }
                }
            }
            else
            {
                // The indexer assignment here replaces any earlier entry for the name instead of
                // throwing as Add does.
                UserPermissionManager upm = new UserPermissionManager(user, this);
                foreach (Type t in this.Keys)
                {
                    List<Dictionary<string, object>> list = upm.GetPermittedEntityList(t, includeStateData);
                    tData.Data[t.Name] = list;
                }
            }
            return tData;
        }
        #endregion

        #region LoadEntityList
        
        
        public bool LoadEntityList<T>()
            where T : TeldaliaBase
        {
            // Reuses whatever tracking and notification settings were recorded for T, so a reload
            // keeps them.
            return this.LoadEntityList<T>(this.lstListChangeTracking.Contains(typeof(T)), this.lstChangeNotification.Contains(typeof(T)));
        }
        
        protected bool LoadEntityListServerStyle<T>()
            where T : TeldaliaBase
        {
            // No data lock and no tracking or notification; reached by reflection through
            // GenericMethod.LoadEntityListServerStyle.
            return this.LoadEntityList<T>(false, false, false);
        }

        protected bool LoadEntityList<T>(bool enableListChangeTracking, bool enableChangeNotification)
            where T : TeldaliaBase
        {
            return LoadEntityList<T>(enableListChangeTracking, enableChangeNotification, true);
        }

        protected bool LoadEntityList<T>(bool enableListChangeTracking, bool enableChangeNotification, bool useLock)
            where T : TeldaliaBase
        {
            // Replaces T's cached list with a fresh one from the service and returns whether that
            // worked. Each entity is marked managed and pointed at this store, the list is stored,
            // the requested tracking and notification settings are applied to it, and the
            // protection handlers are attached last. Any exception is logged to file and gives
            // false, leaving the earlier list in place if the failure came before the store.
            bool success = false;
            if (useLock)
            {    // for more speedy logout.
                // Enter precedes the try and Exit sits in the finally, so once taken the lock is
                // released on every path; with useLock false neither runs.
                Monitor.Enter(this.dataChangeLockObj);
            }
            {
                try
                {
                    SortedBindingList<T> theList = this.ds.GetEntityList<T>();
                    theList.RaiseItemCountChanged = true;
                    foreach (T entity in theList)
                    {
                        entity.IsManagedEntity = true;
                        entity.DataStore = this;
                    }
                    theList.DataStore = this;

                    // The server style loads every type on its own thread without the data lock.
                    lock (this.lstListChangeTracking)
                    {
                        this[typeof(T)] = theList;  

                        // Both Enable calls run after the list is stored, so their ContainsKey
                        // check finds it and applies the flag to the new list as well as recording
                        // it.
                        this.EnableListChangeTracking<T>(enableListChangeTracking);
                        this.EnableChangeNotification<T>(enableChangeNotification);
                    }

                    UpdateLastChangedTime<T>();

                    // Handlers go on after the list is filled and stored, so the service's own
                    // fill is never cancelled by protection.
                    theList.BeforeAddItem += new CancelItemEventHandler(EntityList_BeforeAddItem);
                    theList.BeforeRemoveItem += new CancelItemEventHandler(EntityList_BeforeRemoveItem);

                    success = true;
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex, LogType.File);
                }
                finally
                {
                    if (useLock)
                    {    // for more speedy logout.
                        Monitor.Exit(this.dataChangeLockObj);
                    }
                }
            }
            return success;
        }

        public SortedBindingList<T> Filter<T>(string propName, Object criteria)
               where T : TeldaliaBase
        {
            // we return a copy of the list here, since we don't want things public listening
            // to a private source list.
            return GetEntityList<T>().Filter(propName, criteria);
        }
        #endregion
        #region IndexOf
        public int GetEntityIndexInList<T>(T entity)
            where T : TeldaliaBase
        {
            // GetEntityList loads T first when it is not cached, so an index lookup can trigger a
            // full list load.
            return GetEntityList<T>().IndexOf(entity);
        }
        #endregion
        #region DataProtection Methods

        
        
        public bool IsEditable(TeldaliaBase entity)
        {
            // With protection off everything is editable.
            if (!UseDataProtection)
            {
                return true;
            }

            // Looked up by EntityType through reflection, which loads the list if needed.
            ISortedBindingList theSB = GetEntityListByType(entity.EntityType);
            TeldaliaBase managedEntity = theSB.FindEntityByID(entity.ID);

            // Only the exact cached instance is restricted: a copy, or an entity whose ID the
            // cache lacks, counts as editable, while the cached instance itself is editable only
            // inside an EditEntity scope. For example, a clone of cached Camera 4 is editable, and
            // cached Camera 4 is not until the store wraps it.
            if (managedEntity == null || managedEntity != entity)
            {
                return true;
            }
            else
            {
                return editableEntities.Contains(entity);
            }
        }
        #endregion
        #region ListChangeTracking and ChangeNotification

        
        
        protected void EnableListChangeTracking<T>(bool isEnabled)
            where T : TeldaliaBase
        {
            // The requested state is recorded even when T has no list yet, so the next
            // parameterless LoadEntityList<T> applies it.
            if (isEnabled)
            {
                if (!lstListChangeTracking.Contains(typeof(T)))
                {
                    lstListChangeTracking.Add(typeof(T));
                }
            }
            else
            {
                if (lstListChangeTracking.Contains(typeof(T)))
                {
                    lstListChangeTracking.Remove(typeof(T));
                }
            }

            // Update existing list if exists
            if (this.ContainsKey(typeof(T)))
            {
                ((SortedBindingList<T>)this[typeof(T)]).EnableListChangeTracking(isEnabled);
            }
        }

        /// <summary>
        /// This allows a subscriber to enable/disable change notification on a per entity basis.
        /// </summary>
        public void EnableChangeNotification<T>(bool isEnabled)
            where T : TeldaliaBase
        {
            // Public, unlike list tracking, so subscribers can switch notification per type; the
            // choice outlives reloads because the parameterless LoadEntityList<T> reads
            // lstChangeNotification.
            if (isEnabled)
            {
                if (!lstChangeNotification.Contains(typeof(T)))
                {
                    lstChangeNotification.Add(typeof(T));
                }
            }
            else
            {
                if (lstChangeNotification.Contains(typeof(T)))
                {
                    lstChangeNotification.Remove(typeof(T));
                }
            }

            // Update existing list if exists
            if (this.ContainsKey(typeof(T)))
            {
                ((SortedBindingList<T>)this[typeof(T)]).EnableChangeNotification(isEnabled);
            }
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// This event handler is activated in UseDataPretection mode where adding entities 
        /// to the list is not advised. Additions should go through ds.AddEntity(entity), 
        /// and will be reintroduced to the local collection on the data changed notification.
        /// </summary>
        protected void EntityList_BeforeAddItem(object sender, CancelItemEventArgs e)
        {
            // Cancels only while UseDataProtection is on; the store's own adds go through because
            // EditEntity detaches this handler from the list for the length of the edit.
            if (UseDataProtection)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// This event handler is activated in UseDataPretection mode where removing entities 
        /// from the list is not advised. Removals should go through ds.DeleteEntity, 
        /// and will be applied to the local collection on the data changed notification.
        /// </summary>
        protected void EntityList_BeforeRemoveItem(object sender, CancelItemEventArgs e)
        {
            // Same rule as for adds; EditEntity detaches it during the store's own removals, so
            // only outside callers are stopped.
            if (UseDataProtection)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Executes whenever DataService BeginTransaction is called.
        /// Currently only raises an event to subscribers.
        /// </summary>
        protected void DataService_TransactionBegin(object sender, TransactionEventArgs e)
        {
            OnTransactionBegin(e);
        }

        /// <summary>
        /// Executes whenever DataService Commit/Rollback Transaction is called.
        /// </summary>
        protected void DataService_TransactionComplete(object sender, TransactionEventArgs e)
        {
            // Cache changes and their DataChanged events come first, then the TransactionComplete
            // subscribers.
            ProcessTransactionComplete(e);
            OnTransactionComplete(e);
        }

        protected virtual void ProcessTransactionComplete(TransactionEventArgs e)
        {
            try
            {
                // Other completion types do nothing here; the recorded changes of that transaction
                // stay until a commit or rollback for its ID arrives.
                switch (e.CompleteType)
                {
                    case TransactionCompleteType.Commit:
                        CommitChanges(e.TransactionID);
                        break;
                    case TransactionCompleteType.Rollback:
                        RollbackChanges(e.TransactionID);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        protected void DataService_ConnectionLost(object sender, EventArgs e)
        {
            this.IsReadOnly = true;
            OnConnectionLost();
        }

        protected void DataService_ConnectionRestored(object sender, EventArgs e)
        {
            // Clearing IsReadOnly re-enables writes; the cache is not refreshed here, and
            // RefreshChanges is the method that reconciles it with the service.
            this.IsReadOnly = false;
            OnConnectionRestored();
        }


        /// <summary>
        /// Mirroring errors are only passed on to the store's own subscribers.
        /// </summary>
        protected void ds_MainDatabaseMirroringError(object sender, EventArgs e) { OnMainDatabaseMirroringError(); }
        protected void ds_SubDatabaseMirroringError(object sender, EventArgs e) { OnSubDatabaseMirroringError(); }

        protected bool IsEnabledDataChangeHandler(Type entityType)
        {
            // Gives false only for a type carrying LogTableAttribute, directly or inherited, while
            // UseDataChangeForLogTable is false and the type is not in the exemption list. For
            // example, with the flag false, an unlisted log type gives false, AlarmCheck gives
            // true, and a type without the attribute always gives true.
            bool isLogTable = false;
            foreach (Attribute attr in entityType.GetCustomAttributes(true))
            {
                LogTableAttribute logTableAttr = attr as LogTableAttribute;
                if (logTableAttr != null)
                {
                    isLogTable = true;
                    break;
                }
            }
            return !(isLogTable && UseDataChangeForLogTable == false &&
                this.enabledDataChangeHandlerForLogTable.Contains(entityType) == false);
        }

        /// <summary>
        /// Applies a service notification to the cache and re-raises what changed. A positive
        /// TransactionID means e holds the changes of a whole transaction in TransactionChanges,
        /// and the entityType argument is then unused; otherwise the single change in e applies to
        /// entityType. Each change goes through DataChangeHandler&lt;T&gt; by reflection, and a
        /// null result means nothing is raised for it.
        /// </summary>
        protected void ProcessDataChanged(Type entityType, EntityListChangedEventArgs e)
        {
            try
            {
                if (e.TransactionID > 0)
                {
                    List<EntityListChangedEventArgs> elist = new List<EntityListChangedEventArgs>();

                    // Enqueue Change Events
                    lock (dataChangeLockObj)
                    {
                        foreach (EntityListChangedEventArgs entityChanges in e.TransactionChanges)
                        {
                            // Entries with an Undefined type are skipped in both loops.
                            if (entityChanges.EntityType != EntityType.Undefined)
                            {
                                MethodInfo method = GetGenericMethod(GenericMethod.DataChangeHandler, entityChanges.EntityTypeInstance);

                                EntityListChangedEventArgs changeEvent =
                                    (EntityListChangedEventArgs)method.Invoke(this,
                                    new Object[] { entityChanges });
                                if (changeEvent != null)
                                {
                                    elist.Add(changeEvent);
                                    // Only changes that produced an event stamp the type's change
                                    // time.
                                    UpdateLastChangedTime(entityChanges.EntityTypeInstance);
                                }
                            }
                        }

                        // Clear tracked changes after calling all "DataChangedHandler"
                        foreach (EntityListChangedEventArgs entityChanges in e.TransactionChanges)
                        {
                            if (entityChanges.EntityType != EntityType.Undefined)
                            {
                                GetEntityListByType(entityChanges.EntityTypeInstance).ClearChangeTrackingLists();
                            }
                        }
                    }

                    // Events are raised after the lock is released and in the order the changes
                    // arrived, so other threads can use the cache while subscribers run.
                    foreach (EntityListChangedEventArgs changeEvent in elist)
                    {
                        OnDataChanged(changeEvent.EntityTypeInstance, changeEvent);
                    }
                }
                else    // non-transaction 일때 아래 루틴이 실행된다. 
                {
                    // The type's short class name must match an EntityType member name exactly,
                    // since IsDefined with a string compares names case-sensitively; other types
                    // are ignored without a log entry.
                    if (Enum.IsDefined(typeof(EntityType), entityType.Name))
                    {
                        MethodInfo method = GetGenericMethod(GenericMethod.DataChangeHandler, entityType);
                        // Here the tracking lists are cleared before the handler runs, unlike the
                        // transactional path, and GetEntityListByType loads the list first if it
                        // was not cached.
                        GetEntityListByType(entityType).ClearChangeTrackingLists();
                        EntityListChangedEventArgs changeEvent =
                            (EntityListChangedEventArgs)method.Invoke(this,
                            new Object[] { e });

                        if (changeEvent != null)
                        {
                            UpdateLastChangedTime(entityType);
                            OnDataChanged(changeEvent.EntityTypeInstance, changeEvent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// This event handler is provided to receive notifications of data changes from other
        /// TeldaliaDataStore providers and update these local entity lists appropriately.
        /// </summary>
        protected void DataService_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            try
            {
                ProcessDataChanged(entityType, e);

                // AfterExecuteDataChanged runs after every notification, since ProcessDataChanged
                // logs its own exceptions instead of throwing, and it gets the transaction ID, 0
                // or less for a single change.
                AfterExecuteDataChanged(e.TransactionID);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Hook for derived stores; empty here.
        /// </summary>
        protected virtual void AfterExecuteDataChanged(int transID)
        {
            
        }

        #region Process Data Changed
        protected EntityListChangedEventArgs DataChangeHandler<T>(EntityListChangedEventArgs e)
            where T : TeldaliaBase
        {
           
            // Log tables are not cached, so their notifications are passed on unchanged or dropped
            // according to IsEnabledDataChangeHandler; cached types go to the handler for the
            // change kind, and an unknown kind gives null, which callers treat as nothing to
            // raise.
            EntitySchema entitySchema = TeldaliaSchema.GetEntitySchema<T>();

            if (entitySchema.IsLogTable)
            {
                if (IsEnabledDataChangeHandler(typeof(T)))
                {
                    return e;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                switch (e.DataChangeType)
                {
                    case TypeOfDataChange.DataAdded:
                        return ProcessAddedEntities<T>(e);

                    case TypeOfDataChange.DataUpdated:
                        return ProcessUpdatedEntities<T>(e);

                    case TypeOfDataChange.DataDeleted:
                        return ProcessDeletedEntities<T>(e);

                    default:
                        return null;
                }
            }
        }

        private EntityListChangedEventArgs ProcessAddedEntities<T>(EntityListChangedEventArgs e)
            where T : TeldaliaBase
        {
            // Merges added entities into the cache and returns a DataAdded event holding only
            // those newly inserted. An entity not permitted for PermissionUserID is ignored; one
            // whose ID is absent is inserted as the incoming instance itself, not a copy; one
            // already cached has its differing fields applied in place and is not reported. Null
            // comes back when nothing was inserted or when an exception, including the one for a
            // null ChangedEntities, was logged.
            List<TeldaliaBase> changedEntities = new List<TeldaliaBase>();
            SortedBindingList<T> theEntities = GetEntityList<T>();

            EntityListChangedEventArgs eventArgs = null;
            try
            {
                lock (dataChangeLockObj)
                {
                    if (e.ChangedEntities != null)
                    {
                        // The data lock is taken before the list's own lock in all three handlers,
                        // so they never wait on each other in opposite orders.
                        lock (theEntities)
                        {
                            foreach (TeldaliaBase entity in e.ChangedEntities)
                            {
                                if (ds.IsPermittedEntity(entity, this.PermissionUserID))
                                {
                                    T localT = theEntities.FindByID(entity.ID);
                                    if (localT == null)
                                    {
                                        // The list-mode EditEntity detaches the protection
                                        // handlers, so this Add is not cancelled under
                                        // UseDataProtection.
                                        using (EditEntity editLocal = new EditEntity(this, theEntities))
                                        {
                                            entity.IsManagedEntity = true;
                                            // An incoming entity of another type fails this cast;
                                            // the exception ends the batch, entities inserted
                                            // before it stay cached, and no event is returned for
                                            // them.
                                            theEntities.Add((T)entity);
                                            changedEntities.Add(entity);
                                        }
                                    }
                                    else
                                    {
                                        // Updating the cached instance in place keeps references
                                        // held by bound lists and callers pointing at current
                                        // values.
                                        if (!localT.AreFieldsEqual(entity, true))
                                        {
                                            using (EditEntity editLocal = new EditEntity(this, localT))
                                            {
                                                // The delegate lets AreUpdateCustomField refuse
                                                // custom field updates for this entity.
                                                localT.UpdateChangedFields(localT.GetChangedFields(entity, false), true, areUpdateCustomFieldDelegate);
                                                localT.ResetChangeFlags();
                                                localT.ResetRelatedRefreshTimes();
                                            }
                                        }
                                    }
                                }
                            }
                            theEntities.ClearChangeTrackingLists();
                        }
                    }
                    else
                    {
                        throw new InvalidOperationException("The DataChangeType is DataAdded but no entities to add were provided in the EntityListChangedEventArgs in ProcessAddedEntities.");
                    }
                }

                if (changedEntities.Count > 0)
                {
                    eventArgs = new EntityListChangedEventArgs(TypeOfDataChange.DataAdded, changedEntities, e.TransactionID);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            return eventArgs;
        }

        /// <summary>
        /// Applies the field changes of each cached entity named in the change set. IDs not in the
        /// cache are ignored; with nothing applied the method returns null and no event is raised.
        /// </summary>
        private EntityListChangedEventArgs ProcessUpdatedEntities<T>(EntityListChangedEventArgs e)
            where T : TeldaliaBase
        {
            SortedBindingList<T> theEntities = GetEntityList<T>();
            EntityChangeSet appliedChanges = new EntityChangeSet();
            appliedChanges.EntityType = TeldaliaSchema.GetEntityEnumByType(typeof(T));

            EntityListChangedEventArgs eventArgs = null;
            try
            {
                if (e.UpdateChanges == null)
                {
                    throw new InvalidOperationException("The DataChangeType is DataUpdated but no changes were provided in the EntityListChangedEventArgs in ProcessUpdatedEntities.");
                }

                lock (dataChangeLockObj)
                {
                    lock (theEntities)
                    {
                        // Keys are entity IDs. For example, with entity 7 cached and 9 not,
                        // changes {7: c7, 9: c9} update 7, copy c7 into appliedChanges, skip 9,
                        // and the event carries only 7.
                        foreach (KeyValuePair<int, EntityChanges> change in e.UpdateChanges)
                        {
                            T localT = theEntities.FindByID(change.Key);
                            if (localT == null)
                                continue;

                            using (EditEntity editLocal = new EditEntity(this, localT))
                            {
                                // As on the add path, changes are applied in place through the
                                // delegate, then change flags and related refresh times are reset.
                                localT.UpdateChangedFields(change.Value, true, areUpdateCustomFieldDelegate);
                                localT.ResetChangeFlags();
                                localT.ResetRelatedRefreshTimes();
                            }
                            appliedChanges.Add(change.Key, change.Value);
                        }
                        theEntities.ClearChangeTrackingLists();
                    }
                }

                if (appliedChanges.Count > 0)
                {
                    eventArgs = new EntityListChangedEventArgs(appliedChanges, e.TransactionID);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            return eventArgs;
        }

        /// <summary>
        /// Override method to provide your own conditional logic control of the custom field update settings.
        /// This will be called when <see cref="AutoResetFieldChanges"/> is false 
        /// and the entity <see cref="TeldaliaBase.UpdateCustomFields"/> == true on processing DataChanged events 
        /// only when:
        /// - the entity is already existing in the client store
        /// - any wrapper custom field in the entity is different (updated)
        /// - the custom property update is being performed on the local store/entity, not the remote
        /// </summary>
        /// <param name="entity">Refers to the entity that has any wrapper custom fields that are set to changed on update</param>
        /// <param name="fieldValueChange">The <see cref="FieldValueChange"/> from external sources</param>
        /// <returns>Returns true if fields can be updated, false if not</returns>
        protected virtual bool AreUpdateCustomField(TeldaliaBase entity, FieldValueChange fieldValueChange)
        {
            // Allowing every custom field update is the default; a derived store overrides this to
            // refuse per entity and field.
            return true;
        }

        private EntityListChangedEventArgs ProcessDeletedEntities<T>(EntityListChangedEventArgs e)
            where T : TeldaliaBase
        {
            // Removes the cached entities whose IDs are listed, marks them unmanaged and reports
            // the removed ones. IDs that are not cached are ignored, and with nothing removed the
            // result is null. IncludeEntityOnDeleteEvent decides whether the event carries the
            // removed instances or only their IDs; a null DeletedEntities throws, is logged, and
            // also gives null.
            List<int> changedEntityIDs = new List<int>();
            List<TeldaliaBase> changedEntities = new List<TeldaliaBase>();
            SortedBindingList<T> theEntities = GetEntityList<T>();

            EntityListChangedEventArgs eventArgs = null;
            try
            {
                if (e.DeletedEntities != null)
                {
                    lock (dataChangeLockObj)
                    {
                        lock (theEntities)
                        {
                            foreach (int entityID in e.DeletedEntities)
                            {
                                T entity = theEntities.FindByID(entityID);
                                if (entity != null)
                                {
                                    // List-mode EditEntity, so Remove is not cancelled by
                                    // protection.
                                    using (EditEntity editLocal = new EditEntity(this, theEntities))
                                    {
                                        theEntities.Remove(entity);
                                        changedEntities.Add(entity);
                                        // The instance leaves management after removal, yet it is
                                        // the same object handed out in the event when
                                        // IncludeEntityOnDeleteEvent is set.
                                        entity.IsManagedEntity = false;
                                        changedEntityIDs.Add(entity.ID);
                                    }
                                }
                            }


                        }
                    }




                    if (changedEntityIDs.Count > 0)
                    {
                        if (IncludeEntityOnDeleteEvent)
                        {
                            eventArgs = new EntityListChangedEventArgs(TeldaliaSchema.GetEntityEnumByType(typeof(T)), changedEntities, e.TransactionID);
                        }
                        else
                        {
                            eventArgs = new EntityListChangedEventArgs(TeldaliaSchema.GetEntityEnumByType(typeof(T)), changedEntityIDs, e.TransactionID);
                        }

                        // Tracking is cleared only when something was removed.
                        theEntities.ClearChangeTrackingLists();
                    }
                }
                else
                {
                    throw new InvalidOperationException("The DataChangeType is DataDeleted but no deleted entities were provided in the EntityListChangedEventArgs in ProcessDeletedEntities.");
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            return eventArgs;
        }
        #endregion
        #endregion
        #endregion

        #region Other Entities in Generic Entity Access API

        //DB 에서 데이터를 읽는것 입니다. GetEntityList가 아닙니다.
        public T FindEntityInDB<T>(int id)
            where T : TeldaliaBase
        {
            // Reads the service, not the cache; a found entity is pointed at this store but is not
            // marked managed and not added to any list.
            T entity = ds.FindEntityInDB<T>(id);
            if (entity != null)
            {
                entity.DataStore = this;
            }
            return entity;
        }

        public TeldaliaBase FindEntityInDBByType(EntityType entityType, int id)
        {
            Type teldaliaType = TeldaliaSchema.GetEntityTypeByEnum(entityType);
            // { typeof(int) } selects FindEntityInDB<T>(int).
            MethodInfo method = this.GetGenericMethod(GenericMethod.FindEntityInDB, teldaliaType, new Type[] { typeof(int) });
            return method.Invoke(this, new object[] { id }) as TeldaliaBase;
        }
        #endregion
        #region Entity Access API

        public TeldaliaBase FindEntityByType(EntityType entityType, int id)
        {
            ISortedBindingList list = this.GetEntityListByType(entityType);
            // Cache lookup through reflection, loading the list first when needed.
            return list.FindEntityByID(id);
        }

        public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, EntityField? sortField)
            where T : TeldaliaBase
        {
            // Goes straight to the service; results are neither cached nor marked managed here.
            return ds.GetFilteredEntityList<T>(filterCriteria, sortDirection, sortField);
        }

        public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, EntityField? sortField,
            int? pageSize, int? pageIndex, out int totalCount, out int maxID, ref Object[] joinedLists)
            where T : TeldaliaBase
        {
            // Paging values and joined lists pass through untouched; totalCount and maxID come
            // from the service.
            return ds.GetFilteredEntityList<T>(filterCriteria, sortDirection, sortField, pageSize, pageIndex, out totalCount, out maxID, ref joinedLists);
        }

        #endregion
        #region Security and Licensing API
        /// <summary>
        /// Exposes functions for managing permissions.
        /// </summary>
        public PermissionManager PermissionManager
        {
            get { return permissionManager; }
        }

        /// <summary>
        /// Exposes functions for managing licensing.
        /// </summary>
        public LicenseManager LicenseManager
        {
            get { return licenseManager; }
        }
        #endregion
        #region Data Synchronization Methods
        public void RefreshChanges(Predicate<TeldaliaBase> criteriaUpdateCustomFieldMethod)
        {
            // Reconciles every cached list with the service's full list and raises the
            // differences. The per-type work runs under the data lock; the events come afterwards,
            // first every added batch, then every update set, then every deletion, all with
            // transaction ID 0. A type whose refresh failed returns null and contributes nothing.
            // The predicate decides per remote entity whether custom fields take part; null means
            // they always do.
            Dictionary<Type, List<TeldaliaBase>> addedEntities = new Dictionary<Type, List<TeldaliaBase>>();
            Dictionary<Type, EntityChangeSet> updateEntities = new Dictionary<Type, EntityChangeSet>();
            Dictionary<Type, List<int>> deletedEntities = new Dictionary<Type, List<int>>();

            lock (dataChangeLockObj)
            {
                foreach (Type theType in this.Keys)
                {
                    MethodInfo method = GetGenericMethod(GenericMethod.RefreshDataChanges, theType);
                    // The same predicate goes to every type's refresh.
                    ChangeResultSet changeResult = (ChangeResultSet)method.Invoke(this, new Object[] { criteriaUpdateCustomFieldMethod });
                    if (changeResult != null)
                    {
                        if (changeResult.AddedItems.Count > 0)
                        {
                            addedEntities.Add(theType, changeResult.AddedItems);
                        }

                        if (changeResult.UpdatedItems.Count > 0)
                        {
                            updateEntities.Add(theType, changeResult.UpdatedItems);
                        }

                        if (changeResult.DeletedIDs.Count > 0)
                        {
                            deletedEntities.Add(theType, changeResult.DeletedIDs);
                        }
                    }
                }
            }

            foreach (Type theType in addedEntities.Keys)
            {
                OnDataChanged(theType, new EntityListChangedEventArgs(TypeOfDataChange.DataAdded, addedEntities[theType], 0));
            }

            foreach (Type theType in updateEntities.Keys)
            {
                OnDataChanged(theType, new EntityListChangedEventArgs(updateEntities[theType], 0));
            }

            foreach (Type theType in deletedEntities.Keys)
            {
                OnDataChanged(theType, new EntityListChangedEventArgs(TeldaliaSchema.GetEntityEnumByType(theType), deletedEntities[theType], 0));
            }
        }

        public void RefreshChanges()
        {
            RefreshChanges(null);
        }

        protected ChangeResultSet RefreshDataChanges<T>(Predicate<TeldaliaBase> criteriaUpdateCustomFieldMethod)
            where T : TeldaliaBase
        {
            try
            {
                // Fetches the service's full list for T and makes the cache match it, returning
                // what was added, updated and removed. Remote entities absent locally are inserted
                // as the remote instances; ones present but different get their changed fields
                // applied in place; local IDs absent remotely are removed and unmanaged. For
                // example, local IDs {1, 2, 3} against remote {2, 3, 4} with 3 changed give added
                // [4], updated {3} and removed [1]. An exception is logged and gives null, leaving
                // whatever was already applied.
                SortedBindingList<T> theRemoteChanges = this.ds.GetEntityList<T>();
                SortedBindingList<T> theLocalList = GetEntityList<T>();

                List<int> IDsRemaining = new List<int>();
                List<TeldaliaBase> addedEntities = new List<TeldaliaBase>();

                EntityChangeSet changedEntities = new EntityChangeSet();
                changedEntities.EntityType = TeldaliaSchema.GetEntityEnumByType(typeof(T));

                foreach (T remoteEntity in theRemoteChanges)
                {
                    // see if the remote entity exists locally
                    T localEntity = this.FindEntityByID<T>(remoteEntity.ID);
                    if (localEntity == null)
                    {
                        addedEntities.Add(remoteEntity);

                        using (EditEntity editLocal = new EditEntity(this, theLocalList))
                        {
                            remoteEntity.IsManagedEntity = true;
                            theLocalList.Add(remoteEntity);
                        }
                    }
                    else
                    {
                        if (!localEntity.AreFieldsEqual(remoteEntity, true))
                        {
                            // The predicate is asked about the remote entity; without one, custom
                            // fields are always compared and updated.
                            bool updateCustomFields = criteriaUpdateCustomFieldMethod != null ? criteriaUpdateCustomFieldMethod(remoteEntity) : true;

                            EntityChanges eventChanges = localEntity.GetChangedFields(remoteEntity, updateCustomFields);
                            // An empty change set leaves the entity unchanged and unreported.
                            if (eventChanges.Count > 0)
                            {
                                changedEntities.Add(localEntity.ID, eventChanges);

                                using (EditEntity editLocal = new EditEntity(this, localEntity))
                                {
                                    // This uses the two-argument overload, without
                                    // areUpdateCustomFieldDelegate.
                                    localEntity.UpdateChangedFields(eventChanges, updateCustomFields);
                                }
                            }
                        }
                    }

                    // Used to determine deletions
                    IDsRemaining.Add(remoteEntity.ID);
                }

                // exists locally, but not remotely - deleted
                List<int> removedEntities = new List<int>();
                // Removals are collected first and made in a separate loop, since .NET list
                // enumerators do not allow the list to change while it is enumerated.
                foreach (T localEntity in theLocalList)
                {
                    if (!IDsRemaining.Contains(localEntity.ID))
                    {
                        removedEntities.Add(localEntity.ID);
                    }
                }

                foreach (int removedEntity in removedEntities)
                {
                    // don't cascade delete for eventual consistency operations
                    T localEntity = theLocalList.FindByID(removedEntity);
                    if (localEntity != null)
                    {
                        using (EditEntity editLocal = new EditEntity(this, theLocalList))
                        {
                            theLocalList.Remove(localEntity);
                            localEntity.IsManagedEntity = false;
                        }
                    }
                }

                theLocalList.ClearChangeTrackingLists();

                UpdateLastChangedTime<T>();

                return new ChangeResultSet(addedEntities, changedEntities, removedEntities);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }
        #endregion

        #region Deserialize
        public override void Deserialize(System.IO.Stream stream)
        {
            // Adds nothing to the base implementation.
            base.Deserialize(stream);
        }
        #endregion

        #region Data Access (Direct API)

        public TableDataset GetDatasetFromDB(string sql)
        {
            // Runs the SQL text on the service as given; the result is not merged into the cache.
            return this.ds.GetDatasetFromDB(sql);
        }

        #endregion
        #region Data Update Methods

        public int AddEntity<T>(T entityToAdd)
            where T : TeldaliaBase
        {
            // Transaction ID 0 makes this a non-transactional add.
            return AddEntity<T>(entityToAdd, 0);
        }

        public void DeleteEntity<T>(int entityID)
            where T : TeldaliaBase
        {
            // Uses DefaultCascadingDelete, so this delete opens its own transaction and cascades.
            DeleteEntity<T>(entityID, 0, DefaultCascadingDelete);
        }

        public void DeleteEntity<T>(int entityID, bool useCascadingDeletes)
            where T : TeldaliaBase
        {
            DeleteEntity<T>(entityID, 0, useCascadingDeletes);
        }

        public void UpdateEntityBy(TeldaliaBase entityToUpdate, int transID)
        {
            // The parameter types come from the runtime type, so the (T, int) overload of
            // UpdateEntity is picked and closed over the entity's concrete class, not
            // TeldaliaBase.
            MethodInfo method = GetGenericMethod(GenericMethod.UpdateEntity, entityToUpdate.GetType(), new Type[] { entityToUpdate.GetType(), transID.GetType() });
            // Invoke wraps exceptions in TargetInvocationException, so callers see the
            // InvalidOperationException of UpdateEntity as its InnerException.
            method.Invoke(this, new Object[] { entityToUpdate, transID });
        }

        public void UpdateEntity<T>(T entityToUpdate)
            where T : TeldaliaBase
        {
            // Transaction ID 0 updates the cache and raises the event at once.
            UpdateEntity<T>(entityToUpdate, 0);
        }
        #endregion
        #region Singular Field-based Entity Update Methods
        public void UpdateEntityField<T>(int entityID, EntityField field, object value)
            where T : TeldaliaBase
        {
            UpdateEntityField<T>(entityID, field, value, 0);
        }
        #endregion
        #region GetEntityList
        public SortedBindingList<T> GetEntityList<T>()
            where T : TeldaliaBase
        {
            // The Log Table is Special. We don't cache it. It is huge and needed usually in parts, not in whole.
            EntitySchema schema = TeldaliaSchema.GetEntitySchema<T>();

            // Each call returns a new empty list, so nothing added to it is kept, and lookups that
            // go through GetEntityList find no log entities.
            if (schema.IsLogTable)
            {
                return new SortedBindingList<T>();
            }

            Type theType = typeof(T);

            // The first check takes no lock; the second, under the data lock, keeps two threads
            // from loading the same type twice.
            if (this.ContainsKey(theType))
            {
                return (SortedBindingList<T>)this[theType];
            }
            else // not exist
            {
                lock (dataChangeLockObj)
                {
                    if (!this.ContainsKey(theType)) // double check
                    {
                        try
                        {
                            // Parse throws ArgumentException when the class name is not an
                            // EntityType member; the empty catch swallows it along with any load
                            // failure.
                            EntityType theEnumType = (EntityType)Enum.Parse(typeof(EntityType), theType.Name);
                            if (TeldaliaSchema.IsEntitySupported(theEnumType))
                            {
                                using (Generic.PerformanceChecker pc = new Generic.PerformanceChecker("GetEntityListCore"))
                                {
                                    // Loads with the remembered tracking and notification
                                    // settings; the data lock taken inside is the one already
                                    // held.
                                    this.LoadEntityList<T>();
                                    LogWriter.DebugWrite("Load Entity List <{0}>...", theType.ToString());
                                }
                            }
                            else
                            {
                                LogWriter.WriteLogEntry(string.Format("GetEntityListCore : Entity<{0}> not supported in current DB Version!", theType.Name));
                            }
                        }
                        catch
                        {

                        }
                        finally
                        {
                            // Whatever happened, an empty list is cached when none was stored, so
                            // an unsupported or failed type is not retried and later calls get
                            // that empty list; remote additions can still arrive into it through
                            // ProcessAddedEntities.
                            if (!this.ContainsKey(theType))
                            {
                                this.Add(theType, new SortedBindingList<T>());
                            }
                        }
                    }
                }

                return (SortedBindingList<T>)this[theType];
            }
        }
        #endregion

        #region FindEntity
        #region Identity-based Entity Search Methods

        public T FindEntity<T>(string propertyName, Object criteria)
            where T : TeldaliaBase
        {
            return GetEntityList<T>().Find(propertyName, criteria);
        }

        public T FindEntityByID<T>(int id)
            where T : TeldaliaBase
        {
            // Searches the cache, loading the list first if needed; the result is the cached
            // instance itself, so editing it edits the cache.
            return GetEntityList<T>().FindByID(id);
        }



        #endregion

        #endregion

        #endregion

        #region Private Methods


        /// <summary>
        /// Per-type outcome of RefreshDataChanges, read by RefreshChanges; the constructor stores
        /// the given collections as they are.
        /// </summary>
        protected class ChangeResultSet
        {
            public List<TeldaliaBase> AddedItems;
            public EntityChangeSet UpdatedItems;
            public List<int> DeletedIDs;

            public ChangeResultSet(List<TeldaliaBase> _addedItems, EntityChangeSet _updatedItems, List<int> _deletedIDs)
            {
                AddedItems = _addedItems;
                UpdatedItems = _updatedItems;
                DeletedIDs = _deletedIDs;
            }
        }

        /// <summary>
        /// Scoped edit permission used with using blocks. Built with an entity, it puts that entity
        /// in editableEntities while UseDataProtection is on, so IsEditable returns true for it
        /// until Dispose. Built with a list, it detaches the store's add and remove protection
        /// handlers, and Dispose attaches them again whether or not they were attached when the
        /// scope began.
        /// </summary>
        private class EditEntity : IDisposable
        {
            TeldaliaDataStore dataStore;
            TeldaliaBase editEntity;
            ISortedBindingList bindingList;

            public EditEntity(TeldaliaDataStore store, TeldaliaBase entity)
            {
                dataStore = store;
                editEntity = entity;

                if (dataStore.UseDataProtection)
                {
                    // Duplicates are allowed and Dispose removes one occurrence, so nested scopes
                    // on the same entity unwind one at a time.
                    dataStore.editableEntities.Add(entity);
                }
            }

            public EditEntity(TeldaliaDataStore store, ISortedBindingList list)
            {
                dataStore = store;
                bindingList = list;

                if (bindingList != null)
                {
                    // Removing a handler that is not attached does nothing, so this also works for
                    // lists that never got the handlers.
                    bindingList.BeforeAddItem -= dataStore.EntityList_BeforeAddItem;
                    bindingList.BeforeRemoveItem -= dataStore.EntityList_BeforeRemoveItem;
                }
            }

            #region IDisposable Members
            public void Dispose()
            {
                if (editEntity != null)
                {
                    if (dataStore.UseDataProtection)
                    {
                        // UseDataProtection is read again here, not remembered from the
                        // constructor.
                        dataStore.editableEntities.Remove(editEntity);
                    }
                }

                if (bindingList != null)
                {
                    bindingList.BeforeAddItem += dataStore.EntityList_BeforeAddItem;
                    bindingList.BeforeRemoveItem += dataStore.EntityList_BeforeRemoveItem;
                }
            }
            #endregion
        }

        /// <summary>
        /// Gets or sets the read-only status of this dataStore.
        /// </summary>
        public bool IsReadOnly { get; set; }



        #region Data Synchronization Methods

        public int AddEntity<T>(T entityToAdd, int transID)
            where T : TeldaliaBase
        {

            // Throws while the connection is lost or IsReadOnly was set, before anything reaches
            // the service.
            if (IsReadOnly)
            {
                throw new InvalidOperationException("Cannot execute AddEntity because data service is read-only.");
            }
            EntitySchema schema = TeldaliaSchema.GetEntitySchema<T>();
            bool isLogTable = schema.IsLogTable;

            if (!UseDataProtection)
            {
                // Debug trace only when protection is off.
                LogWriter.WriteLogEntry("DataStore",
                    string.Format("Adding {0}.\tTransID:{1}",
                    typeof(T).Name, transID), LogType.DebugOnly);
            }
            if (isLogTable)
            {
                // It's a log table. Pass through to ds, inform subscribers if transID <= 0;
                int entityID = ds.AddEntity<T>(entityToAdd, transID);
                if (transID > 0)
                {
                    List<ChangedStackItem<T>> changeList = GetTransChangeList<T>(transID);
                    changeList.Add(new ChangedStackItem<T>(ChangedTypeEnum.Added, (T)(entityToAdd.Clone())));
                }
                else
                {
                    OnDataChanged(typeof(T), new EntityListChangedEventArgs(TypeOfDataChange.DataAdded, entityToAdd, transID));
                }

                return entityID;

            }
            // normal
            lock (dataChangeLockObj)
            {
                // The return value is ignored; the ID is read from entityToAdd afterwards, so the
                // service is expected to set it on the object, and a negative ID counts as
                // failure.
                ds.AddEntity<T>(entityToAdd, transID);

                if (entityToAdd.ID < 0)
                {
                    throw new InvalidOperationException("Failed to add the specified entity to the DB. Check the logs.");
                }

                entityToAdd.DataStore = this;
                entityToAdd.ResetChangeFlags();

                // A clone goes into the cache, not the caller's object, so later edits to the
                // caller's object reach the cache only through UpdateEntity. Inside a transaction
                // nothing is cached now; the commit adds the recorded clone.
                if (transID <= 0 && !GetEntityList<T>().Contains(entityToAdd))
                {
                    using (EditEntity editLocal = new EditEntity(this, GetEntityList<T>()))
                    {
                        T localT = (T)entityToAdd.Clone();
                        localT.IsManagedEntity = true;
                        GetEntityList<T>().Add(localT);
                        GetEntityList<T>().ClearChangeTrackingLists();
                        UpdateLastChangedTime<T>();
                    }
                }
            }

            // Recording happens after the data lock is released; the clone freezes the values as
            // added, and CommitChanges<T> inserts it when its ID is not cached yet.
            if (transID > 0)
            {
                List<ChangedStackItem<T>> changeList = GetTransChangeList<T>(transID);
                changeList.Add(new ChangedStackItem<T>(ChangedTypeEnum.Added, (T)(entityToAdd.Clone())));
            }
            else if (IsEnabledDataChangeHandler(typeof(T)))
            {
                // The event carries the caller's instance, not the cached clone.
                OnDataChanged(typeof(T), new EntityListChangedEventArgs(TypeOfDataChange.DataAdded, entityToAdd, transID));
            }


            return entityToAdd.ID;
        }

        public void DeleteEntity<T>(int entityID, int transID)
            where T : TeldaliaBase
        {
            DeleteEntity<T>(entityID, transID, DefaultCascadingDelete);

        
        }

        public void DeleteEntity<T>(int entityID, int transID, bool useCascadingDeletes)
            where T : TeldaliaBase
        {
            // Rejected before any transaction is opened.
            if (IsReadOnly)
            {
                throw new InvalidOperationException("Cannot execute DeleteEntity because data service is read-only.");
            }
            EntitySchema schema = TeldaliaSchema.GetEntitySchema<T>();
            bool isLogTable = schema.IsLogTable;

            // If this delete is for a log table, capture the log
            // This can be entity changes processed by the Data Change

            T localT = default(T);
            T dbEntity = default(T);
            // Cascading with no outer transaction opens one here and commits it at the end, or
            // rolls it back and rethrows on failure; with an outer transaction the caller owns
            // commit and rollback. For example, DeleteEntity<Device>(5) under the default gets a
            // new transaction ID such as 12, runs CascadeDeletes<Device>(5, 12), deletes in the
            // service, records the cached Device 5 as deleted and commits 12; when the service
            // reports that commit through TransactionComplete, CommitChanges removes it from the
            // cache and raises the event.
            bool bBeginTransaction = false;
            lock (dataChangeLockObj)
            {
                try
                {
                    if (useCascadingDeletes && transID <= 0)
                    {
                        transID = BeginTransaction();
                        bBeginTransaction = true;
                    }

                    if (useCascadingDeletes)
                    {
                        CascadeDeletes<T>(entityID, transID);
                    }

                    // Log tables are not cached, so the row is read before it disappears; it is
                    // what gets recorded or reported.
                    if (isLogTable)
                    {
                        dbEntity = FindEntityInDB<T>(entityID);
                    }
                    // Passes false because cascading, if wanted, was already done above.
                    ds.DeleteEntity<T>(entityID, transID, false);
                    localT = FindEntityByID<T>(entityID);

                    if (localT != null)
                    {
                        // Inside a transaction the cached entity stays until commit; a clone is
                        // recorded so later edits do not change what the commit removes.
                        if (transID > 0)
                        {
                            List<ChangedStackItem<T>> changeList = GetTransChangeList<T>(transID);
                            changeList.Add(new ChangedStackItem<T>(ChangedTypeEnum.Deleted, (T)(localT.Clone())));
                        }
                        else
                        {
                            using (EditEntity editLocal = new EditEntity(this, GetEntityList<T>()))
                            {
                                // the localT is the same instance as the one in the list,
                                // so remove it by reference instead of by entityID.
                                GetEntityList<T>().Remove(localT);
                                localT.IsManagedEntity = false;
                                GetEntityList<T>().ClearChangeTrackingLists();
                                UpdateLastChangedTime<T>();
                            }
                        }
                    }
                    else if (dbEntity != null && transID > 0)
                    {
                        List<ChangedStackItem<T>> changeList = GetTransChangeList<T>(transID);
                        changeList.Add(new ChangedStackItem<T>(ChangedTypeEnum.Deleted, dbEntity));
                    }

                    // Only the transaction this call opened is committed here.
                    if (bBeginTransaction && transID > 0)
                    {
                        CommitTransaction(transID);
                    }
                }
                catch (Exception ex)
                {
                    if (bBeginTransaction && transID > 0)
                    {
                        // Rollback likewise covers only the transaction opened here; an outer
                        // transaction is left to its owner.
                        RollbackTransaction(transID);
                    }
                    throw ex;
                }
            }
            if (!UseDataProtection)
            {
                LogWriter.WriteLogEntry("DataStore", string.Format("Deleting {0} {1}.\tTransID:{2}\t{3} cascading deletes.",
                    typeof(T).Name, entityID, transID, useCascadingDeletes ? "With" : "No"), LogType.DebugOnly);
            }
            // Only for non-transactional deletes; a transaction opened here has a positive ID, so
            // its event comes from the commit. The service row is preferred, then the cached
            // entity, and when neither exists nothing is raised.
            if (IsEnabledDataChangeHandler(typeof(T)) && transID <= 0)
            {
                if (dbEntity != null)
                {
                    OnDataChanged(typeof(T), new EntityListChangedEventArgs(dbEntity.EntityType, dbEntity.ID, transID));
                }
                else
                {
                    if (localT != null)
                    {
                        OnDataChanged(typeof(T), new EntityListChangedEventArgs(localT.EntityType, localT.ID, transID));
                    }
                }
            }
        }

        #region DeleteEntity Helper Methods

        private void CascadeDeletes<T>(int entityID, int transID)
            where T : TeldaliaBase
        {
            EntitySchema schema = TeldaliaSchema.GetEntitySchema<T>();
            // One CascadeRelationDelete<T, related type> per related-list property of T, found by
            // name with reflection on each call rather than through the GenericMethod cache.
            foreach (PropertySchema propSchema in schema.RelatedListProps)
            {
                Type relatedType = propSchema.ForeignKeyAttribs.RelatedType;
                string relatedField = propSchema.ForeignKeyAttribs.ForeignKeyField;

                MethodInfo method = this.GetType().GetMethod("CascadeRelationDelete",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.FlattenHierarchy);
                MethodInfo typedMethod = method.MakeGenericMethod(typeof(T), relatedType);

                typedMethod.Invoke(this, new object[] { entityID, relatedField, transID });
            }
        }

        protected void CascadeRelationDelete<T, U>(int entityID, string relatedField, int transID)
            where T : TeldaliaBase
            where U : TeldaliaBase
        {
            // Handles one relation pointing at entity entityID of T. Related entities are found
            // only in the cache, by comparing the foreign key property with entityID; the schema's
            // on-delete action then decides: SetNull clears the key and updates each entity,
            // Cascade deletes each one, and any other action does nothing. entityID.Equals
            // compares boxed values, so an int? key holding 5 matches 5, while a key of another
            // numeric type would not.
            EntitySchema relatedSchema = TeldaliaSchema.GetEntitySchema(typeof(U));
            PropertyInfo relatedProp = relatedSchema.GetColumnByName(relatedField).Property;

            RelationActions relationAction = relatedSchema.GetRelationActionOnDelete(relatedField);
            switch (relationAction)
            {
                case RelationActions.SetNull:
                    // Local storage only. Implicit commit complex issue
                    // Could happen in 0 time too
                    List<U> alteredEntities = new List<U>();
                    // The list's current notification and tracking settings are saved before both
                    // are switched off and restored after the loop.
                    bool changeNotificationEnabled = GetEntityList<U>().ChangeNotificationEnabled;
                    bool listChangeTrackingEnabled = GetEntityList<U>().ListChangeTrackingEnabled;
                    GetEntityList<U>().EnableChangeNotification(false);
                    GetEntityList<U>().EnableListChangeTracking(false);
                    foreach (U theEntity in GetEntityList<U>())
                    {
                        if (entityID.Equals(relatedProp.GetValue(theEntity, null)))
                        {
                            // Look for a currently deleted related entity in the change list
                            // committed entities are not returned by GetDeletedItems
                            bool parentDeleted = false;
                            // When reached through a cascading DeleteEntity, transID is always
                            // positive, because DeleteEntity opens a transaction whenever it
                            // cascades.
                            foreach (ChangedStackItem<U> item in GetTransChangeList<U>(transID))
                            {
                                if (item.ChangedType == ChangedTypeEnum.Deleted)
                                {
                                    U parentEntity = item.ChangedItem;
                                    // A related entity already recorded as deleted in this
                                    // transaction keeps its key.
                                    if (parentEntity.ID == theEntity.ID)
                                    {
                                        parentDeleted = true;
                                        break;
                                    }
                                }
                            }

                            if (!parentDeleted)
                            {
                                // The entity-mode scope makes the cached instance editable under
                                // protection for the direct set.
                                using (EditEntity editLocal = new EditEntity(this, theEntity))
                                {
                                    relatedProp.SetValue(theEntity, null, null);
                                }

                                alteredEntities.Add(theEntity);
                            }
                        }
                    }
                    // apply the setting to localStore
                    GetEntityList<U>().EnableChangeNotification(changeNotificationEnabled);
                    GetEntityList<U>().EnableListChangeTracking(listChangeTrackingEnabled);

                    // Now that yje change notification action is restored, update all the saved entities above
                    // We all implicitly neglect any transaction commit state above
                    foreach (U entity in alteredEntities)
                    {
                        // Each entity passed is the cached instance, so UpdateEntity compares it
                        // with the service's copy, sends the update and, with transID positive,
                        // records a clone for the commit.
                        UpdateEntity<U>(entity, transID);
                    }

                    break;

                case RelationActions.Cascade:
                    // IDs are collected first and deleted afterwards, so the list is not changed
                    // while it is enumerated; items the list reports through GetDeletedItems are
                    // included too.
                    List<int> entityIDsToBeDeleted = new List<int>();
                    foreach (U theEntity in GetEntityList<U>())
                    {
                        if (entityID.Equals(relatedProp.GetValue(theEntity, null)))
                        {
                            entityIDsToBeDeleted.Add(theEntity.ID);
                        }
                    }

                    foreach (U theEntity in GetEntityList<U>().GetDeletedItems())
                    {
                        if (entityID.Equals(relatedProp.GetValue(theEntity, null)))
                        {
                            entityIDsToBeDeleted.Add(theEntity.ID);
                        }
                    }

                    foreach (int eID in entityIDsToBeDeleted)
                    {
                        // Each child delete cascades further under the same transaction, so the
                        // recursion follows the relation chain as deep as it goes.
                        DeleteEntity<U>(eID, transID, true);
                    }
                    break;
            }
        }
        #endregion

        public void UpdateEntity<T>(T entityToUpdate, int transID)
            where T : TeldaliaBase
        {
            // Rejected before any lookup.
            if (IsReadOnly)
            {
                throw new InvalidOperationException("Cannot execute UpdateEntity because data service is read-only.");
            }

            EntityChanges entityChanges = null;
            EntitySchema schema = TeldaliaSchema.GetEntitySchema<T>();
            bool isLogTable = schema.IsLogTable;

            // Cached types: compare with the current values, send, then update the cache or record
            // the change.
            if (!isLogTable)
            {
                lock (dataChangeLockObj)
                {
                    // Checking if changed
                    T localT = FindEntityByID<T>(entityToUpdate.ID);

                    // When the caller edited the cached instance itself, comparing it with the
                    // cache could not show a change, so the service's copy is used instead;
                    // UpdateEntityChanges below then writes into that copy, and the cache already
                    // holds the new values because it is the caller's object.
                    if (entityToUpdate == localT)
                    {
                        localT = ds.FindEntityByID<T>(entityToUpdate.ID);
                    }

                    if (localT == null)
                    {
                        // Throws when the entity is not cached, or when it is the cached instance
                        // and the service has no row for its ID.
                        throw new InvalidOperationException(string.Format("Cannot find '{0}({1})' entity for update.", typeof(T).Name, entityToUpdate.ID));
                    }
                    else
                    {
                        // Nothing differs: no service call, no event and no debug trace, only the
                        // caller's flags are reset.
                        if (localT.AreFieldsEqual(entityToUpdate, false))
                        {
                            entityToUpdate.ResetChangeFlags();
                            entityToUpdate.ResetRelatedRefreshTimes();

                            return;
                        }
                    }

                    ds.UpdateEntity<T>(entityToUpdate, transID);

                    if (transID > 0)
                    {
                        List<ChangedStackItem<T>> changeList = GetTransChangeList<T>(transID);
                        // A clone freezes the values sent, so the commit applies those even if the
                        // caller keeps editing.
                        changeList.Add(new ChangedStackItem<T>(ChangedTypeEnum.Updated, (T)(entityToUpdate.Clone())));
                    }
                    else
                    {
                        using (EditEntity editLocal = new EditEntity(this, localT))
                        {
                            // The returned changes feed the event raised after the lock.
                            entityChanges = localT.UpdateEntityChanges(entityToUpdate, false);
                            GetEntityList<T>().ClearChangeTrackingLists();
                            UpdateLastChangedTime<T>();
                        }
                    }

                    entityToUpdate.ResetChangeFlags();
                    entityToUpdate.ResetRelatedRefreshTimes();
                }

                if (transID <= 0)
                {
                    // Non-transactional updates are reported here with the changes computed above;
                    // transactional ones are reported at commit.
                    OnDataChanged(typeof(T), new EntityListChangedEventArgs(entityToUpdate.EntityType, entityToUpdate.ID, entityChanges, transID));
                }


            }
            else  // No registration in memory as it is too huge!!
            {

                // update it!!
                entityToUpdate.ResetChangeFlags();
                // Log tables: flags are reset before the service call, and nothing is cached.
                entityToUpdate.ResetRelatedRefreshTimes();

                ds.UpdateEntity<T>(entityToUpdate, transID);


                if (transID > 0)
                {
                    List<ChangedStackItem<T>> changeList = GetTransChangeList<T>(transID);
                    // Here the caller's instance itself is recorded, not a clone, so edits made to
                    // it before commit change what the commit reports.
                    changeList.Add(new ChangedStackItem<T>(ChangedTypeEnum.Updated, entityToUpdate));
                }
                else if (IsEnabledDataChangeHandler(typeof(T)))
                {
                    OnDataChanged(typeof(T), new EntityListChangedEventArgs(TypeOfDataChange.DataUpdated, entityToUpdate, transID));
                }


            }
            if (!UseDataProtection)
            {
                LogWriter.WriteLogEntry("DataStore", string.Format("Updating {0} {1}.\tTransID:{2}", typeof(T).Name, entityToUpdate.ID, transID), LogType.DebugOnly);
            }
        }
        #region Singular Field-based Entity Update Methods
        public void UpdateEntityField<T>(int entityID, EntityField field, object value, int transID)
            where T : TeldaliaBase
        {

            if (IsReadOnly)
            {
                throw new InvalidOperationException("Cannot execute UpdateEntityField because data service is read-only.");
            }

            // Updates one field of an entity. For cached types the entity must be in the cache,
            // otherwise the call is logged and ignored without reaching the service, and a value
            // equal to the current one returns early. Otherwise the service is updated, then
            // either a clone carrying the new value is recorded for the transaction or the cached
            // property is set at once and a one-field change is raised.
            ColumnSchema colSchema = TeldaliaSchema.GetEntitySchema<T>().GetColumnByEntityField(field);
            if (colSchema == null)
            {
                throw new InvalidOperationException("Cannot find column in entity schema.");
            }

            FieldValueChange fieldValueChange = new FieldValueChange(colSchema.FieldKey, null, value);
            EntitySchema schema = TeldaliaSchema.GetEntitySchema<T>();
            bool isLogTable = schema.IsLogTable;
            if (!isLogTable)
            {
                EntityChanges entityChanges = null;

                // The lookup runs before the data lock is taken.
                T localT = FindEntityByID<T>(entityID);
                if (localT == null)
                {
                    LogWriter.WriteLogEntry(string.Format("Entity ID specified in UpdateEntityField<{0}> not found. Call ignored.", typeof(T).Name),
                        LogType.DebugOnly);
                    return;
                }

                lock (dataChangeLockObj)
                {
                    object oldValue = colSchema.Property.GetValue(localT, null);

                    // Equality comes from the new value's Equals: old null and new null return;
                    // old "A" and new "A" return; old null and new "B" go on. A boxed int 5
                    // against a long 5 is not equal, so that update is sent.
                    if (fieldValueChange.NewValue == null)
                    {
                        if (oldValue == null)
                        {
                            // Requested to update material to nonexistent (null), already at null so no need to update
                            return;
                        }
                    }
                    else if (fieldValueChange.NewValue.Equals(oldValue))
                    {
                        // Requested to update material to existent (obj), already at same obj so no need to update
                        return;
                    }

                    // The old value is filled in only after the no-change checks, under the lock.
                    fieldValueChange.OldValue = oldValue;

                    ds.UpdateEntityField<T>(entityID, field, value, transID);

                    if (transID > 0)
                    {
                        List<ChangedStackItem<T>> changeList = GetTransChangeList<T>(transID);
                        // The clone carries the new value for the commit while the cached entity
                        // keeps the old one until then.
                        T tempT = (T)(localT.Clone());
                        colSchema.Property.SetValue(tempT, value, null);

                        changeList.Add(new ChangedStackItem<T>(ChangedTypeEnum.Updated, tempT));
                    }
                    else
                    {
                        using (EditEntity editLocal = new EditEntity(this, localT))
                        {
                            colSchema.Property.SetValue(localT, value, null);
                            GetEntityList<T>().ClearChangeTrackingLists();
                            UpdateLastChangedTime<T>();
                        }
                    }
                }

                if (transID <= 0)
                {
                    entityChanges = new EntityChanges();
                    // Keyed by ColumnName, with both old and new values.
                    entityChanges.Add(colSchema.ColumnName, fieldValueChange);

                    // Notify everyone
                    OnDataChanged(typeof(T), new EntityListChangedEventArgs(TeldaliaSchema.GetEntityEnumByType(typeof(T)), entityID, entityChanges, transID));
                }


            }
            else  // No registration in memory as it is too huge!!
            {

                // Log tables: the service is updated first, then the row is read back so the
                // record or event carries the whole entity; if it cannot be read, nothing is
                // recorded or raised.
                ds.UpdateEntityField<T>(entityID, field, value, transID);
                T localT = FindEntityInDB<T>(entityID);
                if (localT != null)
                {
                    if (transID > 0)
                    {
                        List<ChangedStackItem<T>> changeList = GetTransChangeList<T>(transID);
                        changeList.Add(new ChangedStackItem<T>(ChangedTypeEnum.Updated, localT));
                    }
                    else if (IsEnabledDataChangeHandler(typeof(T)))
                    {
                        OnDataChanged(typeof(T), new EntityListChangedEventArgs(TypeOfDataChange.DataUpdated, localT, transID));
                    }
                }


            }
        }

        #endregion

        #endregion
        #region ChangedTime

        protected void UpdateLastChangedTime<T>() where T : TeldaliaBase
        {
            UpdateLastChangedTime(typeof(T));
        }

        protected void UpdateLastChangedTime(Type entityType)
        {
            lock (lastUpdatedTimes)
            {
                if (lastUpdatedTimes.ContainsKey(entityType))
                {
                    // DateTime.Now, so stamps are local time.
                    lastUpdatedTimes[entityType] = DateTime.Now;
                }
                else
                {
                    lastUpdatedTimes.Add(entityType, DateTime.Now);
                }
            }
        }

        public DateTime GetLastChangedTime<T>() where T : TeldaliaBase
        {
            // MinValue until T has a cached list, and also when it has one that was never stamped.
            if (!ContainsKey(typeof(T)))
            {
                return DateTime.MinValue;
            }

            lock (lastUpdatedTimes)
            {
                return lastUpdatedTimes.ContainsKey(typeof(T)) ? lastUpdatedTimes[typeof(T)] : DateTime.MinValue;
            }
        }
        #endregion
        #region Transaction Methods

        protected List<ChangedStackItem<T>> GetTransChangeList<T>(int transID)
            where T : TeldaliaBase
        {
            // Creates the transaction's entry and the type's list on demand, so the first write of
            // a type in a transaction starts its record. The live list is returned, and callers
            // add to it after this lock is released.
            lock (transLockObj)
            {
                if (!transactionChanges.ContainsKey(transID))
                {
                    transactionChanges.Add(transID, new Dictionary<Type, object>());
                }

                // Add a change set to this transaction
                if (!transactionChanges[transID].ContainsKey(typeof(T)))
                {
                    transactionChanges[transID].Add(typeof(T), new List<ChangedStackItem<T>>());
                }

                return (List<ChangedStackItem<T>>)transactionChanges[transID][typeof(T)];
            }
        }

        /// <summary>
        /// Applies the changes recorded for one type in a committed transaction to the cached list,
        /// as the non-transactional add, update and delete do, and returns the events to raise.
        /// Changes the cache already holds give no event. Log tables are not cached: their changes
        /// only give events.
        /// </summary>
        protected List<EntityListChangedEventArgs> CommitChanges<T>(int transID, Dictionary<Type, object> transChanges)
            where T : TeldaliaBase
        {
            List<EntityListChangedEventArgs> changeEvents = new List<EntityListChangedEventArgs>();
            bool isLogTable = TeldaliaSchema.GetEntitySchema<T>().IsLogTable;
            SortedBindingList<T> theEntities = isLogTable ? null : GetEntityList<T>();

            // Items are applied in the order they were recorded.
            foreach (ChangedStackItem<T> item in (List<ChangedStackItem<T>>)transChanges[typeof(T)])
            {
                T entity = item.ChangedItem;
                T localT = isLogTable ? null : theEntities.FindByID(entity.ID);
                switch (item.ChangedType)
                {
                    case ChangedTypeEnum.Added:
                        if (!isLogTable)
                        {
                            // An Added item whose ID is already cached is skipped with no event.
                            if (localT != null) break;
                            using (EditEntity editLocal = new EditEntity(this, theEntities))
                            {
                                entity.DataStore = this;
                                entity.IsManagedEntity = true;
                                // The recorded clone itself becomes the cached instance.
                                theEntities.Add(entity);
                            }
                        }
                        // For log tables nothing is cached and only the event is produced, if
                        // enabled.
                        if (IsEnabledDataChangeHandler(typeof(T)))
                            changeEvents.Add(new EntityListChangedEventArgs(TypeOfDataChange.DataAdded, entity, transID));
                        break;

                    case ChangedTypeEnum.Updated:
                        if (isLogTable)
                        {
                            // Log-table updates produce an event without consulting
                            // IsEnabledDataChangeHandler.
                            changeEvents.Add(new EntityListChangedEventArgs(TypeOfDataChange.DataUpdated, entity, transID));
                            break;
                        }
                        // With no cached entity or no difference, nothing changes and no event is
                        // produced.
                        if (localT == null || localT.AreFieldsEqual(entity, false)) break;
                        EntityChanges entityChanges;
                        using (EditEntity editLocal = new EditEntity(this, localT))
                        {
                            entityChanges = localT.UpdateEntityChanges(entity, false);
                        }
                        changeEvents.Add(new EntityListChangedEventArgs(localT.EntityType, localT.ID, entityChanges, transID));
                        break;

                    case ChangedTypeEnum.Deleted:
                        if (!isLogTable)
                        {
                            if (localT == null) break;
                            using (EditEntity editLocal = new EditEntity(this, theEntities))
                            {
                                // Removal uses the cached instance found by ID, not the recorded
                                // clone.
                                theEntities.Remove(localT);
                                localT.IsManagedEntity = false;
                            }
                        }
                        // Delete events carry only the type and ID.
                        if (IsEnabledDataChangeHandler(typeof(T)))
                            changeEvents.Add(new EntityListChangedEventArgs(entity.EntityType, entity.ID, transID));
                        break;
                }
            }

            if (!isLogTable)
            {
                theEntities.ClearChangeTrackingLists();
                UpdateLastChangedTime<T>();
            }
            return changeEvents;
        }

        protected void CommitChanges(int transID)
        {
            // Takes the transaction's record out under transLockObj, so a second commit for the
            // same ID finds nothing and returns. Each type's CommitChanges<T> is invoked by
            // reflection under the data lock, and the collected events are raised after the lock
            // is released. Types are processed in the dictionary's enumeration order, which is not
            // guaranteed.
            List<EntityListChangedEventArgs> changeEvents = new List<EntityListChangedEventArgs>();

            // Get the changes, if any
            Dictionary<Type, object> transChanges;

            lock (transLockObj)
            {
                if (!transactionChanges.ContainsKey(transID))
                {
                    return;
                }

                transChanges = transactionChanges[transID];
                transactionChanges.Remove(transID);
            }

            lock (dataChangeLockObj)
            {
                // Enqueue Change Events
                foreach (Type entityType in transChanges.Keys)
                {
                    MethodInfo method = GetGenericMethod(GenericMethod.CommitChanges, entityType);
                    changeEvents.AddRange((List<EntityListChangedEventArgs>)method.Invoke(this,
                        new Object[] { transID, transChanges }));
                }
            }

            foreach (EntityListChangedEventArgs changeEvent in changeEvents)
            {
                OnDataChanged(changeEvent.EntityTypeInstance, changeEvent);
            }
        }

        /// <summary>
        /// Drops the record unapplied. Cache edits made directly during the transaction, such as
        /// foreign keys nulled by CascadeRelationDelete, are not reverted here.
        /// </summary>
        protected void RollbackChanges(int transID)
        {
            // Get the changes, if any
            lock (transLockObj)
            {
                if (transactionChanges.ContainsKey(transID))
                {
                    transactionChanges.Remove(transID);
                }
            }
        }



        public virtual int BeginTransaction()
        {
            // Only forwards to the service; the cache reacts when the service raises
            // TransactionComplete for the ID.
            return this.ds.BeginTransaction();
        }

        public virtual void CommitTransaction(int transID)
        {
            this.ds.CommitTransaction(transID);
        }

        public virtual void RollbackTransaction(int transID)
        {
            this.ds.RollbackTransaction(transID);
        }
        #endregion
        #endregion

        #region ConnectionLost
        /// <summary>
        /// Delegate for invoking methods when the connection has been lost.
        /// </summary>
        public event EventHandler ConnectionLost;

        /// <summary>
        /// Raises the ConnectionLost event.
        /// </summary>
        protected void OnConnectionLost()
        {
            if (ConnectionLost != null)
            {
                try
                {
                    // Subscriber exceptions are logged and swallowed, the same as for the other
                    // connection and mirroring events.
                    ConnectionLost(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }
        #endregion
        #region ConnectionRestored
        /// <summary>
        /// Delegate for invoking methods when the connection has been restored.
        /// </summary>
        public event EventHandler ConnectionRestored;

        /// <summary>
        /// Raises the ConnectionRestored event.
        /// </summary>
        protected void OnConnectionRestored()
        {
            if (ConnectionRestored != null)
            {
                try
                {
                    ConnectionRestored(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }
        #endregion

        #region MirroringError
        /// <summary>
        /// Delegate for invoking methods when a mirroring error occurs on the main database.
        /// </summary>
        public event EventHandler MainDatabaseMirroringError;

        /// <summary>
        /// Raises the MainDatabaseMirroringError event.
        /// </summary>
        protected void OnMainDatabaseMirroringError()
        {
            if (MainDatabaseMirroringError != null)
            {
                try
                {
                    MainDatabaseMirroringError(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }
        /// <summary>
        /// Delegate for invoking methods when a mirroring error occurs on the sub database.
        /// </summary>
        public event EventHandler SubDatabaseMirroringError;

        /// <summary>
        /// Raises the SubDatabaseMirroringError event.
        /// </summary>
        protected void OnSubDatabaseMirroringError()
        {
            if (SubDatabaseMirroringError != null)
            {
                try
                {
                    SubDatabaseMirroringError(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }
        #endregion


        #region ISupportsPermissions Members

        /// <summary>
        /// ProcessAddedEntities passes this to the service's permission check for every incoming
        /// entity, and IsPermittedEntity(entity) uses it as the default user.
        /// </summary>
        public int PermissionUserID { get; set; }

        public bool IsPermittedEntity(TeldaliaBase entity)
        {
            return this.IsPermittedEntity(entity, this.PermissionUserID);
        }

        public bool IsPermittedEntity(TeldaliaBase entity, int userID)
        {
            // An ID not among the cached users gives null, and a null user is permitted
            // everything.
            User theUser = this.FindEntityByID<User>(userID);
            return this.IsPermittedEntity(entity, theUser);
        }

        /// <summary>
        /// This is an incomplete workaround so that we can stop the udpate from
        /// going to those who shouldn't see it.
        /// </summary>
        /// <param name="entity">The entity to check for permission</param>
        /// <param name="user">The user to check permission against</param>
        /// <returns>true if no user is given or the entity is permitted for the user</returns>
        public bool IsPermittedEntity(TeldaliaBase entity, User user)
        {
            if (user == null)
            {
                return true;
            }

            // Device-bound types are checked through their device: a Camera, Relay or Audio with
            // DeviceID 3 is permitted exactly when device 3 is, and a Device by its own ID; every
            // other type is permitted.
            switch (entity.EntityType)
            {
                case Teldalia.Common.Entities.EntityType.Device:
                    return this.PermissionManager.IsDevicePermitted(user, entity.ID);
                case Teldalia.Common.Entities.EntityType.Camera:
                    return this.PermissionManager.IsDevicePermitted(user, ((Camera)entity).DeviceID);
                case Teldalia.Common.Entities.EntityType.Relay:
                    return this.PermissionManager.IsDevicePermitted(user, ((Relay)entity).DeviceID);
                case Teldalia.Common.Entities.EntityType.Audio:
                    return this.PermissionManager.IsDevicePermitted(user, ((Audio)entity).DeviceID);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Checks if we filter the lists with the user's set permissions.
        /// </summary>
        /// <returns>true if we should filter, false if we should return all entities.</returns>
        public bool IsEntityFilteredByPermissions(EntityType entityType)
        {
            // The same four device-bound types that IsPermittedEntity checks.
            switch (entityType)
            {
                case EntityType.Audio:
                case EntityType.Camera:
                case EntityType.Device:
                case EntityType.Relay:
                    return true;
                default:
                    return false;
            }
        }

        #endregion

        #region IDisposable Members

        public virtual void Dispose()
        {
            // Removing a freshly built delegate works because delegates compare equal by target
            // and method; caches and ds are left as they are, so a second call removes nothing
            // more.
            if (this.ds != null)
            {
                this.ds.DataChanged -= new EntityListChangeHandler(DataService_DataChanged);
                this.ds.TransactionBegin -= new TransactionEventHandler(DataService_TransactionBegin);
                this.ds.TransactionComplete -= new TransactionEventHandler(DataService_TransactionComplete);

                this.ds.ConnectionLost -= new EventHandler(DataService_ConnectionLost);
                this.ds.ConnectionRestored -= new EventHandler(DataService_ConnectionRestored);
                this.ds.MainDatabaseMirroringError -= new EventHandler(ds_MainDatabaseMirroringError);
                this.ds.SubDatabaseMirroringError -= new EventHandler(ds_SubDatabaseMirroringError);
            }
        }
        #endregion
    }
}
