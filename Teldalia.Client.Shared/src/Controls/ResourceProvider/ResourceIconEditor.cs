/*
 * Drop-down editor for the property grid that picks an icon by its property name on a resource
 * class. EditValue creates an instance of the ResourceImageItem's ResourceType and collects every
 * public Icon property across its type hierarchy. It lists them with thumbnails, preselects the
 * current name and shows the list. Changing the selection closes the drop-down, and the selected
 * name is returned as the new value. The list view and image list are created once and refilled on
 * each edit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Reflection;

namespace Teldalia.Client.Shared.Controls.ResourceProvider
{
	/// <summary>
	/// ResourceIconEditor
	/// </summary>
	public class ResourceIconEditor : UITypeEditor
	{
		/// <summary>
		/// Captured on each edit so the selection handler can close the drop-down it opened.
		/// </summary>
		private IWindowsFormsEditorService editorService;
		private ListView iconListView = new ListView();
		private ImageList smallImageList = new ImageList();
		
		#region Constructor
		/// <summary>
		/// ResourceIconEditor()
		/// </summary>
		public ResourceIconEditor()
		{
			new ImageList();
			iconListView.SmallImageList = smallImageList;
			iconListView.View = View.Details;
			iconListView.HeaderStyle = ColumnHeaderStyle.None;
			iconListView.Columns.Add("Icons");
			iconListView.ParentChanged += new EventHandler(this.iconListView_ParentChanged);
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Maps property names to properties, walking from the given type up through its base
		/// types.
		/// </summary>
		protected Dictionary<String, PropertyInfo> GetAllProperties(Type type)
		{
			Dictionary<String, System.Reflection.PropertyInfo> list = new Dictionary<String, System.Reflection.PropertyInfo>();

			this.GetAllPropertiesCore(type, list);

			return list;
		}
		protected void GetAllPropertiesCore(Type type, Dictionary<String, PropertyInfo> infos)
		{
			foreach (System.Reflection.PropertyInfo info in type.GetProperties())
			{
				// The first occurrence wins, so a derived type's property hides a base property
				// with the same name.
				if (!infos.ContainsKey(info.Name))
				{
					infos.Add(info.Name, info);
				}
			}

			if (type.BaseType != null)
			{
				this.GetAllPropertiesCore(type.BaseType, infos);
			}
		}
		#endregion

		#region Methods
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Without a context and provider, editing falls back to the base editor. Without a
		/// ResourceImageItem or ResourceType, or when nothing is selected, the incoming value comes
		/// back unchanged.
		/// </summary>
		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
		{
			if (context != null && provider != null)
			{
				this.editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

				ResourceImageItem ici = context.Instance as ResourceImageItem;
				if (ici != null && ici.ResourceType != null)
				{
					// Detached while repopulating, so clearing and preselecting cannot close a
					// drop-down that is not yet shown.
					this.iconListView.SelectedIndexChanged -= new EventHandler(this.iconListView_SelectedIndexChanged);
					this.smallImageList.Images.Clear();
					this.iconListView.Items.Clear();
					// Requires a public parameterless constructor on ResourceType. The instance is
					// the target for reading the icon properties.
					Object ic = ici.ResourceType.Assembly.CreateInstance(ici.ResourceType.FullName);
					System.Windows.Forms.ListViewItem selectedlvi = null;
					foreach (System.Reflection.PropertyInfo info in this.GetAllProperties(ici.ResourceType).Values)
					{
						if (info.PropertyType == typeof(System.Drawing.Icon))
						{
							System.Drawing.Icon icon = (System.Drawing.Icon)info.GetValue(ic, null);
							this.smallImageList.Images.Add(icon.ToBitmap());
							ListViewItem lvi = new ListViewItem();
							lvi.Text = info.Name.ToString();
							// Points each item at the bitmap just added. For example, the third
							// icon gives count 3 and index 2.
							lvi.ImageIndex = this.smallImageList.Images.Count - 1;
							this.iconListView.Items.Add(lvi);
							// Exact, case-sensitive match against the current value, which must be
							// a string.
							if (lvi.Text == (System.String)value)
							{
								this.iconListView.SelectedIndices.Add(this.iconListView.Items.Count - 1);
								selectedlvi = lvi;
							}
						}
					}
					this.iconListView.FocusedItem = selectedlvi;
					this.iconListView.SelectedIndexChanged += new EventHandler(this.iconListView_SelectedIndexChanged);
					this.iconListView.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.HeaderSize);
					this.iconListView.Columns[0].Width -= 2;
					// Blocks until the drop-down closes, either by selection or by the user
					// dismissing it.
					this.editorService.DropDownControl(this.iconListView);
					if (this.iconListView.SelectedItems.Count > 0)
					{
						value = this.iconListView.SelectedItems[0].Text;
					}
				}
				return value;
			}
			else
				return base.EditValue(context, provider, value);
		}
		#endregion

		#region Events
		private void iconListView_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// Fires on any selection change, so the first click ends the edit.
			if (this.editorService != null)
			{
				this.editorService.CloseDropDown();
			}
		}

		private void iconListView_ParentChanged(Object sender, EventArgs e)
		{
		}
		#endregion
	}
}
