namespace CalviNor.Server.RestAPIClient
{
    /// <summary>
    /// A help page of the server's help list (api/help/list): the window it is for and the page's address.
    /// </summary>
    public class WikiHelpTopic
    {
        public string WindowName { get; set; }

        public string Link { get; set; }
    }
}
