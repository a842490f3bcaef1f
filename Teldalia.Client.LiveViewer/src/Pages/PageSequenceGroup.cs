/*
 * Shows a scrolling flow of tiles, one per view layout or per sequence, and keeps them in step
 * with the list passed to LoadData. Each new tile has its click events wired to this page. A
 * single click highlights only the tiles bound to the clicked item. A double-click is passed on
 * through ClickItemEvent. Both LoadData overloads lock on the flow panel while changing its tiles,
 * and the logo loaded in OnLoad is owned here and released on dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Exceptions;
using Teldalia.Client.PresentationModel.LiveViewer;
using Teldalia.Client.Shared;
using Teldalia.SharedResources;
using Teldalia.Common.Generic;
using Teldalia.Common;

namespace Teldalia.Client.LiveViewer.Pages
{
    public partial class PageSequenceGroup : TeldaliaPageBase
    {
        /// <summary>
        /// Logo read from disk in OnLoad, held so that BeforeDisposeComponents can dispose it with
        /// the page.
        /// </summary>
        private Image fileImage;

        #region Events

        /// <summary>
        /// The sender is the double-clicked pageSequenceTile, not this page, so handlers read
        /// SelectedSequence or SelectedViewLayout from it.
        /// </summary>
        public event EventHandler ClickItemEvent;

        private void OnClickItemEvent(object item)
        {
            if (ClickItemEvent != null)
                ClickItemEvent(item, new EventArgs());
        }
        #endregion

        #region Logon
        public PageSequenceGroup()
        {
            InitializeComponent();
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            if (fileImage != null)
            {
                fileImage.Dispose();
                fileImage = null;
            }
        }
        #endregion

        #region OnLoad
        protected override void OnLoad(EventArgs e)
        {
            // auto loading image
            string pathString = Utilities.FindImageFile("ProductLogo");

            // When no file is found, the designer's built-in logo stays.
            if (pathString != null)
            {
                fileImage = Image.FromFile(pathString);

                pictureEdit1.EditValue = fileImage;
            }

            base.OnLoad(e);
        }
        #endregion

        #region Load data
        public void LoadData(SortedBindingList<ViewLayout> viewList)
        {
            lock (flowLayoutPanel)
            {
                foreach (ViewLayout viewLayout in viewList)
                {
                    bool hasTile = false;
                   
                    // Matching by == means an existing tile is refreshed in place rather than
                    // recreated, and a layout listed twice ends up with one tile refreshed twice.
                    foreach (pageSequenceTile p in flowLayoutPanel.Controls)
                    {
                        if (p.SelectedViewLayout == viewLayout)
                        {
                            p.LoadData(viewLayout);
                            hasTile = true;
                        }
                    }

                    if (!hasTile)
                    {
                        pageSequenceTile psTile = new pageSequenceTile();
                        psTile.LoadData(viewLayout);
                        psTile.DoubleClickEvent += new EventHandler(tile_DoubleClickEvent);
                        psTile.MouseClickEvent += new EventHandler(tile_MouseClickEvent);

                        flowLayoutPanel.Controls.Add(psTile);
                    }                    
                }

                // Pruning runs only when the tile count differs from the list length; for example,
                // 4 tiles against a 3-item list means one tile lost its layout and is removed and
                // disposed.
                if (viewList.Count != flowLayoutPanel.Controls.Count)
                {                    
                    // Loops over a ToList snapshot because removing from Controls while
                    // enumerating it would break the enumeration; the Cast expects every child to
                    // be a pageSequenceTile.
                    foreach (pageSequenceTile p in flowLayoutPanel.Controls.Cast<pageSequenceTile>().ToList())
                    {
                        bool isInList = false;
                        foreach (ViewLayout viewLayout in viewList)
                        {
                            if (p.SelectedViewLayout == viewLayout)
                            {
                                isInList = true;
                            }
                        }

                        if (!isInList)
                        {
                            flowLayoutPanel.Controls.Remove(p);
                            p.Dispose();
                        }
                            
                    }
                }
            }
        }

        public void LoadData(SortedBindingList<Sequence> sequenceList)
        {
            lock (flowLayoutPanel)
            {
                // Unlike the layout overload, this disposes every tile and clears the panel first,
                // so it rebuilds all tiles on each call.
                foreach (pageSequenceTile p in flowLayoutPanel.Controls.Cast<pageSequenceTile>().ToList())
                {
                    p.Dispose();
                }
                flowLayoutPanel.Controls.Clear();

                foreach (Sequence sequence in sequenceList)
                {
                    bool hasTile = false;

                    // Only tiles added earlier in this same loop can match, which keeps a sequence
                    // listed twice down to one tile.
                    foreach (pageSequenceTile p in flowLayoutPanel.Controls)
                    {
                        if (p.SelectedSequence == sequence)
                        {
                            p.LoadData(sequence);
                            hasTile = true;
                        }
                    }

                    if (!hasTile)
                    {
                        pageSequenceTile psTile = new pageSequenceTile();
                        psTile.LoadData(sequence);
                        psTile.DoubleClickEvent += new EventHandler(tile_DoubleClickEvent);
                        psTile.MouseClickEvent += new EventHandler(tile_MouseClickEvent);

                        flowLayoutPanel.Controls.Add(psTile);
                    }
                }
            }
        }

        void tile_DoubleClickEvent(object sender, EventArgs e)
        {
            pageSequenceTile p = sender as pageSequenceTile;

            OnClickItemEvent(p);
        }

        void tile_MouseClickEvent(object sender, EventArgs e)
        {
            // Each tile compares by its own CurrentType, reading the clicked tile's
            // SelectedSequence or SelectedViewLayout to match; matching tiles turn green, the rest
            // gold.
            foreach (pageSequenceTile p in flowLayoutPanel.Controls)
            {
                if (p.CurrentType == PmodSequenceView.ViewType.Sequence)
                {

                    if (p.SelectedSequence == ((sender as pageSequenceTile).SelectedSequence))
                    {
                        p.SelectedTile = true;
                    }
                    else
                    {
                        p.SelectedTile = false;
                    }
                }
                else
                {
                    if (p.SelectedViewLayout == ((sender as pageSequenceTile).SelectedViewLayout))
                    {
                        p.SelectedTile = true;
                    }
                    else
                    {
                        p.SelectedTile = false;
                    }
                }
            }
        }
        #endregion Load data

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Frees the loaded logo before the designer components and the base control.
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
