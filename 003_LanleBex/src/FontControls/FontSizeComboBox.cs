/*
 * Drop-down-only list of the font sizes 8 to 40 inclusive, 33 entries stored as strings.
 */
using System.Windows.Forms;

namespace LanleBex.FontControls
{
    public class FontSizeComboBox : System.Windows.Forms.ComboBox
    {
        public FontSizeComboBox()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 8; i <= 40; i++)
                this.Items.Add(i.ToString());
        }
    }
}
