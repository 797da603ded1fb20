using System.Windows.Forms;

namespace ArmaAddonSynchroniser
{
    internal static class DorvevanFileDialog
    {
        /// <summary>
        /// Lets the user pick a file matching Filter (a pattern such as "*.exe", or a full dialog filter) and
        /// puts its path into Target.
        /// </summary>
        public static void Open(TextBox Target, string Filter, string Title)
        {
            using (OpenFileDialog Dialog = new OpenFileDialog())
            {
                Dialog.Filter = Filter.Contains("|") ? Filter : Filter + "|" + Filter;
                Dialog.Title = Title;
                if (Dialog.ShowDialog() == DialogResult.OK)
                    Target.Text = Dialog.FileName;
            }
        }
    }
}
