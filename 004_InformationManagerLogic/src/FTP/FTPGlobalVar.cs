namespace InformationManagerLogic.FTP
{
    public static class FTPGlobalVar
    {
        private static double fileUploadProgress;

        private static string fileUploadName;

        private static double filesTotalProgress;

        private static long uploadDone;


        public static double FileUploadProgress { get { return fileUploadProgress; } set { fileUploadProgress = value; } }

        public static string FileUploadName { get { return fileUploadName; } set { fileUploadName = value; } }

        public static double FilesTotalProgress { get { return filesTotalProgress; } set { filesTotalProgress = value; } }

        public static long UploadDone { get { return uploadDone; } set { uploadDone = value; } }
    }
}
