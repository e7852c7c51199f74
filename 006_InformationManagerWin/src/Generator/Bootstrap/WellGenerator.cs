using InformationManagerLogic.UIGenerators;

namespace InformationManagerWin.Generator.Bootstrap
{
    /// <summary>
    /// The Bootstrap well generator.
    /// </summary>
    public partial class WellGenerator : AGeneratorControl
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="WellGenerator"/> class.
		/// </summary>
		public WellGenerator()
        {
            InitializeComponent();
            // This raises SelectedIndexChanged, so a first preview is generated, and Generate
            // never sees index -1.
            comboSize.SelectedIndex = 0;
        }

		private BootstrapWellGenerator _gen = new BootstrapWellGenerator();

		/// <inheritdoc />
		public override string Generate()
        {
            // The size goes out as the combo position (0 to 2), so reordering the items changes
            // the output.
            return _gen.Generate(textText.Text, comboSize.SelectedIndex);
        }

		#region Methods
		
		private void inputChanged(object sender, System.EventArgs e)
        {
            var s = Generate();
            Dialog?.Update(s);
        }

		/// <inheritdoc />
		public override void FocusFirst()
        {
            textText.Focus();
            textText.SelectAll();
        }

		#endregion
	}
}
