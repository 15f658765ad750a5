using System.Windows.Forms;

namespace Microsoft.HomeServer.HomeServerConsoleTab
{
    /// <summary>
    /// The banner shown while the disks are refreshed.
    /// </summary>
    public partial class PleaseWait : Form
    {
        public PleaseWait()
        {
            InitializeComponent();
        }
    }
}
