using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace CalviNor.Utils
{
    /// <summary>
    /// File and folder chores of the product: write checks, permissions, safe deletes, copies and
    /// scratch folders. The methods that report success do not throw.
    /// </summary>
    public static class FileHandler
    {
        /// <summary>True when a file can be created and deleted in the folder (false when it does not exist).</summary>
        public static bool IsDirectoryWritable(string directory)
        {
            try
            {
                if (!Directory.Exists(directory))
                    return false;
                string probe = Path.Combine(directory, Path.GetRandomFileName());
                using (File.Create(probe, 1, FileOptions.DeleteOnClose)) { }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>True when the folder and every folder below it are writable.</summary>
        public static bool IsDirectoryAndSubDirectoriesWritable(string directory)
        {
            if (!IsDirectoryWritable(directory))
                return false;
            try
            {
                foreach (string sub in Directory.GetDirectories(directory, "*", SearchOption.AllDirectories))
                    if (!IsDirectoryWritable(sub))
                        return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Makes the folder (created when missing) and everything in it writable for the users of
        /// the machine: on Windows the Users group gets full control, inherited below; everywhere
        /// the read-only marks are cleared. Returns whether the whole tree is then writable.
        /// </summary>
        public static bool SetPermissionsInFolder(string directory)
        {
            try
            {
                Directory.CreateDirectory(directory);
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    DirectorySecurity security = Directory.GetAccessControl(directory);
                    security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
                        FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                        PropagationFlags.None, AccessControlType.Allow));
                    Directory.SetAccessControl(directory, security);
                }
                ClearReadOnly(new DirectoryInfo(directory));
            }
            catch (Exception)
            {
                return false;
            }
            return IsDirectoryAndSubDirectoriesWritable(directory);
        }

        /// <summary>Deletes a file, read-only or not. True when the file is gone (or was never there).</summary>
        public static bool DeleteFileSafe(string file)
        {
            try
            {
                if (File.Exists(file))
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }
                return !File.Exists(file);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Deletes a folder with everything in it. True when it is gone (or was never there).</summary>
        public static bool DeleteDirectory(string directory)
        {
            try
            {
                if (Directory.Exists(directory))
                {
                    ClearReadOnly(new DirectoryInfo(directory));
                    Directory.Delete(directory, true);
                }
                return !Directory.Exists(directory);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Deletes every file and folder inside a folder, keeping the folder. True when it is left empty.</summary>
        public static bool ClearDirectory(string directory)
        {
            if (!Directory.Exists(directory))
                return false;
            bool cleared = true;
            foreach (string file in Directory.GetFiles(directory))
                cleared &= DeleteFileSafe(file);
            foreach (string sub in Directory.GetDirectories(directory))
                cleared &= DeleteDirectory(sub);
            return cleared;
        }

        /// <summary>Copies the files and folders of source into target (created when missing), replacing files of the same name.</summary>
        public static void CopyDirectories(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            foreach (string sub in Directory.GetDirectories(source))
                CopyDirectories(sub, Path.Combine(target, Path.GetFileName(sub)));
        }

        /// <summary>Creates a new empty folder under the application's temporary folder and returns its path; empty when it cannot.</summary>
        public static string GetTempDirectory()
        {
            try
            {
                string directory = Path.Combine(ConfigurationBase.ApplicationTempFolder, Path.GetRandomFileName());
                Directory.CreateDirectory(directory);
                return directory;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>True when the file exists and another process holds it open, e.g. while it is still being written.</summary>
        public static bool IsFileLocked(string file)
        {
            if (!File.Exists(file))
                return false;
            try
            {
                using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None)) { }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        static void ClearReadOnly(DirectoryInfo directory)
        {
            directory.Attributes &= ~FileAttributes.ReadOnly;
            foreach (FileInfo file in directory.GetFiles())
                file.Attributes &= ~FileAttributes.ReadOnly;
            foreach (DirectoryInfo sub in directory.GetDirectories())
                ClearReadOnly(sub);
        }
    }
}
