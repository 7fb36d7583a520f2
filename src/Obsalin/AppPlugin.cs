/*
 * Wraps one account as a plugin: the constructor builds a case form and a template form that is
 * given it, and Start, Stop and ResetCount forward to the case form.
 */
using System.Threading.Tasks;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmCaseSecondamanoIt FrmPlugin;
        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmCaseSecondamanoIt(Account, frmMenu);
            // FrmPlugin must be assigned first, because the template form is handed it.
            FrmTemplate = new FrmTemplate(Account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // Joins the account code and id around a decoded string.
            return Account.Code + Module1.SERT("䇜", 198001133) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public async Task Start()
        {
            FrmPlugin.Start();
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }
        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }
}
