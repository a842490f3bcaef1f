using System;
using System.ComponentModel;
using System.Collections;
using System.Reflection;

namespace Teldalia.Common.Client
{
    /// <summary>
    /// Provides a base class for objects that need to bind to .NET GUI components that
    /// take advantage of the IEditableObject interface.
    /// </summary>
    [Serializable]
    public abstract class EditableBase : IEditableObject
    {

        private bool inBindingEdit = false;
        private Hashtable state;
        public event EditTransactionEventHandler BeforeEditTransaction;

        private FieldInfo[] ReflectFields(Type type)
        {
            return type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
        }
        /// <summary>
        /// Prefixing with the declaring type keeps same-named fields in different classes from
        /// clashing in the state table.
        /// </summary>
        private string CreateUniqueKey(FieldInfo field)
        {
            return field.DeclaringType.FullName + "." + field.Name;
        }

        private void Cleanup()
        {
            if (state == null)
                return;
            state.Clear();
            state = null;

        }

        /// <summary>
        /// Does nothing unless an edit is in progress. A handler that cancels leaves the edit open
        /// and the state unchanged.
        /// </summary>
        public void EndEdit()
        {
            if (inBindingEdit)
            {

                //abort if we're cancelled
                EditTransactionEventArgs args = new EditTransactionEventArgs(EditType.EndEdit);
                OnBeforeEditTransaction(ref args);
                if (args.IsCancel)
                {
                    return;
                }
                OnBeforeEndEdit();
                CommitChanges();
                OnAfterEndEdit();

                inBindingEdit = false;
            }
        }

        /// <summary>
        /// call EndEdit on every object whom implements the 
        /// editable object interface
        /// </summary>
        private void CommitChanges()
        {
            Type baseType = this.GetType();
            do
            {
                foreach (FieldInfo field in ReflectFields(baseType))
                {
                    IEditableObject editableObject =
                      state[CreateUniqueKey(field)] as IEditableObject;
                    // Nested editable objects got BeginEdit in CopyField, so here they are ended
                    // along with this one.
                    if (editableObject != null)
                    {
                        editableObject.EndEdit();
                    }
                }
                baseType = baseType.BaseType;
            }
            while (baseType != typeof(EditableBase));
            // Drops the snapshot, so the next BeginEdit always takes a fresh one.
            Cleanup();
        }


        /// <summary>
        /// Override to get notified before the edit is finished
        /// </summary>
        protected virtual void OnBeforeEndEdit() { }

        /// <summary>
        /// Override to get notified after the edit is finished
        /// </summary>
        protected virtual void OnAfterEndEdit() { }


        /// <summary>
        /// Does nothing unless an edit is in progress. If a handler cancels, nothing is rolled back
        /// and the edit stays open.
        /// </summary>
        public void CancelEdit()
        {
            if (inBindingEdit)
            {
                //abort if we're cancelled
                EditTransactionEventArgs args = new EditTransactionEventArgs(EditType.CancelEdit);
                OnBeforeEditTransaction(ref args);
                if (args.IsCancel)
                {
                    return;
                }
                OnBeforeCancelEdit();

                RollbackChanges();
                OnAfterCancelEdit();

                inBindingEdit = false;
            }
        }

        /// <summary>
        /// Reverts all changes from cached state.
        /// </summary>
        private void RollbackChanges()
        {
            Type baseType = this.GetType();

            // Walk the object hierachy
            do
            {
                // Set all declared (not inherited) fields to the cached copies
                foreach (FieldInfo field in ReflectFields(baseType))
                {
                    if (field.DeclaringType == baseType)
                    {
                        SetField(field);
                    }
                }

                baseType = baseType.BaseType;

            } while (baseType != typeof(EditableBase));


            Cleanup();
        }

        private void SetField(FieldInfo field)
        {
            // The Hashtable indexer returns null for a key that was never stored.
            string key = CreateUniqueKey(field);
            if (!state.ContainsKey(key))
                return;
            object value = state[key];
            if (value is IEditableObject)
            {
                ((IEditableObject)value).CancelEdit();
            }
            field.SetValue(this, value);
        }

        /// <summary>
        /// Override to get notified before the cancel operation is done
        /// </summary>
        protected virtual void OnBeforeCancelEdit()
        {
        }
        /// <summary>
        /// Override to get notified after the cancel operation is done
        /// </summary>
        protected virtual void OnAfterCancelEdit()
        {
        }

        /// <summary>
        /// Start buffering changes
        /// </summary>
        public void BeginEdit()
        {
            // A BeginEdit while an edit is already open is ignored, so the first snapshot is the
            // one kept.
            if (!inBindingEdit)
            {
                //abort if we're cancelled
                EditTransactionEventArgs args = new EditTransactionEventArgs(EditType.BeginEdit);
                OnBeforeEditTransaction(ref args);
                if (args.IsCancel)
                {
                    return;
                }
                // The flag is set before the snapshot is taken, so the OnBeforeBeginEdit and
                // OnAfterBeginEdit overrides run with the edit already marked open.
                inBindingEdit = true;
                OnBeforeBeginEdit();

                CopyState();


                OnAfterBeginEdit();
            }
        }

        /// <summary>
        /// Cache all fields in this object hierarchy
        /// </summary>
        private void CopyState()
        {
            Type baseType = this.GetType();

            // Walk the object hierachy
            state = new Hashtable();
            do
            {
                // Cache all declared (not inherited) fields
                foreach (FieldInfo field in ReflectFields(baseType))
                {
                    if (field.DeclaringType == baseType)
                    {
                        CopyField(field);
                    }
                }

                baseType = baseType.BaseType;

            } while (baseType != typeof(EditableBase));

        }

        private void CopyField(FieldInfo field)
        {
            // Fields with either attribute are left out of the snapshot.
            if (Attribute.IsDefined(field, typeof(NoRollbackSupportAttribute)))
                return;

            if (Attribute.IsDefined(field, typeof(Teldalia.Common.Data.CustomEntityPropertyAttribute)))
                return; //not support roll back

            object value = field.GetValue(this);
            // Starts the nested object's own edit at the same time as this one.
            if (value is IEditableObject)
            {
                ((IEditableObject)value).BeginEdit();
            }
            // Add throws if the same key is added twice within one snapshot.
            state.Add(CreateUniqueKey(field), value);
        }


        /// <summary>
        /// Override to get notified before the buffer operation is started
        /// </summary>
        protected virtual void OnBeforeBeginEdit()
        {
        }

        /// <summary>
        /// Override to get notified after the buffer operation is started
        /// </summary>
        protected virtual void OnAfterBeginEdit()
        {
        }

        /// <summary>
        /// Called before all editing transactions so the developer may cancel the editing risk
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnBeforeEditTransaction(ref EditTransactionEventArgs e)
        {
            // EditTransactionEventArgs is a class, so an IsCancel value set by a handler is
            // visible to the caller after this returns.
            if (BeforeEditTransaction != null)
            {
                BeforeEditTransaction(this, e);
            }
        }
    }

    /// <summary>
    /// allows you to mark certain <see cref="System.Reflection.FieldInfo"/> instances as 
    /// expimpt from 
    /// <see cref="Teldalia.Common.Client.EditableBase"/>
    /// rollback support
    /// </summary>
    [Serializable()]
    [AttributeUsage(AttributeTargets.Field)]
    public class NoRollbackSupportAttribute : Attribute
    {
        public NoRollbackSupportAttribute()
        {
        }
    }
}
