/*
 * Lists event search results and lets the user change the search options in a drop-down page.
 * Initialize binds the panel to a PmodEventSearch model, and each LogItems change that the model
 * reports rebinds the list. Opening the Option button builds a new PageEventSearchOption, and
 * confirming it passes the page's SearchOption to the model's UpdateLogItems. Three mouse handlers
 * switch mouse capture on the page so that a click outside it closes the drop-down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;

using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Client.Search.Pages;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.PresentationModel.Search;

namespace Teldalia.Client.Search.DockPanels
{
    public partial class EventDockPanel : TeldaliaPageBase
    {
        /// <summary>
        /// Set by Initialize, which must run before the list is refreshed or the drop-down is
        /// opened.
        /// </summary>
        PmodEventSearch pmodEventSearch = null;

        public EventDockPanel()
        {
            InitializeComponent();
        }

        private void UpdateDataOfList()
        {
            lstLogs.DataSource = pmodEventSearch.LogItems;
            lstLogs.CustomRefreshDataSource(false);
        }

        public void Initialize(PmodEventSearch pmod)
        {
            this.pmodEventSearch = pmod;
            pmodEventSearch.PropertyChanged += new PropertyChangedEventHandler(pmodEventSearch_PropertyChanged);
            UpdateDataOfList();
        }

        private void pmodEventSearch_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "LogItems")
            {
                UpdateDataOfList();
            }
        }

        private void teldaliaButton1_ShowDropDownControl(object sender, DevExpress.XtraEditors.ShowDropDownControlEventArgs e)
        {
            // Disposing a WinForms control removes it from its parent's Controls, so this loop
            // ends once the previous page is gone.
            while (this.popupControlContainer1.Controls.Count > 0)
                this.popupControlContainer1.Controls[0].Dispose();
            this.popupControlContainer1.Controls.Clear();
            PageEventSearchOption page = new PageEventSearchOption(this.pmodEventSearch.EventSearchOption.Clone());
            this.popupControlContainer1.Size = page.Size;
            this.popupControlContainer1.Controls.Add(page);
            page.SearchOptionChanged += new EventHandler(page_SearchOptionChanged);

            //[MouseDown + MouseLeave + MouseMove]
            page.Capture = true;
            // Capture was set just above, so mouse events reach the page even outside its bounds.
            // The designer turns off CloseOnOuterMouseClick, so these handlers are what close the
            // drop-down on an outside click.
            page.MouseDown += new MouseEventHandler(page_MouseDown);
            page.MouseLeave += new EventHandler(page_MouseLeave);
            page.MouseMove += new MouseEventHandler(page_MouseMove);
        }

        //[EventHandle : SearchOption -> DropDown -> Ok]
        void page_SearchOptionChanged(object sender, EventArgs e)
        {
            PageEventSearchOption page = sender as PageEventSearchOption;
            
            // Applies the confirmed option to the model. If the model then raises PropertyChanged
            // for LogItems, the handler above rebinds the list.
            this.pmodEventSearch.UpdateLogItems(page.SearchOption);

            this.butSearchOption.HideDropDown();
        }

        //[EventHandle : Mouse]
        private void page_MouseDown(object sender, MouseEventArgs e)
        {
            PageEventSearchOption page = sender as PageEventSearchOption;
            // Both the click point and the page rectangle are moved into screen space before they
            // are compared. Example: for a page whose client area starts at screen (100, 200) with
            // size 300x150, a click at client (-10, 5) becomes screen (90, 205), which is outside
            // the rectangle.
            Point posScreen = new Point(e.X, e.Y);
            posScreen = page.PointToScreen(posScreen);

            Rectangle rect = page.RectangleToScreen(page.ClientRectangle);

            if (!rect.Contains(posScreen))
            {
                this.butSearchOption.HideDropDown();
                page.Capture = false;
            }
        }
        private void page_MouseMove(object sender, MouseEventArgs e)
        {
            PageEventSearchOption page = sender as PageEventSearchOption;
            Point posScreen = new Point(e.X, e.Y);
            posScreen = page.PointToScreen(posScreen);

            Rectangle rect = page.RectangleToScreen(page.ClientRectangle);

            // Back inside, capture is released so the page's child controls get their own mouse
            // input.
            if (rect.Contains(posScreen))
            {
                page.Capture = false;
            }
        }

        private void page_MouseLeave(object sender, EventArgs e)
        {
            PageEventSearchOption page = sender as PageEventSearchOption;

            Rectangle rect = page.RectangleToScreen(page.ClientRectangle);

            // MousePosition is in screen coordinates. Capture is taken again only while the
            // drop-down is still open, so the next outside click reaches page_MouseDown.
            if (!rect.Contains(TeldaliaButton.MousePosition) && this.butSearchOption.IsOpened && page.Capture == false)
            {
                page.Capture = true;
            }
        }
       

        #region Event Handler

        private void lstLogs_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
        }

       

        #endregion
    }
}
