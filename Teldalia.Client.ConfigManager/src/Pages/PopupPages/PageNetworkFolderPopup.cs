/*
 * Shows the network drives from the config manager's data model in a list beside an editing pane,
 * and lets the user add, edit and delete them. InitConfigPage must run first: it stores the
 * presentation model that every data property reads, binds the list, and opens a new-entry page
 * when the list is empty. Picking a list item switches the header-less tab control to the folder
 * tab and loads that drive into the embedded editor. Adding docks a separate PageNetworkFolder
 * over that editor and locks the list, links and OK button until it is disposed, while newPage and
 * addedIndex carry its save and close events back into the list selection and key handling.
 */
using System;
using System.Windows.Forms;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;

namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
    using DataModel = Teldalia.Client.Shared.DataModel;

    public partial class PageNetworkFolderPopup : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// The values are used directly as SelectedTabPageIndex, so their order must match the
        /// order of TabPages in the designer: tabNoSelected at 0 and tabUNCFolder at 1.
        /// </summary>
        private enum NetFolderTabPages : int
        {
            NoSelected,
            NetworkFolder
        };

        #region "Public property"
        public NetworkDrive SelectedNetworkDrive
        {
            // Null when nothing is selected in the list box.
            get { return (NetworkDrive)lstBoxFolder.SelectedItem; }
        }
        #endregion

        #region "Protected property"
        protected PmodConfigManager ConfigManager
        {
            get { return pmodConfigManager; }
        }

        /// <summary>
        /// Throws until InitConfigPage has stored pmodConfigManager, as do NetworkDrives and every
        /// method that uses them.
        /// </summary>
        protected DataModel DataModel
        {
            get { return pmodConfigManager.DataModel; }
        }

        protected SortedBindingList<NetworkDrive> NetworkDrives
        {
            get { return DataModel.NetworkDrives; }
        }
        #endregion

        #region "Constructor"

        public PageNetworkFolderPopup()
        {
            InitializeComponent();

            // With the headers hidden, the user cannot switch tabs; only the code below changes
            // the shown tab.
            this.tabControlNetworkFolder.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }

        #endregion

        /// <summary>
        /// Called from Dispose before the components are disposed, so the flag is already set when
        /// the handlers below check ControlDisposing and skip their list and tab work during
        /// teardown.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            //This must invoke before dispose components
            this.controlDisposing = disposing;
        }

        private void InitDataBindingSource()
        {
            this.lstBoxFolder.DataSource = NetworkDrives;
        }

        /// <summary>
        /// Locks the list, links and OK button first, so no other item can be picked or the dialog
        /// confirmed while the new entry is open.
        /// </summary>
        private void AddNewData()
        {
            EnableEditControls(false);

            // Create a page associated with a new data entity
            newPage = new PageNetworkFolder();

            // Update the Group Box's Caption
            grpFolderInformation.Text = Teldalia.Client.ConfigManager.Properties.Resources.NewNetworkFolder;

            // Add the page
            this.tabControlNetworkFolder.SelectedTabPageIndex = (int)NetFolderTabPages.NetworkFolder;
            this.tabControlNetworkFolder.SelectedTabPage.Controls.Add(this.newPage);
            this.newPage.Dock = DockStyle.Fill;
            // The new page is added to the same tab as pageNetworkFolder1 and brought to the front
            // so it covers that editor.
            this.newPage.BringToFront();

            // Register so we can show the updated value
            this.newPage.PresentationModel.SaveChangesFinished += new EventHandler(newPage_SaveChangesFinished);

            // Register for CLOSING the page
            this.newPage.Disposed += new EventHandler(newPage_Disposed);

            // Cleared so that closing this page without saving does not reselect an index left
            // over from an earlier add.
            addedIndex = -1;
        }

        private void LoadData(NetworkDrive netDrive)
        {
            this.pageNetworkFolder1.LoadData(this.pmodConfigManager, netDrive);            
        }

        private void UpdateDeleteControl()
        {
            // SelectedIndex is -1 when nothing is selected, which disables deleting.
            if (this.lstBoxFolder.SelectedIndex >= 0)
            {
                this.lnkDeleteNetFolder.Enabled = true;
            }
            else
            {
                this.lnkDeleteNetFolder.Enabled = false;
            }
        }

        private void EnableEditControls(bool enable)
        {
            this.lnkAddNetFolder.Enabled = enable;
            if (enable)
            {
                // When re-enabling, the delete link follows the current selection instead of being
                // switched on outright.
                UpdateDeleteControl();
            }
            else
            {
                this.lnkDeleteNetFolder.Enabled = enable;
            }

            this.lstBoxFolder.Enabled = enable;
            this.pageButtons1.GetButton(Teldalia.Client.Shared.Pages.PageButton.OK).Enabled = enable;
        }

        /// <summary>
        /// Return and Escape are swallowed by returning false while a new page holds unsaved
        /// changes; every other key, and every key when there is no new page, goes to the base
        /// handling.
        /// </summary>
        protected override bool AfterProcessDialogKey(Keys keyData)
        {
            // If there are unsaved changes, don't let the default OK behavior take affect
            if ((newPage != null) && (newPage.PresentationModel.IsUnsavedChanges))
            {
                if ((keyData == Keys.Return) || (keyData == Keys.Escape))
                {
                    return false;
                }
            }

            return base.AfterProcessDialogKey(keyData);
        }

        public void InitConfigPage(PmodConfigManager pmodConfMng)
        {
            pmodConfigManager = pmodConfMng;

            InitDataBindingSource();
            // An empty list opens a new-entry page at once instead of leaving the tip tab showing.
            if (this.NetworkDrives.Count <= 0)
            {
                AddNewData();
            }
        }

        private void newPage_SaveChangesFinished(object sender, EventArgs e)
        {
            PmodNetworkFolder netDrive = sender as PmodNetworkFolder;
            // Looks up the saved drive by ID in the model's list to record where it landed; if it
            // is not found, addedIndex stays -1 and nothing is reselected when the page closes.
            NetworkDrive newNetFolder = DataModel.NetworkDrives.FindByID(netDrive.SelectedNetworkDrive.ID);

            if (newNetFolder == null)
            {
                return;
            }

            this.addedIndex = DataModel.NetworkDrives.IndexOf(newNetFolder);
        }

        private void newPage_Disposed(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
            {
                return;
            }

            // Runs when the new page is closed, whether or not it saved.
            EnableEditControls(true);

            // This will refresh the list box to show changes
            if (this.addedIndex != -1)
            {
                // The only way to get the ListBox to display the new string,
                // if the item count is 1, is to set -1 then back
                this.lstBoxFolder.SelectedIndex = -1;
                // For example, with one item and addedIndex 0, setting 0 while the index is
                // already 0 raises no change, so the index is first set to -1 and then back to
                // make the list redraw and reload the editor.
                this.lstBoxFolder.SelectedIndex = this.addedIndex;
            }

            // Make sure dialog key handling doesn't consider this page has uncompleted data
            this.newPage = null;
        }

        private void lstBoxFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
            {
                return;
            }

            // Switching to the folder tab and loading the item happen only for a real selection;
            // otherwise the tip tab is shown.
            if (this.lstBoxFolder.SelectedItem != null)
            {
                grpFolderInformation.Text = Teldalia.Client.ConfigManager.Properties.Resources.SelectedNetworkFolder;
                this.tabControlNetworkFolder.SelectedTabPageIndex = (int)NetFolderTabPages.NetworkFolder;
                LoadData((NetworkDrive)this.lstBoxFolder.SelectedItem);
            }
            else
            {
                this.tabControlNetworkFolder.SelectedTabPageIndex = (int)NetFolderTabPages.NoSelected;
            }
        }

        private void lnkAddNetFolder_Click(object sender, EventArgs e)
        {
            AddNewData();
        }

        private void lnkDeleteNetFolder_Click(object sender, EventArgs e)
        {
            // The index and item are captured before the delete, since afterwards the item is no
            // longer in the list.
            int selectedIndex = lstBoxFolder.SelectedIndex;
            NetworkDrive oldFolder = (NetworkDrive)lstBoxFolder.SelectedItem;

            try
            {
                string messageFormat = "{0} ({1})";
                CustomDialogResult result = CustomMessageBox.Show(this,
                                                                  String.Format(messageFormat, Teldalia.Client.ConfigManager.Properties.Resources.ConfirmRemoveItem, oldFolder.DisplayText),
                                                                  String.Empty,
                                                                  Teldalia.Client.ConfigManager.Properties.Resources.Delete,
                                                                  PageButtonsType.OKCancel,
                                                                  MessageBoxIcon.Question);

                if (result != CustomDialogResult.OK)
                {
                    return;
                }

                // The delete is committed inside a transaction; on any exception it is logged, an
                // error box is shown and the selection is left as it was.
                using (TransactionTask tt = new TransactionTask(DataModel))
                {
                    tt.DeleteEntity<NetworkDrive>(oldFolder.ID);
                    tt.Commit();
                }
            }
            catch (Exception expn)
            {
                /// Write to log file
                LogWriter.WriteLogEntry(expn);

                /// Give visual message box to users
                CustomMessageBox.Show(this,
                                      Teldalia.Client.ConfigManager.Properties.Resources.SaveFailedWithError,
                                      expn.ToString(),
                                      Teldalia.Client.ConfigManager.Properties.Resources.Save,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                return;
            }

            // The same index now points at the next item; if the last item was deleted it moves
            // back one. For example, deleting index 2 of 3 leaves a count of 2, so index 1 is
            // selected; deleting the only item gives -1, which clears the selection and disables
            // the delete link.
            if (selectedIndex >= this.NetworkDrives.Count)
            {
                selectedIndex--;
            }

            this.lstBoxFolder.SelectedIndex = selectedIndex;
            UpdateDeleteControl();
        }

        private void pageButtons1_ButtonClick(object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e)
        {
            // Setting DialogResult on the parent form reports OK to whoever opened it.
            this.ParentForm.DialogResult = DialogResult.OK;
        }
    }
}
