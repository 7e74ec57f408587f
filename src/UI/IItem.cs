/*
 * Read-only text contract that RssItem implements: description, title and link.
 */
namespace CyreVex.UI
{
    public interface IItem
    {
        string Description { get; }
        string Title { get; }
        string Link { get; }
        
    }
}
