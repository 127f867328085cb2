/*
 * Sets up a FarPoint spreadsheet for the calculation method chosen in each data row and derives
 * codes and amounts from that row's numbers. A combo cell type offers four methods stored as "1"
 * to "4". The change handler and Cheng_kj then lock, unlock, grey and clear a row's input columns,
 * but only while the active sheet's Tag is 10121001 or 10121002. Get_jm_se_dm and Get_jm_se_dm_bak
 * read one row's numeric cells and return "1" or "0". Chang_jm_se_dm writes one of three fixed
 * texts with a code into column 12 and a computed amount into column 13. Cell (0,0)'s back colour
 * marks editable cells and RGB 238,238,238 marks locked ones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.Model;

using CRYPTOCXLib;
using Pelbevio.eTax.Common.Http4J;

using System.Resources;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Builds a new combo cell type on each call. The four labels pair by position with the
        /// item data "1" to "4", so the third label stores "3".
        /// </summary>
        private ComboBoxCellType ComboBoxCellType()
        {
            ComboBoxCellType cboType = new ComboBoxCellType();
            string[] items;
            string[] itemData;
            itemData = new string[4] { "1", "2", "3", "4" };
            items = new string[4] { "自动监测", "监测机构监测", "物料衡算", "排污系数" };
            cboType.ItemData = itemData;
            cboType.Items = items;
            // With EditorValue.ItemData the cell keeps the item data string rather than the label,
            // which is why Cheng_kj compares column 5 values against "1" to "4".
            cboType.EditorValue = EditorValue.ItemData;

            return cboType;
        }

        /// <summary>
        /// Re-applies the lock and colour layout to every data row at once. Each row's layout is
        /// chosen from its column 5 Tag rather than its Value, and rows whose Tag is none of "1" to
        /// "4" keep their current state.
        /// </summary>
        private void com_EditorValueChanged1(object sender, EventArgs e)
        {
            // Both tests parse the sheet Tag with Convert.ToInt32, so a Tag that is not an integer
            // string throws here. On any other sheet the handler changes nothing.
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 10121001 || Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 10121002)
            {
                // Rows 0 to 6 are skipped, so data starts at row index 7. The bound RowCount - 1
                // includes the last row, and a sheet with seven rows or fewer skips the loop.
                for (int i = 7; i <= this.fpSpread1.ActiveSheet.RowCount - 1; i++)
                {
                    // Methods "1" and "2" share one layout: columns 6 and 7 open for input, while
                    // columns 9 to 11 are locked, greyed and emptied. Cells[i, 5].Tag must be set,
                    // because ToString on a null Tag throws.
                    if (this.fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "1" || this.fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "2")
                    {

                        // Copying cell (0,0)'s back colour restores the sheet's normal editable
                        // look instead of hard-coding a colour.
                        this.fpSpread1.ActiveSheet.Cells[i, 7].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        this.fpSpread1.ActiveSheet.Cells[i, 6].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        this.fpSpread1.ActiveSheet.Cells[i, 7].Locked = false; ;
                        this.fpSpread1.ActiveSheet.Cells[i, 6].Locked = false; ;

                        this.fpSpread1.ActiveSheet.Cells[i, 9].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 10].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 11].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 9].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 10].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 11].Locked = true;

                        // Emptying the columns that were just locked stops figures entered under
                        // an earlier method from staying in the row.
                        this.fpSpread1.ActiveSheet.Cells[i, 9].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 10].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 11].Text = "";

                        if (this.fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() != "1" && this.fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "1")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, 13].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (this.fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() != "1" && this.fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "2")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 14].BackColor = Color.FromArgb(238, 238, 238);
                        }
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "4")
                    {
                        // Method "4" is the reverse of "1" and "2": columns 6 and 7 are locked and
                        // emptied, while columns 9 to 11 open for input.
                        this.fpSpread1.ActiveSheet.Cells[i, 7].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 6].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 7].Locked = true; ;
                        this.fpSpread1.ActiveSheet.Cells[i, 6].Locked = true; ;

                        this.fpSpread1.ActiveSheet.Cells[i, 7].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 6].Text = "";

                        this.fpSpread1.ActiveSheet.Cells[i, 9].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        this.fpSpread1.ActiveSheet.Cells[i, 10].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        this.fpSpread1.ActiveSheet.Cells[i, 11].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        this.fpSpread1.ActiveSheet.Cells[i, 9].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[i, 10].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[i, 11].Locked = false;
                        // Column 12 is locked under method "4" but keeps its current back colour.
                        this.fpSpread1.ActiveSheet.Cells[i, 12].Locked = true;
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "3")
                    {
                        // Method "3" locks and greys both groups, columns 6 and 7 and columns 9 to
                        // 11, so none of them accepts input.
                        this.fpSpread1.ActiveSheet.Cells[i, 7].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 6].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 7].Locked = true; ;
                        this.fpSpread1.ActiveSheet.Cells[i, 6].Locked = true; ;

                        this.fpSpread1.ActiveSheet.Cells[i, 9].BackColor = Color.FromArgb(238, 238, 238); ;
                        this.fpSpread1.ActiveSheet.Cells[i, 10].BackColor = Color.FromArgb(238, 238, 238); ;
                        this.fpSpread1.ActiveSheet.Cells[i, 11].BackColor = Color.FromArgb(238, 238, 238); ;
                        this.fpSpread1.ActiveSheet.Cells[i, 9].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 10].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 11].Locked = true;

                        // All five columns are emptied, so a row switched to method "3" keeps no
                        // figures from either group.
                        this.fpSpread1.ActiveSheet.Cells[i, 9].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 10].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 11].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 6].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 7].Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// Sets the layout for a single edited cell, and only when Column is 5 and Row lies from 7
        /// to the last row. jsff can force the "1" or "2" layout even when the cell holds another
        /// value, while the "3" and "4" layouts follow the cell value alone. Within each layout,
        /// the row's column 3 Tag decides which of columns 12, 13 and 14 open.
        /// </summary>
        private void Cheng_kj(string jsff,int Row,int Column)
        {
            int i = 0;
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 10121001 || Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 10121002)
            {
                // Row > 6 matches the loop start in the change handler. Any other column, or a row
                // outside that range, leaves the sheet untouched.
                if (Column==5 && Row>6 && Row<= this.fpSpread1.ActiveSheet.RowCount - 1)
                {
                    i = Row;

                    // Value.ToString() needs a non-null Value in column 5. Because of the OR,
                    // branch order decides the layout. For example, value "3" with jsff "2" fails
                    // the first test and runs the "2" layout, not "3".
                    if (this.fpSpread1.ActiveSheet.Cells[i, 5].Value.ToString() == "1" || jsff== "1")
                    {

                        // Same column 6 to 11 layout as the change handler uses for methods "1"
                        // and "2".
                        this.fpSpread1.ActiveSheet.Cells[i, 7].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        this.fpSpread1.ActiveSheet.Cells[i, 6].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        this.fpSpread1.ActiveSheet.Cells[i, 7].Locked = false; ;
                        this.fpSpread1.ActiveSheet.Cells[i, 6].Locked = false; ;

                        this.fpSpread1.ActiveSheet.Cells[i, 9].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 10].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 11].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 9].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 10].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 11].Locked = true;

                        this.fpSpread1.ActiveSheet.Cells[i, 9].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 10].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 11].Text = "";

                        // Substring(0, 6) needs a column 3 Tag of at least six characters, and a
                        // shorter Tag throws. Codes starting "101211" open column 13 and lock and
                        // empty column 12.
                        if (this.fpSpread1.ActiveSheet.Cells[i, 3].Tag.ToString().Substring(0,6) == "101211")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, 13].Locked = false;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 12].BackColor = Color.FromArgb(238, 238, 238);
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Value = "";
                        }
                        else if (this.fpSpread1.ActiveSheet.Cells[i, 3].Tag.ToString() == "101212302" )
                        {
                            // The exact code "101212302" is tested before the "101212" prefix
                            // because it also starts with that prefix. Testing it first gives it
                            // its own case, with column 14 opened and emptied.
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Locked = false;
                            this.fpSpread1.ActiveSheet.Cells[i, 14].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Text = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 12].Locked = false;
                            this.fpSpread1.ActiveSheet.Cells[i, 12].BackColor = Color.FromArgb(238, 238, 238);
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Value = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 13].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if(this.fpSpread1.ActiveSheet.Cells[i, 3].Tag.ToString().Substring(0,6) == "101212")
                        {
                            // Other codes starting "101212" open column 14 and lock columns 12 and
                            // 13. A column 3 Tag that matches none of the three tests leaves
                            // columns 12 to 14 as they were.
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Locked = false;
                            this.fpSpread1.ActiveSheet.Cells[i, 14].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Text = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 12].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 12].BackColor = Color.FromArgb(238, 238, 238);
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Value = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 13].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].BackColor = Color.FromArgb(238, 238, 238);
                        }
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[i, 5].Value.ToString() == "2" || jsff=="2")
                    {
                        // The "2" layout treats columns 6 to 11 the same way as "1". It differs
                        // for codes starting "101211", where both columns 12 and 13 end up locked.
                        this.fpSpread1.ActiveSheet.Cells[i, 7].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        this.fpSpread1.ActiveSheet.Cells[i, 6].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        this.fpSpread1.ActiveSheet.Cells[i, 7].Locked = false; ;
                        this.fpSpread1.ActiveSheet.Cells[i, 6].Locked = false; ;

                        this.fpSpread1.ActiveSheet.Cells[i, 9].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 10].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 11].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 9].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 10].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 11].Locked = true;

                        this.fpSpread1.ActiveSheet.Cells[i, 9].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 10].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 11].Text = "";

                        if (this.fpSpread1.ActiveSheet.Cells[i, 3].Tag.ToString().Substring(0, 6) == "101211")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, 13].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].BackColor = Color.FromArgb(238, 238, 238);
                            this.fpSpread1.ActiveSheet.Cells[i, 13].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 12].BackColor = Color.FromArgb(238, 238, 238);
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Value = "";
                        }
                        else if (this.fpSpread1.ActiveSheet.Cells[i, 3].Tag.ToString() == "101212302")
                        {
                            // Under method "2" only the exact code "101212302" keeps column 14
                            // open; the prefix branch below locks it for every other "101212"
                            // code.
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Locked = false;
                            this.fpSpread1.ActiveSheet.Cells[i, 14].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Text = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 12].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 12].BackColor = Color.FromArgb(238, 238, 238);
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Value = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 13].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (this.fpSpread1.ActiveSheet.Cells[i, 3].Tag.ToString().Substring(0, 6) == "101212")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 14].BackColor = Color.FromArgb(238, 238, 238);
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Text = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 12].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 12].BackColor = Color.FromArgb(238, 238, 238);
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Value = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 13].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].BackColor = Color.FromArgb(238, 238, 238);
                        }
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[i, 5].Value.ToString() == "4")
                    {
                        // The "4" layout locks and empties columns 6 and 7, opens only column 9 of
                        // the 9 to 11 group, and locks column 12 before the code test below
                        // unlocks it again.
                        this.fpSpread1.ActiveSheet.Cells[i, 7].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 6].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 7].Locked = true; ;
                        this.fpSpread1.ActiveSheet.Cells[i, 6].Locked = true; ;

                        this.fpSpread1.ActiveSheet.Cells[i, 7].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 6].Text = "";

                        this.fpSpread1.ActiveSheet.Cells[i, 9].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        this.fpSpread1.ActiveSheet.Cells[i, 10].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        this.fpSpread1.ActiveSheet.Cells[i, 11].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        this.fpSpread1.ActiveSheet.Cells[i, 9].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[i, 10].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 11].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 12].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 12].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;

                        // For both the "101211" and the "101212" prefix, column 12 ends unlocked
                        // with the editable colour, while column 13 or column 14 is locked.
                        // "101212302" has no case of its own here and takes the prefix branch.
                        if (this.fpSpread1.ActiveSheet.Cells[i, 3].Tag.ToString().Substring(0, 6) == "101211")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, 13].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].BackColor = Color.FromArgb(238, 238, 238);
                            this.fpSpread1.ActiveSheet.Cells[i, 13].Text = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 12].Locked = false;
                            this.fpSpread1.ActiveSheet.Cells[i, 12].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Value = "";
                        }
                        else if (this.fpSpread1.ActiveSheet.Cells[i, 3].Tag.ToString().Substring(0, 6) == "101212")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 14].BackColor = Color.FromArgb(238, 238, 238);
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Text = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 12].Locked = false;
                            this.fpSpread1.ActiveSheet.Cells[i, 12].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Value = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 13].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].BackColor = Color.FromArgb(238, 238, 238);
                        }
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[i, 5].Value.ToString() == "3")
                    {
                        // The "3" layout locks columns 6, 7 and 9 to 11, then opens column 13 for
                        // "101211" codes or column 14 for "101212" codes, with column 12 locked in
                        // both cases.
                        this.fpSpread1.ActiveSheet.Cells[i, 7].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 6].BackColor = Color.FromArgb(238, 238, 238);
                        this.fpSpread1.ActiveSheet.Cells[i, 7].Locked = true; ;
                        this.fpSpread1.ActiveSheet.Cells[i, 6].Locked = true; ;

                        this.fpSpread1.ActiveSheet.Cells[i, 9].BackColor = Color.FromArgb(238, 238, 238); ;
                        this.fpSpread1.ActiveSheet.Cells[i, 10].BackColor = Color.FromArgb(238, 238, 238); ;
                        this.fpSpread1.ActiveSheet.Cells[i, 11].BackColor = Color.FromArgb(238, 238, 238); ;
                        this.fpSpread1.ActiveSheet.Cells[i, 9].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 10].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[i, 11].Locked = true;

                        this.fpSpread1.ActiveSheet.Cells[i, 9].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 10].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 11].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 6].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[i, 7].Text = "";

                        if (this.fpSpread1.ActiveSheet.Cells[i, 3].Tag.ToString().Substring(0, 6) == "101211")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, 13].Locked = false;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].Text = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 12].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 12].BackColor = Color.FromArgb(238, 238, 238);
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Value = "";

                        }
                        else if (this.fpSpread1.ActiveSheet.Cells[i, 3].Tag.ToString().Substring(0, 6) == "101212")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Locked = false;
                            this.fpSpread1.ActiveSheet.Cells[i, 14].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            this.fpSpread1.ActiveSheet.Cells[i, 14].Text = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 12].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 12].BackColor = Color.FromArgb(238, 238, 238);
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[i, 12].Value = "";

                            this.fpSpread1.ActiveSheet.Cells[i, 13].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[i, 13].BackColor = Color.FromArgb(238, 238, 238);
                        }
                    }
                    // Whichever layout ran, columns 6, 7 and 9 to 12 of the row are emptied
                    // afterwards, so every method change starts from blank inputs. Columns 13 and
                    // 14 are cleared only by the branches above that set them.
                    this.fpSpread1.ActiveSheet.Cells[i, 6].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[i, 7].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[i, 9].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[i, 10].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[i, 11].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[i, 12].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[i, 12].Value = "";
                }
            }
        }

        /// <summary>
        /// Returns "1" when the column 7 amount is above the column 10 amount or is zero or less,
        /// and "0" otherwise. For example, column 7 = 120 with column 10 = 100 gives "1", and 80
        /// with 100 gives "0".
        /// </summary>
        private string Get_jm_se_dm(int Row)
        {
            decimal ysze = 0.00M, pfbz = 0.00M, jm_bl = 0.00M, ss_jmse = 0.00M, fstsy = 0.00M;
            string sZzsfc_Dm = "0";
            // Calling ToString on both Tags requires the row's column 3 and column 5 Tags to be
            // set; a null Tag throws before any cell text is converted.
            string jmsm_dm = this.fpSpread1.ActiveSheet.Cells[Row, 3].Tag.ToString();
            string cellValue = this.fpSpread1.ActiveSheet.Cells[Row, 5].Tag.ToString();

            // Each cell's text goes through TS_DataConvert.GetDecimalFromCellText, so the
            // comparisons below work on decimals, not strings.
            ysze = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 6].Text);
            ss_jmse = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 7].Text);
            pfbz= TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 10].Text);
            fstsy = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 13].Text);
            jm_bl = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 7].Text);

            // The single | evaluates both comparisons, and either one being true is enough to set
            // the flag.
            if (ss_jmse > pfbz | ss_jmse <= 0)
            {
                sZzsfc_Dm = "1";
            }
            return sZzsfc_Dm;
        }
        /// <summary>
        /// Returns "1" if any check for the row's method holds and "0" otherwise. Each check can
        /// only set the flag, never clear it, so the order of the checks does not change the
        /// result. Only column 5 Tags "1" and "2" are examined; any other Tag returns "0".
        /// </summary>
        private string Get_jm_se_dm_bak(int Row)
        {
            decimal ysze = 0.00M, pfbz0 = 0.00M,pfbz=0.00M,qtdl0=0.00M,qtdl=0.00M, fstsy = 0.00M,bj=0.00M;
            string sZzsfc_Dm = "0";
            string jmsm_dm= this.fpSpread1.ActiveSheet.Cells[Row, 3].Tag.ToString();
            string cellValue = this.fpSpread1.ActiveSheet.Cells[Row, 5].Tag.ToString();

            ysze = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 6].Text);
            pfbz0 = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 9].Text);
            pfbz = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 11].Text);
            qtdl0 = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 12].Text);
            qtdl = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 14].Text);
            fstsy = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 13].Text);
            bj = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 7].Text);



            // Under method "1" the flag is set when column 7 exceeds column 13, or when column 11
            // is zero or less and column 6 exceeds column 12.
            if (cellValue == "1")
            {
                if (bj > fstsy)
                {
                    sZzsfc_Dm = "1";
                }
                if (pfbz <= 0 && ysze > qtdl0)
                {
                    sZzsfc_Dm = "1";
                }
                // The column 14 limit applies only when it is positive. The four codes 101212301
                // to 101212304 compare column 13 with it directly, and all other codes compare
                // with it times 1000. For example, column 14 = 0.5 and column 13 = 600 gives 600 >
                // 500 on another code, so "1".
                if (qtdl > 0)
                {
                    if (jmsm_dm == "101212301" || jmsm_dm == "101212302" || jmsm_dm == "101212303" || jmsm_dm == "101212304")
                    {
                        if (fstsy > qtdl )
                        {
                            sZzsfc_Dm = "1";
                        }
                    }
                    else
                    {
                        if (fstsy > qtdl * 1000)
                        {
                            sZzsfc_Dm = "1";
                        }
                    }
                }
            }
            else if (cellValue == "2")
            {
                // Method "2" uses column 9 in place of columns 7 and 6. The flag is set when
                // column 9 exceeds column 13, or when column 11 is zero or less and column 9
                // exceeds column 12; the column 14 test repeats the method "1" rule.
                if (pfbz0 > fstsy)
                {
                    sZzsfc_Dm = "1";
                }
                if (pfbz <= 0 && pfbz0 > qtdl0)
                {
                    sZzsfc_Dm = "1";
                }
                if (qtdl > 0)
                {
                    if (jmsm_dm == "101212301" || jmsm_dm == "101212302" || jmsm_dm == "101212303" || jmsm_dm == "101212304")
                    {
                        if (fstsy > qtdl)
                        {
                            sZzsfc_Dm = "1";
                        }
                    }
                    else
                    {
                        if (fstsy > qtdl * 1000)
                        {
                            sZzsfc_Dm = "1";
                        }
                    }
                }
            }
            return sZzsfc_Dm;
        }
        /// <summary>
        /// Picks one of three fixed texts and codes for column 12 by comparing column 6 with the
        /// column 10 limit and with 50% and 70% of it. It then writes into column 13 an amount
        /// derived from column 11 divided by a value looked up for the row's column 3 code.
        /// </summary>
        private void Chang_jm_se_dm(int Row)
        {
            decimal ysze = 0.00M, pfbz0 = 0.00M, ss_jmse = 0.00M, bgs=0.00M;

            string jmsm_dm = this.fpSpread1.ActiveSheet.Cells[Row,3].Tag.ToString();
            string cellValue = this.fpSpread1.ActiveSheet.Cells[Row, 5].Tag.ToString();

            ysze = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 6].Text);
            pfbz0 = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 10].Text);
            // The two fractions split the range below the limit. For example, pfbz0 = 100 gives
            // pfbz70 = 70.0 and pfbz50 = 50.0.
            decimal pfbz70 = pfbz0 * 0.7M;
            decimal pfbz50 = pfbz0 * 0.5M;
            ss_jmse = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[Row, 11].Text);

            string str_Jmsm_Dm = "";
            string str_Jmsm_Dm_Old = "";
            string xmlcode = "";
            str_Jmsm_Dm = jmsm_dm;
            str_Jmsm_Dm_Old = str_Jmsm_Dm;
            // If either lookup or the conversion throws, the exception is swallowed and bgs keeps
            // 0, so the guards below write 0 instead of dividing.
            try
            {
                str_Jmsm_Dm = Get_xmlcode(str_Jmsm_Dm_Old);
                xmlcode = Get_xmlcode_dlz(str_Jmsm_Dm_Old);
                // bgs is the divisor for every column 13 amount written below.
                bgs = TS_DataConvert.GetDecimalFromCellText(xmlcode);
            }
            catch
            {
            }

            // Branch order decides the band. With calcFinishedFlag "Y", every column 6 value up to
            // the limit takes this branch, so for a positive limit the 50% and 70% bands are
            // reached only when the flag is not "Y".
            if (ysze<=pfbz0&& calcFinishedFlag == "Y")
            {
                this.fpSpread1.ActiveSheet.Cells[Row, 12].Text = "依法设立的城乡污水集中处理、生活垃圾集中处理场所排放相应应税污染物，不超过国家和地方规定的排放标准的暂予免征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十二条第（三）款";
                this.fpSpread1.ActiveSheet.Cells[Row, 12].Tag = "0016064003";
                // The bgs == 0 test yields 0 instead of a DivideByZeroException; otherwise the
                // full ratio is written. For example, column 11 = 200 and bgs = 4 give "50".
                this.fpSpread1.ActiveSheet.Cells[Row, 13].Text = (bgs == 0 ? 0 : ss_jmse / bgs).ToString();
            }
            else if (ysze >= pfbz50 && ysze < pfbz70)
            {
                this.fpSpread1.ActiveSheet.Cells[Row, 12].Text = "纳税人排放应税大气污染物或者水污染物的浓度值低于国家和地方规定的污染物排放标准百分之三十的减征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十三条";
                this.fpSpread1.ActiveSheet.Cells[Row, 12].Tag = "0016064006";
                // This band covers 50% of the limit up to but not including 70%, and the ratio is
                // scaled by 0.25. For example, 200 / 4 * 0.25M gives 12.50, written as "12.50".
                this.fpSpread1.ActiveSheet.Cells[Row, 13].Text = (bgs == 0 ? 0 : ss_jmse / bgs*0.25M).ToString();
            }
            else if (ysze < pfbz50)
            {
                this.fpSpread1.ActiveSheet.Cells[Row, 12].Text = "纳税人排放应税大气污染物或者水污染物的浓度值低于国家和地方规定的污染物排放标准百分之五十的减征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十三条";
                this.fpSpread1.ActiveSheet.Cells[Row, 12].Tag = "0016064007";
                // Below 50% of the limit the ratio is scaled by 0.50, so the same 200 and 4 give
                // "25.00".
                this.fpSpread1.ActiveSheet.Cells[Row, 13].Text = (bgs == 0 ? 0 : ss_jmse / bgs*0.50M).ToString();
            }
            else
            {
                // When no band matches, column 13 ends as "0" with an empty Tag, and column 12
                // keeps whatever text and Tag it already held.
                this.fpSpread1.ActiveSheet.Cells[Row, 13].Text = "";
                this.fpSpread1.ActiveSheet.Cells[Row, 13].Tag = "";

                this.fpSpread1.ActiveSheet.Cells[Row, 13].Text = "0";
            }
        }
    }
}
