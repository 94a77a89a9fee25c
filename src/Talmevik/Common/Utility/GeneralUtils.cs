using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Talmevik.Common.Utility
{
    public static class GeneralUtils
    {
        /// <summary>
        /// The names of the files in the zip archive folder\fileName; null when there is no such archive.
        /// </summary>
        public static List<string> GetZippedFiles(string fileName, string folder)
        {
            var archivePath = Path.Combine(folder ?? string.Empty, fileName);
            if (!File.Exists(archivePath))
            {
                return null;
            }
            using (var archive = ZipFile.OpenRead(archivePath))
            {
                return archive.Entries.Where(e => e.Name.Length > 0).Select(e => e.Name).ToList();
            }
        }

        /// <summary>
        /// Extracts the first file of the archive folder\fileName into the program's Documents folder
        /// and returns its path; "" when the archive is missing or empty.
        /// </summary>
        public static string ExtractFile(string fileName, string folder)
        {
            var archivePath = Path.Combine(folder ?? string.Empty, fileName);
            if (!File.Exists(archivePath))
            {
                return string.Empty;
            }
            using (var archive = ZipFile.OpenRead(archivePath))
            {
                var entry = archive.Entries.FirstOrDefault(e => e.Name.Length > 0);
                if (entry == null)
                {
                    return string.Empty;
                }
                var documentFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Documents");
                Directory.CreateDirectory(documentFolder);
                var target = Path.Combine(documentFolder, entry.Name);
                entry.ExtractToFile(target, true);
                return target;
            }
        }
    }
}
