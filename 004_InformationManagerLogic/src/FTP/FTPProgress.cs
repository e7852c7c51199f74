namespace InformationManagerLogic.FTP
{
    /// <summary>
    /// Status-Reporting
    /// </summary>
    public class UploadProgress
    {
        /// <summary>
        /// Carries progress values for one file and for the whole run, plus names and a free text,
        /// to the progress handler.
        /// </summary>
        public int fileProgress { get; set; }

        public int totalProgress { get; set; }

        public string filename { get; set; }

        public string shortfilename{ get; set; }

        public string text { get; set; }
    }

    public class DeleteProgress
    {
        public int fileProgress { get; set; }

        public int totalProgress { get; set; }

        public string filename { get; set; }
    }

    public class NotUploaded
    {
        public string filename { get; set; }
    }

    /// <summary>
    /// Wraps an error text so that it can be sent through the same progress channel as ordinary
    /// reports.
    /// </summary>
    public class ErrorProgress
    {
        public ErrorProgress(string errorMessage)
        {
            ErrorMassege = errorMessage;
        }

        public string ErrorMassege { get; set; }
    }
}
