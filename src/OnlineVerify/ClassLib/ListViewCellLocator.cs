using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class ListViewCellLocator
    {
        [DllImport("user32", EntryPoint = "GetScrollPos")]
        public static extern int GetScrollPos(int hwnd, int nBar);

        public static OV_ListViewCell GetCell(ListView listView, int x, int y)
        {

            OV_ListViewCell cell = new OV_ListViewCell();
            cell.Item = listView.GetItemAt(x, y);

            // No row under the point, for example below the last item, so no cell.
            if (cell.Item == null)
                return null;
            cell.ItemIndex = cell.Item.Index;

            // now find the sub item:
            int colX = cell.Item.GetBounds(ItemBoundsPortion.Entire).Left;

            // Column widths are added in collection order from the row's left edge, which moves
            // with the horizontal scroll (it is in client coordinates, as x is). Example:
            // widths 100 and 80, left 0, x 130 gives the second column with X 100 and
            // width 80.
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                if (x >= colX
                    && x < colX + listView.Columns[i].Width)
                {
                    cell.Column = listView.Columns[i];

                    Rectangle rt = cell.Item.GetBounds(ItemBoundsPortion.Entire);
                    cell.Bounds = new Rectangle(colX, rt.Y, listView.Columns[i].Width, rt.Height); ;
                    break;
                }
                colX += listView.Columns[i].Width;
            }

            // A point right of the last column matches no column.
            if (cell.Column == null)
                return null;

            return cell;
        }
    }
}
