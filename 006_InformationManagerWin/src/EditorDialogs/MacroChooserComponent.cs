/*
 * A user control that lists export macros by name and shows the selected macro's description and
 * picture. Macros are added one at a time through AddMacro, and each call rebuilds the list box,
 * so row i always shows _macros[i]. Selecting a row updates the selected macro, the description
 * and the image; setting SelectedMacro from outside selects the row with the same name.
 * Double-clicking reports OK through the callback.
 */
using System.Collections.Generic;
using System.IO;
using InformationManagerLogic;
using InformationManagerLogic.Export.Macro;
using InformationManagerLogic.Interfaces;
using DALogic;

namespace InformationManagerWin.EditorDialogs
{
    /// <summary>
    /// Selects export macros.
    /// </summary>
    public partial class MacroChooserComponent : System.Windows.Forms.UserControl
    {
        #region Members
        private IExportMacro _selectedMacro = null;
        /// <summary>
        /// Gets or sets the selected macro.
        /// </summary>
        public IExportMacro SelectedMacro
        {
            get
            { 
                return _selectedMacro;
            }

            set
            {
                // The field is stored first; the row is then found by comparing names, and the
                // first match wins. If no row matches, the list keeps its old selection while the
                // field holds the new macro.
                _selectedMacro = value;

                int index = 0;
                // Select item with that index.
                foreach (string s in listMacros.Items)
                {
                    if (s == _selectedMacro.GetName())
                    {
                        // This raises the selection handler, which reads the macro back from
                        // _macros at this index and refreshes the description and picture.
                        listMacros.SelectedIndex = index;
                        break;
                    }
                    ++index;
                }
            }
        }

        private IOk _okCallback = null;
        /// <summary>
        /// Write-only; it is read only by the double-click handler.
        /// </summary>
        public IOk OkCallback { set => _okCallback = value;}

        #endregion

        #region Construction

        public MacroChooserComponent()
        {
            InitializeComponent();
        }


        public void AddMacro(IExportMacro macro)
        {
            _macros.Add(macro);
            UpdateList();
        }

        #endregion

        #region methods

        private List<IExportMacro> _macros = new List<IExportMacro>();

        /// <summary>
        /// Rows are added in _macros order, and the selection handler relies on that order to map a
        /// row index back to its macro.
        /// </summary>
        private void UpdateList()
        {
            listMacros.Items.Clear();
            foreach (IExportMacro macro in _macros)
            {
                listMacros.Items.Add(macro.GetName());
            }
        }

        private void listMacros_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // An index of -1 means no row is selected, and the current description and picture are
            // left as they are.
            if (listMacros.SelectedIndex != -1)
            {
                _selectedMacro = _macros[listMacros.SelectedIndex];
                edtDescription.Text = _selectedMacro.GetDescription();
                string name = _selectedMacro.GetImageName();
                name = Path.Combine(GlobalFunctions.GetApplicationPath(), name);
                if (AppSettings.Lang == "en")
                {
                    // For English, the image name gets an "_en" suffix, for example "macro.png"
                    // becomes "macro_en.png".
                    name = name.Replace(".png", "_en.png");
                }
                // If the image file does not exist, the previous picture stays on screen.
                if (System.IO.File.Exists(name))
                {
                    try
                    {
                        // The new bitmap is assigned before the old one is disposed, so the
                        // picture box never holds a disposed image. If loading fails, the
                        // exception is swallowed and the old image stays.
                        System.Drawing.Image oldImage = picture.Image;
                        picture.Image = new System.Drawing.Bitmap(name);
                        oldImage?.Dispose();
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        private void listMacros_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A double-click does nothing until both a callback and a macro have been set.
            if (_okCallback != null && _selectedMacro != null)
            {
                _okCallback.SendOK(null);
            }
        }
        #endregion
    }
}
