using System;
using System.Linq;
using Teldalia.Common.Generic;
using System.Reflection;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Task that groups operations within a transaction on a data store.
    /// </summary>
    public class TransactionTask : IDisposable
    {
        private ITransactionalDataStore dataStore;
        private int transactionID;
        private TransactionCloseType transactionCloseType = TransactionCloseType.None;

        /// <summary>
        /// Occurs when the transaction is closed (committed or rollbacked).
        /// </summary>
        public event EventHandler TransactionClosed;
        /// <summary>
        /// Raises the TransactionClosed event.
        /// </summary>
        protected void OnTransactionClosed()
        {
            // The handler is read twice, so one that is removed between the check and the call can
            // cause a NullReferenceException.
            if (this.TransactionClosed != null)
            {
                this.TransactionClosed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Initializes a new <see cref="TransactionTask"/> instance.
        /// </summary>
        /// <param name="store"><see cref="ITransactionalDataStore"/> in which to operate.</param>
        public TransactionTask(ITransactionalDataStore store)
        {
            dataStore = store;
            // The store must also implement IDataTransactable; otherwise the cast yields null and
            // the constructor throws NullReferenceException. A transaction is opened right away,
            // so the task should be disposed even if it is never committed.
            transactionID = (dataStore as IDataTransactable).BeginTransaction();
        }

        /// <summary>
        /// Gets the id of the underlying transaction.
        /// </summary>
        public int ID
        {
            get { return transactionID; }
        }

        /// <summary>
        /// Specifies whether the transaction is still opened or already closed.
        /// </summary>
        public bool IsOpen
        {
            get { return (transactionCloseType == TransactionCloseType.None); }
        }

        /// <summary>
        /// Specifies the way the transaction get closed.
        /// </summary>
        public TransactionCloseType CloseType
        {
            get { return transactionCloseType; }
            protected set
            {
                // Setting the same value again returns early, so TransactionClosed is raised at
                // most once for each change of state.
                if (transactionCloseType == value)
                    //Do not raise event several time for the same type
                    return;

                transactionCloseType = value;
                // Going back to None reopens the task without raising the event.
                if (value != TransactionCloseType.None)
                {
                    OnTransactionClosed();
                }
            }
        }

        protected MethodInfo FindGenericMethod(object obj, string methodName, Type genericType)
        {
            return FindGenericMethod(obj, methodName, new Type[] { genericType }, null);
        }

        protected MethodInfo FindGenericMethod(object obj, string methodName, Type genericType, Type[] parameterTypes)
        {
            return FindGenericMethod(obj, methodName, new Type[] { genericType }, parameterTypes);
        }

        protected MethodInfo FindGenericMethod(object obj, string methodName, Type[] genericTypes, Type[] parameterTypes)
        {
            MethodInfo method = null;

            // Non-public instance methods are searched as well as public ones; FlattenHierarchy
            // only affects static members, so it has no effect with Instance.
            const BindingFlags BINDING_FLAGS = (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
            Type type = obj.GetType();

            if (parameterTypes == null)
            {
                // Without parameter types the lookup is by name alone, so GetMethod throws
                // AmbiguousMatchException when the name is overloaded, and a missing name makes
                // the next line throw NullReferenceException.
                method = type.GetMethod(methodName, BINDING_FLAGS);
                // Make the method generic
                method = method.MakeGenericMethod(genericTypes);

            }
            else
            {

                ParameterInfo[] paramInfo = null;

                // Make the method generic
                foreach (MethodInfo m in type.GetMethods(BINDING_FLAGS))
                {
                    if (m.Name == methodName)
                    {
                        // Every method with this name is made generic before its parameters are
                        // checked, so a candidate with a different number of type parameters or
                        // unmet constraints throws here instead of being skipped.
                        MethodInfo genericMethod = m.MakeGenericMethod(genericTypes);
                        paramInfo = genericMethod.GetParameters();
                        if (paramInfo.Length != parameterTypes.Length)
                            continue;

                        bool useThisMethod = true;
                        for (int i = 0; i < paramInfo.Length; i++)
                        {
                            // Parameter types must match exactly; a base type or interface of the
                            // wanted type is not accepted.
                            if ((paramInfo[i].ParameterType != parameterTypes[i]))
                            {
                                useThisMethod = false;
                                break;
                            }
                        }
                        if (useThisMethod)
                        {
                            method = genericMethod;
                            break;
                        }
                    }
                }

                if (method == null)
                {
                    // Method not found.
                    throw new InvalidOperationException("Method not found");
                }

            }

            return method;
        }

        /// <summary>
        /// Adds a new entity in the datastore.
        /// </summary>
        /// <typeparam name="T">Entity type.</typeparam>
        /// <param name="entityToAdd">Entity to add.</param>
        /// <returns>The ID of the added entity.</returns>
        public int AddEntity<T>(T entityToAdd) where T : TeldaliaBase
        {
            if (IsOpen == false)
            {
                throw new Exception(@"The transaction is not opened.");
            }
            else
            {
                return dataStore.AddEntity<T>(entityToAdd, transactionID);
            }
        }

        /// <summary>
        /// Adds a new entity in the datastore.
        /// </summary>
        /// <param name="entityToAdd">Entity to add.</param>
        /// <returns>The ID of the added entity.</returns>
        public int AddEntityBy(TeldaliaBase entityToAdd)
        {
            if (IsOpen == false)
            {
                throw new Exception(@"The transaction is not opened.");
            }
            else
            {
                // The generic argument and the first parameter type are both the runtime type of
                // the entity, so the store must offer AddEntity<T>(T, int) for exactly that type;
                // a mismatch throws InvalidOperationException, not the error below.
                MethodInfo method = FindGenericMethod(dataStore, "AddEntity", entityToAdd.GetType(), new Type[] { entityToAdd.GetType(), typeof(int) });

                if (method == null)
                {
                    throw new Exception(@"Can't find AddEntity method");
                }

                return (int)method.Invoke(dataStore, new object[] { entityToAdd, transactionID });
            }
        }


        /// <summary>
        /// Delete an entity from the datastore.
        /// </summary>
        /// <typeparam name="T">Entity type.</typeparam>
        /// <param name="entityID">ID of the entity to delete.</param>
        public void DeleteEntity<T>(int entityID) where T : TeldaliaBase
        {
            if (IsOpen == false)
            {
                throw new Exception(@"The transaction is not opened.");
            }
            else
            {
                dataStore.DeleteEntity<T>(entityID, transactionID, true);
            }
        }

        public void DeleteEntityBy(TeldaliaBase delEntity)
        {
            if (IsOpen == false)
            {
                throw new Exception(@"The transaction is not opened.");
            }
            else
            {
                // The parameter list matches the generic DeleteEntity(int, int, bool) of the
                // store, which picks that overload over others with the same name.
                MethodInfo method = FindGenericMethod(dataStore, "DeleteEntity", delEntity.GetType(), new Type[] { typeof(int), typeof(int), typeof(bool) });

                if (method == null)
                {
                    throw new Exception(@"Can't find DeleteEntity method");
                }

                // Only the entity's ID is passed to the store, and cascading deletion is always
                // requested, as in the single-argument DeleteEntity.
                method.Invoke(dataStore, new object[] { delEntity.ID, transactionID, true });
            }
        }

        /// <summary>
        /// Delete an entity from the datastore.
        /// </summary>
        /// <typeparam name="T">Entity type.</typeparam>
        /// <param name="entityID">ID of the entity to delete.</param>
        /// <param name="useCascadingDeletion">Specifies whether the datastore should use cascading deletion.</param>
        public void DeleteEntity<T>(int entityID, bool useCascadingDeletion) where T : TeldaliaBase
        {
            if (IsOpen == false)
            {
                throw new Exception(@"The transaction is not opened.");
            }
            else
            {
                dataStore.DeleteEntity<T>(entityID, transactionID, useCascadingDeletion);
            }
        }

        /// <summary>
        /// Update an entity in the datastore.
        /// </summary>
        /// <typeparam name="T">Entity type.</typeparam>
        /// <param name="entityToUpdate">Entity to update.</param>
        public void UpdateEntity<T>(T entityToUpdate) where T : TeldaliaBase
        {
            if (IsOpen == false)
            {
                throw new Exception(@"The transaction is not opened.");
            }
            else
            {
                dataStore.UpdateEntity<T>(entityToUpdate, transactionID);
            }
        }

        /// <summary>
        /// Update a special entity in the datastore.
        /// </summary>
        public void UpdateEntityBy(TeldaliaBase entityToUpdate)
        {
            if (IsOpen == false)
            {
                throw new Exception(@"The transaction is not opened.");
            }
            else
            {
                MethodInfo method = FindGenericMethod(dataStore, "UpdateEntity", entityToUpdate.GetType(), new Type[] { entityToUpdate.GetType(), typeof(int) });

                if (method == null)
                {
                    throw new Exception(@"Can't find UpdateEntity method");
                }

                method.Invoke(dataStore, new object[] { entityToUpdate, transactionID });
            }
        }

        /// <summary>
        /// Updates a specific field in the datastore.
        /// </summary>
        /// <typeparam name="T">Entity type.</typeparam>
        /// <param name="entityID">ID of the entity to update.</param>
        /// <param name="field">Value of <see cref="EntityField"/> specifying the field to update.</param>
        /// <param name="value">Value of the field.</param>
        public void UpdateEntityField<T>(int entityID, EntityField field, object value) where T : TeldaliaBase
        {
            if (IsOpen == false)
            {
                throw new Exception(@"The transaction is not opened.");
            }
            else
            {
                dataStore.UpdateEntityField<T>(entityID, field, value, transactionID);
            }
        }


        public void SaveEntityListBy(Type type, ISortedBindingList compareList)
        {
            // Looks up the public generic SaveEntityList on this instance; the object passed in
            // must really be a SortedBindingList of the given type, or Invoke throws an
            // ArgumentException.
            MethodInfo method = FindGenericMethod(this, "SaveEntityList", type); ;
            method.Invoke(this, new object[] { compareList });
        }

        /// <summary>
        /// Saves the content of the specified <see cref="SortedBindingList"/> in the underlying datastore.
        /// </summary>
        /// <typeparam name="T">Entity type.</typeparam>
        /// <param name="compareList"><see cref="SortedBindingList"/> to save.</param>
        public void SaveEntityList<T>(SortedBindingList<T> compareList) where T : TeldaliaBase
        {
            // The open check happens only here, so SaveEntityListBy reaches it through the generic
            // call.
            if (IsOpen == false)
            {
                throw new Exception(@"The transaction is not opened.");
            }

            // With tracking disabled, a null stack or an empty stack, nothing is written and no
            // error is raised.
            if (compareList.ListChangeTrackingEnabled == true &&
                compareList.ChangedStack != null &&
                compareList.ChangedStack.Count > 0)
            {
                // Entries are applied one at a time in stack enumeration order; if one throws, the
                // earlier calls have already been sent within this transaction.
                foreach (ChangedStackItem<T> item in compareList.ChangedStack)
                {
                    if (item.ChangedItem is ITeldaliaTreeNode)
                    {
                        LogWriter.WriteLogEntry("TransactionTask", string.Format("Entity {0} ({1}) : {2}", item.ChangedType, item.ChangedItem.EntityType, ((ITeldaliaTreeNode)item.ChangedItem).DisplayText), LogType.DebugOnly);
                    }
                    else
                    {
                        LogWriter.WriteLogEntry("TransactionTask", string.Format("Entity {0} ({1})", item.ChangedType, item.ChangedItem.EntityType), LogType.DebugOnly);
                    }

                    // Change types other than Added, Deleted and Updated are skipped without any
                    // store call.
                    switch (item.ChangedType)
                    {
                        case ChangedTypeEnum.Added:
                            AddEntity<T>(item.ChangedItem);
                            break;

                        case ChangedTypeEnum.Deleted:
                            // The flag passed as useCascadingDeletion depends only on the store
                            // type: false for an IDbDataService, true for any other store.
                            if (dataStore is IDbDataService)
                            {
                                // IDbDataService lib has support for cascading deletion in the database server itself.
                                // So no need for the database accessor to do it for us.
                                DeleteEntity<T>(item.ChangedItem.ID, false);
                            }
                            else
                            {
                                // Let the data service do it if requested.
                                DeleteEntity<T>(item.ChangedItem.ID, true);
                            }

                            break;

                        case ChangedTypeEnum.Updated:
                            // This probe item is built with the same change type and entity as a
                            // Deleted entry; whether Contains finds one depends on how
                            // ChangedStackItem defines equality.
                            ChangedStackItem<T> deletedStackItem = new ChangedStackItem<T>(ChangedTypeEnum.Deleted, item.ChangedItem);

                            // Deleted stack item have precedence on updated item.
                            // This is to prevent that a temporary entity get deleted and later get updated.
                            if (compareList.ChangedStack.Contains(deletedStackItem) == false)
                            {
                                UpdateEntity<T>(item.ChangedItem);
                            }

                            break;

                    }
                }
            }
        }

        /// <summary>
        /// Commits the transaction.
        /// </summary>
        public void Commit()
        {
            if (IsOpen == false)
            {
                throw new Exception(@"The transaction is not opened.");
            }
            else
            {
                (dataStore as IDataTransactable).CommitTransaction(transactionID);
                // The close type is set only after CommitTransaction returns; if the commit
                // throws, the task stays open and a later Dispose still tries to roll it back.
                CloseType = TransactionCloseType.Committed;
            }
        }

        /// <summary>
        /// Rollback the transaction.
        /// </summary>
        public void Rollback()
        {
            if (IsOpen == false)
            {
                // Unlike Commit, rolling back a closed transaction is silently ignored, so
                // Rollback can run after Commit or twice.
                return;
            }
            else
            {
                // Any exception from the store's rollback is swallowed here, so Rollback and
                // Dispose never fail because of it.
                try
                {
                    (dataStore as IDataTransactable).RollbackTransaction(transactionID);
                }
                catch
                {
                }
                // The task is marked closed even when the store's rollback threw, so IsOpen turns
                // false and TransactionClosed is raised in either case.
                CloseType = TransactionCloseType.Rollbacked;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Rollback does nothing once the transaction is committed or rolled back, so disposing
            // after Commit leaves the committed work in place and a second Dispose has no effect.
            Rollback();
        }

        #endregion
    }
}
