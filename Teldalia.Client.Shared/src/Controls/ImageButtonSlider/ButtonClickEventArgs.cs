/*
 * Declares the click handler, four button states starting at None (0), and the button kinds
 * Button, Check and Radio.
 */
namespace Teldalia.Client.Shared.Controls.ImageButtonSlider
{
    public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);
	public enum ButtonState
	{
		None = 0,
		Over,
		Clicked,
		Disabled		
	}

	public enum ButtonType
	{
		Button = 0,
		Check,
		Radio,
	}
}
