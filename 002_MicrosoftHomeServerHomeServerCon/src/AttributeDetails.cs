using System.Windows.Forms;

namespace Microsoft.HomeServer.HomeServerConsoleTab
{
    /// <summary>
    /// Shows one SMART row as PopulateSmartInfo built it: the cells by index, the description from
    /// its tooltip, and the explanations for its type and for whether it is a critical attribute.
    /// </summary>
    public partial class AttributeDetails : Form
    {
        public AttributeDetails(ListViewItem smartItem)
        {
            InitializeComponent();

            this.Text = smartItem.SubItems[4].Text;

            string[] names = new string[] { "ID (Dec)", "ID (Hex)", "Attribute", "Critical", "Type", "Threshold", "Value", "Worst", "Status", "Raw Data", "Flags" };

            for (int ixName = 0; ixName < names.Length; ixName++)
            {
                this.listViewDetails.Items.Add(new ListViewItem(new string[2] { names[ixName], smartItem.SubItems[ixName + 2].Text }));
            }

            // SubItems[1].Tag carries the critical flag of the attribute's definition.
            this.textBoxExplanation.Text = smartItem.ToolTipText + "\r\n\r\n"
                + (smartItem.SubItems[6].Text == "Pre-Fail" ? Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ExplanationTextPreFail : Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ExplanationTextAdvisory) + "\r\n\r\n"
                + ((bool)smartItem.SubItems[1].Tag ? Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ExplanationTextSuperCriticalYes : Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ExplanationTextSuperCriticalNo);
        }
    }
}
