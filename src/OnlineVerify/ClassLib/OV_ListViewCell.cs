/*
 * Holds one list view cell found by a hit test: the row item, its index, the column header and the
 * cell rectangle. ListViewCellLocator.GetCell fills all four fields. It returns null instead of a
 * cell whose Item or Column is unset.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class OV_ListViewCell
    {
        #region Fields (4) 

        private System.Drawing.Rectangle _bounds;
        private ColumnHeader _column;
        private ListViewItem _item;
        private int _itemIndex;

        #endregion Fields 

        #region Properties (4) 

        /// <summary>
        /// GetCell builds this rectangle from the column's left edge and width and the row's top
        /// and height, all in list view client coordinates.
        /// </summary>
        public System.Drawing.Rectangle Bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        public ColumnHeader Column
        {
            get { return _column; }
            set { _column = value; }
        }

        public ListViewItem Item
        {
            get { return _item; }
            set { _item = value; }
        }

        public int ItemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }

        #endregion Properties 
    }
}
