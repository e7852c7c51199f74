/*
 * Holds the user's choices in the design dialog: which HTML template folder and which tree
 * navigation macro to use. The templates are read from the application's html_template subfolders
 * when the object is created. GetCompleteHtml fills the chosen macro and the breadcrumb and
 * menubar switches into the template text. UpdateModel writes that result and the CSS into the
 * project's design data and saves the project.
 */
using InformationManagerLogic.Export.Macro;
using InformationManagerLogic.FileOperations;
using InformationManagerLogic.Model;
using InformationManagerLogic.Model.Template;
using System.Collections.Generic;
using System.IO;

namespace InformationManagerLogic.DesignConfigLogic
{
    public class DesignLogic
    {
        private TemplateData _selectedTemplate;
        private List<TemplateData> _templates = new List<TemplateData>();
        private List<IExportMacro> _navMacro = new List<IExportMacro>();
        private IExportMacro _selectedNavMacro;
        /// <summary>
        /// Defaults to "1" and is only kept here, for callers to read and set.
        /// </summary>
        private string _templateName = "1";

        public DesignLogic()
        {
            // Each subfolder of html_template is loaded as one template, in the order
            // GetDirectories returns them.
            ReadTemplates();

            // Needs at least one template folder; with none, indexing [0] throws and the object
            // cannot be built.
            _selectedTemplate = _templates[0];

            // The navigation macros a template's tree navigation slot can take; the plain tree
            // is the default.
            _navMacro.Add(new TreeNavigationMacro());
            _navMacro.Add(new DirectoryTreeNavMacro());
            _navMacro.Add(new ExpandedTreeNavMacro());
            _selectedNavMacro = _navMacro[0];
        }

        public List<TemplateData> Templates
        {
            get
            {
                return _templates;
            }
            set
            {
                _templates = value;
            }
        }

        public TemplateData SelectedTemplate
        {
            get
            {
                return _selectedTemplate;
            }
            set
            {
                _selectedTemplate = value;
            }
        }

        public List<IExportMacro> NavMacro
        {
            get
            {
                return _navMacro;
            }
            set
            {
                _navMacro = value;
            }
        }

        public IExportMacro SelectedNavMacro
        {
            get
            {
                return _selectedNavMacro;
            }
            set
            {
                _selectedNavMacro = value;
            }
        }

        public string TemplateName
        {
            get
            {
                return _templateName;
            }
            set
            {
                _templateName = value;
            }
        }

        private void ReadTemplates()
        {
            DirectoryInfo di = new DirectoryInfo(Path.Combine(FileSystem.GetApplicationPath(), "html_template"));
            DirectoryInfo[] dirArray = di.GetDirectories();
            foreach (var child in dirArray)
            {
                TemplateData template = new TemplateData();
                template.LoadTemplate(child.FullName);
                _templates.Add(template);
            }
        }

        public void UpdateModel()
        {
            var data = ProjectLogic.Instance.ProjectData;
            // The stored template is the finished HTML with the chosen navigation and menubar
            // already applied, not the raw template text.
            data.Design.Template = GetCompleteHtml();
            data.Design.TemplateName = SelectedTemplate.Name;
            data.Design.BreadCrump = SelectedTemplate.Breadcrump;
            data.Design.Menubar = SelectedTemplate.Menubar;
            data.Design.CSS = GetCompleteCSS();

            // Saves right away, so calling this commits the design changes to the project file.
            ProjectLogic.Instance.SaveProject();
        }

        public string GetCompleteHtml()
        {
            string res = SelectedTemplate.HtmlTemplate;
            // The template's tree-navigation slot gets the chosen macro's own tag, so that macro's
            // tag is what remains in the saved HTML.
            string navMacroTag = _selectedNavMacro.GetTag();
            res = res.Replace("<!--treenav-->", navMacroTag);

            // When breadcrumbs are turned on, the tag is left in place to be filled later.
            if (!SelectedTemplate.Breadcrump)
            {
                res = res.Replace("<!--breadcrumb-->", "");
            }

            if (!SelectedTemplate.Menubar)
            {
                res = res.Replace("<!--menubarnav-->", "");
                // With the menubar off, its tag is removed and the start and end markers are
                // passed to RemoveByStartEndTag for the block between them.
                res = CalroTro.StringUtils.RemoveByStartEndTag(res, "<!--menubarstart-->", "<!--menubarend-->");
            }
            else
            {
                // With the menubar on, only the markers are removed and the markup between them is
                // kept.
                res = res.Replace("<!--menubarstart-->", "");
                res = res.Replace("<!--menubarend-->", "");
            }

            return res;
        }

        public string GetCompleteCSS()
        {
            return SelectedTemplate.CSSTemplate;
        }
    }
}
