// Stand-in for the Windows Home Server SDK's console controls (served by no
// package registry): only the members that the console tab uses, drawn with
// plain Windows Forms.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.HomeServer.Controls
{
    public class TextImageLabel : Button
    {
    }

    public class ConsoleToolBar : ToolStrip
    {
    }

    public class ConsoleToolBarButton : ToolStripButton
    {
    }

    /// <summary>
    /// A details list that draws its own rows: an ImageSubItem shows the image that its
    /// ImageKey names in SmallImageList beside its text.
    /// </summary>
    public class FancyListView : ListView
    {
        public FancyListView()
        {
            this.DrawColumnHeader += (sender, e) => e.DrawDefault = true;
            this.DrawItem += (sender, e) => e.DrawDefault = this.View != View.Details;
            this.DrawSubItem += this.DrawImageSubItem;
        }

        public ImageList BitmapList { get; set; }

        private void DrawImageSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            bool selected = e.Item.Selected;
            Rectangle textBounds = e.Bounds;
            using (Brush background = new SolidBrush(selected ? SystemColors.Highlight : this.BackColor))
            {
                e.Graphics.FillRectangle(background, e.Bounds);
            }

            ImageSubItem imageSubItem = e.SubItem as ImageSubItem;
            if (imageSubItem != null && this.SmallImageList != null && imageSubItem.ImageKey != null && this.SmallImageList.Images.ContainsKey(imageSubItem.ImageKey))
            {
                e.Graphics.DrawImage(this.SmallImageList.Images[imageSubItem.ImageKey], e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - 16) / 2, 16, 16);
                textBounds.X += 20;
                textBounds.Width -= 20;
            }

            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, this.Font, textBounds, selected ? SystemColors.HighlightText : this.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        public class ImageSubItem : ListViewItem.ListViewSubItem
        {
            public string ImageKey { get; set; }
        }
    }

    public static class QMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>
    /// Placeholder art: a plain square of a different colour for each image.
    /// </summary>
    public static class CommonImages
    {
        public static Bitmap GreenCheckImage16x16 { get { return Plain(Color.ForestGreen); } }

        public static Bitmap WarningImage16x16 { get { return Plain(Color.Gold); } }

        public static Bitmap ErrorImage16x16 { get { return Plain(Color.Red); } }

        public static Bitmap QuestionImage16x16 { get { return Plain(Color.DodgerBlue); } }

        private static Bitmap Plain(Color color)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(color);
            }
            return bitmap;
        }
    }
}
