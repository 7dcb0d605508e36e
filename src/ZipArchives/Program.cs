/*
 * Extracts a zip archive held in memory into a folder and builds per-student unzip folder paths.
 * ExtractArchive reads the same bytes twice. The first pass lists file entries and records the DOS
 * attributes of directory entries. The second pass extracts everything with FastZip and swallows
 * any exception. It then applies the recorded attributes to directories inside the target folder
 * and returns only the listed files that the completion event reported.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Wellazo.Exams.Dratetra;
using ICSharpCode.SharpZipLib.Zip;

namespace ZipArchives
{
    internal static class ZipExtractor
    {
        public static string[] ExtractArchive(byte[] data, string path)
        {
            IDictionary<string, FileAttributes> emptyDirAttributes = new Dictionary<string, FileAttributes>();
            // The files that were written. With these events a failed file stops the extraction
            // without an error, so only these are returned.
            IList<string> extracted = new List<string>();
            ICSharpCode.SharpZipLib.Zip.FastZip fastZip = new ICSharpCode.SharpZipLib.Zip.FastZip(new FastZipEvents { CompletedFile = (sender, e) => extracted.Add(e.Name) })
            {
                // Attributes and times stored in the archive are restored, and directory entries
                // that hold no files are created as folders.
                RestoreAttributesOnExtract = true,
                CreateEmptyDirectories = true,
                RestoreDateTimeOnExtract = true
            };
            // Null data returns an empty array before the folder check, so no target folder is
            // created in that case.
            if (data == null)
            {
                return new string[] { };
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            
            IList<string> files = new List<string>();
            // This pass only reads the central directory and writes nothing to disk.
            using (MemoryStream input = new MemoryStream())
			{
				input.Write(data, 0, data.Length);
				input.Seek(0, SeekOrigin.Begin);
                using (ZipFile zip = new ZipFile(input))
                {
                    IEnumerator sEnum = zip.GetEnumerator();
                    while (sEnum.MoveNext())
                    {
                        ZipEntry entry = (ZipEntry)sEnum.Current;
                        if (entry.IsFile)
                        {
                            files.Add(entry.Name);
                        }
                        else if (entry.IsDirectory)
                        {
                            if (entry.IsDOSEntry)
                            {
                                // A value of -1 is skipped, so that directory keeps its default
                                // attributes.
                                if (entry.ExternalFileAttributes != -1)
                                {
                                    FileAttributes attr = (FileAttributes)entry.ExternalFileAttributes;
                                    emptyDirAttributes.Add(entry.Name, attr);
                                }
                            }
                        }
                    }
                }
            }
            
            // A fresh stream is needed because the first one was disposed together with the
            // ZipFile.
            using (MemoryStream input = new MemoryStream())
            {
                input.Write(data, 0, data.Length);
                input.Seek(0, SeekOrigin.Begin);
                try
                {
                    // Existing files are always overwritten; an exception keeps any partial output
                    // and lets the attribute step still run.
                    fastZip.ExtractZip(input, path, FastZip.Overwrite.Always, null, null, null, true, true);
                }
                catch
                {
                }
                // The root ends in exactly one separator, so a path like C:\output\x is not taken
                // as inside C:\out, since it does not start with C:\out\.
                string root = new DirectoryInfo(path).FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                foreach (KeyValuePair<string, FileAttributes> attrItem in emptyDirAttributes)
                {
                    var dir = new DirectoryInfo(Path.Combine(path, attrItem.Key));
                    // Only folders that were made inside the extraction folder: a name that climbs
                    // out of it or is rooted is skipped.
                    if (dir.Exists && dir.FullName.StartsWith(root))
                    {
                        // This is applied only after extraction, once the folders exist.
                        dir.Attributes = attrItem.Value;
                    }
                }
                // Archive order is kept. For example, with entries a, b and c, if extraction stops
                // at b, only a is returned.
                return files.Where(extracted.Contains).ToArray();
            }
        }

        public static string GetStudentFolder(Student student)
        {
            // A null student maps to a subfolder named Anonymous; otherwise the Passport value
            // names the subfolder under the configured unzip folder.
            return Path.Combine(Wellazo.Exams.Dratetra.Properties.Settings.Default.UnzipFolder, 
                student == null ? "Anonymous" : student.Passport);
        }
    }
}
