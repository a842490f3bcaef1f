using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraTab;

namespace Teldalia.Client.Shared.Pages
{
	/// <summary>
	/// Базовый класс страниц работы с данными в привязке с элементами управления окна
	/// </summary>
	public partial class BindingPageBase : TeldaliaPageBase
	{
		#region Fields
		/// <summary>
		/// Словарь экземпляров BindingSource для хранения экземпляров бизнес-объектов BusinessObjectBase
		/// </summary>
		protected Dictionary<Type, BindingSource> dicBindingSources = new Dictionary<Type, BindingSource>();
		#endregion

		#region Constructor
		/// <summary>
		/// Конструктор
		/// </summary>
		public BindingPageBase()
		{
			InitializeComponent();
			// On dispose, the lists held by registered sources are emptied and the map is cleared.
			this.Disposed += new EventHandler(BindingPageBase_Disposed);
		}
		#endregion

		#region Методы
		/// <summary>
		/// Метод добавления экземпляра BindingSource
		/// </summary>
		/// <param name="bindingSource">Экземпляр BindingSource</param>
		protected virtual void AddBindingSourceInstance<T>(BindingSource bindingSource)
		{
			// One source per type T. A later add for the same type is ignored and the first source
			// is kept.
			if (dicBindingSources.ContainsKey(typeof(T)))
			{
				return;
			}

			dicBindingSources.Add(typeof(T), bindingSource);
		}
		/// <summary>
		/// Метод удаления экземпляра BindingSource
		/// </summary>
		protected virtual void RemoveBindingSourceInstance<T>()
		{
			if (dicBindingSources.ContainsKey(typeof(T)))
			{
				BindingSource bs = dicBindingSources[typeof(T)];
				// The source is taken out of the map but not disposed. Its list is emptied only
				// when its data source is an IBindingList.
				dicBindingSources.Remove(typeof(T));
				IBindingList bindingList = bs.DataSource as IBindingList;
				if (bindingList != null)
				{
					bindingList.Clear();
				}
			}
		}
		/// <summary>
		/// Метод фиксации EditMode всех BindingSource
		/// </summary>
		protected virtual void EndEditBindingSources()
		{
			if (dicBindingSources.Count > 0)
			{
				foreach (BindingSource bindingSource in dicBindingSources.Values)
				{
					bindingSource.EndEdit();
				}
			}
		}
		/// <summary>
		/// Метод отмены EditMode всех BindingSource
		/// </summary>
		protected virtual void CancelEditBindingSources()
		{
			if (dicBindingSources.Count > 0)
			{
				foreach (BindingSource bindingSource in dicBindingSources.Values)
				{
					bindingSource.CancelEdit();
				}
			}
		}
		/// <summary>
		/// Метод обновления связывания всех BindingSource
		/// </summary>
		protected virtual void ResetEditBindingSources()
		{
			if (dicBindingSources.Count > 0)
			{
				foreach (BindingSource bindingSource in dicBindingSources.Values)
				{
					// false: the property schema is unchanged, so only the bound values are
					// refreshed.
					bindingSource.ResetBindings(false);
				}
			}
		}
		/// <summary>
		/// Метод опорожнения всех BindingSource
		/// </summary>
		protected virtual void ClearBindingSourceInstances()
		{
			if (dicBindingSources.Count > 0)
			{
				foreach (BindingSource bindingSource in dicBindingSources.Values)
				{
					IBindingList bindingList = bindingSource.DataSource as IBindingList;
					if (bindingList != null)
					{
						bindingList.Clear();
					}
				}
				// After this, EndEdit, CancelEdit and ResetBindings over the map do nothing until
				// sources are added again.
				dicBindingSources.Clear();
			}
		}
		#endregion

		public void SafeSetBindingListToBindingSource(BindingSource bindingSource, IBindingList newBindingList)
		{
			// The old list is captured before rebinding and cleared only afterwards, so the source
			// is already detached when that list is emptied. Anything else still holding that list
			// also sees it emptied.
			IBindingList oldBindingList = bindingSource.DataSource as IBindingList;
			bindingSource.DataSource = newBindingList;
			if (oldBindingList != null && !object.ReferenceEquals(oldBindingList, newBindingList))
			{
				oldBindingList.Clear();
			}
		}
		#region Обработчики событий
		private void BindingPageBase_Disposed(object sender, EventArgs e)
		{
			ClearBindingSourceInstances();
		}
		#endregion
	}
}
