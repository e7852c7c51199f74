namespace FTP.Resources {
    /// <summary>
    ///   A strongly-typed resource class for the texts of the FTP library (FTPResources.resx).
    /// </summary>
    internal class FTPResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal FTPResources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FTP.Resources.FTPResources", typeof(FTPResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ConnectionTest {
            get {
                return ResourceManager.GetString("ConnectionTest", resourceCulture);
            }
        }

        internal static string ConnectionTestNegative1 {
            get {
                return ResourceManager.GetString("ConnectionTestNegative1", resourceCulture);
            }
        }

        internal static string ConnectionTestNegative2 {
            get {
                return ResourceManager.GetString("ConnectionTestNegative2", resourceCulture);
            }
        }

        internal static string ConnectionTestPositive {
            get {
                return ResourceManager.GetString("ConnectionTestPositive", resourceCulture);
            }
        }

        internal static string FTPUpload_Error {
            get {
                return ResourceManager.GetString("FTPUpload_Error", resourceCulture);
            }
        }

        internal static string FTP_CheckFile {
            get {
                return ResourceManager.GetString("FTP_CheckFile", resourceCulture);
            }
        }

        internal static string FTP_ErrorUploadFile {
            get {
                return ResourceManager.GetString("FTP_ErrorUploadFile", resourceCulture);
            }
        }

        internal static string FTP_ErrorUploadFile_bei {
            get {
                return ResourceManager.GetString("FTP_ErrorUploadFile_bei", resourceCulture);
            }
        }

        internal static string FileFolderDontExists {
            get {
                return ResourceManager.GetString("FileFolderDontExists", resourceCulture);
            }
        }

        internal static string LabelUploadFile {
            get {
                return ResourceManager.GetString("LabelUploadFile", resourceCulture);
            }
        }

        internal static string StartUpload {
            get {
                return ResourceManager.GetString("StartUpload", resourceCulture);
            }
        }

        internal static string StopUpload {
            get {
                return ResourceManager.GetString("StopUpload", resourceCulture);
            }
        }

        internal static string UploadStillRunning {
            get {
                return ResourceManager.GetString("UploadStillRunning", resourceCulture);
            }
        }

        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
    }
}
