/*
 * Window titled with the account code that hosts the plugin form as a borderless child filling it.
 */
using System.Windows.Forms;

namespace Obsalin
{
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, FrmCaseSecondamanoIt frmPlugin)
        {
            Text = account.Code;
            ClientSize = new System.Drawing.Size(1000, 700);
            // Adding a top-level Form as a child control would throw.
            frmPlugin.TopLevel = false;
            frmPlugin.FormBorderStyle = FormBorderStyle.None;
            frmPlugin.Dock = DockStyle.Fill;
            Controls.Add(frmPlugin);
            frmPlugin.Show();
        }
    }
}
