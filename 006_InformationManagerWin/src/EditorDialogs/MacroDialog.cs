using System;
using System.Windows.Forms;
using InformationManagerLogic.Export.Macro;
using InformationManagerLogic.Interfaces;

namespace InformationManagerWin.EditorDialogs
{
    /// <summary>
    /// Chooses a macro to insert, from the macros the export knows (MacroProcessor).
    /// </summary>
    public partial class MacroDialog : Form, IOk
    {
        /// <summary>
        /// EDITOR: for a page. GLOBAL: for the HTML template, which also gets the internal
        /// navigation macros the templates use.
        /// </summary>
        public enum MODE
        {
            EDITOR,
            GLOBAL
        }

        public MacroDialog(MODE mode)
        {
            InitializeComponent();
            Text = AppResources.MacroDialog_SelectMacroMsg;
            macroChooser.OkCallback = this;

            foreach (IExportMacro macro in new MacroProcessor().Macros)
            {
                if (IsListed(macro, mode))
                {
                    macroChooser.AddMacro(macro);
                }
            }
        }

        /// <summary>
        /// A macro without a name is never offered; the internal ones only for the template.
        /// </summary>
        private static bool IsListed(IExportMacro macro, MODE mode)
        {
            if (string.IsNullOrEmpty(macro.GetName()))
            {
                return false;
            }
            return mode == MODE.GLOBAL || !macro.GetTag().StartsWith("<!--internal");
        }

        public IExportMacro SelectedMacro
        {
            get { return macroChooser.SelectedMacro; }
        }

        /// <summary>
        /// A double click in the list confirms.
        /// </summary>
        public void SendOK(object data)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (SelectedMacro == null)
            {
                MessageBox.Show(AppResources.MacroDialog_NoMacroSelected, AppResources.MacroDialog_SelectMacroMsg,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SendOK(null);
        }
    }
}
