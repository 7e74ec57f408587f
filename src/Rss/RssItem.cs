/*
 * Builds one item from an RSS item element by reading its title, description and link. The
 * description is reduced to plain text in steps: a few named entities are decoded, some fixed tags
 * and CDATA markers are removed, and then everything between angle brackets is dropped. A
 * placeholder is used when nothing is left. Each field is read in its own try block, so a failure
 * in one leaves the others intact. DescriptionLength records the cleaned length before the final
 * 500-character cut.
 */
using System;
using System.Xml;
using CyreVex.UI;

namespace CyreVex.Rss
{
    public class RssItem : IItem
    {
        #region Field
        readonly string title;
        readonly string description;
        readonly string link;
        private readonly int descriptionLength;
        #endregion
        #region Public Properties
        public string Title
        {
            get { return title; }
        }

        public string Description
        {
            get { return description; }
        }

        public string Link
        {
            get { return link; }
        }
        public int DescriptionLength
        {
            get { return descriptionLength; }
        }
        #endregion
        #region Constructor
        internal RssItem(XmlNode itemNode)
        {
            XmlNode node;
            var desc = "";
            bool nested = false;
            try
            {
                node = itemNode.SelectSingleNode("title");
                // A missing title element leaves title null.
                if (node != null)
                    title = node.InnerText;
            }
            catch
            { }

            try
            {
                node = itemNode.SelectSingleNode("description");
                if (node != null)
                {
                    description = node.InnerText;
                    // Entities are decoded before tags are stripped, so "&lt;b&gt;x" becomes
                    // "<b>x" and then "x".
                    if (description.Contains("&ndash;"))
                        description = description.Replace("&ndash;", "-");
                    if (description.Contains("&nbsp;"))
                        description = description.Replace("&nbsp;", " ");
                    if (description.Contains("&amp;"))
                        description = description.Replace("&amp;", "&");
                    if (description.Contains("&lt;"))
                        description = description.Replace("&lt;", "<");
                    if (description.Contains("&gt;"))
                        description = description.Replace("&gt;", ">");
                    if (description.Contains("&quot;"))
                        description = description.Replace("&quot;", "\"");

                    // Only these exact lowercase, attribute-free forms are removed here, and any
                    // other tag is left to the bracket loop below.
                    if (description.Contains("<p>"))
                        description = description.Replace("<p>", "");
                    if (description.Contains("</p>"))
                        description = description.Replace("</p>", "");
                    if (description.Contains("<hr>"))
                        description = description.Replace("<hr>", "");
                    if (description.Contains("<br>"))
                        description = description.Replace("<br>", "");
                    if (description.Contains("<![CDATA["))
                        description = description.Replace("<![CDATA[", "");
                    if (description.Contains("]]>"))
                        description = description.Replace("]]>", "");
                    //remove all html elems between < ,>
                    if (description.Contains("<") || description.Contains(">"))
                    {
                        desc = "";
                        if (description.Contains("<") || description.Contains(">"))
                        {
                            // Characters are copied only while outside brackets. A '<' sets nested
                            // before the copy check and a '>' clears it after, so both brackets
                            // are dropped: "a<b>c" gives "ac", and an unclosed "a<b" gives "a".
                            for (int i = 0; i < description.Length; i++)
                            {
                                //start from '<' to the biggest endouter '>'
                                if( description[i]=='<')
                                {
                                    nested = true;
                                }
                                if (nested == false)
                                {
                                    desc = desc + description[i];
                                }
                                if (description[i] == '>')
                                {
                                    nested = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        desc = description;
                    }
                    // Markup-only input ends up empty here, for example "<p></p>", which the tag
                    // replacements remove entirely.
                    if (desc.Length == 0)
                    {
                        desc = "Sorry, nothing to display.";
                    }
                    description = desc;
                    // Measured before the 500-character cut at the end, so a 600-character result
                    // leaves DescriptionLength at 600 while Description holds only 500 characters.
                    descriptionLength = desc.Length;

                }
                else
                {
                    // Without a description element, descriptionLength stays 0.
                    description = "";
                }
            }
            catch
            {
                // On an exception, whatever the bracket loop had built so far, or an empty string,
                // becomes the description.
                description = desc;
                descriptionLength = desc.Length;
            }

            try
            {
                node = itemNode.SelectSingleNode("link");
                // A missing link element falls back to a fixed store address.
                if (node == null)
                    link = "http://www.store.example";
                else
                    link = node.InnerText;
            }
            catch
            {
            }

            //dont want to flood on screen
            if (description.Length > 500)
            {
                // The cut applies on every path, including the placeholder and the catch fallback.
                // Every path assigns a string, so description is not null here.
                description = description.Substring(0, 500);
            }
        }
        #endregion
    }
}
