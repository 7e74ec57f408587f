/*
 * Loads one feed whose five items each exercise a different description case, then checks what
 * each RssItem exposes.
 */
using System.Collections.Generic;
using CyreVex.Rss;
using Xunit;

namespace CyreVex.Tests
{
    public class RssItemTests
    {
        [Fact]
        public void DescriptionIsCleanedForDisplay()
        {
            IList<RssItem> items = RssChannel.Load(FeedFile.Write(
                "<title>News</title><link>http://news.example</link>" +
                "<item><title>Escaped</title><description>&lt;p&gt;Hi &amp;amp; bye&lt;/p&gt;</description>" +
                "<link>http://one.example</link></item>" +
                "<item><title>Empty</title><description></description></item>" +
                "<item><title>None</title></item>" +
                "<item><title>Long</title><description>" + new string('x', 600) + "</description></item>" +
                "<item><description>kept &lt;b rest</description></item>")).Items;

            // The XML reader turns the escaped text into markup whose tags are stripped and whose
            // remaining entity is decoded.
            Assert.Equal("Hi & bye", items[0].Description);
            Assert.Equal("http://one.example", items[0].Link);
            Assert.Equal("Sorry, nothing to display.", items[1].Description);
            Assert.Equal("", items[2].Description);
            Assert.Equal(0, items[2].DescriptionLength);
            Assert.Equal("http://www.store.example", items[2].Link);
            // Display text stops at 500 characters while DescriptionLength keeps the full count of
            // 600.
            Assert.Equal(new string('x', 500), items[3].Description);
            Assert.Equal(600, items[3].DescriptionLength);
            // An unclosed tag is dropped from its opening bracket to the end.
            Assert.Equal("kept ", items[4].Description);
            Assert.Null(items[4].Title);
        }
    }
}
