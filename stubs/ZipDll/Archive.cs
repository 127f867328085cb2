// Stand-in for the native zipdll.dll that packs and unpacks the declaration and verification
// packages (OnlineDeclare\DLL, TaxService\DLL, OnlineVerify\Zip). Same calls as its exports, on one
// archive at a time: ArchiveNew or ArchiveOpen, then AddNewFile or ActionExtract, then
// ArchiveClose; each returns true on success. The zip work is done by System.IO.Compression.
using System;
using System.IO;
using System.IO.Compression;

namespace ZipDll
{
    public static class Archive
    {
        private static readonly object sync = new object();
        private static ZipArchive archive;
        private static string archivePath;

        /// <summary>Creates a new, empty archive file, replacing any file of that name.</summary>
        public static bool ArchiveNew(string FileName)
        {
            lock (sync)
            {
                try
                {
                    CloseCurrent();
                    string path = LocalPath(FileName);
                    archive = new ZipArchive(new FileStream(path, FileMode.Create, FileAccess.ReadWrite), ZipArchiveMode.Create);
                    archivePath = path;
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>Opens an existing archive file for extracting.</summary>
        public static bool ArchiveOpen(string FileName)
        {
            lock (sync)
            {
                try
                {
                    CloseCurrent();
                    string path = LocalPath(FileName);
                    archive = new ZipArchive(new FileStream(path, FileMode.Open, FileAccess.Read), ZipArchiveMode.Read);
                    archivePath = path;
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>Closes the open archive; a new archive is written out here.</summary>
        public static bool ArchiveClose()
        {
            lock (sync)
            {
                if (archive == null)
                {
                    return false;
                }
                try
                {
                    CloseCurrent();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>Adds the file to the open new archive under its bare file name.</summary>
        public static bool AddNewFile(string FileName)
        {
            lock (sync)
            {
                if (archive == null || archive.Mode == ZipArchiveMode.Read)
                {
                    return false;
                }
                try
                {
                    string path = LocalPath(FileName);
                    archive.CreateEntryFromFile(path, Path.GetFileName(path), CompressionLevel.Optimal);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Extracts every file of the open archive into FilePath (the archive's own folder when it
        /// is null or empty), replacing files of the same name.
        /// </summary>
        public static bool ActionExtract(string FilePath)
        {
            lock (sync)
            {
                if (archive == null || archive.Mode != ZipArchiveMode.Read)
                {
                    return false;
                }
                try
                {
                    string dir = string.IsNullOrEmpty(FilePath) ? Path.GetDirectoryName(Path.GetFullPath(archivePath)) : LocalPath(FilePath);
                    string root = Path.GetFullPath(dir);
                    Directory.CreateDirectory(root);
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        string name = entry.FullName.Replace('\\', '/');
                        string target = Path.GetFullPath(Path.Combine(root, name.Replace('/', Path.DirectorySeparatorChar)));
                        if (name.EndsWith("/"))
                        {
                            Directory.CreateDirectory(target);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        entry.ExtractToFile(target, true);
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        private static void CloseCurrent()
        {
            ZipArchive current = archive;
            archive = null;
            archivePath = null;
            if (current != null)
            {
                current.Dispose();
            }
        }

        private static string LocalPath(string path)
        {
            if (Path.DirectorySeparatorChar == '\\' || string.IsNullOrEmpty(path))
            {
                return path;
            }
            path = path.Replace('\\', '/');
            if (path.Length >= 2 && path[1] == ':' && char.IsLetter(path[0]))
            {
                path = path.Substring(2);
            }
            return path;
        }
    }
}
