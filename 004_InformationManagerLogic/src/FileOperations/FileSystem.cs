/*
 * Wraps System.IO calls for the program's file tree: recursive copy and delete, creating and
 * removing folders and files found through TreeHelper node paths, finding a free numbered name for
 * a file or folder, and batch renames described by OldNewFilenames pairs. The name-collision
 * helpers only probe the disk and return a path. The copy helpers then write to that path with
 * overwrite enabled, so the probe must come before the copy. Small checks classify files as image,
 * audio or video by extension, and two helpers read and write UTF-8 text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using InformationManagerLogic.Model;

namespace InformationManagerLogic.FileOperations
{
    /// <summary>
    /// One rename request for Rename and IsIdenticalFilenameInList: the current full path and the
    /// path it should get.
    /// </summary>
    public class OldNewFilenames
    {
        public string OldFilename { get; set; }
        public string NewFilename { get; set; }
    }
    public class FileSystem
    {
        /// <summary>
        /// Copies Src into Dst recursively. Dst is created when absent, files already there with
        /// the same name are overwritten, and files in Dst with other names stay. Dst must not be
        /// empty, since its last character is read first.
        /// </summary>
        public static void CopyDirectory(string Src, string Dst)
        {
            // Appending a separator lets the child names below be joined by plain string
            // concatenation.
            if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
                Dst += Path.DirectorySeparatorChar;

            if (!Directory.Exists(Dst))
            {
                Directory.CreateDirectory(Dst);
            }
            String[] Files = Directory.GetFileSystemEntries(Src);
            foreach (String Element in Files)
            {
                // Sub directories
                if (Directory.Exists(Element))
                    CopyDirectory(Element, Dst + Path.GetFileName(Element));
                // Files in directory
                else
                    File.Copy(Element, Dst + Path.GetFileName(Element), true);
            }
        }

        /// <summary>
        /// Converts the executing assembly's CodeBase URI to a local file path and returns its
        /// directory.
        /// </summary>
        public static string GetApplicationPath()
        {
            return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
        }

        /// <summary>
        /// Deletes target_dir bottom-up: files first, then each subdirectory by recursion, so the
        /// final non-recursive Directory.Delete finds the folder empty.
        /// </summary>
        public static void DeleteDirectory(string target_dir)
        {
            string[] files = Directory.GetFiles(target_dir);
            string[] dirs = Directory.GetDirectories(target_dir);

            foreach (string file in files)
            {
                // Clearing the attributes lets read-only files be deleted as well.
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                DeleteDirectory(dir);
            }

            Directory.Delete(target_dir, false);
        }

        public static string GetTempFolder()
        {
            return Path.GetTempPath();
        }

        /// <summary>
        /// Returns true when the folder under parentNode was created. Returns false when a folder
        /// of that name already existed, and then nothing changes.
        /// </summary>
        public static bool CreateFolder(DirectoryNode parentNode, string name)
        {
            bool ret = true;
            string path = TreeHelper.GetFullPathForNode(parentNode, name);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        public static void DeleteFile(FileNode file)
        {
            File.Delete(TreeHelper.GetFullPathForNode(file));
        }

        public static void DeleteFolder(DirectoryNode node)
        {
            Directory.Delete(TreeHelper.GetFullPathForNode(node), true);
        }

        /// <summary>
        /// Rejects any name containing a character listed by Path.GetInvalidFileNameChars. That
        /// list includes the directory separators, so a relative path fails the check too.
        /// </summary>
        public static bool CheckValidFileName(string fileName)
        {
            if(fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies src into the node's folder under its own file name and returns the path actually
        /// written. With overwrite false, an existing file is kept and the copy gets a numbered
        /// name; with true, the existing file is replaced.
        /// </summary>
        public static string CopyFileToNodeFolder(DirectoryNode node, string src, bool overwrite)
        {
            string path = TreeHelper.GetFullPathForNode(node);
            path = Path.Combine(path, Path.GetFileName(src));
            if (!overwrite)
            {
                path = GetNewFileNameIfFileExists(path);
            }
            File.Copy(src, path, true);
            return path;
        }

        internal static string CopyFileToNodeFolder(DirectoryNode node, string src, string targetName, bool overwrite)
        {
            string path = TreeHelper.GetFullPathForNode(node);
            path = Path.Combine(path, targetName);
            if (!overwrite)
            {
                path = GetNewFileNameIfFileExists(path);
            }

            File.Copy(src, path, true);
            return path;
        }

        /// <summary>
        /// Returns dstFile unchanged when no such file exists. Otherwise it appends 1, 2 and so on
        /// to the base name until a free name is found: for an existing a.txt with a1.txt also
        /// taken, the result is a2.txt in the same directory.
        /// </summary>
        public static string GetNewFileNameIfFileExists(string dstFile)
        {
            string extention = Path.GetExtension(dstFile);
            string filenameWithOutExt = Path.GetFileNameWithoutExtension(dstFile);
            string dirName = Path.GetDirectoryName(dstFile);

            string testFilename = dstFile;

            int num = 1;
            while (File.Exists(testFilename))
            {
                testFilename = dirName + Path.DirectorySeparatorChar + filenameWithOutExt + num + extention;
                num++;
            }

            return testFilename;
        }

        /// <summary>
        /// Matches only all-lowercase or all-uppercase endings, so a name ending in ".Jpg" returns
        /// false.
        /// </summary>
        public static bool IsImage(string fileName)
        {
            bool ret = false;
            if (fileName.EndsWith(".jpg")) ret = true;
            if (fileName.EndsWith(".png")) ret = true;
            if (fileName.EndsWith(".jpeg")) ret = true;
            if (fileName.EndsWith(".gif")) ret = true;

            if (fileName.EndsWith(".JPG")) ret = true;
            if (fileName.EndsWith(".PNG")) ret = true;
            if (fileName.EndsWith(".JPEG")) ret = true;
            if (fileName.EndsWith(".GIF")) ret = true;

            return ret;
        }

        /// <summary>
        /// Audio files an HTML5 audio or source element can play, by extension in any case.
        /// </summary>
        public static bool IsAudio(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            return ext == ".mp3" || ext == ".wav" || ext == ".ogg" || ext == ".oga" || ext == ".m4a" || ext == ".aac" || ext == ".flac" || ext == ".weba";
        }

        /// <summary>
        /// Video files an HTML5 video or source element can play, by extension in any case.
        /// </summary>
        public static bool IsVideo(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            return ext == ".mp4" || ext == ".webm" || ext == ".ogv" || ext == ".m4v" || ext == ".mov";
        }

        /// <summary>
        /// Returns folder itself if it is free. Otherwise numbering starts at 2, not 1: for an
        /// existing Notes the candidates are Notes2, Notes3 and so on in the same parent. Because
        /// the name is split with GetFileNameWithoutExtension, a folder named a.b yields a2.b.
        /// </summary>
        public static string GetNextAvailableFolderName(string folder)
        {
            if (!Directory.Exists(folder))
                return folder;

            string newDir;
            string parentDirectory = GetParentDirectory(folder);
            int i = 1;

            do
            {
                i++;
                newDir = CreateNumberedFilename(folder, i);
                newDir = Path.Combine(parentDirectory, newDir);
            } while (Directory.Exists(newDir));

            return newDir;
        }

        // "folder1test", 1 --> "folder1test1"
        private static string CreateNumberedFilename(string filename, int number)
        {
            var file = Path.GetFileNameWithoutExtension(filename);
            var ext = Path.GetExtension(filename);
            return $"{file}{number}{ext}";
        }

        public static string GetParentDirectory(string path)
        {
            return Directory.GetParent(path).FullName;
        }

        public static bool IsDirectoryEmpty(string dirPath)
        {
            if (Directory.GetFiles(dirPath).Length == 0 && Directory.GetDirectories(dirPath).Length == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Looks only at direct children and compares their names with case-sensitive ordinal
        /// equality.
        /// </summary>
        public static bool CheckIfDirectoryExistsInDirectory(string folder, string name)
        {
            DirectoryInfo dir = new DirectoryInfo(folder);
            foreach (var child in dir.GetDirectories())
            {
                if (child.Name == name)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Removes every subdirectory of folder but leaves the files directly inside it; a missing
        /// folder is a no-op.
        /// </summary>
        internal static void CleanFolder(string folder)
        {
            if (!Directory.Exists(folder))
                return;

            DirectoryInfo dir = new DirectoryInfo(folder);
            foreach (var child in dir.GetDirectories())
            {
                // A subdirectory that fails to delete is skipped, so the remaining ones are still
                // tried.
                try
                {
                    DeleteDirectory(child.FullName);
                }
                catch
                {
                    
                }
            }
        }

        /// <summary>
        /// Empties targetDir of files and subdirectories but keeps targetDir itself.
        /// </summary>
        public static void DeleteAllFilesAndFolder(string targetDir)
        {
            DirectoryInfo directory = new DirectoryInfo(targetDir);

            foreach (FileInfo file in directory.GetFiles()) file.Delete();
            foreach (DirectoryInfo subDirectory in directory.GetDirectories()) subDirectory.Delete(true);
        }

        /// <summary>
        /// Needs a loaded project, since it reads the path from ProjectLogic.Instance.
        /// </summary>
        public static string GetInternalPath()
        {
            return Path.Combine(ProjectLogic.Instance.ProjectData.ProjectPath, "_internal");
        }

        // Only rename FILE, NOT folder
        public static void Rename(List<OldNewFilenames> lsOldNewFilenames)
        {
            // Renames the pairs in list order. A pair whose old file is gone, or whose new name is
            // null or empty, is skipped. An IOException from a move stops the loop, and the
            // renames done before it stay.
            foreach (var oldNewFilename in lsOldNewFilenames)
            {
                try
                {
                    // Check is needed: You can not rename a directory or a file, when the source and the destination name is the same.
                    // It seems that the IO.File.Move function removes the file when the source and destination address is the same.
                    if (File.Exists(oldNewFilename.OldFilename) && !string.IsNullOrEmpty(oldNewFilename.NewFilename))
                        File.Move(oldNewFilename.OldFilename, oldNewFilename.NewFilename);
                }
                catch (IOException e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Compares every pair of NewFilename values with case-sensitive ordinal equality and
        /// returns true at the first duplicate. For new names a, b, a, the entries at indexes 0 and
        /// 2 match. Lists with fewer than two entries return false.
        /// </summary>
        public static bool IsIdenticalFilenameInList(List<OldNewFilenames> lsOldNewFilenames)
        {
            bool error = false;
            for (int i = 0; i < lsOldNewFilenames.Count - 1; i++)
            {
                for (int x = i + 1; x < lsOldNewFilenames.Count; x++)
                {
                    if (lsOldNewFilenames[i].NewFilename == lsOldNewFilenames[x].NewFilename)
                    {
                        error = true;
                        return error;
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Returns an empty string when the file does not exist instead of throwing.
        /// </summary>
        public static string LoadTextFile(string fileName)
        {
            string content = "";
            if (File.Exists(fileName))
            {
                content = File.ReadAllText(fileName, Encoding.UTF8);
            }

            return content;
        }

        public static void SaveTextFile(string fileName, string content)
        {
            File.WriteAllText(fileName, content, Encoding.UTF8);
        }
    }
}
