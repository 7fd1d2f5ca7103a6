/*
 * Wraps a file path and derives display values for it: the file name, the last access time both
 * raw and formatted, and a size string. The path is the only state; each getter reads from disk
 * again on every call. Each getter first checks File.Exists and falls back to an empty string or
 * DateTime.MinValue when the file is missing or a call throws.
 */
using System;
using System.IO;
using CalviNor.Utils;

namespace MOHID.Studio.Business.Views
{
    public class FileView
    {
        private string fileName;
        public string FileName
        {
            get
            {
                try
                {
                    // File.Exists returns false for a null or empty path, so an unset FullFileName
                    // gives an empty string instead of an exception.
                    if (File.Exists(FullFileName))
                        return Path.GetFileName(FullFileName);
                    else
                        return "";
                }
                catch (Exception)
                {
                    return "";
                }

            }
        }

        /// <summary>
        /// Full file name
        /// </summary>
        public string FullFileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// The last date of access to the file
        /// </summary>
        public DateTime LastAcessTime
        {
            get
            {
                try
                {
                    if (File.Exists(FullFileName))
                    {
                        // Read from disk on each get, so two reads can differ if the file is
                        // accessed in between.
                        return File.GetLastAccessTime(FullFileName);
                    }
                    else
                        return DateTime.MinValue;
                }
                catch (Exception)
                {
                    return DateTime.MinValue;
                }
            }
        }

        public string LastAcessTimeFormatted
        {
            get
            {
                try
                {
                    // The same lookup as LastAcessTime, but formatted with the Full format, and an
                    // empty string replaces DateTime.MinValue.
                    if (File.Exists(FullFileName))
                        return File.GetLastAccessTime(FullFileName).FormattedDate(DateTimeManager.DateTimeFormats.Full);
                    else
                        return "";
                }
                catch(Exception){
                    return "";
                }
            }
        }

        public string FileSize
        {
            get
            {
                try
                {
                    if (File.Exists(FullFileName))
                    {
                        FileInfo fileInfo = new FileInfo(FullFileName);
                        // Integer division truncates at each step: a 1500-byte file gives 1 and
                        // shows as "1 KB", and any file under 1024 bytes shows as "0 KB".
                        long fileSize = fileInfo.Length / 1024;
                        // The thresholds count 1024 units, matching the displayed values,
                        // so 1,000,000 KB shows as "976 MB".
                        if (fileSize < 1024)
                            return (fileInfo.Length / 1024).ToString() + " KB";
                        else if (fileSize/1024 < 1024)
                            return (fileInfo.Length / 1024 / 1024).ToString() + " MB";
                        else
                            return (fileInfo.Length / 1024 / 1024 / 1024).ToString() + " GB";
                    }
                    else
                        return "";                
                }
                catch(Exception)
                {
                    return "";
                }
            }
        }

        public FileView(string fileName)
        {
            FullFileName = fileName;
        }
    }
}
