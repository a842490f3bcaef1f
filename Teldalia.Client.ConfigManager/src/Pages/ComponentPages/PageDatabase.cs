using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// The Database tab of PageServerSettings (Media Control Server): how many days the database
    /// keeps the health-check, event-action and end-point logs (within the server's minimum and
    /// maximum), edited on PmodDatabase and saved with Apply.
    /// </summary>
    public class PageDatabase : ConfigPageBase
    {
        private readonly NumericUpDown spinHealthCheckRetention = new NumericUpDown();
        private readonly NumericUpDown spinEventActionRetention = new NumericUpDown();
        private readonly NumericUpDown spinEndPointLogRetention = new NumericUpDown();
        private readonly PageButtons pageButtons1 = new PageButtons();
        private PmodDatabase pmodDatabase;
        private bool loading;

        public PageDatabase()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            AddRow(table, "Health check log (days)", spinHealthCheckRetention);
            AddRow(table, "Event and action log (days)", spinEventActionRetention);
            AddRow(table, "End point log (days)", spinEndPointLogRetention);
            pageButtons1.Dock = DockStyle.Bottom;
            pageButtons1.PageButtonsType = PageButtonsType.CancelApply;
            pageButtons1.ButtonClick += pageButtons1_ButtonClick;
            Controls.Add(table);
            Controls.Add(pageButtons1);

            spinHealthCheckRetention.ValueChanged += delegate { if (!loading) PresentationModel.HealthCheckRetentionPeriod = (int)spinHealthCheckRetention.Value; };
            spinEventActionRetention.ValueChanged += delegate { if (!loading) PresentationModel.EventActionRetentionPeriod = (int)spinEventActionRetention.Value; };
            spinEndPointLogRetention.ValueChanged += delegate { if (!loading) PresentationModel.EndPointLogRetentionPeriod = (int)spinEndPointLogRetention.Value; };
        }

        private static void AddRow(TableLayoutPanel table, string caption, Control editor)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(editor);
        }

        protected PmodDatabase PresentationModel
        {
            get { return pmodDatabase; }
        }

        /// <summary>
        /// Loads the settings of the server; the model is made on the first load.
        /// </summary>
        public void LoadData(PmodConfigManager model, Server server)
        {
            if (pmodDatabase == null)
            {
                pmodDatabase = new PmodDatabase(model);
                pmodDatabase.EditableDataChanged += delegate { ChangeButtonStatus(true); };
                pmodDatabase.SaveChangesFinished += delegate { ChangeButtonStatus(false); };
                pmodDatabase.CancelChangesFinished += delegate { UpdateControls(); ChangeButtonStatus(false); };
                pmodDatabase.MessageRaised += delegate(object sender, MessageRaisedEventArgs e) { e.Messages[0].ShowMessageBox((IWin32Window)this); };
                pmodDatabase.ValidationError += delegate(List<ValidationError> errors) { CustomMessageBox.Show(errors[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); };
            }

            pmodDatabase.Load(server);
            UpdateControls();
            ChangeButtonStatus(false);
        }

        private void UpdateControls()
        {
            loading = true;
            try
            {
                foreach (NumericUpDown spin in new[] { spinHealthCheckRetention, spinEventActionRetention, spinEndPointLogRetention })
                {
                    spin.Minimum = PresentationModel.MinimumRetentionPeriod;
                    spin.Maximum = PresentationModel.MaximumRetentionPeriod;
                }
                spinHealthCheckRetention.Value = Clamp(spinHealthCheckRetention, PresentationModel.HealthCheckRetentionPeriod);
                spinEventActionRetention.Value = Clamp(spinEventActionRetention, PresentationModel.EventActionRetentionPeriod);
                spinEndPointLogRetention.Value = Clamp(spinEndPointLogRetention, PresentationModel.EndPointLogRetentionPeriod);
            }
            finally
            {
                loading = false;
            }
        }

        private static decimal Clamp(NumericUpDown spin, int value)
        {
            return System.Math.Max(spin.Minimum, System.Math.Min(spin.Maximum, value));
        }

        private void ChangeButtonStatus(bool enable)
        {
            pageButtons1.EnableButton(PageButton.Apply, enable);
            pageButtons1.EnableButton(PageButton.Cancel, enable);
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
                        return;
                    PresentationModel.SaveChanges();
                    break;
                case PageButton.Cancel:
                    PresentationModel.CancelChanges();
                    break;
            }
        }
    }
}
