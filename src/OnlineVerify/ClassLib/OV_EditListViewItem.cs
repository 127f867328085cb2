/*
 * ListView that lets the user edit a cell in place by double-clicking it. OnDoubleClick hit-tests
 * the cursor position. For a cell outside the first column, EditItem lays one shared hidden
 * multiline TextBox over that cell, fills it with the cell text, stores the cell in its Tag and
 * focuses it. While the box is shown, tb_TextChanged copies every change straight into the cell;
 * tb_Leave unhooks that copying and hides the box when focus moves away. A double-click on the
 * first column only reaches an EditItem overload that checks the selection and shows no editor.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Drawing;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 可编辑双击弹出编辑框的listview 用与呈现商品信息列表
    /// </summary>
    public class OV_EditListViewItem : System.Windows.Forms.ListView
    {
        /// <summary>
        /// The single editor reused for every cell; it is added to this control's Controls so it is
        /// drawn over the list.
        /// </summary>
        private TextBox text1;
        public OV_EditListViewItem()
        {
            text1 = new TextBox();
            // Multiline lets the box take the exact cell height from Bounds instead of a
            // single-line height fixed by the font.
            text1.Multiline = true;
            text1.Visible = false;
            this.GridLines = true;
            this.FullRowSelect = true;
            this.Controls.Add(text1);
        }
        /// <summary>
        /// 编辑操作方法
        /// </summary>
        /// <param name="subItem"></param>
        private void EditItem(ListViewItem.ListViewSubItem subItem)
        {
            // Nothing is edited unless a row is selected.
            if (SelectedItems.Count <= 0 )
            {
                return;
            }


            Rectangle rt = subItem.Bounds;
            text1.Bounds = rt;
            text1.BringToFront();
            // The text is loaded before TextChanged is hooked and before Tag is switched, so
            // loading it does not write into any cell.
            text1.Text = subItem.Text;
            text1.Leave += new EventHandler(tb_Leave);
            text1.TextChanged += new EventHandler(tb_TextChanged);
            text1.Visible = true;
            text1.Tag = subItem;
            text1.Select();
        }
        /// <summary>
        /// listviw的双击事件处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDoubleClick(EventArgs e)
        {
            Point pt = this.PointToClient(System.Windows.Forms.Cursor.Position);
            ListViewItem.ListViewSubItem subItem = this.HitTest(pt).SubItem;
            ListViewItem tempItem = this.HitTest(pt).Item;
            if (subItem != null)
            {
                // The first subitem's bounds cover the whole row, so the editor for that column
                // gets a rectangle one column wide and two pixels shorter than the row.
                if (tempItem.SubItems[0].Equals(subItem))
                {
                    EditItem(subItem, new Rectangle(tempItem.Bounds.Left, tempItem.Bounds.Top, this.Columns[0].Width, tempItem.Bounds.Height - 2));
                }
                else
                {
                    EditItem(subItem);
                }
            }
            // Calling the base afterwards still raises DoubleClick for any outside handlers.
            base.OnDoubleClick(e);
        }

        /// <summary>
        /// text1 失去焦点事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_Leave(object sender, EventArgs e)
        {
            // Unhooking TextChanged stops later changes to the hidden box from reaching the cell
            // it last edited.
            text1.TextChanged -= new EventHandler(tb_TextChanged);
            ( sender as TextBox ).Visible=false  ;
        }
        /// <summary>
        /// text1 text textbox 的改变响应事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            // Tag holds the cell being edited; this check skips the write while no cell has been
            // stored yet.
            if ((sender as TextBox).Tag is ListViewItem.ListViewSubItem)
            {
                (text1.Tag as ListViewItem.ListViewSubItem).Text = text1.Text;
            }
        }

        /// <summary>
        /// 点击第一列弹出编辑框操作（该处暂时没有处理）
        /// </summary>
        /// <param name="subItem"></param>
        /// <param name="rt"></param>
        private void EditItem(ListViewItem.ListViewSubItem subItem , Rectangle rt)
        {
            if (SelectedItems.Count <= 0)
            {
                return;
            }
            Rectangle rect = rt;
        }

        
    }
}
