using System.IO;

namespace CyreVex.Tests
{
    static class FeedFile
    {
        /// <summary>
        /// Writes an RSS 2.0 document with the given channel content to a new temporary file and
        /// returns its path.
        /// </summary>
        public static string Write(string channel)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<rss version=\"2.0\"><channel>" + channel + "</channel></rss>");
            return path;
        }
    }
}
