using System;
using System.Configuration;
using System.Diagnostics;

namespace CalviNor.Utils
{
    /// <summary>
    /// Opens the help wiki page of a window in the user's browser. The wiki's address is the
    /// appSetting DEFAULT_WIKI_URL (a wiki on this machine when unset); a window's page is that
    /// address followed by the window name.
    /// </summary>
    public sealed class WikiHelpRequestManager
    {
        static readonly WikiHelpRequestManager instance = new WikiHelpRequestManager();

        /// <summary>Address of the help wiki, also the page shown when a window has no topic of its own.</summary>
        public static readonly string DEFAULT_WIKI_URL = ConfigurationManager.AppSettings["DEFAULT_WIKI_URL"] ?? "http://localhost/wiki/";

        WikiHelpRequestManager()
        {
        }

        public static WikiHelpRequestManager Instance
        {
            get { return instance; }
        }

        /// <summary>The address of the help page of windowName.</summary>
        static string HelpUrl(string windowName)
        {
            if (string.IsNullOrEmpty(windowName))
                return DEFAULT_WIKI_URL;
            return DEFAULT_WIKI_URL.TrimEnd('/') + "/" + Uri.EscapeDataString(windowName);
        }

        /// <summary>Opens the help page of windowName; returns false when no browser could be started.</summary>
        public bool RequestHelp(string windowName)
        {
            try
            {
                Process.Start(HelpUrl(windowName));
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("WikiHelpRequestManager: " + e.Message);
                return false;
            }
        }
    }
}
