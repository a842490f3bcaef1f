/*
 * Temporarily shows one control alone in a borderless, maximized window. Show(Form, Control)
 * remembers the control's parent and child index, moves the control into this form, hides the
 * calling form, and shows this one owned by it. Closing the window by Escape, by leaving the
 * maximized state or by any other means puts the control back at its old index in its old parent
 * and shows the previous form again. The isShown flag keeps the resize and key handlers from
 * closing the window before setup finishes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Forms
{
    public class FullScreen : XtraForm
    {
        private Form prevForm;
        private Control prevParentControl;
        private Control targetControl;
        private int targetControlIndex;
        private bool isShown;
        private System.ComponentModel.IContainer components;

        public FullScreen()
        {
            InitializeComponent();
        }

        #region public methods

        /// <summary>
        /// These protected overloads hide the inherited public Show and ShowDialog when called
        /// through a FullScreen reference, so outside code goes through Show(Form, Control), which
        /// sets the fields OnClosed depends on.
        /// </summary>
        protected new void Show()
        {
            base.Show();
        }

        protected new void Show(IWin32Window owner)
        {
            base.Show(owner);
        }

        protected new DialogResult ShowDialog()
        {
            return base.ShowDialog();
        }

        protected new DialogResult ShowDialog(IWin32Window owner)
        {
            return base.ShowDialog(owner);
        }
        #endregion

        #region events

        protected override void OnClosed(EventArgs e)
        {
            if (prevParentControl != null)
            {
                targetControl.Parent = prevParentControl;
                // Re-adding the control appends it at the end, so its recorded index is restored
                // to keep its original z-order and docking order.
                prevParentControl.Controls.SetChildIndex(targetControl, targetControlIndex);
            }

            prevForm.Show();
            isShown = false;
            base.OnClosed(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            //close the full screen form if user is not intended to view full screen
            if (isShown && WindowState != FormWindowState.Maximized)
            {
                Close();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            //to exit from full screen mode
            if (isShown && e.KeyCode == Keys.Escape)
            {
                Close();
                if (prevParentControl != null)
                {
                    prevParentControl.Visible = true;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (prevParentControl != null)
            {
                // Lets the control's original container see command keys first, so its shortcuts
                // keep working while the control sits in this form.
                prevParentControl.PreProcessMessage(ref msg);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region public methods
        public static FullScreen ShowForm(Form form, Control control)
        {
            FullScreen scrn = new FullScreen();
            scrn.Show(form, control);
            return scrn;
        }

        public void Show(Form form, Control control)
        {
            prevForm = form;
            // The parent and index must be read before Controls.Add below, because adding the
            // control to this form removes it from its old parent.
            prevParentControl = control.Parent;
            targetControl = control;
            if (prevParentControl != null)
                targetControlIndex = prevParentControl.Controls.GetChildIndex(targetControl);

            Controls.Add(targetControl);
            StartPosition = FormStartPosition.Manual;
            // With a manual start position the window opens where the previous form was, so
            // maximizing fills that same screen.
            Location = prevForm.Location;
            Text = prevForm.Text;
            Icon = prevForm.Icon;
            WindowState = FormWindowState.Maximized;
            prevForm.Hide();

            Show(prevForm);
            // Set only after showing, so resize events raised while the form is set up and shown
            // cannot trigger the close in OnResize.
            isShown = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Initialize

        /// <summary>
        /// KeyPreview is on so OnKeyDown sees Escape even when the hosted control has focus.
        /// </summary>
        void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FullScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FullScreen";
            this.Text = "FullScreen";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
