/*
 * Form subclass that declares no members of its own.
 */
using System.Windows.Forms;

namespace Obsalin
{
    public class FrmWithCallBack : Form
    {
    }
}
