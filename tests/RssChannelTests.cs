/*
 * Loads channels from temporary RSS files and checks the title, link and item order, and that a
 * channel lacking a title yields an empty, non-null item list.
 */
using System.Linq;
using CyreVex.Rss;
using Xunit;

namespace CyreVex.Tests
{
    public class RssChannelTests
    {
        [Fact]
        public void LoadReadsTitleLinkAndItemsInOrder()
        {
            RssChannel channel = RssChannel.Load(FeedFile.Write(
                "<title>News</title><link>http://news.example</link>" +
                "<item><title>First</title></item><item><title>Second</title></item>"));

            Assert.Equal("News", channel.Title);
            Assert.Equal("http://news.example", channel.Link);
            Assert.Equal(new[] { "First", "Second" }, channel.Items.Select(item => item.Title));
        }

        [Fact]
        public void ChannelWithoutTitleHasNoItems()
        {
            RssChannel channel = RssChannel.Load(FeedFile.Write(
                "<link>http://news.example</link><item><title>First</title></item>"));

            // Items must be empty rather than null, so callers such as MainForm can enumerate them
            // without checking.
            Assert.NotNull(channel.Items);
            Assert.Empty(channel.Items);
        }
    }
}
