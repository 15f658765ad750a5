// Stand-in for the Windows Home Server SDK's console-tab contract: what the
// console stand-in reads from an add-in's tab class.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.HomeServer.Common.Client
{
    public interface IConsoleTab
    {
        string TabText { get; }

        Bitmap TabImage { get; }

        Control TabControl { get; }
    }
}
