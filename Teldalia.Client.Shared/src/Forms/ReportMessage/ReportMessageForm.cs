/*
 * Keeps one non-modal results window per string key in a static registry. Each window shows a
 * newest-first list of report items capped at 30. The static Add or Show methods reuse the keyed
 * form or create and register one, then apply options and append items. Columns are built once by
 * reflection from the first item's attributes. A form leaves the registry when it really closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraGrid.Columns;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Forms.ReportMessage
{
	public partial class ReportMessageForm : CustomXtraForm
	{
		private const int LimitMessageCount = 30;

		/// <summary>
		/// Shared by all instances. The keyed constructor adds to it and OnClosed removes from it,
		/// so each key maps to at most one form.
		/// </summary>
		private static Dictionary<string, ReportMessageForm> dicReportForms = new Dictionary<string,ReportMessageForm>();

		private bool initializedColumns = false;
		private string formID;
		/// <summary>
		/// Data source for the tree list, with the newest item at index 0.
		/// </summary>
		private IList reportItems;
		/// <summary>
		/// When true, a user close or the OK button hides the form, which keeps it registered so
		/// Show(key) can bring it back.
		/// </summary>
		private bool hideForm;

		public ReportMessageForm()
		{
			InitializeComponent();
			// Warning must sit at index 0 and Information at index 1, because the image drawing
			// handler relies on those indices.
			this.imageCollection1.Images.Clear();
			this.imageCollection1.Images.Add( Teldalia.SharedResources.SharedResources.Etc_Warning );
			this.imageCollection1.Images.Add( Teldalia.SharedResources.SharedResources.Etc_Information );
			this.lstReportItems.SelectImageList = this.imageCollection1;
		}

        protected override void OnLoad(EventArgs e)
        {
            this.FormClosed += new FormClosedEventHandler(ReportMessageForm_FormClosed);
            base.OnLoad(e);
        }

		public ReportMessageForm( string identifier )
			: this()
		{
			this.formID = identifier;
            // Dictionary.Add throws if the key is already present; the static Add method checks
            // the registry first.
            dicReportForms.Add(this.formID, this);
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

            dicReportForms.Remove(formID);
		}

		/// <summary>
		/// Builds one column per attributed property of the item's runtime type. A negative width
		/// means the list width minus the last fixed width seen: if Device and Schedule (both 200)
		/// come before Message in a 600-wide list, Message gets 400. A column whose index is below
		/// the current count is inserted at that index; otherwise it is appended.
		/// </summary>
		private void InitializeColumns( object reportItem )
		{
			if ( initializedColumns )
				return;

			int lastNameColumnWidth = 0;
			this.lstReportItems.Columns.Clear();

			List<TreeListColumn> lstColumnsTmp = new List<TreeListColumn>();
			foreach ( PropertyInfo pi in reportItem.GetType().GetProperties() )
			{
				object[] messageAttributes = pi.GetCustomAttributes( typeof( ReportItemColumnAttribute ), true );
				if ( messageAttributes.Length > 0 )
				{
					ReportItemColumnAttribute attr = messageAttributes[ 0 ] as ReportItemColumnAttribute;

					TreeListColumn column = new TreeListColumn();
					column.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
					column.AppearanceCell.Options.UseFont = true;

					column.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
					column.AppearanceHeader.Options.UseFont = true;
					column.AppearanceHeader.Options.UseTextOptions = true;
					column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
					column.Caption = attr.ColumnTitle;
					column.FieldName = pi.Name;
					column.Name = string.Format( "col{0}", attr.ColumnTitle );
					column.Visible = true;
					column.VisibleIndex = attr.ColumnIndex;
					column.OptionsColumn.AllowMoveToCustomizationForm = false;	// don't allow "Customizing"
					if ( attr.ColumnWidth >= 0 )
					{
						column.Width = attr.ColumnWidth;
						lastNameColumnWidth = attr.ColumnWidth;
					}
					else
					{
						column.Width = this.lstReportItems.Width - lastNameColumnWidth;
					}

					if ( column.VisibleIndex < lstColumnsTmp.Count )
					{
						lstColumnsTmp.Insert( column.VisibleIndex, column );
					}
					else
					{
						lstColumnsTmp.Add( column );
					}
				}
			}

			lstReportItems.Columns.AddRange( lstColumnsTmp.ToArray() );
			lstReportItems.BestFitColumns();	// 창크기가 작을때 Column이 다 보이지 않을 경우 처리

			initializedColumns = true;
		}

		protected override void OnFormClosing( FormClosingEventArgs e )
		{
			base.OnFormClosing( e );

			// A user close on a hide-on-close form becomes a Hide, so the form keeps its items and
			// its registry entry.
			if ( e.CloseReason == CloseReason.UserClosing && this.hideForm )
			{
				e.Cancel = true;
				this.Hide();
			}
		}

		// Logic Methods..........................................................................

		public void LoadOption( ReportFormOption option )
		{
			this.Text = option.FormText;
			if ( option.FormIcon != null )
			{
				this.Icon = option.FormIcon;
			}
			this.hideForm = option.FormHideWhenClose;
		}

		/// <summary>
		/// Runs only on the first non-empty batch; later batches reuse these columns.
		/// </summary>
		public void LoadData( IList items )
		{
			// Instantiate Columns by Model of Report Item
			if ( items.Count > 0 )
			{
				InitializeColumns( items[ 0 ] );
			}

			if ( reportItems == null )
			{
				// The backing list takes the batch's concrete type, which needs a public
				// parameterless constructor.
				ConstructorInfo info = items.GetType().GetConstructor( Type.EmptyTypes );
				reportItems = info.Invoke( null ) as IList;
			}

			// LIST의 뷰 갯수를 제한한다... 뷰를 제한하는 것이지 DB에 저장되지는 않는다.
            if (reportItems.Count + items.Count > LimitMessageCount)
            {
                // Removes from the end, where the oldest items sit. For example, 25 shown plus 10
                // new makes 35, so the 5 oldest go and 30 remain. The loop stops once the list is
                // empty, so a single batch larger than 30 is kept whole.
                int removeCount = reportItems.Count + items.Count - LimitMessageCount;
                for (int i = 0; i < removeCount && reportItems.Count > 0; i++)
                {
                    reportItems.RemoveAt(reportItems.Count - 1);
                }
            }

			foreach ( object item in items )
			{
				// Each item goes to index 0, so the batch appears reversed, with its last item on
				// top.
				reportItems.Insert( 0, item );
			}
			this.lstReportItems.DataSource = reportItems;
			this.lstReportItems.RefreshDataSource();
		}

		/// <summary>
		/// Null option keeps the earlier settings and null items adds nothing; this does not show
		/// the form.
		/// </summary>
		public static ReportMessageForm Add( string key, IList items, ReportFormOption option )
		{
			ReportMessageForm mainForm = null;
			if ( dicReportForms.ContainsKey( key ) )
			{
				mainForm = dicReportForms[ key ];
			}

			if ( mainForm == null )
			{
				mainForm = new ReportMessageForm( key );
			}

			if ( option != null )
			{
				mainForm.LoadOption( option );
			}

			if ( items != null )
			{
				mainForm.LoadData( items );
			}

			return mainForm;
		}

		public static void Show( string key, IList items )
		{
			ReportMessageForm.Show( key, items, null );
		}

		public static void Show( string key, IList items, ReportFormOption option )
		{
			ReportMessageForm mainForm = ReportMessageForm.Add( key, items, option );

			mainForm.StartPosition = FormStartPosition.CenterScreen;
			mainForm.BringToFront();
			mainForm.Show();
		}

		public static void Show( string key )
		{
			// Does nothing if no form is registered for the key.
			ReportMessageForm mainForm = null;
			if ( dicReportForms.ContainsKey( key ) )
			{
				mainForm = dicReportForms[ key ];
				mainForm.StartPosition = FormStartPosition.CenterScreen;
				mainForm.BringToFront();
				mainForm.Show();
			}
		}

		public static void CloseAll()
		{
			// The values are copied first because Close can run OnClosed, which removes entries
			// from the dictionary.
			List<ReportMessageForm> forms = new List<ReportMessageForm>();
			forms.AddRange( ReportMessageForm.dicReportForms.Values );

			foreach ( ReportMessageForm form in forms )
			{
				form.Close();
			}

			dicReportForms.Clear();
		}

        private void ReportMessageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (dicReportForms.ContainsKey(formID))
            {
                // Clearing the flag keeps OnFormClosing from turning this Close into a hide.
                this.hideForm = false;
                this.Close();
            }
        }

		// Event Handlers..........................................................................

		private void lstReportItems_CustomDrawNodeImages( object sender, CustomDrawNodeImagesEventArgs e )
		{
			try
			{
				IReportItem item = lstReportItems.GetDataRecordByNode( e.Node ) as IReportItem;
				if ( item == null )
					return;

				if ( item.ItemType == ReportItemType.Information )
				{
					int x = e.SelectRect.X;
					// Centers the icon vertically: with a 20-pixel rect and a 16-pixel image, y is
					// Top plus 2.
					int y = e.SelectRect.Top + ( e.SelectRect.Height - imageCollection1.Images[ 1 ].Height ) / 2;
					e.Graphics.DrawImage( imageCollection1.Images[ 1 ], x, y );
					e.Handled = true;
				}
				else if ( item.ItemType == ReportItemType.Warning )
				{
					int x = e.SelectRect.X;
					int y = e.SelectRect.Top + ( e.SelectRect.Height - imageCollection1.Images[ 0 ].Height ) / 2;
					e.Graphics.DrawImage( imageCollection1.Images[ 0 ], x, y );
					e.Handled = true;
				}

			}
			catch ( Exception err )
			{
				LogWriter.WriteLogEntry( err );
			}
		}

		private void lstReportItems_CustomDrawNodeCell( object sender, CustomDrawNodeCellEventArgs e )
		{
			try
			{
				// Only confirmable items are restyled: bold black while unread and regular gray
				// once confirmed.
				IConfirmReportItem item = lstReportItems.GetDataRecordByNode( e.Node ) as IConfirmReportItem;
				if ( item == null )
					return;

				if ( item.IsConfirmed )
				{
					e.Appearance.Font = new System.Drawing.Font( e.Appearance.Font, FontStyle.Regular );
					e.Appearance.ForeColor = System.Drawing.Color.Gray;
				}
				else
				{
					e.Appearance.Font = new System.Drawing.Font( e.Appearance.Font, FontStyle.Bold );
					e.Appearance.ForeColor = System.Drawing.Color.Black;
				}
			}
			catch ( Exception err )
			{
				LogWriter.WriteLogEntry( err );
			}
		}

		private void lstReportItems_NodeDoubleClicked( object sender, NodeEventArgs e )
		{
			IConfirmReportItem item = lstReportItems.GetDataRecordByNode( e.Node ) as IConfirmReportItem;
			if ( item == null )
				return;

			ReportConfirmForm.ShowDialog( item );
			lstReportItems.InvalidateNode( lstReportItems.FocusedNode );

			// Marks the item confirmed after the dialog closes, so later repaints show it in gray.
			item.DoConfirm();
		}

		private void pageButtons1_ButtonClick( object sender, Pages.ButtonEventArgs e )
		{
			if ( this.hideForm )
				this.Hide();
			else
				this.Close();
		}

		private void lstReportItems_KeyDown( object sender, KeyEventArgs e )
		{
			switch ( e.KeyCode )
			{
				case Keys.Delete:
					// Records are gathered before any removal, and only this view's list changes.
					List<object> deleteItems = new List<object>();
					foreach ( TreeListNode node in lstReportItems.Selection )
					{
						deleteItems.Add( lstReportItems.GetDataRecordByNode( node ) );
					}

					foreach ( object item in deleteItems )
					{
						this.reportItems.Remove( item );
					}
					lstReportItems.RefreshDataSource();

					break;
			}
		}

		private void ReportMessageForm_Shown( object sender, EventArgs e )
		{
			lstReportItems.RefreshDataSource();
			lstReportItems.Refresh();
		}
	}
}
