/*
 * Snapshots and restores an action's field values for data-bound editing through IEditableObject.
 * BeginEdit walks the runtime type up to, but not including, ActionBase. It stores each declared
 * field's value in a Hashtable keyed by declaring type and field name, and starts nested edits on
 * values that are themselves editable. CancelEdit writes the stored values back and cancels nested
 * edits, while EndEdit ends nested edits and keeps the current values. Both then drop the
 * snapshot, and a pair of virtual hooks brackets each step for subclasses.
 */
namespace Teldalia.Common.Actions
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using Teldalia.Common.Client;

    [Serializable]
    public abstract class ActionBase : IEditableObject
    {
        // Methods
        private FieldInfo[] ReflectFields(Type type)
        {
            // Public and non-public instance fields. A derived type also reports its inherited
            // public and protected fields, but inherited private fields appear only when the base
            // type itself is reflected, which is why the callers walk up BaseType.
            return type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
        }

        private string CreateUniqueKey(FieldInfo field)
        {
            // Qualifying the name by declaring type keeps same-named private fields at different
            // levels apart; for example, Derived._x and Base._x become two separate keys.
            return (field.DeclaringType.FullName + "." + field.Name);
        }

        private void Cleanup()
        {
            if (this.state != null)
            {
                this.state.Clear();
                this.state = null;
            }
        }

        public void EndEdit()
        {
            // EndEdit without a prior BeginEdit does nothing.
            if (this.inBindingEdit)
            {
                this.OnBeforeEndEdit();
                this.CommitChanges();
                this.OnAfterEndEdit();
                this.inBindingEdit = false;
            }
        }

        private void CommitChanges()
        {
            Type type = base.GetType();
            do
            {
                FieldInfo[] fields = this.ReflectFields(type);
                int index = 0;
                while (index < fields.Length)
                {
                    FieldInfo info = fields[index];
                    // The Hashtable indexer yields null for a field that was never stored, such as
                    // one marked NoRollbackSupport, so the as-cast skips it.
                    IEditableObject editableObject = this.state[this.CreateUniqueKey(info)] as IEditableObject;
                    if (editableObject != null)
                    {
                        editableObject.EndEdit();
                    }
                    index++;
                }
                type = type.BaseType;
            }
            while (type != typeof(ActionBase));
            this.Cleanup();
        }

        protected virtual void OnBeforeEndEdit()
        {
        }

        protected virtual void OnAfterEndEdit()
        {
        }

        public void CancelEdit()
        {
            if (this.inBindingEdit)
            {
                this.OnBeforeCancelEdit();
                this.RollbackChanges();
                this.OnAfterCancelEdit();
                this.inBindingEdit = false;
            }
        }

        private void RollbackChanges()
        {
            Type type = base.GetType();
            do
            {
                FieldInfo[] fields = this.ReflectFields(type);
                int index = 0;
                while (index < fields.Length)
                {
                    FieldInfo info = fields[index];
                    // Only fields declared at this level are handled, so an inherited field is
                    // restored once, at the type that declares it.
                    if (info.DeclaringType == type)
                    {
                        this.SetField(info);
                    }
                    index++;
                }
                type = type.BaseType;
            }
            while (type != typeof(ActionBase));
            this.Cleanup();
        }

        private void SetField(FieldInfo field)
        {
            // Fields marked NoRollbackSupport have no entry, so they keep their current value on
            // cancel.
            if (!this.state.ContainsKey(this.CreateUniqueKey(field)))
            {
                return;
            }
            object value = this.state[this.CreateUniqueKey(field)];
            // An editable child first rolls back its own state. The field then gets back the
            // reference captured at BeginEdit, even if another object was assigned in the
            // meantime.
            if (value is IEditableObject)
            {
                ((IEditableObject) value).CancelEdit();
            }
            field.SetValue(this, value);
        }

        protected virtual void OnBeforeCancelEdit()
        {
        }

        protected virtual void OnAfterCancelEdit()
        {
        }

        public void BeginEdit()
        {
            if (!this.inBindingEdit)
            {
                // A repeated BeginEdit during an edit is ignored, so the first snapshot stays the
                // one that CancelEdit restores.
                this.inBindingEdit = true;
                this.OnBeforeBeginEdit();
                this.CopyState();
                this.OnAfterBeginEdit();
            }
        }

        private void CopyState()
        {
            Type type = base.GetType();
            // A fresh table is made for each edit. The DeclaringType filter below keeps the keys
            // unique, which Hashtable.Add requires.
            this.state = new Hashtable();
            do
            {
                FieldInfo[] fields = this.ReflectFields(type);
                int index = 0;
                while (index < fields.Length)
                {
                    FieldInfo info = fields[index];
                    if (info.DeclaringType == type)
                    {
                        this.CopyField(info);
                    }
                    index++;
                }
                type = type.BaseType;
            }
            while (type != typeof(ActionBase));
        }

        private void CopyField(FieldInfo field)
        {
            if (!Attribute.IsDefined(field, typeof(NoRollbackSupportAttribute)))
            {
                object value = field.GetValue(this);
                if (value is IEditableObject)
                {
                    ((IEditableObject) value).BeginEdit();
                }
                this.state.Add(this.CreateUniqueKey(field), value);
            }
        }

        protected virtual void OnBeforeBeginEdit()
        {
        }

        protected virtual void OnAfterBeginEdit()
        {
        }

        // Properties
        public virtual string DisplayText
        {
            get
            {
                return "";
            }
        }

        // Fields
        private bool inBindingEdit;
        private Hashtable state;
    }
}
