/*
 * Read-only grid bound to its own Datas list, so adding a Lead shows a row.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Obsalin
{
    public class LeadResult : DataGridView
    {
        public readonly BindingList<Lead> Datas = new BindingList<Lead>();

        public LeadResult()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            DataSource = Datas;
        }
    }
}
