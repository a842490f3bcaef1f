/*
 * Declares the clock's options for hour format, colon shape, clock mode and digit color, each
 * numbered from 0.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls.DigitalClock
{
		public enum ClockFormat  {TwentyFourHourFormat, TwelveHourFormat};
		public enum ColonType {Circular, Rectangular};
		public enum ClockType {DigitalClock, StopWatch, CountDown, Freeze};
		public enum DigitalColor {RedColor, BlueColor, GreenColor}
}
