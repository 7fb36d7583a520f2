// Example host: does the host menu's part for one account.
using System.Windows.Forms;
using Obsalin;

namespace Example
{
    internal static class Program
    {
        [System.STAThread]
        private static void Main()
        {
            var plugin = new AppPlugin(new Account { Code = "SM", Id = 1 }, null);
            var form = plugin.PluginForm();
            form.Text = plugin.Name();
            form.Shown += async (sender, e) => await plugin.Start();
            Application.Run(form);
        }
    }
}
