using DevExpress.LookAndFeel;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// Applies the skin a client's settings name to every control that follows the default look
    /// and feel.
    /// </summary>
    public static class SkinManager
    {
        public static void SetSkin(string skinName)
        {
            if (string.IsNullOrEmpty(skinName))
                return;
            UserLookAndFeel.Default.Style = LookAndFeelStyle.Skin;
            UserLookAndFeel.Default.SkinName = skinName;
        }
    }
}
