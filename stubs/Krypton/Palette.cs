// Stand-in for the styling part of the ComponentFactory Krypton Toolkit, which no package registry serves.
// The palette, state and value members that the program sets are kept here and, apart from text and
// images, ignored: the stand-in controls draw as the standard WinForms controls do.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum InheritBool { Inherit, True, False }
    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }
    public enum PaletteRelativeEdgeAlign { Inherit, Near, Far }
    [Flags]
    public enum PaletteDrawBorders { Inherit = 16, None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8, All = 15 }
    public enum PaletteMode { Global, ProfessionalSystem, Office2010Silver, SparkleBlue, ManagerBasedDiamond, Custom }
    public enum PaletteBackStyle { ControlClient, ControlAlternate, FormMain, GridBackgroundList, GridBackgroundSheet, PanelAlternate, PanelClient, PanelCustom1, TabPrimaryNavigatorStack }
    public enum PaletteBorderStyle { ControlClient, ControlAlternate, FormMain, HeaderPrimary, HeaderSecondary, PanelAlternate }
    public enum LabelStyle { NormalPanel, BoldPanel, MediumBoldPanel, BoldControl, TitleControl, SuperTip, ToolTip }
    public enum ButtonStyle { Standalone, Alternate }
    public enum HeaderStyle { Primary, Secondary, DockActive, DockInactive }
    public enum HeaderLocation { PrimaryHeader, SecondaryHeader, Right }
    public enum InputControlStyle { Standalone, Ribbon }
    public enum DataGridViewStyle { List, Sheet, Mixed }
    public enum VisualOrientation { Top, Bottom, Left, Right }
    public enum ButtonEnabled { Container, True, False }
    public enum ButtonCheckState { NotCheckButton, Unchecked, Checked }
    public enum ColorScheme { None, OfficeThemes }

    public class PaletteBack
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
    }

    public class PaletteBorder
    {
        public InheritBool Draw { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
    }

    public class PaletteImage
    {
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
    }

    public class PaletteText
    {
        public Font Font { get; set; }
        public Color Color1 { get; set; }
        public InheritBool MultiLine { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
    }

    public class PaletteContent
    {
        public int AdjacentGap { get; set; }
        public InheritBool DrawFocus { get; set; }
        public Padding Padding { get; set; }
        public PaletteImage Image { get; } = new PaletteImage();
        public PaletteText ShortText { get; } = new PaletteText();
        public PaletteText LongText { get; } = new PaletteText();
    }

    /// <summary>One state of a control's look (StateCommon, StateNormal, OverrideDefault and their headers).</summary>
    public class PaletteState
    {
        PaletteState headerPrimary, headerSecondary;
        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteBorder Border { get; } = new PaletteBorder();
        public PaletteBorder BorderEdge { get; } = new PaletteBorder();
        public PaletteContent Content { get; } = new PaletteContent();
        public PaletteText ShortText { get; } = new PaletteText();
        public Padding Padding { get; set; }
        public Padding HeaderPadding { get; set; }
        public PaletteState HeaderPrimary { get { return headerPrimary ?? (headerPrimary = new PaletteState()); } }
        public PaletteState HeaderSecondary { get { return headerSecondary ?? (headerSecondary = new PaletteState()); } }
    }

    /// <summary>The text and image values of a control; Text, Heading and Image reach the control itself.</summary>
    public class ContentValues
    {
        readonly Action<string> setText;
        readonly Func<string> getText;
        readonly Action<Image> setImage;
        Image image;
        string description;

        public ContentValues(Func<string> getText, Action<string> setText, Action<Image> setImage)
        {
            this.getText = getText;
            this.setText = setText;
            this.setImage = setImage;
        }

        public string Text { get { return getText(); } set { setText(value); } }
        public string Heading { get { return getText(); } set { setText(value); } }
        /// <summary>
        /// Description and ExtraText are only stored and never reach the control, so only the text
        /// from Text or Heading is shown. Krypton draws a header's Description beside its Heading
        /// and a label's ExtraText with its Text.
        /// </summary>
        public string Description { get { return description; } set { description = value; setText(getText()); } }
        public string ExtraText { get; set; }
        public Image Image { get { return image; } set { image = value; if (setImage != null) setImage(value); } }
    }

    public class GridStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
    }
}
