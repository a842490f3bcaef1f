using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections;
using System.Data;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;



namespace Teldalia.Common.Generic
{
	#region " SortedBindingList<T>  -  Generic sorted binding list for business entities "
	/// <summary>
	/// A custom generic binding list that can enumerate in a sorted order
	/// </summary>
	/// <typeparam name="T"></typeparam>
	[Serializable]
	public class SortedBindingList<T> : BindingListBase<T>, ISortedBindingList
		where T : class
	{
		private bool isTeldaliaEntity = false;
		private bool isValueType = false;
		private bool changeNotificationEnabled = false;
		private bool listChangeTrackingEnabled = false;
		private Dictionary<int, T> idIndex = null;
		private PropertyInfo propID = null;
		private EventInfo eventIdChanged = null;
		private bool _isSorted = false;
		private PropertyChangedEventHandler delPropertyChanged = null;
		private List<ChangedStackItem<T>> changedStack = new List<ChangedStackItem<T>>();
		private Dictionary<int, ChangedStackItem<T>> changedStackDictionary = new Dictionary<int, ChangedStackItem<T>>();

		[NonSerialized]
		private T lastEditedItem = null;
		private bool raiseItemCountChanged = false;

		[NonSerialized]
		private EventHandler onItemCountChanged = null;
		[NonSerialized]
		private CancelItemEventHandler onBeforeAddItem = null;
		[NonSerialized]
		private CancelItemEventHandler onBeforeRemoveItem = null;
		
		
		[NonSerialized]
		private IDataStore dataStore = null;
		public event EventHandler ItemCountChanged {
			add { onItemCountChanged += value; }
			remove { onItemCountChanged -= value; }
		}
		protected void OnItemCountChanged()
		{
			if (onItemCountChanged == null) { return; }
			if (!this.RaiseItemCountChanged) { return; }
			onItemCountChanged.Invoke(this, EventArgs.Empty);
		}
		public event CancelItemEventHandler BeforeAddItem {
			add { onBeforeAddItem += value; }
			remove { onBeforeAddItem -= value; }
		}
		protected void OnBeforeAddItem(CancelItemEventArgs e)
		{
			if (onBeforeAddItem == null) { return; }
			onBeforeAddItem.Invoke(this, e);
		}
		public event CancelItemEventHandler BeforeRemoveItem {
			add { onBeforeRemoveItem += value; }
			remove { onBeforeRemoveItem -= value; }
		}
		protected void OnBeforeRemoveItem(CancelItemEventArgs e)
		{
			if (onBeforeRemoveItem == null) { return; }
			onBeforeRemoveItem.Invoke(this, e);
		}
		#region " Constructor "
		/// <summary>
		/// Default Constructor
		/// </summary>
		public SortedBindingList() : this((IDataStore)null)
		{
		}
		/// <summary>
		/// Constructor that uses an IDataStore interface
		/// </summary>
		/// <param name="data"></param>
		public SortedBindingList(IDataStore data)
		{
			dataStore = data;
			// Check if entity type
			if (typeof(ITeldaliaBase).IsAssignableFrom(typeof(T)))
			{
				isTeldaliaEntity = true;
				idIndex = new Dictionary<int, T>();
				propID = Utilities.GetProperty(typeof(T), "ID");
				eventIdChanged = Utilities.GetEvent(typeof(T), "IdChanged");
			}
			else
			{
				isValueType = typeof(T).IsValueType;
			}
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="list"></param>
		public SortedBindingList(SortedBindingList<T> list) : base(new List<T>(list))
		{
			dataStore = list.DataStore;
		}
		#endregion
		#region " LastEditedItem "
		/// <summary>
		/// The item last edited
		/// </summary>
		public T LastEditedItem
		{
			get { return lastEditedItem; }
		}
		#endregion
		#region " DataStore "
		/// <summary>
		/// Interface to use for data updates, deletes, etc
		/// </summary>
		public IDataStore DataStore
		{
			get { return dataStore; }
			set
			{
				dataStore = value;
				if (isTeldaliaEntity)
				{
					foreach (T item in this)
					{
						((TeldaliaBase)(object)item).DataStore = dataStore;
					}
				}
			}
		}
		#endregion
		#region " ListType "
		/// <summary>
		/// Type of this list.  That is the type of the individual items 
		/// contained in the collection.
		/// </summary>
		public Type ListType
		{
			get { return typeof(T); }
		}
		#endregion
		#region " RaiseItemCountChanged "
		/// <summary>
		/// Gets/Sets if detect item count changed will be evaluated.
		/// </summary>
		public bool RaiseItemCountChanged
		{
			get { return raiseItemCountChanged; }
			set { raiseItemCountChanged = value; }
		}
		#endregion
		#region " ChangedStack "
		/// <summary>
		/// Stack of all the changed items in the list
		/// </summary>
		public List<ChangedStackItem<T>> ChangedStack
		{
			get { return changedStack; }
		}
		/// <summary>
		/// Is item change notification enabled
		/// </summary>
		public bool ChangeNotificationEnabled
		{
			get { return changeNotificationEnabled; }
		}
		/// <summary>
		/// Is list change tracking enabled (added/updated/deleted)
		/// </summary>
		public bool ListChangeTrackingEnabled
		{
			get { return listChangeTrackingEnabled; }
		}
		/// <summary>
		/// Get all items that were added since the last ClearChangeTrackingList call
		/// </summary>
		/// <returns></returns>
		public List<T> GetAddedItems()
		{
			// Return all added items in the changedStack
			List<T> addList = new List<T>();
			foreach (ChangedStackItem<T> changedItem in changedStack)
			{
				if (changedItem.ChangedType == ChangedTypeEnum.Added)
				{
					addList.Add(changedItem.ChangedItem);
				}
			}
			return addList;
		}
		/// <summary>
		/// Get all item that have been updated since the last ClearChangeTrackingList call
		/// </summary>
		/// <returns></returns>
		public List<T> GetUpdatedItems()
		{
			List<T> updateList = new List<T>();
			foreach (ChangedStackItem<T> changedItem in changedStack)
			{
				if (changedItem.ChangedType == ChangedTypeEnum.Updated)
				{
					updateList.Add(changedItem.ChangedItem);
				}
			}
			return updateList;
		}
		/// <summary>
		/// Get all items that have been deleted since the last ClearChangeTrackingList call
		/// </summary>
		/// <returns></returns>
		public List<T> GetDeletedItems()
		{
			List<T> deleteList = new List<T>();
			foreach (ChangedStackItem<T> changedItem in changedStack)
			{
				if (changedItem.ChangedType == ChangedTypeEnum.Deleted)
				{
					deleteList.Add(changedItem.ChangedItem);
				}
			}
			return deleteList;
		}
		/// <summary>
		/// Updates the changed stach with the changed item
		/// </summary>
		/// <param name="changedItem"></param>
		private void AddChangedItem(ChangedStackItem<T> changedItem)
		{
			if (!listChangeTrackingEnabled) { return; }
			switch (changedItem.ChangedType)
			{
				case ChangedTypeEnum.Added:
					ChangedStackItem<T> foundItem = null;
					if (changedItem.ChangedItem is TeldaliaBase)
					{
						int id = (changedItem.ChangedItem as TeldaliaBase).ID;
						if (changedStackDictionary.ContainsKey(id))
						{
							ChangedStackItem<T> tempChangedItem = changedStackDictionary[id];
							if (tempChangedItem.ChangedType == ChangedTypeEnum.Deleted)
							{
								foundItem = tempChangedItem;
							}
						}
					}
					else
					{
						foreach (ChangedStackItem<T> tempChangedItem in changedStack)
						{
							if (tempChangedItem.ChangedType == ChangedTypeEnum.Deleted)
							{
								T tempItem = tempChangedItem.ChangedItem;
								if (tempItem.Equals(changedItem.ChangedItem))
								{
									foundItem = tempChangedItem;
									break;
								}
							}
						}
					}
					if (foundItem == null)
					{
						// Add item to the stack
						changedStack.Add(changedItem);
						if (changedItem.ChangedItem is TeldaliaBase)
						{
							changedStackDictionary.Add((changedItem.ChangedItem as TeldaliaBase).ID, changedItem);
						}
					}
					else
					{
						// Remove the item from the stack 
						changedStack.Remove(foundItem);
						if (changedItem.ChangedItem is TeldaliaBase)
						{
							changedStackDictionary.Remove((changedItem.ChangedItem as TeldaliaBase).ID);
						}
					}
					break;
				case ChangedTypeEnum.Deleted:
					foundItem = null;
					if (changedItem.ChangedItem is TeldaliaBase)
					{
						int id = (changedItem.ChangedItem as TeldaliaBase).ID;
						if (changedStackDictionary.ContainsKey(id))
						{
							ChangedStackItem<T> tempChangedItem = changedStackDictionary[id];
							if (tempChangedItem.ChangedType == ChangedTypeEnum.Added)
							{
								foundItem = tempChangedItem;
							}
						}
					}
					else
					{
						foreach (ChangedStackItem<T> tempChangedItem in changedStack)
						{
							if (tempChangedItem.ChangedType == ChangedTypeEnum.Added)
							{
								T tempItem = tempChangedItem.ChangedItem;
								if (tempItem.Equals(changedItem.ChangedItem))
								{
									foundItem = tempChangedItem;
									break;
								}
							}
						}
					}
					if (foundItem == null)
					{
						// Add item to the stack
						changedStack.Add(changedItem);
						if (changedItem.ChangedItem is TeldaliaBase)
						{
							changedStackDictionary.Add((changedItem.ChangedItem as TeldaliaBase).ID, changedItem);
						}
					}
					else
					{
						// Remove the item from the stack 
						changedStack.Remove(foundItem);
						if (changedItem.ChangedItem is TeldaliaBase)
						{
							changedStackDictionary.Remove((changedItem.ChangedItem as TeldaliaBase).ID);
						}
					}
					break;
				case ChangedTypeEnum.Updated:
					// Check if the item has already been added
					if (!changedStack.Contains(changedItem))
					{
						// Add item to the stack
						changedStack.Add(changedItem);
					}
					break;
			}
		}
		public bool IsDeletedItem(T item)
		{
			foreach (T deletedItem in GetDeletedItems())
			{
				TeldaliaBase teldaliaItem = deletedItem as TeldaliaBase;
				if (teldaliaItem == null)
				{
					if (deletedItem.Equals(item))
					{
						return true;
					}
				}
				else
				{
					if (teldaliaItem.ID == (item as TeldaliaBase).ID)
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Starts or stop the change tracking of items added/deleted/updated.
		/// </summary>
		/// <param name="isEnabled"></param>
		public void EnableListChangeTracking(bool isEnabled)
		{
			if (isEnabled && !listChangeTrackingEnabled)
			{
				listChangeTrackingEnabled = true;
			}
			else if(!isEnabled && listChangeTrackingEnabled)
			{
				listChangeTrackingEnabled = false;
			}
		}

		/// <summary>
		/// Return true if the list has any change items being tracked
		/// </summary>
		public bool IsListChanged
		{
			get
			{
				if (!listChangeTrackingEnabled) { return false; }
				return (changedStack != null && changedStack.Count > 0);
			}
		}

		/// <summary>
		/// Clears all items from the changed tracking lists
		/// </summary>
		public void ClearChangeTrackingLists()
		{
			if (listChangeTrackingEnabled)
			{
				changedStack.Clear();
				if (changedStackDictionary != null) { changedStackDictionary.Clear(); }
			}
		}
		#endregion


		protected override void RemoveItemCore(int index, bool ignoreEvent)
		{
			CancelItemEventArgs e = new CancelItemEventArgs(this[index]);
			OnBeforeRemoveItem(e);
			if (e.Cancel) { throw new System.InvalidOperationException("Can't remove item."); }
			if (isTeldaliaEntity)
			{
				int id = ((ITeldaliaBase)(object)this[index]).ID;
				try
				{
					idIndex.Remove(id);
				}
				catch
				{
					this.RebuildIdIndex();
				}
			}
			lastEditedItem = this[index];
			if (changeNotificationEnabled)
			{
				RemoveChangeHandler(this[index]);
			}
			if (listChangeTrackingEnabled)
			{
				AddChangedItem(new ChangedStackItem<T>(ChangedTypeEnum.Deleted, this[index]));
			}
			if (raiseItemCountChanged)
			{
				OnItemCountChanged();
			}
			base.RemoveItemCore(index, ignoreEvent);
		}
		protected override void InsertItem(int index, T item)
		{
			CancelItemEventArgs e = new CancelItemEventArgs(item);
			OnBeforeAddItem(e);
			if (e.Cancel) { throw new System.InvalidOperationException("Can't add item."); }
			if (isTeldaliaEntity)
			{
				ITeldaliaBase entity = (ITeldaliaBase)(object)item;
				if (this.DataStore != null)
				{
					entity.DataStore = this.DataStore;
				}
				int id = entity.ID;
				if (idIndex.ContainsKey(id))
				{
					idIndex[id] = item;
				}
				else
				{
					idIndex.Add(id, item);
				}
			}
			lastEditedItem = item;
			if (changeNotificationEnabled)
			{
				AddChangeHandler(item);
			}
			if (listChangeTrackingEnabled)
			{
				AddChangedItem(new ChangedStackItem<T>(ChangedTypeEnum.Added, item));
			}
			if(raiseItemCountChanged)
			{
				OnItemCountChanged();
			}
			base.InsertItem(index, item);
		}
		private void Item_IdChanged(object sender, int newID)
		{
			try
			{
				foreach (KeyValuePair<int, T> itemKeyPair in idIndex)
				{
					if (itemKeyPair.Value == sender)
					{
						idIndex.Remove(itemKeyPair.Key);
						break;
					}
				}
				int id = ((ITeldaliaBase)sender).ID;
				idIndex[id] = (T)sender;
			}
			catch
			{
				this.RebuildIdIndex();
			}
		}
		private void RebuildIdIndex()
		{
			idIndex = new Dictionary<int, T>();
			foreach (T item in this)
			{
				idIndex.Add(((ITeldaliaBase)(object)item).ID, item);
			}
		}
		#region " AddRange "
		/// <summary>
		/// Adds the items into this binding list from the array of items.
		/// </summary>
		/// <param name="list"></param>
		public void AddRange(T[] list)
		{
			foreach (T item in list)
			{
				if (item != null)
				{
					this.Add(item);
				}
			}
		}
		public void AddRange(IEnumerable<T> collection)
		{
			foreach (T item in collection)
			{
				this.Add(item);
			}
		}
		#endregion
		#region " Add "
		public void Add(T item, bool useListChangeTracking)
		{
			bool isEnabledTrack = this.ListChangeTrackingEnabled;
			this.EnableListChangeTracking(useListChangeTracking);
			this.Add(item);
			this.EnableListChangeTracking(isEnabledTrack);
		}
		#endregion
		#region " Remove "
		public void Remove(T item, bool useListChangeTracking)
		{
			bool isEnabledTrack = this.ListChangeTrackingEnabled;
			this.EnableListChangeTracking(useListChangeTracking);
			this.Remove(item);
			this.EnableListChangeTracking(isEnabledTrack);
		}
		/// <summary>
		/// Removes all items from this list whose value on the specified
		/// EntityField attribute equals the specified value.
		/// </summary>
		/// <param name="entityField"></param>
		/// <param name="value"></param>
		public void RemoveItems(EntityField entityField, object value)
		{
			this.RemoveItems(this.Filter(entityField, value));
		}
		/// <summary>
		/// If this list contains any items that have a match in the 
		/// specified removeItems passed in, then those items are removed.
		/// </summary>
		/// <param name="removeItems"></param>
		public void RemoveItems(SortedBindingList<T> removeItems)
		{
			foreach (T item in removeItems)
			{
				this.Remove(item);
			}
		}
		#endregion
		#region " EnableChangeNotification "
		/// <summary>
		/// Enables the change notification interface of a text change 
		/// is made within an object in this list.  That is the item in this list
		/// is class type that implements INotifyPropertyChanged.  This 
		/// interface will be used to determine when changes to the item
		/// have been made.  Otherwise, the IsDirty property on an item
		/// is used to determine if it is changed or not.
		/// </summary>
		/// <param name="isEnabled"></param>
		public override void EnableChangeNotification(bool isEnabled)
		{
			if (changeNotificationEnabled == isEnabled) { return; }
			if (isEnabled)
			{
				if (delPropertyChanged == null)
				{
					delPropertyChanged = new PropertyChangedEventHandler(OnItemPropertyChanged);
				}
				changeNotificationEnabled = true;
				// Register
				foreach (T item in this.Items)
				{
					AddChangeHandler(item);
				}
			}
			else
			{
				foreach (T item in this.Items)
				{
					RemoveChangeHandler(item);
				}
				try
				{
					EventInfo eventInfoObj = Utilities.GetEvent(typeof(T), "PropertyChanged");
					if (eventInfoObj != null)
					{
						if (eventInfoObj.EventHandlerType == typeof(PropertyChangedEventHandler))
						{
							delPropertyChanged = null;
							changeNotificationEnabled = false;
						}
					}
				}
				catch
				{
				}
			}
			base.EnableChangeNotification(isEnabled);
		}
		private void AddChangeHandler(T item)
		{
			if (changeNotificationEnabled)
			{
				if (eventIdChanged != null)
				{
					eventIdChanged.RemoveEventHandler(item, new IdChangeHandler(Item_IdChanged));
					eventIdChanged.AddEventHandler(item, new IdChangeHandler(Item_IdChanged));
				}
				INotifyPropertyChanged notifyPropItem = item as System.ComponentModel.INotifyPropertyChanged;
				if (notifyPropItem == null) { return; }
				notifyPropItem.PropertyChanged -= delPropertyChanged;
				notifyPropItem.PropertyChanged += delPropertyChanged;
			}
		}
		private void RemoveChangeHandler(T item)
		{
			if (changeNotificationEnabled)
			{
				if (eventIdChanged != null)
					eventIdChanged.RemoveEventHandler(item, new IdChangeHandler(Item_IdChanged));
				INotifyPropertyChanged notifyPropItem = item as System.ComponentModel.INotifyPropertyChanged;
				if (notifyPropItem == null) { return; }
				notifyPropItem.PropertyChanged -= delPropertyChanged;
			}
		}
		private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			T item = (T)sender;
			PropertyDescriptorCollection validator = TypeDescriptor.GetProperties(typeof(T));
			validator.Find(e.PropertyName, true);
			if (item != null)
			{
				lastEditedItem = item;
				if (listChangeTrackingEnabled)
				{
					// Check if the item has already been added
					bool alreadyFound = false;
					foreach (ChangedStackItem<T> changedItem in changedStack)
					{
						T thisValue = changedItem.ChangedItem;
						if (thisValue.Equals(item))
						{
							alreadyFound = true;
							break;
						}
					}
					if (!alreadyFound)
					{
						// Add item to the stack
						AddChangedItem(new ChangedStackItem<T>(ChangedTypeEnum.Updated, item));
					}
				}
			}
		}
		#endregion
		#region " ExtractListFromListProperty, ExtractListFromItemProperty, ExtractListFromProperty "
		/// <summary>
		/// This method checks all items in this list to see if the
		/// property <typeparamref name="U"/> exists as a property
		/// on the specified items.  All non-null values are then
		/// returned in a SortedBindingList of the specified object
		/// type.  This method is useful when the parent object contains
		/// a single object (complex object) and a list of those objects 
		/// needs to be passed around.  Use the ExtractListFromListProperty when
		/// the property name is a list.
		/// </summary>
		/// <typeparam name="U"></typeparam>
		/// <returns></returns>
		public SortedBindingList<U> ExtractListFromItemProperty<U>() where U : class
		{
			return this.ExtractListFromProperty<U>(typeof(U).Name);
		}
		/// <summary>
		/// This method checks all items in this list to see if the
		/// property <typeparamref name="U"/> exists as a property
		/// on the specified items.  All non-null values are then
		/// returned in a SortedBindingList of the specified object
		/// type.  This method is useful when the parent object contains
		/// a list of items (complex objects) and a list of those objects 
		/// needs to be passed around.  Use the ExtractListFromItemProperty when
		/// the property name is only the object.
		/// </summary>
		/// <typeparam name="U"></typeparam>
		/// <returns></returns>
		public SortedBindingList<U> ExtractListFromListProperty<U>() where U : class
		{
			if(typeof(U).IsInterface)
			{
				return this.ExtractListFromProperty<U>(typeof(U).Name.Substring(1) + "s");
			}
			else
			{
				return this.ExtractListFromProperty<U>(typeof(U).Name + "s");
			}
		}
		/// <summary>
		/// This method checks all items in this list to see if the
		/// property passed in as the propertyName exists as a property
		/// on the specified items.  All non-null values are then
		/// returned in a SortedBindingList of the specified object
		/// type.  This method is useful when the parent object contains
		/// a single object (complex object) and a list of those objects 
		/// needs to be passed around.
		/// </summary>
		/// <typeparam name="U"></typeparam>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		public SortedBindingList<U> ExtractListFromProperty<U>(string propertyName) where U : class
		{
			PropertyInfo pInfo = Utilities.GetProperty(typeof(T), propertyName);
			if (pInfo != null)
			{
				if (pInfo.PropertyType == typeof(U))
				{
					SortedBindingList<U> list = new SortedBindingList<U>();
					foreach (T item in this)
					{
						U propValue = 
							(U)pInfo.GetValue(item, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy, null, null, null);
						if (propValue != null)
						{
							list.Add(propValue);
						}
					}
					return list;
				}
				else
				{
					if (pInfo.PropertyType.Name.Contains("SortedBindingList"))
					{
						Type[] listGenericArgs = pInfo.PropertyType.GetGenericArguments();
						Type listArgType = listGenericArgs[0];
						if (listArgType == typeof(U))
						{
							SortedBindingList<U> list = new SortedBindingList<U>();
							foreach (T item in this)
							{
								SortedBindingList<U> tempList =
									(SortedBindingList<U>)pInfo.GetValue(item, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy, null, null, null);
								if (tempList != null)
								{
									foreach (U l in tempList)
									{
										list.Add(l);
									}
								}
							}
							return list;
						}
						else
						{
							throw new Exception(String.Format("Property {0} is a SortedBindingList but the item type is not the same as the specified generic argument ({1}).", propertyName, typeof(U).Name));
						}
					}
					else
					{
						throw new Exception(String.Format("Property {0} is not the same type as the specified generic argument ({1}).", propertyName, typeof(U).Name));
					}
				}
			}
			else
			{
				throw new Exception(String.Format("Property {0} not found on type {1}.", propertyName, typeof(T).Name));
			}
		}
		#endregion
		#region " Sort "
		/// <summary>
		/// This sorts the list in ascending order by the 
		/// DefaultSortPropertyAttribute, if one was defined
		/// for the type T.  Otherwise, this list is returned
		/// on it's current sort.  Use DefaultSortPropertyAttribte
		/// to decorate an object type used in this list.
		/// </summary>
		/// <returns></returns>
		public SortedBindingList<T> Sort()
		{
			PropertyInfo pInfo = this.GetDefaultSortProperty();
			if(pInfo != null)
			{
				return this.Sort(pInfo.Name, ListSortDirection.Ascending);
			}
			return this;
		}
		/// <summary>
		/// Sorts the list by the same property (field) as the attribute that was passed.
		/// </summary>
		/// <param name="entityField">The EntityField Attribute to sort by.</param>
		/// <returns>The sorted list</returns>
		public SortedBindingList<T> Sort(EntityField entityField)
		{
			ColumnSchema column = TeldaliaSchema.GetEntitySchema(typeof(T)).GetColumnByEntityField(entityField);
			if (column != null)
			{
				return this.Sort(column.Property.Name, ListSortDirection.Ascending);
			}
			return this;
		}
		/// <summary>
		/// Sorts the list by the specified property name
		/// </summary>
		/// <param name="propertyName">The property to sort.</param>
		/// <returns>The sorted list.</returns>
		public SortedBindingList<T> Sort(string propertyName)
		{
			return this.Sort(propertyName, ListSortDirection.Ascending);
		}
		/// <summary>
		/// Sorts the list by the same property (field) as the attribute that was passed in.
		/// </summary>
		/// <param name="entityField">The EntityField Attribute to sort by.</param>
		/// <param name="direction">The sort direction of the list.</param>
		/// <returns>The sorted list</returns>
		public SortedBindingList<T> Sort(EntityField entityField, ListSortDirection direction)
		{
			ColumnSchema column = TeldaliaSchema.GetEntitySchema(typeof(T)).GetColumnByEntityField(entityField);
			if (column != null)
			{
				return this.Sort(column.Property.Name, direction);
			}
			return this;
		}
		/// <summary>
		/// Sorts the list by the specified property name and in the specified sort direction
		/// </summary>
		/// <param name="propertyName">The property to sort.</param>
		/// <param name="direction">The sort direction to sort by</param>
		/// <returns>The sorted list</returns>
		public SortedBindingList<T> Sort(string propertyName, ListSortDirection direction)
		{
			PropertyDescriptorCollection validator = TypeDescriptor.GetProperties(typeof(T));
			PropertyDescriptor pd = validator.Find(propertyName, true);
			this.ApplySortCore(pd, direction, null);
			return this;
		}
		/// <summary>
		/// Sorts the list using a method that compares individual objects.
		/// This allows for complex sorts on multiple fields.
		/// </summary>
		/// <param name="delCompareMethod">Method to compare individual objects.</param>
		/// <returns>The sorted list.</returns>
		public SortedBindingList<T> SortByMethod(Comparison<T> delCompareMethod)
		{
			this.ApplySortCore(null, ListSortDirection.Ascending, delCompareMethod);
			return this;
		}
		/// <summary>
		/// Is this list able to be sorted (Yes)
		/// </summary>
		protected override bool SupportsSortingCore
		{
			get { return true; }
		}
		/// <summary>
		/// Sorts the list by first trying a comparison delegate passed.  If the 
		/// compare method is null, it will use PropertyComparer to compare
		/// list items with the specified property
		/// </summary>
		/// <param name="property">PropertyDescriptor containing the sort property</param>
		/// <param name="direction">The sort direction of the list</param>
		/// <param name="delCompareValues">Comparison delegate method to use</param>
		protected void ApplySortCore(PropertyDescriptor property, ListSortDirection direction, Comparison<T> delCompareValues)
		{
			List<T> list = this.Items as List<T>;
			if (list != null)
			{
				// First check if delCompareValues is not null and use that
				if (delCompareValues != null)
				{
					list.Sort(delCompareValues);
				}
				// Then check if the property name DisplayText and the type is ITeldaliaTreeNode
				else if (property.Name == "DisplayText" && typeof(T) == typeof(Teldalia.Common.Client.ITeldaliaTreeNode))
				{
					if (direction == ListSortDirection.Ascending)
					{
						list.Sort(CompareDisplayTextAscend);
					}
					else
					{
						list.Sort(CompareDisplayTextDescend);
					}
				}
				else
				{
					PropertyComparer<T> pc =
						new PropertyComparer<T>(property, direction);
					list.Sort(pc);
				}
				_isSorted = true;
			}
			else
			{
				_isSorted = false;
			}
			this.ResetBindings();
		}
		/// <summary>
		/// Compares two ITeldaliaTreeNode by the display text property (ascending)
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		private int CompareDisplayTextAscend(T x, T y)
		{
			return ((Teldalia.Common.Client.ITeldaliaTreeNode)(object)x).DisplayText.CompareTo(((Teldalia.Common.Client.ITeldaliaTreeNode)(object)y).DisplayText);
		}
		/// <summary>
		/// Compares two ITeldaliaTreeNode by the display text property (descending)
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		private int CompareDisplayTextDescend(T x, T y)
		{
			return ((Teldalia.Common.Client.ITeldaliaTreeNode)(object)y).DisplayText.CompareTo(((Teldalia.Common.Client.ITeldaliaTreeNode)(object)x).DisplayText);
		}
		/// <summary>
		/// Gets the PropertyInfo object of the property on T that has the DefaultSortPropertyAttribute
		/// </summary>
		/// <returns></returns>
		private PropertyInfo GetDefaultSortProperty()
		{
			foreach (PropertyInfo prop in typeof(T).GetProperties())
			{
				object[] attrs = prop.GetCustomAttributes(true);
				foreach (Attribute attr in attrs)
				{
					if (attr is DefaultSortPropertyAttribute)
					{
						return prop;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Returns true if the list is sorted.
		/// </summary>
		protected override bool IsSortedCore
		{
			get { return _isSorted; }
		}
		/// <summary>
		/// Removes any sorting that was applied to the list prior
		/// </summary>
		protected override void RemoveSortCore()
		{
			_isSorted = false;
		}
		#endregion
		#region " Save "
		/// <summary>
		/// Saves the list to disk in a binary format to the specified filename.
		/// The list (and all objects contained) must be marked as serializable
		/// for this method to work.
		/// </summary>
		/// <param name="filename"></param>
		public void Save(string filename)
		{
			BinaryFormatter bf = new BinaryFormatter();
			using (FileStream fs = new FileStream(filename, FileMode.Create))
			{
				bf.Serialize(fs, this.Items);
			}

		}
		#endregion
		#region " Load "
		/// <summary>
		/// Replaces the items in the list with the saved binary file.
		/// The list (and all objects contained) must be marked as serializable
		/// for this method to work.
		/// </summary>
		/// <param name="filename"></param>
		public void Load(string filename)
		{
			this.ClearItems();
			if (File.Exists(filename))
			{
				BinaryFormatter bf = new BinaryFormatter();
				using (FileStream fs = new FileStream(filename, FileMode.Open))
				{
					((List<T>)this.Items).AddRange((IEnumerable<T>)bf.Deserialize(fs));
				}
			}
			this.ResetBindings();
		}
		#endregion
		#region " Find "
		/// <summary>
		/// This method calls the Find method using the property name
		/// specified as an EntityField attribute.  This removes the
		/// have to specify the property name directly.  This
		/// method returns the first object that is found that has the 
		/// property name (field or entity field) defined and also matches the 
		/// specified criteria.
		/// </summary>
		/// <param name="entityField"></param>
		/// <param name="criteria"></param>
		/// <returns></returns>
		public T Find(EntityField entityField, object criteria)
		{
			ColumnSchema column = TeldaliaSchema.GetEntitySchema(typeof(T)).GetColumnByEntityField(entityField);
			if (column != null)
			{
				if (column.Attributes.IsPrimaryKey)
				{
					return this.FindByID((int)criteria);
				}
				else
				{
					return this.Find(column.Property, criteria);
				}
			}
			return default(T);
		}
		/// <summary>
		/// This method returns the first object that index value matches the 
		/// specified criteria using the String.Equals method.  This may not work
		/// with objects that do not have a good ToString method override.
		/// Also, the property name must be the name of the object field name
		/// or should be the entity field name.
		/// </summary>
		/// <param name="propertyName"></param>
		/// <param name="criteria"></param>
		/// <returns></returns>
		public T Find(string propertyName, object criteria)
		{
			if (propertyName == "ID" && isTeldaliaEntity)
			{
				return this.FindByID((int)criteria);
			}
			else
			{
				PropertyInfo prop = Utilities.GetProperty(typeof(T), propertyName);
				if (prop != null)
				{
					return this.Find(prop, criteria);
				}
				else
				{
					throw  new PropertyNotFoundException(propertyName, typeof(T));
				}
			}
		}
		/// <summary>
		/// This method returns the first occurance of an object that 
		/// has the property equal to the specified criteria.  The property must
		/// be defined as a field name not an entity field name on the business object.
		/// </summary>
		/// <param name="prop"></param>
		/// <param name="criteria"></param>
		/// <returns></returns>
		public T Find(PropertyInfo prop, object criteria)
		{
			SortedBindingList<T> list = this.Filter(prop, criteria, FilterType.Equals);
			if (list != null && list.Count > 0)
			{
				return list[0];
			}
			return default(T);
		}
		/// <summary>
		/// This method determines if the business object contains a public
		/// ID property exposed.  If it does, then this method can be used to 
		/// return a specific instance of that object with that ID.  If an ID is
		/// not found then null is returned.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public T FindByID(int id)
		{
			if (!isTeldaliaEntity)
			{
				throw new Exception("ID field not supported by list item type.");
			}
			if (id != 0)
			{
				if (idIndex.ContainsKey(id))
				{
					return idIndex[id];
				}
				else
				{
					if (idIndex.Count <= 0)
					{
						EntitySchema schema = TeldaliaSchema.GetEntitySchema(typeof(T));
						ColumnSchema column = schema.GetColumnByName(schema.PrimaryKeyField);
						return Find(column.Property, id);
					}
				}
			}
			return default(T);
		}
		/// <summary>
		/// Finds the item in the list by the specified id.  Returns null if the 
		/// item id does not match any of the items in the list.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public TeldaliaBase FindEntityByID(int id)
		{
			if (typeof(TeldaliaBase).IsAssignableFrom(this.ListType))
			{
				return (TeldaliaBase)(object)this.FindByID(id);
			}
			return null;
		}
		#endregion
		#region " Filter "
		/// <summary>
		/// This method filters the list for values that equal the criteria 
		/// specified.  The property name must both match the property name or the
		/// entity field name specified.
		/// </summary>
		/// <param name="propertyName"></param>
		/// <param name="criteria"></param>
		/// <returns></returns>
		public SortedBindingList<T> Filter(string propertyName, object criteria)
		{
			return this.Filter(propertyName, criteria, FilterType.Equals);
		}
		/// <summary>
		/// This method filters the list for all matching items on the specifed
		/// EntityField attribute, as well as criteria and filter type.
		/// </summary>
		/// <param name="entityField"></param>
		/// <param name="criteria"></param>
		/// <returns></returns>
		public SortedBindingList<T> Filter(EntityField entityField, object criteria)
		{
			return this.Filter(entityField, criteria, FilterType.Equals);
		}
		/// <summary>
		/// This method filters the list for all matching items on the specifed
		/// EntityField attribute, as well as criteria and filter type.
		/// </summary>
		/// <param name="entityField"></param>
		/// <param name="criteria"></param>
		/// <param name="filterType"></param>
		/// <returns></returns>
		public SortedBindingList<T> Filter(EntityField entityField, object criteria, FilterType filterType)
		{
			ColumnSchema column = TeldaliaSchema.GetEntitySchema(typeof(T)).GetColumnByEntityField(entityField);
			if (column != null)
			{
				return this.Filter(column.Property, criteria, filterType);
			}
			return null;
		}
		/// <summary>
		/// This method filters the list for values that match or are greater
		/// or less than the criteria specified on the filter type.  The property name
		/// must both match the property name or the
		/// entity field name specified.
		/// </summary>
		/// <param name="propertyName"></param>
		/// <param name="criteria"></param>
		/// <param name="filterType"></param>
		/// <returns></returns>
		public SortedBindingList<T> Filter(string propertyName, object criteria, FilterType filterType)
		{
			PropertyInfo prop = Utilities.GetProperty(typeof(T), propertyName);
			if (prop != null)
			{
				return this.Filter(prop, criteria, filterType);
			}
			else
			{
				throw new PropertyNotFoundException(propertyName, typeof(T));
			}
		}
		/// <summary>
		/// This method filters the list for values that match or are greater
		/// or less than the criteria specified on the filter type.  The property must
		/// be defined as a field name not an entity field name on the business object.
		/// </summary>
		/// <param name="prop"></param>
		/// <param name="criteria"></param>
		/// <param name="filterType"></param>
		/// <returns></returns>
		public SortedBindingList<T> Filter(PropertyInfo prop, object criteria, FilterType filterType)
		{
			SortedBindingList<T> list = new SortedBindingList<T>();
			list.DataStore = this.DataStore;
			try
			{
				#region FilterType.Contains
				string containsString = "";
				if (filterType == FilterType.Contains)
				{
					if (prop.PropertyType == typeof(String))
					{
						containsString = criteria as string;
					}
					else
					{
						return null;
					}
				}
				#endregion
				foreach (T item in this)
				{
					object value = null;
					try
					{
						value = prop.GetValue(item, null);
					}
					catch
					{
					}
					#region FilterType.Contains
					if (filterType == FilterType.Contains)
					{
						if (value != null)
						{
							string castValue = (string)value;
							if (castValue.Contains(containsString))
							{
								list.Add(item);
							}
						}
					}
					#endregion
					else if (value != null)
					{
						int checkValue = 0;
						checkValue = ((IComparable)criteria).CompareTo(value);
						switch (filterType)
						{
							case FilterType.Equals:
								if (checkValue == 0)
								{
									list.Add(item);
								}
								break;
							case FilterType.GreaterThan:
								if (checkValue > 0)
								{
									list.Add(item);
								}
								break;
							case FilterType.LessThan:
								if (checkValue < 0)
								{
									list.Add(item);
								}
								break;
							default:
								break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex.Message, ex, LogType.File);
				return null;
			}
			return list;
		}
		public SortedBindingList<T> FilterByMethod(Predicate<T> criteriaMethod)
		{
			SortedBindingList<T> list = new SortedBindingList<T>();
			foreach (T item in this)
			{
				if (criteriaMethod(item))
				{
					list.Add(item);
				}
			}
			return list;
		}
		public SortedBindingList<T> FilterByMethod(CriteriaMethod<T> criteriaMethod, object criteria)
		{
			SortedBindingList<T> list = new SortedBindingList<T>();
			foreach (T item in this)
			{
				if (criteriaMethod(item, criteria))
				{
					list.Add(item);
				}
			}
			return list;
		}
		public T FindByMethod(CriteriaMethod<T> criteriaMethod, object criteria)
		{
			foreach (T item in this)
			{
				if (criteriaMethod(item, criteria))
				{
					return item;
				}
			}
			return default(T);
		}
		public T FindByMethod(Predicate<T> criteriaMethod)
		{
			foreach (T item in this)
			{
				if (criteriaMethod(item))
				{
					return item;
				}
			}
			return default(T);
		}
		#endregion
		#region " Misc Methods "
		/// <summary>
		/// Returns a list of items converted to a different type.
		/// </summary>
		/// <typeparam name="U"></typeparam>
		/// <returns></returns>
		public SortedBindingList<U> ConvertItemType<U>() where U : class
		{
			SortedBindingList<U> newList = new SortedBindingList<U>();
			foreach (object item in this)
			{
				newList.Add((U)item);
			}
			if (changedStack != null)
			{
				newList.changedStack.Clear();
				newList.changedStackDictionary.Clear();
				foreach (ChangedStackItem<T> changedStackItem in changedStack)
				{
					// Add each changed item in the stack by casting the item first then creating a new 
					// ChangeStackItem
					U castedItem = changedStackItem.ChangedItem as U;
					if (castedItem != null)
					{
						ChangedStackItem<U> newChangedStackItem =
							new ChangedStackItem<U>(changedStackItem.ChangedType, castedItem);
						newList.changedStack.Add(newChangedStackItem);
						if (changedStackItem.ChangedItem is TeldaliaBase)
						{
							newList.changedStackDictionary.Add((changedStackItem.ChangedItem as TeldaliaBase).ID, newChangedStackItem);
						}
					}
				}
			}
			newList.EnableChangeNotification(this.ChangeNotificationEnabled);
			newList.EnableListChangeTracking(this.ListChangeTrackingEnabled);
			newList.RaiseListChangedEvents = this.RaiseListChangedEvents;
			return newList;
		}
		/// <summary>
		/// This method takes a list and adds non-existant items to this list
		/// </summary>
		/// <param name="listToAdd"></param>
		/// <returns></returns>
		public SortedBindingList<T> AddList(SortedBindingList<T> listToAdd)
		{
			foreach (T item in listToAdd)
			{
				if (!this.Contains(item))
				{
					this.Add(item);
				}
			}
			return this;
		}
		/// <summary>
		/// Returns the items in this list as an array
		/// </summary>
		/// <returns></returns>
		public T[] ToArray()
		{
			T[] array = new T[this.Count];
			for (int i = 0; i < this.Count; i++)
			{
				array[i] = this[i];
			}
			return array;
		}
		#endregion
		#region " GetEnumerator "
		/// <summary>
		/// Gets a generic list enumerator for this list in a sorted order
		/// </summary>
		/// <returns></returns>
		public new IEnumerator<T> GetEnumerator()
		{
			if (isValueType)
			{
				for (int i = 0; i < this.Count; i++)
				{
					yield return this[i];
				}
			}
			else
			{
				int curIndex = -1;
				T lastItem = default(T);
				bool moveNextResult = true;
				while (moveNextResult)
				{
					moveNextResult = false;
					if (this.Count > curIndex + 1)
					{
						if (curIndex >= 0)
						{
							if (this[curIndex] != lastItem)
							{
								// The item at the current index has been moved so we 
								// need to find it's new index.
								bool found = false;
								for(int i = 0; i < this.Count; i++)
								{
									if(this[i] == lastItem)
									{
										curIndex = i;
										found = true;
										break;
									}
								}
								if (!found)
								{
									curIndex--;
								}
							}
						}
						curIndex++;
						if (curIndex < this.Count)
						{
							lastItem = this[curIndex];
							yield return this[curIndex];
						}
						moveNextResult = (curIndex + 1 < this.Count);
					}
				}
			}
		}
		#endregion
		#region " LockListEvents "
		protected class LockListEvents<U> : IDisposable where U : class
		{
			private SortedBindingList<U> _bindingList = null;
			private bool _isEnabledListItemChanged = false;
			private bool _isEnabledListChanged = false;
			private bool _IsEnabledListTrack = false;
			/// <summary>
			/// Disables all list notifications in the constructor and then renables the notifications
			/// in the dispose when this object goes out of scope and the block has ended.
			/// </summary>
			/// <param name="list"></param>
			public LockListEvents(SortedBindingList<U> list) : this(list, false, false, false)
			{
			}
			public LockListEvents(SortedBindingList<U> list, bool listChanged, bool itemChanged, bool listTracking)
			{
				_bindingList = list;
				_isEnabledListChanged = list.RaiseListChangedEvents;
				_isEnabledListItemChanged = list.ChangeNotificationEnabled;
				_IsEnabledListTrack = list.ListChangeTrackingEnabled;
				list.RaiseListChangedEvents = listChanged;
				list.EnableChangeNotification(itemChanged);
				list.EnableListChangeTracking(listTracking);
			}
			public void Dispose()
			{
				_bindingList.RaiseListChangedEvents = _isEnabledListChanged;
				_bindingList.EnableChangeNotification(_isEnabledListItemChanged);
				_bindingList.EnableListChangeTracking(_IsEnabledListTrack);
			}
		}
		#endregion

		#region List change notification
		[NonSerialized]
		private List<ListChangedEventHandler> _listChangeSubscribers;

		/// <summary>
		/// Passes the adds and removes of this list (and a reset) to the handler; changes of an
		/// item's own properties are not passed on.
		/// </summary>
		public void SubscribeToListChangeNotification(ListChangedEventHandler handler)
		{
			if (_listChangeSubscribers == null)
			{
				_listChangeSubscribers = new List<ListChangedEventHandler>();
				this.ListChanged += NotifyListChangeSubscribers;
			}
			_listChangeSubscribers.Add(handler);
		}

		/// <summary>
		/// Drops every handler that SubscribeToListChangeNotification took from the target object.
		/// </summary>
		public void UnsubscribeObjectFromListChangeNotification(object target)
		{
			if (_listChangeSubscribers != null)
				_listChangeSubscribers.RemoveAll(handler => handler.Target == target);
		}

		private void NotifyListChangeSubscribers(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType != ListChangedType.ItemAdded && e.ListChangedType != ListChangedType.ItemDeleted
				&& e.ListChangedType != ListChangedType.Reset)
				return;
			foreach (ListChangedEventHandler handler in _listChangeSubscribers.ToArray())
				handler(sender, e);
		}
		#endregion
	}
	#endregion


}
