/*
 * Shows a five-slot strip of labels in a right-to-left flow panel, centred on the current item of
 * a sequence list. LoadData stores the list and builds the slots: blank labels at positions 0, 2
 * and 4, with arrow labels at 1 and 3. AddSequence then writes into those existing slots. Slot 2
 * gets the current item in red, slot 0 the next item and slot 4 the previous one, wrapping at
 * either end. LoadData must run before AddSequence, which indexes controls that LoadData creates.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.LiveViewer.Controls
{
    public class SequenceProgress : TeldaliaPageBase
    {
        /// <summary>
        /// Set by LoadData; AddSequence reads DisplayText from it by index.
        /// </summary>
        SortedBindingList<Sequence_x_View> sequenceList;

        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;

        public SequenceProgress()
        {
            InitializeComponent();
        }

        private void AddItem(DevExpress.XtraEditors.LabelControl control)
        {
            this.flowLayoutPanel1.Controls.Add(control);
        }

        private void Reset()
        {
            // The controls are copied to an array before Clear so each one can still be disposed
            // after it leaves the panel.
            Control[] oldControls = new Control[this.flowLayoutPanel1.Controls.Count];
            this.flowLayoutPanel1.Controls.CopyTo(oldControls, 0);
            this.flowLayoutPanel1.Controls.Clear();
            foreach (Control oldControl in oldControls)
            {
                oldControl.Dispose();
            }
        }

        private void MakeLabelControl(int index, bool selecetd)
        {
            DevExpress.XtraEditors.LabelControl control = new DevExpress.XtraEditors.LabelControl();

            control.Text = this.sequenceList[index].DisplayText;
            if (selecetd)
            {
                control.Appearance.ForeColor = System.Drawing.Color.Red;
            }

            AddItem(control);
        }

        /// <summary>
        /// Rewrites an existing slot instead of adding a new one, so controlIndex must already
        /// exist in the panel.
        /// </summary>
        private void MakeLabelControl(int sequenceIndex, int controlIndex, bool selecetd)
        {
            this.flowLayoutPanel1.Controls[controlIndex].Text = this.sequenceList[sequenceIndex].DisplayText;
            if (selecetd)
            {
                (this.flowLayoutPanel1.Controls[controlIndex] as DevExpress.XtraEditors.LabelControl).Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void MakeMiddleLabelControl()
        {
            DevExpress.XtraEditors.LabelControl control = new DevExpress.XtraEditors.LabelControl();

            control.Text = "◁";
            AddItem(control);
        }

        private void BeforeDisposeComponents(bool disposing)
        {
        }

        public void LoadData(SortedBindingList<Sequence_x_View> sequenceList)
        {
            this.sequenceList = sequenceList;

            Reset();
            // Even indices become text slots and odd ones become arrows; with RightToLeft flow,
            // slot 0 is the rightmost.
            for (int i = 0; i < 5; i++)
            {
                if (i % 2 == 0)
                {
                    DevExpress.XtraEditors.LabelControl control = new DevExpress.XtraEditors.LabelControl();
                    AddItem(control);
                }
                else
                {
                    MakeMiddleLabelControl();
                }
            }
        }

        public void AddSequence(int sequenceIndex)
        {
            // Example: with 4 items and sequenceIndex 3, index 4 is past the end, so slot 0 shows
            // item 0; with sequenceIndex 0, slot 4 shows item 3.
            if (this.sequenceList.Count <= sequenceIndex + 1)
            {
                MakeLabelControl(0, 0, false);
            }
            else
            {
                MakeLabelControl(sequenceIndex + 1, 0, false);
            }
            MakeLabelControl(sequenceIndex, 2, true);
            
            if (sequenceIndex - 1 < 0)
            {
                MakeLabelControl(this.sequenceList.Count - 1, 4, false);
            }
            else
            {
                MakeLabelControl(sequenceIndex - 1, 4, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // BeforeDisposeComponents has an empty body, so only the container and base disposal
            // do any work.
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(272, 20);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // SequenceProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "SequenceProgress";
            this.Size = new System.Drawing.Size(272, 20);
            this.ResumeLayout(false);
        }
    }
}
