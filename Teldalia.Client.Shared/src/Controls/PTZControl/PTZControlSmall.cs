using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Controls.PTZControl
{
    /// <summary>
    /// A small PTZ pad: up, down, left and right move the camera and zoom in and out while held
    /// (the move is sent again every PTZCommandInterval); releasing a button sends Stop.
    /// </summary>
    public class PTZControlSmall : PTZControlBase
    {
        public PTZControlSmall()
        {
            AddButton("▲", new Point(30, 2), PTZCommand.Move, true, 0);
            AddButton("◀", new Point(2, 30), PTZCommand.Move, true, 270);
            AddButton("▶", new Point(58, 30), PTZCommand.Move, true, 90);
            AddButton("▼", new Point(30, 58), PTZCommand.Move, true, 180);
            AddButton("+", new Point(92, 2), PTZCommand.ZoomIn, false, 4);
            AddButton("-", new Point(92, 58), PTZCommand.ZoomOut, false, 4);
            Size = new Size(122, 86);
        }

        protected override void EnableControls(bool enable)
        {
            foreach (Control control in Controls)
                control.Enabled = enable;
        }

        private void AddButton(string text, Point location, PTZCommand command, bool repeat, params object[] args)
        {
            Button button = new Button();
            button.Text = text;
            button.Bounds = new Rectangle(location, new Size(26, 26));
            button.MouseDown += delegate (object sender, MouseEventArgs e) { if (e.Button == MouseButtons.Left) OnPTZCommandFired(command, repeat, args); };
            button.MouseUp += delegate (object sender, MouseEventArgs e) { if (e.Button == MouseButtons.Left) OnPTZCommandFired(PTZCommand.Stop, false); };
            Controls.Add(button);
        }
    }
}
