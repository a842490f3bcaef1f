using System;
using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.Maps.ImageMap
{
    /// <summary>
    /// The font and colours of a map marker's caption (normal and blinking). OK raises
    /// ChangedMarkerOption with the form as sender and closes it.
    /// </summary>
    public class MarkerOption : Form
    {
        private readonly Button buttonFont = new Button();
        private readonly Button buttonColor = new Button();
        private readonly Button buttonBlinkColor = new Button();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();
        private Font markerFont;

        public event EventHandler ChangedMarkerOption;

        public MarkerOption()
        {
            Text = "Marker Option";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(250, 140);
            markerFont = Font;

            buttonFont.SetBounds(10, 10, 230, 24);
            buttonFont.Text = "Font";
            buttonFont.Click += buttonFont_Click;
            buttonColor.SetBounds(10, 40, 230, 24);
            buttonColor.Text = "Text Color";
            buttonColor.BackColor = Color.Black;
            buttonColor.ForeColor = Color.White;
            buttonColor.Click += buttonColor_Click;
            buttonBlinkColor.SetBounds(10, 70, 230, 24);
            buttonBlinkColor.Text = "Blink Color";
            buttonBlinkColor.BackColor = Color.Red;
            buttonBlinkColor.Click += buttonColor_Click;
            buttonOK.SetBounds(84, 108, 75, 24);
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.SetBounds(165, 108, 75, 24);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { buttonFont, buttonColor, buttonBlinkColor, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        public Font MarkerFont
        {
            get { return markerFont; }
            set { markerFont = value; }
        }

        public Color MarkerColor
        {
            get { return buttonColor.BackColor; }
            set { buttonColor.BackColor = value; }
        }

        public Color BlinkColor
        {
            get { return buttonBlinkColor.BackColor; }
            set { buttonBlinkColor.BackColor = value; }
        }

        private void buttonFont_Click(object sender, EventArgs e)
        {
            using (FontDialog dialog = new FontDialog())
            {
                dialog.Font = markerFont;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    markerFont = dialog.Font;
                }
            }
        }

        private void buttonColor_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = button.BackColor;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    button.BackColor = dialog.Color;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (ChangedMarkerOption != null)
            {
                ChangedMarkerOption(this, EventArgs.Empty);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
