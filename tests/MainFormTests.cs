/*
 * Loads a small feed through FeedFile, builds a MainForm from it and from an empty item array,
 * then finds its controls by type to check the window title, listed titles, and how the
 * description and link follow the selection.
 */
using System.Linq;
using System.Windows.Forms;
using CyreVex.Rss;
using CyreVex.UI;
using Xunit;

namespace CyreVex.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void WindowShowsLoadedFeedAndFollowsSelection()
        {
            RssChannel channel = RssChannel.Load(FeedFile.Write(
                "<title>News</title><link>http://news.example</link>" +
                "<item><title>First</title><description>One</description><link>http://one.example</link></item>" +
                "<item><title>Second</title><description>Two</description></item>"));

            using (MainForm form = new MainForm(channel.Title, channel.Items))
            {
                // Single expects exactly one control of each type, which is how MainForm builds
                // the window.
                ListBox list = form.Controls.OfType<ListBox>().Single();
                TextBox description = form.Controls.OfType<TextBox>().Single();
                Label link = form.Controls.OfType<Label>().Single();

                Assert.Equal("News", form.Text);
                Assert.Equal(new[] { "First", "Second" }, list.Items.Cast<object>().Select(list.GetItemText));
                // Nothing is selected here; the constructor selects index 0, which fills both
                // fields.
                Assert.Equal("One", description.Text);
                Assert.Equal("http://one.example", link.Text);

                // Setting the index raises SelectedIndexChanged, which refreshes both fields; the
                // second item has no link, yet the label is expected to show a fixed address.
                list.SelectedIndex = 1;
                Assert.Equal("Two", description.Text);
                Assert.Equal("http://www.store.example", link.Text);
            }
        }

        [Fact]
        public void WindowOpensOnFeedWithNoItems()
        {
            // With no items the constructor skips selecting, so ShowSelected never runs on a null
            // item.
            using (MainForm form = new MainForm("Empty", new IItem[0]))
            {
                Assert.Empty(form.Controls.OfType<ListBox>().Single().Items);
            }
        }
    }
}
