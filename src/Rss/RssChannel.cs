/*
 * Parses an RSS channel element into a title, a link and a list of items, each item built by
 * RssItem from one child item element. Load reads a whole document and hands its rss/channel node
 * to the internal constructor, which sets every field once.
 */
using System.Collections.Generic;
using System.Xml;

namespace CyreVex.Rss
{
    public class RssChannel
    {
        #region Field
        readonly string title;
        readonly string link;
        List<RssItem> items;
        #endregion
        #region Public Properties
        public string Title
        {
            get { return title; }
        }

        public string Link
        {
            get { return link; }
        }
        public IList<RssItem> Items
        {
            // Each call wraps the list in a new read-only view, so callers cannot add or remove
            // items.
            get { return items.AsReadOnly(); }
        }
        #endregion

        #region Constructor
        internal RssChannel(XmlNode channelNode)
        {
            // Any exception, such as a null channel node or a missing title or link, is swallowed.
            // The list is created first, so Items still works and holds only the items added
            // before the failure.
            try
            {
                items = new List<RssItem>();
                title = channelNode.SelectSingleNode("title").InnerText;
                link = channelNode.SelectSingleNode("link").InnerText;

                XmlNodeList itemsList = channelNode.SelectNodes("item");
                foreach (XmlNode node in itemsList)
                {
                    items.Add(new RssItem(node));
                }
            }
            catch
            { }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Reads the RSS 2.0 document at url, a web address or a file path.
        /// </summary>
        public static RssChannel Load(string url)
        {
            XmlDocument document = new XmlDocument();
            document.Load(url);
            // A document without rss/channel passes null here, and the constructor's catch turns
            // that into an empty channel.
            return new RssChannel(document.SelectSingleNode("rss/channel"));
        }
        #endregion
    }
}
