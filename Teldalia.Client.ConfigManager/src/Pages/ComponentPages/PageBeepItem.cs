using System;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Actions;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// One tone of a beep action, chosen in a popup (PageActionBeep reads the choice after OK):
    /// octave 0..10, note of the C major scale, duration and delay 0..5000 ms, as BeepItem keeps
    /// them.
    /// </summary>
    public class PageBeepItem : ConfigPageBase, IConfigPage
    {
        private readonly NumericUpDown spinOctave = new NumericUpDown { Minimum = 0, Maximum = 10, Value = 4 };
        private readonly ComboBox cboScale = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown spinDuration = new NumericUpDown { Minimum = 0, Maximum = 5000, Increment = 100, Value = 500 };
        private readonly NumericUpDown spinDelay = new NumericUpDown { Minimum = 0, Maximum = 5000, Increment = 100, Value = 0 };
        private readonly PageButtons pageButtons1 = new PageButtons();

        public PageBeepItem()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            AddRow(table, "Octave", spinOctave);
            AddRow(table, "Scale", cboScale);
            AddRow(table, "Duration (ms)", spinDuration);
            AddRow(table, "Delay (ms)", spinDelay);
            foreach (CMajorScale scale in new[] { CMajorScale.C, CMajorScale.D, CMajorScale.E, CMajorScale.F, CMajorScale.G, CMajorScale.A, CMajorScale.B })
                cboScale.Items.Add(scale);
            cboScale.SelectedIndex = 0;

            pageButtons1.Dock = DockStyle.Bottom;
            pageButtons1.PageButtonsType = PageButtonsType.OKCancel;
            pageButtons1.ButtonClick += pageButtons1_ButtonClick;
            Controls.Add(table);
            Controls.Add(pageButtons1);
            Size = new System.Drawing.Size(280, 160);
        }

        private static void AddRow(TableLayoutPanel table, string caption, Control editor)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            editor.Dock = DockStyle.Fill;
            table.Controls.Add(editor);
        }

        public int SelectedOctave { get { return (int)spinOctave.Value; } }
        public CMajorScale SelectedMusicalScale { get { return (CMajorScale)cboScale.SelectedItem; } }
        public int SelectedDuration { get { return (int)spinDuration.Value; } }
        public int SelectedDelay { get { return (int)spinDelay.Value; } }

        public void LoadData(PmodConfigManager model)
        {
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            IPopupForm popupForm = FindForm() as IPopupForm;
            if (popupForm != null)
                popupForm.DialogResult = e.ClickedButtonType == PageButton.OK ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
