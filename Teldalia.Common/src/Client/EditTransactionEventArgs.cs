using System;

namespace Teldalia.Common.Client
{
    /// <summary>
    /// This class is used in the EditableBase class
    /// 
    /// The EditableBase class provides a base class for objects that need to bind to .NET GUI components that
    /// take advantage of the IEditableObject interface. This class is used for BeforeEditTransaction event that is fired
    /// before each IEditableObject interface methods are operated
    /// </summary>
    public class EditTransactionEventArgs : EventArgs
    {
        bool isCancel;
        EditType editType;
        public EditTransactionEventArgs(EditType type)
        {
            editType = type;
        }
        /// <summary>
        /// False by default. A handler sets it to true to stop the pending BeginEdit, EndEdit or
        /// CancelEdit.
        /// </summary>
        public bool IsCancel
        {
            get
            {
                return isCancel;
            }
            set
            {
                isCancel = value;
            }
        }
        public EditType EditingType
        {
            get
            {
                return editType;
            }
        }
    }

}
