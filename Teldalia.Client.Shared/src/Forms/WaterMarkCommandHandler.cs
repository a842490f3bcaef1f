/*
 * Handles the print preview's Watermark command with a modal watermark editor. The editor starts
 * from the document's current watermark and uses the preview's look and feel. On OK, the edited
 * watermark is copied back and the page view is refreshed. Any other command is left to other
 * handlers.
 */
#region using directives

using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using Teldalia.Client.Shared.HelperClass.Print;

#endregion

namespace Teldalia.Client.Shared.Forms
{
    public class WaterMarkCommandHandler : ICommandHandler
    {
        public virtual void HandleCommand(PrintingSystemCommand command, object[] args, IPrintControl control, ref bool handled)
        {
            if (!CanHandleCommand(command, control))
                return;

            using (WatermarkEditorForm editor = new WatermarkEditorForm())
            {
                PrintControl printControl = control as PrintControl;
                // If the control is not a PrintControl, the method returns without setting
                // handled, so the command stays unhandled.
                if (printControl == null)
                    return;
                editor.LookAndFeel.ParentLookAndFeel = printControl.LookAndFeel;
                editor.Assign(control.PrintingSystem.Watermark);
                if (editor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    control.PrintingSystem.Watermark.CopyFrom(editor.Watermark);
                    printControl.UpdatePageView();
                }
                // Set whether the dialog ended with OK or was cancelled.
                handled = true;
            }
        }
        /// <summary>
        /// Only the Watermark command qualifies.
        /// </summary>
        public virtual bool CanHandleCommand(PrintingSystemCommand command, IPrintControl printControl)
        {
            return command == PrintingSystemCommand.Watermark;
        }
    }
}
