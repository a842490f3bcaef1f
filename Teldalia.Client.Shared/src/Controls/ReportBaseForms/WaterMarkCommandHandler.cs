/*
 * Handles the print preview's edit-watermark command: it opens a watermark editor seeded with the
 * current watermark. If the user confirms, the edited watermark is copied back into the printing
 * system and the page view is redrawn.
 */
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.Utils.Design;

using Teldalia.Client.Shared.HelperClass.Print;
namespace Teldalia.Client.Shared.Controls.ReportBaseForms
{
    #region #WaterMarkCommandHandler
    public class WaterMarkCommandHandler : ICommandHandler
    {
        #region ICommandHandler Members
        public virtual void HandleCommand(PrintingSystemCommand command, object[] args, IPrintControl control, ref bool handled)
        {
            // Other commands return with handled unchanged, so the default handling still runs for
            // them.
            if (!CanHandleCommand(command, control))
                return;

            WatermarkEditorForm form = new WatermarkEditorForm();
            PrintControl ctrl = control as PrintControl;
            // A PrintControl is needed for the look and feel and for redrawing the pages.
            if (ctrl == null)
                return;
            form.LookAndFeel.ParentLookAndFeel = ctrl.LookAndFeel;
            form.Assign(control.PrintingSystem.Watermark);
            // Only OK applies the edit. Cancel leaves the watermark as it was, but the command
            // still counts as handled.
            if (form.ShowDialog() == DialogResult.OK)
            {
                control.PrintingSystem.Watermark.CopyFrom(form.Watermark);
                ctrl.UpdatePageView();
            }
            form.Dispose();
            handled = true;
        }

        public virtual bool CanHandleCommand(PrintingSystemCommand command, IPrintControl printControl)
        {
            return (command == PrintingSystemCommand.EditWatermark);
        }

        #endregion
    }

    #endregion
}
