/*
 * Wraps BootstrapAlertGenerator in a control: Generate reads the text box and type list, and each
 * edit pushes the new HTML to the owning dialog through Dialog.Update.
 */
using System;
using System.Windows.Forms;
using InformationManagerLogic.UIGenerators;

namespace InformationManagerWin.Generator.Bootstrap
{
    public partial class AlertGenerator : AGeneratorControl
    {
        private BootstrapAlertGenerator _generator = new BootstrapAlertGenerator();

        public AlertGenerator()
        {
            InitializeComponent();
            // Needs the items InitializeComponent added; it raises inputChanged while Dialog is
            // still null, hence the check there.
            comboType.SelectedIndex = 0;
        }

        public override string Generate()
        {
            return _generator.Generate(textText.Text, comboType.SelectedIndex);
        }

        private void inputChanged(object sender, EventArgs e)
        {
            string html = Generate();
            if (Dialog != null)
            {
                Dialog.Update(html);
            }
        }

        public override void FocusFirst()
        {                        
            textText.Focus();
            textText.SelectAll();
        }
    }
}
