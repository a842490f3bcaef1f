/*
 * An event payload describing one change to a list of entities, or a transaction that groups
 * several such payloads. Each constructor fills one shape: added or updated entity objects,
 * deleted IDs (optionally with the deleted objects), or a field-level EntityChangeSet. The entity
 * type is kept twice, as an enum and as its string name, and the getters reconcile the two lazily.
 * IsStateChangeOnly and IsForeignKeyChange inspect either the nested transaction entries or this
 * instance's UpdateChanges, depending on TransactionID.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    [Serializable]
    public class EntityListChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Backing field for TransactionChanges, created on first get; the two flag properties read
        /// this field directly so checking them never allocates a list.
        /// </summary>
        private List<EntityListChangedEventArgs> transactionChanges = null;

        private EntityType _EntityType;

        /// <summary>
        /// Not serialized, so a deserialized instance reads false here and the next EntityType get
        /// compares the stored name against the enum again.
        /// </summary>
        [NonSerialized]
        private bool _EntityTypeChecked = false;

        /// <summary>
        /// Serialized with the enum; when the two disagree, the name wins in the EntityType getter.
        /// </summary>
        private string _EntityTypeName;

        private EntityChangeSet _EntityChangeSet;


        /// <summary>
        /// Leaves every value at its default; EntityType is derived later from whatever entities or
        /// change set get assigned.
        /// </summary>
        public EntityListChangedEventArgs() { }

        /// <summary>
        /// Wraps a transaction's entries; DataChangeType is not set here, so the flag properties
        /// only look at the entries once a caller sets it to DataUpdated.
        /// </summary>
        public EntityListChangedEventArgs(int transID, List<EntityListChangedEventArgs> transChanges)
        {
            TransactionID = transID;
            this.TransactionChanges = transChanges;
        }

        public EntityListChangedEventArgs(TypeOfDataChange changeType, TeldaliaBase changedEntity, int transID) : this(changeType, new List<TeldaliaBase> { changedEntity }, transID) {}

        /// <summary>
        /// The type is taken from the first entity; with a null or empty list it stays unset until
        /// LoadEntityTypeName can find one. Any change type other than added or updated throws
        /// after that assignment.
        /// </summary>
        public EntityListChangedEventArgs(TypeOfDataChange changeType, List<TeldaliaBase> changedEntities, int transID)
        {
            this.TransactionID = transID;
            if (changedEntities != null && changedEntities.Count > 0)
            {
                this.EntityType = changedEntities[0].EntityType;
            }
            
            if(changeType == TypeOfDataChange.DataAdded || changeType == TypeOfDataChange.DataUpdated)
            {
                this.DataChangeType = changeType;
                this.ChangedEntities = changedEntities;

            }
            else
                throw new InvalidOperationException("The supplied data change type does not match the constructor parameters.");
                
        }

        public EntityListChangedEventArgs(EntityType entityType, int deletedEntityID, int transID) : this(entityType, new List<int> { deletedEntityID }, transID) {}

        /// <summary>
        /// Deletions by ID only, so ChangedEntities stays null and the type must be passed in.
        /// </summary>
        public EntityListChangedEventArgs(EntityType entityType, List<int> deletedEntityIDs, int transID)
        {
            this.TransactionID = transID;
            this.EntityType = entityType;
            this.DataChangeType = TypeOfDataChange.DataDeleted;
            this.DeletedEntities = deletedEntityIDs;
        }

        public EntityListChangedEventArgs(EntityType entityType, TeldaliaBase deletedEntity, int transID) : this(entityType, new List<TeldaliaBase> { deletedEntity }, transID) { }

        /// <summary>
        /// deletedEntities must not be null because it is enumerated; both the IDs and the objects
        /// are kept, so LoadEntityTypeName can also read the type from the first object.
        /// </summary>
        public EntityListChangedEventArgs(EntityType entityType, List<TeldaliaBase> deletedEntities, int transID)
        {
            TransactionID = transID;
            this.EntityType = entityType;
            this.DataChangeType = TypeOfDataChange.DataDeleted;

            List<int> deletedIDs = new List<int>();
            foreach (TeldaliaBase entity in deletedEntities)
            {
                deletedIDs.Add(entity.ID);
            }

            this.DeletedEntities = deletedIDs;
            this.ChangedEntities = deletedEntities;

        }

        public EntityListChangedEventArgs(EntityType entityType, int entityID, EntityChanges fieldChanges, int transID) : this(new EntityChangeSet(entityType, entityID, fieldChanges), transID) { }
        

        /// <summary>
        /// entityChanges must not be null, since its EntityType is read straight away; the change
        /// is always recorded as DataUpdated.
        /// </summary>
        public EntityListChangedEventArgs(EntityChangeSet entityChanges, int transID)
        {
            this.TransactionID = transID;

            this.EntityType = entityChanges.EntityType;
            this.DataChangeType = TypeOfDataChange.DataUpdated;
            this.UpdateChanges = entityChanges;
        }

        public Guid ChangeSourceID { get; set; }

        public int TransactionID { get; set; }

        public List<EntityListChangedEventArgs> TransactionChanges
        {
            get
            {
                if (transactionChanges == null)
                {
                    transactionChanges = new List<EntityListChangedEventArgs>();
                }

                return transactionChanges;
            }
            set { transactionChanges = value; }
        }

        /// <summary>
        /// Returns the type of entity that has changed. Retrieves the value from EntityTypeName if not manually set
        /// </summary>
        public EntityType EntityType
        {
            // An empty name triggers LoadEntityTypeName, which assigns through the EntityTypeName
            // setter and so updates the enum as well. Otherwise the name is parsed once when it
            // differs from the enum's ToString, and an unknown name yields None.
            get
            {

                if (String.IsNullOrEmpty(_EntityTypeName))
                {
                    this.LoadEntityTypeName();
                }
                else if (!_EntityTypeChecked && _EntityTypeName != _EntityType.ToString())
                {
                    if (Enum.IsDefined(typeof(EntityType), _EntityTypeName))
                    {
                        _EntityType = (EntityType)Enum.Parse(typeof(EntityType), _EntityTypeName);
                    }
                    else //set to none as enum value may have been removed, saved and is now being merged back in.
                    {
                        _EntityType = EntityType.None;
                    }

                    _EntityTypeChecked = true; //don't make this check again as its an expensive operation.
                }

                return _EntityType;
            }
            set
            {
                _EntityType = value;
                // Keeps the name in step with the enum, so the reconciliation branch in the getter
                // is skipped.
                _EntityTypeName = value.ToString();
            }
        }
        /// <summary>
        /// Returns the name of type of entity that has changed in a transaction event. Retrieves the value from EntityType if the value has not been manually set. 
        /// </summary>
        public string EntityTypeName
        {
            get
            {
                if (String.IsNullOrEmpty(_EntityTypeName))
                {
                    this.LoadEntityTypeName();
                }

                return _EntityTypeName;
            }
            set
            {
                // The value must not be null, since Enum.IsDefined throws on null. Matching is
                // case-sensitive, so "person" does not match a member named "Person" and maps to
                // None.
                _EntityTypeName = value;
                if (Enum.IsDefined(typeof(EntityType), value))
                {
                    _EntityType = (EntityType)Enum.Parse(typeof(EntityType), value);
                }
                else // set to none as enum value may have been removed, saved and is now being merged back in.
                {
                    _EntityType = EntityType.None;
                }

            }
        }

        /// <summary>
        /// Sources are tried in order: the first changed entity, then UpdateChanges, then the enum
        /// itself. If none yields a name, the field stays empty and the lookup repeats on every
        /// get.
        /// </summary>
        private void LoadEntityTypeName()
        {
            if (this.ChangedEntities != null && this.ChangedEntities.Count > 0)
            {
                EntityTypeName = ChangedEntities[0].EntityTypeName;
            }
            else if (this.UpdateChanges != null)
            {
                EntityTypeName = this.UpdateChanges.EntityTypeName;
            }
            else
            {
                // None is never written as a name, which keeps an unset type distinguishable from
                // an empty name.
                if (this._EntityType != EntityType.None)
                    this.EntityTypeName = this._EntityType.ToString();
            }
        }

        public Type EntityTypeInstance
        {
            get
            {
                // Looks the type up by name on every call, without caching it.
                return TeldaliaSchema.GetEntityTypeByName(EntityTypeName);
            }
        }

        public TypeOfDataChange DataChangeType { get; set; }
        public List<TeldaliaBase> ChangedEntities { get; set; }
        /// <summary>
        /// Holds IDs only; for deletes built from objects, ChangedEntities holds the same entities
        /// as objects.
        /// </summary>
        public List<int> DeletedEntities { get; set; }
        public EntityChangeSet UpdateChanges { get { return this._EntityChangeSet; } set { this._EntityChangeSet = value; } }

        //These properties are used to allow us to drop the db transaction if it is not required.
        public bool IsStateChangeOnly
        {
            get
            {
                if (this.DataChangeType != TypeOfDataChange.DataUpdated)
                {
                    return false;
                }

                // In a transaction every entry must be a state-only update. An empty list falls
                // back to UpdateChanges.
                if (TransactionID > 0 && this.transactionChanges != null && this.transactionChanges.Count > 0)
                {
                    // Starts false, but the list is known to be non-empty, so the loop always sets
                    // it. For example, with three entries where the second has null UpdateChanges,
                    // the loop stops at the second and the result is false.
                    bool allStateChanges = false;
                    foreach (EntityListChangedEventArgs change in this.TransactionChanges)
                    {
                        // Only each entry's UpdateChanges is consulted; its own DataChangeType and
                        // any nested transaction entries are ignored.
                        if (change.UpdateChanges != null && change.UpdateChanges.IsStateChangeOnly)
                        {
                            allStateChanges = true;
                        }
                        else
                        {
                            allStateChanges = false;
                            break;
                        }
                    }

                    return allStateChanges;
                }
                else if (this.UpdateChanges != null)
                {
                    return this.UpdateChanges.IsStateChangeOnly;
                }

                // An update with neither transaction entries nor UpdateChanges is not treated as
                // state-only.
                return false;

            }
        }

        public bool IsForeignKeyChange
        {
            get
            {
                if (this.DataChangeType != TypeOfDataChange.DataUpdated)
                {
                    // Adds and deletes always count as foreign-key changes, so they are never
                    // treated as key-neutral.
                    return true;
                }

                // Any single entry with a foreign-key change is enough. An empty transaction list
                // falls back to UpdateChanges.
                if (TransactionID > 0 && transactionChanges != null && transactionChanges.Count > 0)
                {
                    // With TransactionID of zero or less, any entries are ignored and only
                    // UpdateChanges decides.
                    foreach (EntityListChangedEventArgs change in TransactionChanges)
                    {
                        if (change.UpdateChanges != null && change.UpdateChanges.IsForeignKeyChange)
                        {
                            return true;
                        }
                    }

                    //no found foreign key changes
                    return false;
                }
                else if (this.UpdateChanges != null)
                {
                    return this.UpdateChanges.IsForeignKeyChange;
                }

                // An update with no change data reports no foreign-key change, unlike a
                // non-update.
                return false;


            }
        }


    }
}
