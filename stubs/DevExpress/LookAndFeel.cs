// Stand-in for DevExpress LookAndFeel (not served here): the chosen look (style, skin name) is kept
// and can be read back; no skins are drawn, the controls keep the Windows Forms look.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        /// <summary>The look every control uses unless its own LookAndFeel says otherwise.</summary>
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public string SkinName { get; set; } = "";
        public bool UseWindowsXPTheme { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
