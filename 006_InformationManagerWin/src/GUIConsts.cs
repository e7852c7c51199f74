namespace InformationManagerWin
{
    /// <summary>
    /// Texts shared by the dialogs of the user interface.
    /// </summary>
    public static class GUIConsts
    {
        /// <summary>
        /// File dialog filter that shows every file.
        /// </summary>
        public static string ALL_FILES_FILTER
        {
            get { return AppResources.GUIConsts_AllFiles + " (*.*)|*.*"; }
        }
    }
}
