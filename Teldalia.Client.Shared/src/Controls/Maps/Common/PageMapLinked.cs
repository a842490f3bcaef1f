/*
 * Lets the user pick a map other than the selected one to link to. LoadData lists every other map
 * from the data model and preselects the first, and tree clicks change the choice. OK hands the
 * chosen map and the stored modify flag to PopupMapLinkEvent subscribers and closes the parent
 * form, or shows a prompt if nothing is chosen.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    public partial class PageMapLinked : UserControl
    {
        private MapLinkEventHandler popupMapLink;
        private Map map;
        /// <summary>
        /// Stored by LoadData and passed unchanged to subscribers on OK.
        /// </summary>
        private bool Linkedmodify;

        #region Events

        /// <summary>
        /// событие выбора карты для связи
        /// </summary>
        public event MapLinkEventHandler PopupMapLinkEvent
        {
            // Synchronized accessors lock on this instance while the handler list is changed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { popupMapLink += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { popupMapLink -= value; }
        }

        #endregion

        public PageMapLinked()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Обновление данных
        /// </summary>
        public void LoadData(DataModel dataModel, Map selectedMap, bool modify)
        {
            Linkedmodify = modify;
            
            var mapList = new SortedBindingList<Map>();
            
            // Filters by MapID: with selected ID 3 and maps 1, 3, 5, the list holds 1 and 5.
            foreach (Map m in dataModel.Maps)
                if (selectedMap.MapID != m.MapID) mapList.Add(m);

            // With no other map, the tree data is not replaced and map keeps its previous value,
            // null on first load.
            if (mapList.Count > 0)
            {
                map = mapList[0];
                treeMaps.TreeData = mapList;
            }
            treeMaps.CustomRefreshDataSource(false);
            treeMaps.Click += treeActions_Click;
        }

        private void treeActions_Click(object sender, EventArgs e)
        {
            var tree = sender as TeldaliaTreeList.TeldaliaTreeList;
            // A FocusedNodeID of -1 means no focused node, so the choice is cleared and OK will
            // prompt.
            if (tree.FocusedNodeID == -1)
            {
                map = null;
                return;
            }
            map = tree.FocusedDataRecord as Map;
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.OK:
                    if (map != null) OnPopupMapLinkEvent();
                    else CustomMessageBox.Show(Resources.SelectMapOfList);
                    break;
                case PageButton.Cancel:
                    OnPopupMapCloseLinkEvent();
                    break;
            }
        }

        protected void OnPopupMapCloseLinkEvent()
        {
            ParentForm.DialogResult = DialogResult.OK;
        }

        protected void OnPopupMapLinkEvent()
        {
            // With no subscriber nothing happens and the parent form stays open.
            if (popupMapLink != null)
            {
                popupMapLink(map,Linkedmodify);
                ParentForm.DialogResult = DialogResult.OK;
            }
        }
    }
}
