/*
 * Pairs a change kind with the changed object, with equality defined on that pair.
 */
using System;
using System.Runtime.CompilerServices;

namespace Teldalia.Common.Generic
{
    [Serializable()]
    public class ChangedStackItem<T> where T:class
    {
        ChangedTypeEnum changedType;
        T changedItem;

        public ChangedStackItem(ChangedTypeEnum type, T item)
        {
            changedType = type;
            changedItem = item;
        }

        public ChangedTypeEnum ChangedType
        {
            get { return changedType; }
            set { changedType = value; }
        }

        public T ChangedItem
        {
            get { return changedItem; }
            set { changedItem = value; }
        }

        public override bool Equals(object obj)
        {
            ChangedStackItem<T> item=obj as ChangedStackItem<T>;
            if (item == null)
                return false;
            // The item is compared by reference, since == on a class-constrained T is reference
            // equality, so two distinct objects with equal contents do not match.
            if(changedType==item.ChangedType)
                if(changedItem==item.ChangedItem)
                    return true;
            return false;
        }

        public override int GetHashCode()
        {
            // Uses the identity hash of the item to stay consistent with the reference comparison
            // in Equals.
            return changedType.GetHashCode() ^ RuntimeHelpers.GetHashCode(changedItem);
        }
    }
}
