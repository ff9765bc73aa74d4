// Stand-in for the product's print library SozokPrn33.dll, which holds the sheet layouts and draws
// them. It draws a sheet as its layout id and page number, then each block of rows side by side,
// one row's values a line of text.
using System.Data;
using System.Drawing;

namespace SozokPrn33
{
    /// <summary>
    /// Draws a sheet.
    /// </summary>
    public static class SheetPrinter
    {
        public static void Draw(Graphics g_, Rectangle bounds_, string layoutId_, DataRow[][] blocks_, int pageNo_)
        {
            using (Font font = new Font(FontFamily.GenericMonospace, 7f))
            {
                float lineHeight = font.GetHeight(g_);
                g_.DrawString(layoutId_ + "  " + pageNo_, font, Brushes.Black, bounds_.Left, bounds_.Top);
                if (blocks_ == null)
                {
                    return;
                }
                float blockWidth = (float)bounds_.Width / blocks_.Length;
                for (int block = 0; block < blocks_.Length; block++)
                {
                    float y = bounds_.Top + lineHeight * 2;
                    foreach (DataRow row in blocks_[block])
                    {
                        g_.DrawString(string.Join(" ", row.ItemArray), font, Brushes.Black, bounds_.Left + block * blockWidth, y);
                        y += lineHeight;
                    }
                }
            }
        }
    }
}
