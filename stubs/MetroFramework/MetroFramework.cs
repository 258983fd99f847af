// Stand-in for the MetroFramework WinForms controls, which no package registry serves.
// Each control is the Windows Forms control of the same kind with only the extra members the
// program sets; they hold their values and change nothing in how the control draws.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    /// <summary>
    /// These enums hold only the values the program names, while MetroFramework's own enums have
    /// more members, so the underlying numbers here need not match the library's.
    /// </summary>
    public enum MetroColorStyle { Silver, Blue }
    public enum MetroThemeStyle { Light }
    public enum MetroLabelSize { Tall }
    public enum MetroLabelWeight { Regular, Bold }
    public enum MetroTextBoxSize { Medium }
    public enum MetroComboBoxSize { Small }
}

namespace MetroFramework.Forms
{
    public enum MetroFormShadowType { None }

    public class MetroForm : Form
    {
        public MetroFormShadowType ShadowType { get; set; }
    }
}

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        public bool UseSelectable { get; set; }
        public bool UseCustomForeColor { get; set; }
        public bool UseCustomBackColor { get; set; }
    }

    public class MetroLabel : Label
    {
        public bool UseCustomForeColor { get; set; }
        public bool UseCustomBackColor { get; set; }
        public MetroLabelSize FontSize { get; set; }
        public MetroLabelWeight FontWeight { get; set; }
    }

    public class MetroTextButton : Button
    {
        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    /// <summary>
    /// This stub derives from the Windows Forms TextBox, while MetroFramework's MetroTextBox
    /// derives from Control and wraps an inner text box.
    /// </summary>
    public class MetroTextBox : TextBox
    {
        public bool UseSelectable { get; set; }
        public MetroTextBoxSize FontSize { get; set; }
        public Font WaterMarkFont { get; set; }
        public Color WaterMarkColor { get; set; }
        public MetroTextButton CustomButton { get; } = new MetroTextButton();
    }

    public class MetroComboBox : ComboBox
    {
        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroComboBoxSize FontSize { get; set; }
    }

    public class MetroPanel : Panel
    {
        public bool UseCustomBackColor { get; set; }
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroTabPage : TabPage
    {
        public bool UseCustomBackColor { get; set; }
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroTabControl : TabControl
    {
        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
    }

    public class MetroLink : LinkLabel
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroRadioButton : RadioButton
    {
        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
    }

    public class MetroCheckBox : CheckBox
    {
        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
    }

    public class MetroProgressBar : ProgressBar
    {
        public ProgressBarStyle ProgressBarStyle { get => base.Style; set => base.Style = value; }
        public new MetroColorStyle Style { get; set; }
    }
}
