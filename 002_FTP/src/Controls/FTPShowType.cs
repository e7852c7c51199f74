/*
 * Defines a three-way choice of showing only files, only directories, or both.
 */
namespace FTP.Controls
{
    public enum FTPShowType
    {
        FilesOnly,
        DirsOnly,
        DirsAndFiles
    }
}
