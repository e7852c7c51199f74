namespace InformationManagerModel
{
    public class GeneralSettings
    {
        public string UrlProject { get; set; }

        private bool _autoExport;

        public bool AutoExport
        {
            get { return _autoExport; }
            set { _autoExport = value; }
        }
    }
}
