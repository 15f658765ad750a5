/*
 * Fills in the SMART status dialog after it is constructed. SetWindowTitle sets the heading's text
 * and picks its icon from the status flags. Each AddItemToPanel call appends a bold title with an
 * icon and an indented, wrapped message to the scrolling panel. Because the panel flows top-down
 * without wrapping, each control sits on its own row in the order it was added.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.HomeServer.Controls;

namespace Microsoft.HomeServer.HomeServerConsoleTab
{
    /// <summary>
    /// The SMART status window: a heading for the disk's overall health, then one item for each
    /// problem found, in the order they are added.
    /// </summary>
    public partial class SmartStatus : Form
    {
        public SmartStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes false for the WMI prediction and unknown flags, so the icon depends only on
        /// isCritical and isWarning.
        /// </summary>
        public void SetWindowTitle(string title, bool isCritical, bool isWarning)
        {
            this.SetWindowTitle(title, isCritical, isWarning, false, false);
        }

        /// <summary>
        /// The icon follows the worst flag: critical or a WMI failure prediction, then unknown, then
        /// warning.
        /// </summary>
        public void SetWindowTitle(string title, bool isCritical, bool isWarning, bool isWmiFailurePredicted, bool isUnknown)
        {
            this.labelTitle.Text = title;

            // Example: isCritical false, isUnknown true and isWarning true give the question
            // image, because unknown is checked before warning.
            if (isCritical || isWmiFailurePredicted)
            {
                this.labelTitle.Image = CommonImages.ErrorImage16x16;
            }
            else if (isUnknown)
            {
                this.labelTitle.Image = CommonImages.QuestionImage16x16;
            }
            else if (isWarning)
            {
                this.labelTitle.Image = CommonImages.WarningImage16x16;
            }
            else
            {
                this.labelTitle.Image = CommonImages.GreenCheckImage16x16;
            }
        }

        /// <summary>
        /// Adds two controls, title then message, so the panel's children alternate title and
        /// message.
        /// </summary>
        public void AddItemToPanel(string title, string message, bool isCritical, bool isWarning)
        {
            TextImageLabel itemTitle = new TextImageLabel();
            itemTitle.AutoSize = true;
            itemTitle.FlatAppearance.BorderSize = 0;
            itemTitle.FlatStyle = FlatStyle.Flat;
            itemTitle.Font = new Font(this.Font, FontStyle.Bold);
            // Items have no unknown state. Critical outranks warning, and when neither flag is set
            // the item gets the green check.
            itemTitle.Image = isCritical ? CommonImages.ErrorImage16x16 : isWarning ? CommonImages.WarningImage16x16 : CommonImages.GreenCheckImage16x16;
            itemTitle.TabStop = false;
            itemTitle.Text = title;
            itemTitle.TextImageRelation = TextImageRelation.ImageBeforeText;

            Label itemMessage = new Label();
            itemMessage.AutoSize = true;
            // A height of 0 leaves the height unbounded, so with AutoSize the label grows downward
            // and wraps at the panel's client width less 30 pixels. That is 430 pixels for the
            // designer's 460-pixel panel while no scrollbar shows.
            itemMessage.MaximumSize = new Size(this.flowLayoutPanelItems.ClientSize.Width - 30, 0);
            // The 20-pixel left padding indents the message under its title's icon, and the
            // 8-pixel bottom padding separates it from the next item.
            itemMessage.Padding = new Padding(20, 0, 0, 8);
            itemMessage.Text = message;

            this.flowLayoutPanelItems.Controls.Add(itemTitle);
            this.flowLayoutPanelItems.Controls.Add(itemMessage);
        }
    }
}
