// Stand-in for the FTP.FTPclient helper (not served): a small FTP client over FtpWebRequest, as the
// forecast downloaders (063) and the urban-risk file fetch (067) call it. Directory paths are
// server paths from the root ("/pub/data/"); a file name without a "/" is taken from the current
// directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace FTP
{
    public class FTPclient
    {
        private string hostname;
        private string currentDirectory = "/";

        public FTPclient(string hostname, string username, string password)
        {
            Hostname = hostname;
            Username = username;
            Password = password;
            UsePassive = true;
        }

        /// <summary>The server, as "host", "host:port" or "ftp://host".</summary>
        public string Hostname
        {
            get { return hostname.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase) ? hostname.TrimEnd('/') : "ftp://" + hostname.TrimEnd('/'); }
            set { hostname = value ?? string.Empty; }
        }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool UsePassive { get; set; }

        public bool KeepAlive { get; set; }

        /// <summary>The directory relative names refer to; it always starts and ends with "/".</summary>
        public string CurrentDirectory
        {
            get { return currentDirectory.EndsWith("/") ? currentDirectory : currentDirectory + "/"; }
            set { currentDirectory = AdjustDir(string.IsNullOrEmpty(value) ? "/" : value); }
        }

        /// <summary>The names in a directory ("" = the current one), as the server's NLST gives them.</summary>
        public List<string> ListDirectory(string directory)
        {
            FtpWebRequest request = GetRequest(GetDirectory(directory));
            request.Method = WebRequestMethods.Ftp.ListDirectory;
            string listing = GetStringResponse(request);

            List<string> names = new List<string>();
            foreach (string line in listing.Replace("\r\n", "\n").Split('\n'))
            {
                string name = line.Trim();
                if (name.Length == 0)
                    continue;
                // Some servers answer NLST with paths; only the last part is the name.
                int slash = name.LastIndexOf('/');
                names.Add(slash >= 0 ? name.Substring(slash + 1) : name);
            }
            return names;
        }

        /// <summary>True when the directory can be listed.</summary>
        public bool FtpDirectoryExists(string dirPath)
        {
            try
            {
                ListDirectory(dirPath);
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Downloads a server file to a local file. An existing local file is an error unless
        /// permitOverwrite; a failed transfer leaves no partial file and throws.
        /// </summary>
        public bool Download(string sourceFilename, string localFilename, bool permitOverwrite)
        {
            return Download(sourceFilename, new FileInfo(localFilename), permitOverwrite);
        }

        public bool Download(string sourceFilename, FileInfo targetFI, bool permitOverwrite)
        {
            if (targetFI.Exists && !permitOverwrite)
                throw new ApplicationException("Target file already exists: " + targetFI.FullName);
            if (string.IsNullOrEmpty(sourceFilename) || sourceFilename.Trim().Length == 0)
                throw new ApplicationException("File not specified");

            string target = sourceFilename.Contains("/") ? AdjustDir(sourceFilename) : CurrentDirectory + sourceFilename;
            FtpWebRequest request = GetRequest(Hostname + target);
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.UseBinary = true;

            string partial = targetFI.FullName + ".part";
            try
            {
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (Stream source = response.GetResponseStream())
                using (FileStream destination = File.Create(partial))
                {
                    source.CopyTo(destination);
                }
                if (File.Exists(targetFI.FullName))
                    File.Delete(targetFI.FullName);
                File.Move(partial, targetFI.FullName);
            }
            finally
            {
                if (File.Exists(partial))
                    File.Delete(partial);
            }
            targetFI.Refresh();
            return true;
        }

        private FtpWebRequest GetRequest(string uri)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
            request.Credentials = new NetworkCredential(Username ?? "anonymous", Password ?? string.Empty);
            request.KeepAlive = KeepAlive;
            request.UsePassive = UsePassive;
            return request;
        }

        private string GetDirectory(string directory)
        {
            string path = string.IsNullOrEmpty(directory) ? CurrentDirectory : AdjustDir(directory);
            return Hostname + (path.EndsWith("/") ? path : path + "/");
        }

        private static string GetStringResponse(FtpWebRequest request)
        {
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>The path from the root, with doubled slashes (as "dir" + "/" + "/file" gives) made single.</summary>
        private static string AdjustDir(string path)
        {
            path = path.StartsWith("/") ? path : "/" + path;
            while (path.Contains("//"))
                path = path.Replace("//", "/");
            return path;
        }
    }
}
