/*
 * Main window form, titled with the product name, a space and Program.AppVersion.
 */
using System.Windows.Forms;

namespace AntiMalwareToolkit
{
    class Main : Form
    {
        public Main()
        {
            Text = Application.ProductName + " " + Program.AppVersion;
        }
    }
}
