using System;
using System.IO;
using System.Windows.Forms;
using InformationManagerLogic;
using InformationManagerLogic.DesignConfigLogic;
using InformationManagerLogic.Export.Macro;
using InformationManagerLogic.Model.Template;

namespace InformationManagerWin
{
    /// <summary>
    /// Choose the design of the project: one of the templates under html_template, the
    /// navigation macro for its tree navigation, breadcrumb and menu bar. OK writes the template
    /// into the project through DesignLogic, which also saves the project.
    /// </summary>
    public partial class DesignDialog : Form
    {
        private DesignLogic _logic = new DesignLogic();

        /// <summary>
        /// A new project must get a design, so there is no Cancel then.
        /// </summary>
        public DesignDialog(bool newProject)
        {
            InitializeComponent();
            buttonCancel.Visible = !newProject;

            var design = ProjectLogic.Instance.ProjectData.Design;
            foreach (TemplateData template in _logic.Templates)
            {
                string name = template.DisplayName.GetText(AppSettings.Lang);
                listTemplates.Items.Add(string.IsNullOrEmpty(name) ? template.Name : name);
            }
            foreach (IExportMacro macro in _logic.NavMacro)
            {
                comboNavigation.Items.Add(macro.GetName());
            }
            comboNavigation.SelectedIndex = _logic.NavMacro.IndexOf(_logic.SelectedNavMacro);

            checkBreadcrumb.Checked = design.BreadCrump;
            checkMenubar.Checked = design.Menubar;

            // The project's current template is preselected, else the first one.
            int index = _logic.Templates.FindIndex(t => t.Name == design.TemplateName);
            listTemplates.SelectedIndex = index >= 0 ? index : 0;
        }

        private void listTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listTemplates.SelectedIndex < 0)
            {
                return;
            }
            TemplateData template = _logic.Templates[listTemplates.SelectedIndex];
            labelDescription.Text = template.Description.GetText(AppSettings.Lang);
            string image = template.GetImagePath();
            pictureTemplate.ImageLocation = File.Exists(image) ? image : null;
            // Only a template with a navigation bar can show the menu bar.
            checkMenubar.Enabled = template.NavBar;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            TemplateData template = _logic.Templates[listTemplates.SelectedIndex];
            template.Breadcrump = checkBreadcrumb.Checked;
            template.Menubar = checkMenubar.Checked && template.NavBar;
            _logic.SelectedTemplate = template;
            _logic.SelectedNavMacro = _logic.NavMacro[comboNavigation.SelectedIndex];
            _logic.UpdateModel();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
