namespace FTP.Logic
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

        public int FileProgress { get { return fileProgress; } set { fileProgress = value; } }

        public int TotalProgress { get { return totalProgress; } set { totalProgress = value; } }

        /// <summary>
        /// Managed id of the thread that sent the report.
        /// </summary>
        public int ThreadID { get; set; }

        /// <summary>
        /// FTP reuses one instance for all reports, so a receiver that keeps a report keeps a copy.
        /// </summary>
        public UploadProgress Clone()
        {
            return (UploadProgress)MemberwiseClone();
        }
    }

    public class DeleteProgress
    {
        public int fileProgress { get; set; }

        public int totalProgress { get; set; }

        public string filename { get; set; }

        public int FileProgress { get { return fileProgress; } set { fileProgress = value; } }

        public int TotalProgress { get { return totalProgress; } set { totalProgress = value; } }
    }

    public class NotUploaded
    {
        public string filename { get; set; }

        public override string ToString()
        {
            return filename;
        }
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
