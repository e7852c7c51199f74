using System;
using System.Windows.Forms;
using InformationManagerLogic.CHM;
using InformationManagerLogic.DesignConfigLogic;

namespace InformationManagerWin.CHM
{
    /// <summary>
    /// Choose a Bootstrap theme for the help viewer's pages; the given template HTML is previewed
    /// in the selected theme.
    /// </summary>
    public partial class BootstrapThemeSelectionDlg : Form
    {
        private string _html;
        private ChmSettingsPreviewGenerator _previewGenerator = new ChmSettingsPreviewGenerator();

        public BootstrapThemeSelectionDlg(string html)
        {
            InitializeComponent();
            _html = html;
            foreach (string theme in new BootstrapThemeLogic().GetThemeList())
            {
                listThemes.Items.Add(theme);
            }
        }

        /// <summary>
        /// The chosen theme; a name that is not in the list selects the first theme.
        /// </summary>
        public string SelectedTemplateName
        {
            get
            {
                return listThemes.SelectedItem != null ? (string)listThemes.SelectedItem : "";
            }
            set
            {
                int index = -1;
                for (int i = 0; i < listThemes.Items.Count; i++)
                {
                    if (string.Equals((string)listThemes.Items[i], value, StringComparison.OrdinalIgnoreCase))
                    {
                        index = i;
                    }
                }
                if (index < 0 && listThemes.Items.Count > 0)
                {
                    index = 0;
                }
                listThemes.SelectedIndex = index;
            }
        }

        private void listThemes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listThemes.SelectedItem == null)
            {
                return;
            }
            _previewGenerator.ThemeName = (string)listThemes.SelectedItem;
            webPreview.Navigate(_previewGenerator.GeneratePreview(_html));
        }
    }
}
