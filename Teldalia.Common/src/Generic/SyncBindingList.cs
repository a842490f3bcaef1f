using System;
using System.ComponentModel;

using Teldalia.Common.Entities;

namespace Teldalia.Common.Generic
{
	/// <summary>
	/// リストの要素を同期するリスト
	/// </summary>
	[ Serializable ]
	public class SyncBindingList<T> : SortedBindingList<T>, IDisposable where T : class
	{
		/// <summary>
		/// 移帳先のリスト
		/// </summary>
		private SortedBindingList<T> targetBindingList;

		/// <summary>
		/// Serializes target replacement with the handling of the target's change events.
		/// </summary>
		private object objLock = new object();

		/// <summary>
		/// 変更通知との同期を行うか？
		/// </summary>
		private bool useSynchronization = true;
		
		/// <summary>
		/// 新しいインスタンスを作成します。
		/// </summary>
		public SyncBindingList()
		{
		}

		/// <summary>
		/// 新しいインスタンスを作成します。
		/// </summary>
		public SyncBindingList(SortedBindingList<T> target)
			: base (target.DataStore)
		{
			this.SetTargetBindingList( target );
		}

		/// <summary>
		/// 同期対象のリスト
		/// </summary>
		public SortedBindingList<T> TargetList
		{
			get { return this.targetBindingList; }
			set
			{
				if( object.ReferenceEquals( this.targetBindingList, value ) )
				{
					return;
				}
				this.SetTargetBindingList( value );
			}
		}
	
		/// <summary>
		/// 変更通知との同期を行うか？
		/// </summary>
		public bool UseSynchronization
		{
			get { return this.useSynchronization; }
			set { this.useSynchronization = value; }
		}

		/// <summary>
		/// リストを設定する
		/// </summary>
		private void SetTargetBindingList( SortedBindingList<T> target )
		{
			lock( this.objLock )
			{
				target?.EnableChangeNotification( true );

				// 残存イベントハンドラを削除				
				if( this.targetBindingList  != null )
				{
					// Unsubscribe from the old target first so its events stop arriving. Then
					// empty this list with list events suppressed.
					this.targetBindingList.ListChanged -= this.targetBindingList_ListChanged;
					using( new SortedBindingList<T>.LockListEvents<T>( this ) )
					{
						this.Clear();
						this.ClearChangeTrackingLists();
					}
				}
			
				this.targetBindingList = target;
				if( this.targetBindingList != null )
				{
					// DataStore follows the target and is set to null when the target is null.
					this.DataStore = this.targetBindingList.DataStore;
					// 変更通知リスナ登録
					this.targetBindingList.ListChanged += this.targetBindingList_ListChanged;
					using( new SortedBindingList<T>.LockListEvents<T>( this ) )
					{
						// Copies the target's current items with this list's events suppressed.
						foreach( T entry in target )
						{
							this.AddItem( entry );
						}
					}
				}
				else
				{
					this.DataStore = null;
				}
			}
		}
	
		/// <summary>
		/// リストに新しいアイテムを追加する
		/// </summary>
		private void AddItem( T item )
		{
			// ITeldaliaBase is checked before ICloneable. Either way items are cloned, so this
			// list does not hold the target's instances. Other types are shared by reference.
			if( typeof ( ITeldaliaBase ).IsAssignableFrom( typeof ( T ) ) )
			{
				// ICloneableを実装しているときはクローンを作る
				this.Add( ( ( ITeldaliaBase )item ).Clone () as T );
			}
			else if( typeof ( ICloneable ).IsAssignableFrom( typeof ( T ) ) )
			{
				// ICloneableを実装しているときはクローンを作る
				this.Add( ( ( ICloneable )item ).Clone () as T );
			}
			else
			{
				this.Add( item );
			}
		}
	
		/// <summary>
		/// リストを更新する
		/// </summary>
		private void UpdateItem( T item )
		{
			// ICloneableを実装しているときはクローンを作る
			int index = this.FindIndex( item );
			// An item not found here is ignored.
			if( index < 0 || index >= this.Count )
			{
				return;
			}

			// ITeldaliaBase items are updated in place from a clone, keeping this list's instance.
			// Other cloneable types have the element replaced.
			if( typeof ( ITeldaliaBase ).IsAssignableFrom( typeof ( T ) ) )
			{
				( ( ITeldaliaBase )this[ index ] ).UpdateEntityChanges( ( ( ITeldaliaBase )item ).Clone (), true );
			}
			else if( typeof ( ICloneable ).IsAssignableFrom( typeof ( T ) ) )
			{
				this[ index ] = ( ( ICloneable )item ).Clone () as T;
			}
			else
			{
				this[ index ] = item;
			}
		}
	
		/// <summary>
		/// リストから指定したアイテムを削除する
		/// </summary>
		private void RemoveItem( T item )
		{
			int index = this.FindIndex( item );

			if( index < 0 || index >= this.Count )
			{
				return;
			}
			this.RemoveAt( index );
		}

		/// <summary>
		/// リスト内から同一のアイテムを探す
		/// </summary>
		/// <param name="source">元になるアイテム</param>
		private int FindIndex( T source )
		{
			// Because the copies are clones, ITeldaliaBase items are matched by ID and ICloneable
			// items by Equals. Other types are matched by reference.
			if( typeof ( ITeldaliaBase ).IsAssignableFrom( typeof ( T ) ) )
			{
				return this.IndexOf( this.FindByID( ( ( ITeldaliaBase )source ).ID ) );
			}
			else if( typeof ( ICloneable ).IsAssignableFrom( typeof ( T ) ) )
			{
				foreach( T item in this.Items )
				{
					if( item.Equals( source ) )
					{
						return this.IndexOf( item );
					}
				}
				return -1;
			}
			else
			{
				return this.IndexOf( source );
			}
		}
	
		/// <summary>
		/// クラスを破棄する
		/// </summary>
		public void Dispose()
		{
			if( this.targetBindingList != null )
			{
				// 変更通知リスナ登録解除
				this.targetBindingList.ListChanged -= this.targetBindingList_ListChanged;
			}
			// Unsubscribe before clearing so no target event refills the list.
			this.Clear();
		}

		/// <summary>
		/// テーブル情報を再取得する
		/// </summary>
		public void Reload()
		{
			if( this.targetBindingList == null )
			{
				return;
			}

			using( new SortedBindingList<T>.LockListEvents<T>( this ) )
			{
				this.Clear();
				foreach( T entry in this.targetBindingList )
				{
					this.AddItem( entry );
				}
			}
			this.ClearChangeTrackingLists();
		}

		/// <summary>
		/// リストアイテムの変更通知リスナ
		/// </summary>
		private void targetBindingList_ListChanged( object sender, ListChangedEventArgs e )
		{
			// With synchronization off, target changes are dropped, not queued. Reload brings the
			// list back in line.
			if( this.useSynchronization == false )
			{
				return;
			}

			lock( this.objLock )
			{
				using( new SortedBindingList<T>.LockListEvents<T>( this ) )
				{
					switch( e.ListChangedType )
					{
						// The event's index is not used: the affected item comes from the target's
						// LastEditedItem. Other change types, such as reset or move, are ignored.
						case ListChangedType.ItemAdded:			AddItem( this.targetBindingList.LastEditedItem ); break;
						case ListChangedType.ItemChanged:		UpdateItem( this.targetBindingList.LastEditedItem ); break;
						case ListChangedType.ItemDeleted:		RemoveItem( this.targetBindingList.LastEditedItem ); break;
					}
				}
			}

		}
	
		
	}

}
