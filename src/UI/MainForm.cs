using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CyreVex.UI
{
    /// <summary>
    /// Lists feed entries by title, with the selected entry's description beside the list and its
    /// link, as text, under it.
    /// </summary>
    public class MainForm : Form
    {
        #region Field
        readonly ListBox list;
        readonly TextBox description;
        readonly Label link;
        #endregion

        #region Constructor
        public MainForm(string title, IEnumerable<IItem> items)
        {
            Text = title;

            description = new TextBox();
            description.Dock = DockStyle.Fill;
            description.Multiline = true;
            description.ReadOnly = true;
            description.ScrollBars = ScrollBars.Vertical;

            list = new ListBox();
            list.Dock = DockStyle.Left;
            list.DisplayMember = "Title";
            list.Items.AddRange(items.ToArray());
            list.SelectedIndexChanged += delegate { ShowSelected(); };

            link = new Label();
            link.Dock = DockStyle.Bottom;

            // Docking runs from the last control added to the first, so the text box fills
            // what the list and the link leave.
            Controls.Add(description);
            Controls.Add(list);
            Controls.Add(link);

            ActiveControl = list;
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
        }
        #endregion

        void ShowSelected()
        {
            IItem item = (IItem)list.SelectedItem;
            description.Text = item.Description;
            link.Text = item.Link;
        }
    }
}
