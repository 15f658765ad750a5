using System.Windows.Forms;

namespace Microsoft.HomeServer.HomeServerConsoleTab
{
    /// <summary>
    /// Explains the tab's lists, columns, statuses and buttons.
    /// </summary>
    public partial class QuickHelp : Form
    {
        public QuickHelp()
        {
            InitializeComponent();
        }
    }
}
