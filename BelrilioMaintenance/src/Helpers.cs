/*
 * Static file-system helpers: uppercase hex MD5 of one file, a recursive "relative path:hash" list
 * for a folder tree, the per-user application data and documents folders, and copying or deleting
 * whole directory trees. The tree listing calls the single-file hash for each file, so a file that
 * cannot be read gets an entry with nothing after the colon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace BelrilioMaintenance
{
    static class Helpers
    {
        public static string CaluclateFileMD5(string filepath)
        {
            byte[] file = null; 
            try
            {
                file = File.ReadAllBytes(filepath);
            }
            catch
            {
                // Any read failure gives null instead of throwing, so one unreadable file does not
                // stop a whole tree listing.
                return null;
            }
            
            MD5 md5 = MD5.Create();
            byte[] retVal = md5.ComputeHash(file);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                // "X2" writes two uppercase hex digits per byte, so the 16-byte MD5 becomes a
                // 32-character string.
                sb.Append(retVal[i].ToString("X2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Recurses with directory always relative to basePath, and strips prefixLength characters
        /// from each found path so entries stay relative; with basePath "C:\Data" the length is 8,
        /// so "C:\Data\sub\a.txt" becomes "sub\a.txt".
        /// </summary>
        static string[] Get_Files_MD5(string basePath, string directory)
        {
            List<string> list = new List<string>();
            string path = basePath + directory;
            int prefixLength = basePath.Length;
            if (!basePath.EndsWith("\\"))
            {
                path = basePath + "\\" + directory;
                prefixLength = basePath.Length + 1;
            }

            // Add the files of all subdirectories
            foreach (string dir in Directory.GetDirectories(path))
                list.AddRange(Get_Files_MD5(basePath, dir.Remove(0, prefixLength)));

            // Add all the files in this directory
            foreach (string filename in Directory.GetFiles(path))
            {
                // Matches any name ending in MD5.txt, such as "OldMD5.txt", not only the exact
                // name.
                if (!filename.EndsWith("MD5.txt")) // skip the MD5.txt file
                    list.Add(filename.Remove(0, prefixLength) + ":" + CaluclateFileMD5(filename));
            }
                

            return list.ToArray();
        }

        public static string[] GetFilesMD5(string path)
        {
            return Get_Files_MD5(path, "");
        }

        public static string GetAppDataPath()
        {
            // No trailing separator is added here, unlike GetMyDocumentsPath.
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Megger";
        }

        public static string GetMyDocumentsPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!path.EndsWith("\\"))
                path += "\\";
            return path;
        }

        public static void CopyDirectory(String sourcePath, String destinationPath)
        {
            // Now Create all of the directories
            Directory.CreateDirectory(destinationPath);
            // Target paths come from text replacement of sourcePath, and File.Copy without
            // overwrite throws if a target file already exists.
            foreach (string dirPath in Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(dirPath.Replace(sourcePath, destinationPath));

            // Copy all the files
            foreach (string newPath in Directory.GetFiles(sourcePath, "*.*", SearchOption.AllDirectories))
                File.Copy(newPath, newPath.Replace(sourcePath, destinationPath));

        }

        public static void DeleteDirectory(String path)
        {
            if (!Directory.Exists(path))
                return;

            String[] directories = Directory.GetDirectories(path);
            for (int i = 0; i < directories.Length; i++)
                DeleteDirectory(directories[i]);

            directories = Directory.GetFiles(path);
            for (int i = 0; i < directories.Length; i++)
            {
                String file = directories[i];

                FileInfo f = new FileInfo(file);
                // File.Delete throws on read-only files, so the flag is cleared first.
                f.Attributes = f.Attributes & ~FileAttributes.ReadOnly;

                File.Delete(file);
            }

            DirectoryInfo d = new DirectoryInfo(path);
            d.Attributes = d.Attributes & ~FileAttributes.ReadOnly;

            Directory.Delete(path, true);
        }
    }
}
