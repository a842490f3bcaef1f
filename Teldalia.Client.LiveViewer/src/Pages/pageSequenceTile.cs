/*
 * A bordered tile that shows one view layout or one sequence as a title, description, count line
 * and coloured bar. It reports clicks on itself or any child control through its own events.
 * Whichever LoadData overload ran last sets currentType, which tells the group page and the
 * tooltip which selected item to read. The parent recolours the bar through SelectedTile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Themes;

using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.LiveViewer;
using Teldalia.Client.Shared.Controls;
using Teldalia.Common.Generic;
using Teldalia.Common;

namespace Teldalia.Client.LiveViewer.Pages
{
    public partial class pageSequenceTile : TeldaliaPageBase
    {
        /// <summary>
        /// Set only by LoadData; the field for the other kind keeps its earlier value, so read the
        /// one currentType points to.
        /// </summary>
        private PmodSequenceView.ViewType currentType;
        private ViewLayout selectedViewLayout;
        private Sequence selectedSequence;

        #region Events
        /// <summary>
        /// Both send this tile as sender; the designer wires every label, the line control and the
        /// tile itself to the handlers that raise them.
        /// </summary>
        public event EventHandler DoubleClickEvent;
        public event EventHandler MouseClickEvent;

        private void OnDoubleClickEvent()
        {
            if (DoubleClickEvent != null)
                DoubleClickEvent(this, new EventArgs());
        }

        private void OnMouseClickEvent()
        {
            if (MouseClickEvent != null)
                MouseClickEvent(this, new EventArgs());
        }

        #endregion

        #region Logon
        public pageSequenceTile()
        {
            InitializeComponent();
        }

        public PmodSequenceView.ViewType CurrentType
        {
            get { return currentType; }
        }

        public ViewLayout SelectedViewLayout
        {
            get { return selectedViewLayout; }
        }

        public Sequence SelectedSequence
        {
            get { return selectedSequence; }
        }

        /// <summary>
        /// Write-only: lime green marks the selected tile, gold (the designer default) the rest.
        /// </summary>
        public bool SelectedTile
        {
            set
            {
                if (value)
                {
                    lineControl.LineColor = Color.LimeGreen;
                }
                else
                {
                    lineControl.LineColor = Color.Gold;
                }
            }
        }

        private void BeforeDisposeComponents(bool disposing)
        {
        }
        #endregion

        #region Load data
        public void LoadData(ViewLayout viewLayout)
        {
            currentType = PmodSequenceView.ViewType.View;
            selectedViewLayout = viewLayout;

            m_labelSubject.Text = "View";
            m_labelTitle.Text = viewLayout.DisplayText;
            m_labelDes.Text = viewLayout.Description;
            // The caption is rewritten for layouts; the sequence overload does not set it, and its
            // count label shows a number of views.
            m_labelCount_.Text = "Layout:";
            m_labelCount.Text = viewLayout.Layout.Description;
        }

        public void LoadData(Sequence sequence)
        {
            currentType = PmodSequenceView.ViewType.Sequence;
            selectedSequence = sequence;
            m_labelSubject.Text = Teldalia.Client.LiveViewer.Properties.Resources.Sequences;
            m_labelTitle.Text = sequence.DisplayText;
            m_labelDes.Text = sequence.Description;
            m_labelCount.Text = sequence.Sequence_x_Views.Count.ToString();
        }

        private void pageViewSequenceTile_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnDoubleClickEvent();
        }

        private void pageViewSequenceTile_MouseClick(object sender, MouseEventArgs e)
        {
            OnMouseClickEvent();
        }

        private void pageViewSequenceTile_MouseMove(object sender, MouseEventArgs e)
        {
            string title = string.Empty;
            string tip = string.Empty;
            // For a sequence the tip puts each view's display text on its own line, e.g. views A
            // and B give "A\r\nB\r\n"; an empty sequence gives an empty tip.
            if (currentType == PmodSequenceView.ViewType.Sequence)
            {
                title = selectedSequence.DisplayText;
                if (selectedSequence.Sequence_x_Views.Count > 0)
                {
                    foreach (Sequence_x_View view in selectedSequence.Sequence_x_Views)
                    {
                        tip = tip + view.DisplayText + "\r\n";
                    }                    
                }
            }
            else
            {
                title = selectedViewLayout.DisplayText;
                tip = selectedViewLayout.Layout.Description;
            }
            // Converts the event's client point to screen coordinates so the hint follows the
            // cursor; only the tile's own surface is wired to MouseMove.
            toolTipController1.ShowHint(tip, title, this.PointToScreen(new Point(e.X, e.Y)));
        }

        private void pageViewSequenceTile_MouseLeave(object sender, EventArgs e)
        {
            toolTipController1.HideHint();
        }
        #endregion Load data

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The hook is empty; components holds the tooltip controller.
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
