using System;
using System.Windows.Forms;
using CyreVex.Rss;
using CyreVex.UI;

namespace CyreVex
{
    static class Program
    {
        /// <summary>
        /// Opens the window on the feed whose web address or file path is the first argument.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: CyreVex <feed web address or file path>");
                return 1;
            }

            RssChannel channel = RssChannel.Load(args[0]);
            Application.EnableVisualStyles();
            Application.Run(new MainForm(channel.Title, channel.Items));
            return 0;
        }
    }
}
