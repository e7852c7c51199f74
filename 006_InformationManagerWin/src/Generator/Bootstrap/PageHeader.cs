using InformationManagerLogic.UIGenerators;

namespace InformationManagerWin.Generator.Bootstrap
{
    /// <summary>
    /// The bootstrap-based page header generator.
    /// </summary>
    public partial class PageHeader : AGeneratorControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageHeader"/> class.
        /// </summary>
        public PageHeader()
        {
            InitializeComponent();
        }

        #region Methods
        
        /// <summary>
        /// Runs on every TextChanged of both boxes, so the preview follows each keystroke. Dialog
        /// is null when the control is not hosted, and then nothing is sent.
        /// </summary>
        private void inputChanged(object sender, System.EventArgs e)
        {
            string h = Generate();
            Dialog?.Update(h);
        }

        private BootstrapPageHeaderGenerator _generator = new BootstrapPageHeaderGenerator();

		/// <inheritdoc />
		public override string Generate()
        {
            return _generator.Generate(textHeader.Text, textSubText.Text);
        }

		/// <inheritdoc />
        public override void FocusFirst()
        {
            // Selecting all lets typing replace the existing header text.
            textHeader.Focus();
            textHeader.SelectAll();
        }
    
        #endregion
	}
}
