using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanleBex.FontControls
{
    /// <summary>
    /// Tool strip combo box with the installed font families. The first entry, "Standard",
    /// stands for no font.
    /// </summary>
    public class ToolStripFontComboBox : ToolStripComboBox
    {
        public const string STANDARD = "Standard";

        public ToolStripFontComboBox()
        {
            this.Items.Add(STANDARD);
            foreach (FontFamily family in FontFamily.Families)
                this.Items.Add(family.Name);
        }

        /// <summary>
        /// Shows the given font: an empty name selects "Standard", a listed one is selected, any
        /// other is shown as text.
        /// </summary>
        public void SelectFont(string fontName)
        {
            if (string.IsNullOrEmpty(fontName))
            {
                this.SelectedIndex = 0;
                return;
            }
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (string.Equals((string)this.Items[i], fontName, StringComparison.OrdinalIgnoreCase))
                {
                    this.SelectedIndex = i;
                    return;
                }
            }
            this.Text = fontName;
        }
    }
}
