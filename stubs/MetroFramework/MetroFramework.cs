// Stand-in for the MetroFramework library (Metro-styled WinForms controls), which no package
// registry serves here. Each type derives from the Windows Forms control it stands for and holds
// only the members the program calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle { Blue, Silver, Lime }
    public enum MetroThemeStyle { Default, Light }
    public enum MetroLabelSize { Tall }
    public enum MetroLabelWeight { Bold }
    public enum MetroTextBoxSize { Medium, Tall }
    public enum MetroComboBoxSize { Tall }

    internal static class MetroFonts
    {
        public static Font Sized(Font font, bool tall, FontStyle style = FontStyle.Regular)
        {
            return new Font(font.FontFamily, tall ? 14.25F : 11F, style);
        }

        public static Color Colour(MetroColorStyle style)
        {
            switch (style)
            {
                case MetroColorStyle.Blue: return Color.FromArgb(0, 174, 219);
                case MetroColorStyle.Lime: return Color.FromArgb(142, 188, 0);
                default: return Color.FromArgb(85, 85, 85);
            }
        }
    }
}

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        public bool Resizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }

        /// <summary>
        /// The theme is only stored here and changes no colours, unlike MetroFramework, where
        /// MetroForm paints itself according to its theme.
        /// </summary>
        public MetroThemeStyle Theme { get; set; }
    }
}

namespace MetroFramework.Components
{
    /// <summary>
    /// Empty in this stub, so it applies no style or theme to anything, whereas MetroFramework's
    /// MetroStyleManager holds a style and a theme and applies them to the form that owns it.
    /// </summary>
    public class MetroStyleManager : Component
    {
    }
}

namespace MetroFramework.Controls
{
    public class MetroLabel : Label
    {
        private MetroLabelSize fontSize;
        private MetroLabelWeight fontWeight;

        public MetroLabelSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroFonts.Sized(Font, true, Font.Style); }
        }

        public MetroLabelWeight FontWeight
        {
            get { return fontWeight; }
            set { fontWeight = value; Font = new Font(Font, FontStyle.Bold); }
        }
    }

    public class MetroButton : Button
    {
        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroTextBox : TextBox
    {
        private MetroTextBoxSize fontSize;

        public MetroTextBox()
        {
            CustomButton = new MetroButton();
        }

        public MetroTextBoxSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroFonts.Sized(Font, value == MetroTextBoxSize.Tall); }
        }

        public string WaterMark { get; set; }
        public Font WaterMarkFont { get; set; }
        public Color WaterMarkColor { get; set; }
        public MetroButton CustomButton { get; private set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
        private MetroComboBoxSize fontSize;

        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public MetroComboBoxSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroFonts.Sized(Font, true); }
        }

        public bool UseSelectable { get; set; }
    }

    public class MetroTile : Button
    {
        private MetroColorStyle style;

        public MetroTile()
        {
            FlatStyle = FlatStyle.Flat;
            ForeColor = Color.White;
            BackColor = MetroFonts.Colour(style);
        }

        public MetroColorStyle Style
        {
            get { return style; }
            set { style = value; BackColor = MetroFonts.Colour(value); }
        }

        public Control ActiveControl { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroCheckBox : CheckBox
    {
        private CheckState raisedState = CheckState.Unchecked;

        // Mono's CheckBox raises CheckStateChanged only when CheckState itself is set, not when
        // Checked is set or the box is clicked; each change of state raises it once here.
        protected override void OnCheckedChanged(System.EventArgs e)
        {
            base.OnCheckedChanged(e);
            OnCheckStateChanged(e);
        }

        protected override void OnCheckStateChanged(System.EventArgs e)
        {
            if (raisedState != CheckState)
            {
                raisedState = CheckState;
                base.OnCheckStateChanged(e);
            }
        }
    }

    public class MetroGrid : DataGridView
    {
    }

    public class MetroPanel : Panel
    {
    }

    public class MetroTabControl : TabControl
    {
    }

    public class MetroTabPage : TabPage
    {
    }
}
