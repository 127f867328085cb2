/*
 * Edits the rental taxable information for one property. LoadInfo reads the stored rental detail
 * records into the first grid and copies the latest record, plus its active relief rows, into the
 * editable second grid. When no record exists, it prepares a new entry that starts on the first
 * day of the month after the acquisition date. button_save_Click validates the second grid one
 * check at a time, stopping with a warning at the first failure, then calls fyysxx_save and
 * refreshes through LoadInfo on success. The two methods share pubLx ("add" or "mod", set by
 * LoadInfo), which decides whether save runs the overlap check, how it sets the change date and
 * whether it queries earlier declarations.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class FormTS_FCSY_CZYSXX : Form
    {
        private System.ComponentModel.IContainer components = null;

        // 传入的参数
        private string pubFyxxuuid = string.Empty;

        // 定义变量
        private string pubLx = string.Empty;
        //减免税优惠1 
        private string pubOldjmsuuid1 = string.Empty;
        //减免税优惠2
        private string pubOldjmsuuid2 = string.Empty;
        //减免税优惠3 
        private string pubOldjmsuuid3 = string.Empty;
        //减免税优惠4 
        private string pubOldjmsuuid4 = string.Empty;

        /// <summary>
        /// Set only by the constructor. The value "1" makes LoadInfo disable the save, new and
        /// delete buttons; any other value enables them.
        /// </summary>
        private string pubNsywflag = string.Empty;

        /// <summary>
        /// Fills the header controls from the caller's values and keeps the property uuid for the
        /// Load handler. cqsj goes through Convert.ToDateTime, so text that does not parse as a
        /// date throws here, before the form is shown.
        /// </summary>
        public FormTS_FCSY_CZYSXX(string fyxxuuid, string dz, string cqsj, string jzmj, string nsyw_flag)
        {
            // Must come first, because the text boxes and date picker assigned below are created
            // by this call.
            InitializeComponent();
            this.pubFyxxuuid = fyxxuuid;
            this.textBoxAddress.Text = dz;
            this.textBoxFloorArea.Text = jzmj;
            // LoadInfo and the save checks read the picker's Text, not this Value. They take its
            // first four characters as the year and compare it as a string with yyyy-MM-dd dates,
            // so the display format must begin with a four-digit year.
            this.dateTimePickerStart.Value = Convert.ToDateTime(cqsj);
            this.pubNsywflag = nsyw_flag;
        }

        /// <summary>
        /// The grids are filled on Load rather than in the constructor; save calls the same
        /// LoadInfo again to refresh after a successful write.
        /// </summary>
        private void FormTS_FCSY_CZYSXX_Load(object sender, EventArgs e)
        {
            // 加载界面初始数据
            LoadInfo(this.pubFyxxuuid);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted literal of the filter
        /// strings built below, e.g. a'b becomes a''b. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Resets both grids and refills them for the given property. It sets pubLx to "mod" when
        /// rental detail records exist and "add" otherwise, and locks or unlocks the
        /// declared-period cells to match. Save relies on the cells written here, above all the
        /// hidden change date in [4,2] and the record uuid in [1,6].
        /// </summary>
        private void LoadInfo(string fyxxuuid)
        {
            // Runs on every reload, so the button state always follows the flag passed to the
            // constructor.
            if (this.pubNsywflag == "1")
            {
                this.button_save.Enabled = false;
                this.button_new.Enabled = false;
                this.button_del.Enabled = false;
            }
            else
            {
                this.button_save.Enabled = true;
                this.button_new.Enabled = true;
                this.button_del.Enabled = true;
            }

            // Shrinks the detail sheet back to two rows by removing everything between the first
            // and the last row. For example, 5 rows loses 3 rows starting at row 1, so a reload
            // after save starts from the same shape.
            if (this.fpSpread1.ActiveSheet.RowCount > 2)
            {
                this.fpSpread1.ActiveSheet.RemoveRows(1, this.fpSpread1.ActiveSheet.RowCount - 2);
            }

            // Clears data columns 1–11 of row 1 so that values from an earlier load do not survive
            // when no records are found.
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 3].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 4].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 5].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 6].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 7].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 8].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 9].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 10].Text = "";
            this.fpSpread1.ActiveSheet.Cells[1, 11].Text = "";

            // 核定日期格置灰
            this.fpSpread2.ActiveSheet.Cells[4, 2].Locked = true;
            // The text color equals the background below, so the change date written into this
            // cell stays stored for save but cannot be read on screen.
            this.fpSpread2.ActiveSheet.Cells[4, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.fpSpread2.ActiveSheet.Cells[4, 2].ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);

            // 核定减免信息栏字体变白
            this.fpSpread2.ActiveSheet.Cells[4, 0].ForeColor = System.Drawing.Color.FromArgb(220, 236, 253);

            //租金明细单元格
            FarPoint.Win.Spread.SheetView ssjmxzXXMX = this.fpSpread1.Sheets[0];
            //租金明细数据表
            IList<TS_CXS_CZJZSYMXB> lsTS_CXS_CZJZSYMXB = BLLFactory.BLLInstance.CreateTS_CXS_CZJZSYMXB().GetModelList("fyxxuuid='" + EscapeSqlValue(fyxxuuid) + "' order by sbzjsszlqq");
            // A record already exists, so the form switches to edit mode and shows the latest
            // period.
            if (lsTS_CXS_CZJZSYMXB.Count > 0)
            {
                // 已存在应税信息，根据 减免性质中有无金额判断有无减免信息，请不能修改变更日期
                this.fpSpread2.ActiveSheet.Cells[3, 2].Locked = true;
                this.fpSpread2.ActiveSheet.Cells[3, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                this.fpSpread2.ActiveSheet.Cells[3, 4].Locked = true;
                this.fpSpread2.ActiveSheet.Cells[3, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                this.pubLx = "mod";

                this.AddRow_fpSpread1();
                // Fills sheet rows 1 to RowCount-1 from list entries 0 onward, in the query's
                // period-start order, so the last sheet row holds the latest period.
                for (int i = 0; i < ssjmxzXXMX.RowCount - 1; i++)
                {
                    ssjmxzXXMX.Cells[i + 1, 1].Text = lsTS_CXS_CZJZSYMXB[i].czmj.ToString();
                    ssjmxzXXMX.Cells[i + 1, 2].Text = lsTS_CXS_CZJZSYMXB[i].htzjzsr.ToString();
                    ssjmxzXXMX.Cells[i + 1, 3].Text = lsTS_CXS_CZJZSYMXB[i].htydzlqq.ToString();
                    ssjmxzXXMX.Cells[i + 1, 4].Text = lsTS_CXS_CZJZSYMXB[i].htydzlqz.ToString();
                    ssjmxzXXMX.Cells[i + 1, 5].Text = lsTS_CXS_CZJZSYMXB[i].sbzjsszlqq.ToString();
                    ssjmxzXXMX.Cells[i + 1, 6].Text = lsTS_CXS_CZJZSYMXB[i].sbzjsszlqz.ToString();
                    ssjmxzXXMX.Cells[i + 1, 7].Text = lsTS_CXS_CZJZSYMXB[i].czfnsrsbh.ToString();
                    ssjmxzXXMX.Cells[i + 1, 8].Text = lsTS_CXS_CZJZSYMXB[i].czfnsrmc.ToString();
                    ssjmxzXXMX.Cells[i + 1, 9].Text = lsTS_CXS_CZJZSYMXB[i].sbzjsr.ToString();
                    // jmshj is compared as a nullable value. A null or zero total shows "否", and
                    // only a positive total shows "是".
                    if (lsTS_CXS_CZJZSYMXB[i].jmshj > 0 && lsTS_CXS_CZJZSYMXB[i].jmshj != null)
                    {
                        ssjmxzXXMX.Cells[i + 1, 10].Text = "是";
                    }
                    else
                    {
                        ssjmxzXXMX.Cells[i + 1, 10].Text = "否";
                    }
                    // Column 11 keeps the record's uuid. The latest one is copied into [1,6],
                    // which save reads back as the key of the record being changed.
                    ssjmxzXXMX.Cells[i + 1, 11].Text = lsTS_CXS_CZJZSYMXB[i].czsyuuid.ToString();

                    // 最新一条明细为1
                    if (i == ssjmxzXXMX.RowCount - 2)
                    {
                        // Flags only the latest period. With 4 sheet rows, i runs 0..2, and only i
                        // = 2 (row 3) gets "1".
                        ssjmxzXXMX.Cells[i + 1, 0].Text = "1";
                    }
                    else
                    {
                        ssjmxzXXMX.Cells[i + 1, 0].Text = "0";
                    }
                }
                
                //出租面积 	合同租金总收入
                this.fpSpread2.ActiveSheet.Cells[0, 2].Text = this.fpSpread1.ActiveSheet.Cells[ssjmxzXXMX.RowCount - 1, 1].Text;
                // Every summary cell is copied from the last detail row, so the second grid always
                // edits the latest record.
                this.fpSpread2.ActiveSheet.Cells[0, 4].Text = this.fpSpread1.ActiveSheet.Cells[ssjmxzXXMX.RowCount - 1, 2].Text;
                
                //合同约定租赁期起止 	承租方纳税人识别号 	承租方纳税人名称
                this.fpSpread2.ActiveSheet.Cells[1, 2].Text = this.fpSpread1.ActiveSheet.Cells[ssjmxzXXMX.RowCount - 1, 3].Text;
                this.fpSpread2.ActiveSheet.Cells[1, 4].Text = this.fpSpread1.ActiveSheet.Cells[ssjmxzXXMX.RowCount - 1, 4].Text;
                this.fpSpread2.ActiveSheet.Cells[2, 2].Text = this.fpSpread1.ActiveSheet.Cells[ssjmxzXXMX.RowCount - 1, 7].Text;
                this.fpSpread2.ActiveSheet.Cells[2, 4].Text = this.fpSpread1.ActiveSheet.Cells[ssjmxzXXMX.RowCount - 1, 8].Text;

                //申报租金所属租赁期	申报租金收入
                this.fpSpread2.ActiveSheet.Cells[3, 2].Text = this.fpSpread1.ActiveSheet.Cells[ssjmxzXXMX.RowCount - 1, 5].Text;
                // These cells get the declared period start and end, locked above so an existing
                // period cannot be retyped. Save appends "-01" to both.
                this.fpSpread2.ActiveSheet.Cells[3, 4].Text = this.fpSpread1.ActiveSheet.Cells[ssjmxzXXMX.RowCount - 1, 6].Text;
                // The declared rental income is the first value save validates.
                this.fpSpread2.ActiveSheet.Cells[4, 4].Text = this.fpSpread1.ActiveSheet.Cells[ssjmxzXXMX.RowCount - 1, 9].Text;


                //应税信息uuid
                this.fpSpread2.ActiveSheet.Cells[1, 6].Text = this.fpSpread1.ActiveSheet.Cells[ssjmxzXXMX.RowCount - 1, 11].Text;

                //查询最新的一笔应税信息
                string nvcuudi = "";
                // nvcuudi is the latest record's uuid and keys the relief query. The hidden
                // change-date cell gets the day before that record's period start, so 2017-03-01
                // gives 2017-02-28.
                nvcuudi = this.fpSpread1.ActiveSheet.Cells[ssjmxzXXMX.RowCount - 1, 11].Text;

                //带加载减免税信息
                this.fpSpread2.ActiveSheet.Cells[4, 2].Text = Convert.ToDateTime(this.fpSpread1.ActiveSheet.Cells[ssjmxzXXMX.RowCount - 1, 5].Text).AddDays(-1d).ToString("yyyy-MM-dd");

                // Blanks relief rows 7–10, columns 1–7, so that relief rows from a previous load
                // do not remain when the latest record has fewer entries.
                for (int i = 1; i <= 4; i++)
                {
                    this.fpSpread2.ActiveSheet.Cells[i + 6, 1].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[i + 6, 2].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[i + 6, 3].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[i + 6, 4].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[i + 6, 5].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[i + 6, 6].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[i + 6, 7].Text = "";
                }

                FarPoint.Win.Spread.SheetView ssjmxzText = this.fpSpread2.Sheets[0];

                // Only active relief rows (yxbz='Y') tied to the latest record's uuid are shown.
                // Result i goes to sheet row i+7, with its uuid in column 6, which save keeps, and
                // its type code in column 7.
                IList<TS_CXS_YSJMXZXX> lsYSJMXZXX = BLLFactory.BLLInstance.CreateTS_CXS_YSJMXZXX().GetModelList("ysuuid='" + EscapeSqlValue(nvcuudi) + "' and yxbz='Y'");

                if (lsYSJMXZXX.Count > 0)
                {
                    for (int i = 0; i < lsYSJMXZXX.Count; i++)
                    {
                        ssjmxzText.Cells[i + 7, 1].Text = lsYSJMXZXX[i].ssjmxz_dm.ToString();
                        ssjmxzText.Cells[i + 7, 2].Text = lsYSJMXZXX[i].jmszjsr.ToString();
                        ssjmxzText.Cells[i + 7, 3].Text = lsYSJMXZXX[i].yjmsje_1.ToString();
                        ssjmxzText.Cells[i + 7, 4].Text = lsYSJMXZXX[i].yxqq.ToString();
                        ssjmxzText.Cells[i + 7, 5].Text = lsYSJMXZXX[i].yxqz.ToString();
                        ssjmxzText.Cells[i + 7, 6].Text = lsYSJMXZXX[i].uuid.ToString();
                        ssjmxzText.Cells[i + 7, 7].Text = lsYSJMXZXX[i].jmzlx_dm.ToString();
                    }
                }
            }
            else
            {
                //无税源应税信息，则新增一笔应税信息租金取得日期为房产取得日期的次月初 需要核对备案编号是否为空 是否有减免信息
                this.pubLx = "add";

                // No record exists yet. The default change date becomes the first day of the month
                // after the acquisition date shown in the picker.
                string nvcCurrentTime = "";
                nvcCurrentTime = this.dateTimePickerStart.Text;
                // December rolls into the next year, e.g. 2016-12-03 becomes 2017-01-01.
                if (Convert.ToDateTime(nvcCurrentTime).Month == 12)
                {
                    nvcCurrentTime = (Convert.ToDateTime(nvcCurrentTime).Year+1).ToString() + "-01-01";
                }
                else
                {
                    // Months 9–11 give a two-digit next month (2016-10-15 becomes 2016-11-01).
                    // Earlier months get a "0" pad (2016-08-15 becomes 2016-09-01).
                    if (Convert.ToDateTime(nvcCurrentTime).Month >= 9)
                    {
                        nvcCurrentTime = nvcCurrentTime.Substring(0, 4) + "-" + (Convert.ToDateTime(nvcCurrentTime).Month + 1).ToString() + "-01";
                    }
                    else
                    {
                        nvcCurrentTime = nvcCurrentTime.Substring(0, 4) + "-0" + (Convert.ToDateTime(nvcCurrentTime).Month + 1).ToString() + "-01";
                    }
                }

                //核定日期默认
                this.fpSpread2.Sheets[0].Cells[4, 2].Text = nvcCurrentTime;

                // 申报租金所属租赁期格可编辑
                this.fpSpread2.ActiveSheet.Cells[3, 2].Locked = false;
                // The declared period is unlocked here because a new entry has to be typed in. The
                // mod branch locks the same two cells.
                this.fpSpread2.ActiveSheet.Cells[3, 2].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

                this.fpSpread2.ActiveSheet.Cells[3, 4].Locked = false;
                this.fpSpread2.ActiveSheet.Cells[3, 4].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            }
        }

        /// <summary>
        /// Closes without saving, reporting Cancel to the caller.
        /// </summary>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            // Cancel Click
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Reads the second grid, checks amounts, dates and relief rows in a fixed order, and
        /// returns at the first failure after a warning. It then settles the change date according
        /// to pubLx, confirms with the user, writes through fyysxx_save and reloads. Nothing is
        /// written unless every check passes.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            // 出租面积
            string nvcArea = "";

            // 合同租金总收入
            string nvcHtzsr = "";

            // 合同租赁期起
            string nvcHtzlqq = "";

            // 合同租赁期止
            string nvcHtzlqz = "";

            //房产取得时间
            string nvcFcqdsj = "";

            //建筑面积
            string nvcJzmj = "";

            //申报租金所属租赁期起
            string nvcRentQq = "";

            //申报租金所属租赁期止
            string nvcRentQz = "";

            //变更日期
            string nvcSbzlqq = "";

            // 申报租金收入
            string nvcSr = "";

            //减免税性质 1
            string nvcJmsxz_dm_1 = "";
            //减免税原值 1
            string nvcJmsyz_1 = "";
            //月减免税额 1
            string nvcJmse_1 = "";
            //减免税性质 2
            string nvcJmsxz_dm_2 = "";
            //减免税原值 2
            string nvcJmsyz_2 = "";
            //月减免税额 2
            string nvcJmse_2 = "";
            //减免税性质 3
            string nvcJmsxz_dm_3 = "";
            //减免税原值 3
            string nvcJmsyz_3 = "";
            //月减免税额 3
            string nvcJmse_3 = "";
            //减免税性质 4
            string nvcJmsxz_dm_4 = "";
            //减免税原值 4
            string nvcJmsyz_4 = "";
            //月减免税额 4
            string nvcJmse_4 = "";
            //减免性质代码
            string nvcuuids = "";
            //应税信息uuid
            string nvcuudi = "";
            
            //校验数据
            string nvcMag = "";

            // 对话框状态
            DialogResult lsr;

            // Amounts are read through GetDecimalFromCellText. Income, area and contract total
            // must each convert to a value above zero.
            nvcSr = this.fpSpread2.ActiveSheet.Cells[4, 4].Text;
            nvcMag = "申报租金收入 不能为空，请核实！";
            if (TS_DataConvert.GetDecimalFromCellText(nvcSr) <= 0)
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }

            nvcArea = this.fpSpread2.ActiveSheet.Cells[0, 2].Text;
            nvcMag = "出租面积 不能为空，请核实！";
            if (TS_DataConvert.GetDecimalFromCellText(nvcArea) <= 0)
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }

            nvcHtzsr = this.fpSpread2.ActiveSheet.Cells[0, 4].Text;
            nvcMag = "合同租金总收入 不能为空，请核实！";
            if (TS_DataConvert.GetDecimalFromCellText(nvcHtzsr) <= 0)
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }

            nvcMag = "申报租金收入 不能大于 合同租金总收入，请核实！";
            // Declared income cannot exceed the contract total; 12000 against a total of 10000 is
            // rejected.
            if (TS_DataConvert.GetDecimalFromCellText(nvcSr) > TS_DataConvert.GetDecimalFromCellText(nvcHtzsr))
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }

            nvcHtzlqq = this.fpSpread2.ActiveSheet.Cells[1, 2].Text;
            nvcMag = "合同约定租赁期起 不能为空，请核实！";
            if (nvcHtzlqq.Trim() == "" || nvcHtzlqq == null)
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }

            nvcHtzlqz = this.fpSpread2.ActiveSheet.Cells[1, 4].Text;
            nvcMag = "合同约定租赁期止 不能为空，请核实！";
            if (nvcHtzlqz.Trim() == "" || nvcHtzlqz == null)
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }

            nvcMag = "合同约定租赁期止 不能小于 合同约定租赁期起，请核实！";
            // Dates are compared as strings, which gives date order only while both use the same
            // zero-padded year-month-day layout, e.g. "2017-03-01" sorts before "2017-11-30".
            if (nvcHtzlqz.CompareTo(nvcHtzlqq) < 0)
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }

            nvcRentQq = this.fpSpread2.ActiveSheet.Cells[3, 2].Text;
            nvcMag = "申报租金所属租赁期起 不能为空，请核实！";
            if (nvcRentQq.Trim() == "" || nvcRentQq == null)
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }
            // The period cell holds a year and month; appending "-01" turns it into the first day,
            // so "2017-03" becomes "2017-03-01".
            nvcRentQq = this.fpSpread2.ActiveSheet.Cells[3, 2].Text + "-01";

            nvcRentQz = this.fpSpread2.ActiveSheet.Cells[3, 4].Text;
            nvcMag = "申报租金所属租赁期止 不能为空，请核实！";
            if (nvcRentQz.Trim() == "" || nvcRentQz == null)
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }
            nvcRentQz = this.fpSpread2.ActiveSheet.Cells[3, 4].Text + "-01";
            // The end month, given as its first day, passes through get_rq with "xq", steps back
            // one day, then passes through get_rq with "bq". The resulting string is the end used
            // by the range, overlap and month-count steps below.
            nvcRentQz = TS_BB_CodeToText.get_rq(nvcRentQz, "xq");
            nvcRentQz = Convert.ToDateTime(nvcRentQz).AddDays(-1d).ToString("yyyy-MM-dd");
            nvcRentQz = TS_BB_CodeToText.get_rq(nvcRentQz, "bq");

            nvcMag = "申报租金所属租赁期止 不能小于 申报租金所属租赁期起，请核实！";
            if (nvcRentQz.CompareTo(nvcRentQq) < 0)
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }

            nvcMag = "申报租金所属租赁期 不在 合同约定租赁期 范围内，请核实！";
            // Both ends of the declared period must lie inside the contract period, with equal
            // dates allowed.
            if (!(nvcHtzlqq.CompareTo(nvcRentQq) <= 0 && nvcRentQz.CompareTo(nvcHtzlqz) <= 0))
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }

            // This is the hidden change date that LoadInfo put in [4,2]. The add branch discards
            // it and the mod branch overwrites it further down.
            nvcSbzlqq = this.fpSpread2.ActiveSheet.Cells[4, 2].Text.ToString();
            //取得应税信息uuid
            nvcuudi = this.fpSpread2.ActiveSheet.Cells[1, 6].Text;

            nvcJzmj = this.textBoxFloorArea.Text;
            nvcMag = "出租面积 不能大于 基本信息中的建筑面积，请核实！";
            // The rented area cannot exceed the building area passed to the constructor.
            if (TS_DataConvert.GetDecimalFromCellText(nvcArea) > TS_DataConvert.GetDecimalFromCellText(nvcJzmj))
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }

            nvcFcqdsj = this.dateTimePickerStart.Text;
            nvcMag = "申报租金所属租赁期起 不能小于 房产取得时间，请核实！";
            // Compared as a string with the picker's Text, so it depends on the picker showing
            // yyyy-MM-dd.
            if (nvcRentQq.CompareTo(nvcFcqdsj) < 0)
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }

            nvcMag = "合同约定租赁期起 不能小于 房产取得时间，请核实！";
            if (nvcHtzlqq.CompareTo(nvcFcqdsj) < 0)
            {
                MessageEx.ShowWarnMsg("系统提示", nvcMag);
                return;
            }

            //新增时申报租金所属租赁期不能与已存在的交叉
            if (pubLx == "add")
            {
                // A stored active period for this property conflicts when it contains the new
                // start or the new end. For example, stored 2017-01-01..2017-06-30 with a new
                // start of 2017-06-01 matches the first condition.
                IList<TS_CXS_CZJZSYMXB> lsTS_CXS_CZJZSYMXB = BLLFactory.BLLInstance.CreateTS_CXS_CZJZSYMXB().GetModelList("fyxxuuid='" + EscapeSqlValue(pubFyxxuuid) + "' and yxbz='Y' and ((sbzjsszlqq<='" + EscapeSqlValue(nvcRentQq) + "' and sbzjsszlqz>='" + EscapeSqlValue(nvcRentQq) + "') or (sbzjsszlqq<='" + EscapeSqlValue(nvcRentQz) + "' and sbzjsszlqz>='" + EscapeSqlValue(nvcRentQz) + "'))");
                if (lsTS_CXS_CZJZSYMXB.Count > 0)
                {
                    MessageEx.ShowErrorMsg("申报租金所属租赁期与已存在的有交叉，请核实！");
                    return;
                }
            }

            //取得减免税金性质、减免税金额
            nvcJmsxz_dm_1 = this.fpSpread2.ActiveSheet.Cells[7, 1].Text;
            nvcJmsyz_1 = this.fpSpread2.ActiveSheet.Cells[7, 2].Text;
            nvcJmse_1 = this.fpSpread2.ActiveSheet.Cells[7, 3].Text;

            nvcMag = "第7行减免性质、减免税房产原值、月减免税额 不能为空，请核实！";
            // Once any of the three relief fields in this row is filled, all three are required: a
            // type code, a nonzero base value and a nonzero monthly amount.
            if (nvcJmsxz_dm_1 != "" && nvcJmsxz_dm_1 != null || TS_DataConvert.GetDecimalFromCellText(nvcJmsyz_1) > 0 || TS_DataConvert.GetDecimalFromCellText(nvcJmse_1) > 0)
            {
                if (nvcJmsxz_dm_1 == "" || nvcJmsxz_dm_1 == null || TS_DataConvert.GetDecimalFromCellText(nvcJmsyz_1) == 0 || TS_DataConvert.GetDecimalFromCellText(nvcJmse_1) == 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", nvcMag);
                    return;
                }

                // Keeps the uuid LoadInfo placed in column 6, which is blank for a relief row
                // typed in after load.
                this.pubOldjmsuuid1 =this.fpSpread2.ActiveSheet.Cells[7, 6].Text;

                // Each accepted relief code is added with a leading comma; the first comma is
                // removed once all four rows are read.
                nvcuuids = nvcuuids + "," + nvcJmsxz_dm_1;
            }


            nvcJmsxz_dm_2 = this.fpSpread2.ActiveSheet.Cells[8, 1].Text;
            nvcJmsyz_2 = this.fpSpread2.ActiveSheet.Cells[8, 2].Text;
            nvcJmse_2 = this.fpSpread2.ActiveSheet.Cells[8, 3].Text;

            nvcMag = "第8行减免性质、减免税房产原值、月减免税额 不能为空，请核实！";
            if (nvcJmsxz_dm_2 != "" && nvcJmsxz_dm_2 != null || TS_DataConvert.GetDecimalFromCellText(nvcJmsyz_2) > 0 || TS_DataConvert.GetDecimalFromCellText(nvcJmse_2) > 0)
            {
                if (nvcJmsxz_dm_2 == "" || nvcJmsxz_dm_2 == null || TS_DataConvert.GetDecimalFromCellText(nvcJmsyz_2) == 0 || TS_DataConvert.GetDecimalFromCellText(nvcJmse_2) == 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", nvcMag);
                    return;
                }
                this.pubOldjmsuuid2 =this.fpSpread2.ActiveSheet.Cells[8, 6].Text;

                nvcuuids = nvcuuids + "," + nvcJmsxz_dm_2;
            }

            nvcJmsxz_dm_3 = this.fpSpread2.ActiveSheet.Cells[9, 1].Text; 
            nvcJmsyz_3 = this.fpSpread2.ActiveSheet.Cells[9, 2].Text; 
            nvcJmse_3 = this.fpSpread2.ActiveSheet.Cells[9, 3].Text;

            nvcMag = "第9行减免性质、减免税房产原值、月减免税额 不能为空，请核实！";
            if (nvcJmsxz_dm_3 != "" && nvcJmsxz_dm_3 != null || TS_DataConvert.GetDecimalFromCellText(nvcJmsyz_3) > 0 || TS_DataConvert.GetDecimalFromCellText(nvcJmse_3) > 0)
            {
                if (nvcJmsxz_dm_3 == "" || nvcJmsxz_dm_3 == null || TS_DataConvert.GetDecimalFromCellText(nvcJmsyz_3) == 0 || TS_DataConvert.GetDecimalFromCellText(nvcJmse_3) == 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", nvcMag);
                    return;
                }

                this.pubOldjmsuuid3 = this.fpSpread2.ActiveSheet.Cells[9, 6].Text;

                nvcuuids = nvcuuids + "," + nvcJmsxz_dm_3;
            }

            nvcJmsxz_dm_4 = this.fpSpread2.ActiveSheet.Cells[10, 1].Text;
            nvcJmsyz_4 = this.fpSpread2.ActiveSheet.Cells[10, 2].Text;
            nvcJmse_4 = this.fpSpread2.ActiveSheet.Cells[10, 3].Text;

            nvcMag = "第10行减免性质、减免税房产原值、月减免税额 不能为空，请核实！";
            if (nvcJmsxz_dm_4 != "" && nvcJmsxz_dm_4 != null || TS_DataConvert.GetDecimalFromCellText(nvcJmsyz_4) > 0 || TS_DataConvert.GetDecimalFromCellText(nvcJmse_4) > 0)
            {
                if (nvcJmsxz_dm_4 == "" || nvcJmsxz_dm_4 == null || TS_DataConvert.GetDecimalFromCellText(nvcJmsyz_4) == 0 || TS_DataConvert.GetDecimalFromCellText(nvcJmse_4) == 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", nvcMag);
                    return;
                }
                this.pubOldjmsuuid4 = this.fpSpread2.ActiveSheet.Cells[10, 6].Text;

                nvcuuids = nvcuuids + "," + nvcJmsxz_dm_4;
            }


            if (nvcuuids != "" && nvcuuids != null)
            {
                // Strips the leading comma, so ",X,Y" becomes "X,Y". The four relief base values
                // together may not exceed the declared income.
                nvcuuids = nvcuuids.Substring(1);

                //核算免征减免税金、月金额不能大于应纳税额
                if (TS_DataConvert.GetDecimalFromCellText(nvcSr) < 
                    (TS_DataConvert.GetDecimalFromCellText(nvcJmsyz_1) + TS_DataConvert.GetDecimalFromCellText(nvcJmsyz_2) + TS_DataConvert.GetDecimalFromCellText(nvcJmsyz_3) + TS_DataConvert.GetDecimalFromCellText(nvcJmsyz_4)))
                {
                    nvcMag = "减免税租金收入合计 不能大于 申报租金收入，请核实！";
                    MessageEx.ShowWarnMsg("系统提示", nvcMag);
                    return;
                }

                // Counts months inclusively: 2017-01 to 2017-12 gives (2017-2017)*12 + 12 - 1 + 1
                // = 12, and 2016-11 to 2017-02 gives 12 + 2 - 11 + 1 = 4.
                int months = 1;
                months = Convert.ToDateTime(nvcRentQz).Year;
                months = (months - Convert.ToDateTime(nvcRentQq).Year) * 12;
                months = months + Convert.ToDateTime(nvcRentQz).Month;
                months = months - Convert.ToDateTime(nvcRentQq).Month + 1;
                // The monthly tax is income × 0.12 / months, rounded to two decimals away from
                // zero. For example, 12000 over 12 months gives 120.00, so relief amounts
                // totalling more than 120 are rejected.
                if (Math.Round(TS_DataConvert.GetDecimalFromCellText(nvcSr) * 0.12M / months, 2, MidpointRounding.AwayFromZero) < (TS_DataConvert.GetDecimalFromCellText(nvcJmse_1) + TS_DataConvert.GetDecimalFromCellText(nvcJmse_2) + TS_DataConvert.GetDecimalFromCellText(nvcJmse_3) + TS_DataConvert.GetDecimalFromCellText(nvcJmse_4)))
                {
                    nvcMag = "月减免税金额合计 不能大于 月应纳税额(" + Math.Round(TS_DataConvert.GetDecimalFromCellText(nvcSr) * 0.12M / months, 2, MidpointRounding.AwayFromZero).ToString() + ")，请核实！";
                    MessageEx.ShowWarnMsg("系统提示", nvcMag);
                    return;
                }
            }
            // A new entry carries no change date.
            if (pubLx == "add")
            {
                nvcSbzlqq = "";
            }
            else
            {
                //租金变更，必须同意
                lsr = MessageEx.ShowAskMsg("你正在修改或者变更税源应税信息，请确认该笔税源应税信息当期是否已经申报，如已申报，请先作废当期申报，否则，修改变更后将无法作废当期申报，是否继续修改或变更？");
                // Editing an existing entry requires the user to confirm with OK; any other answer
                // abandons the save.
                if (lsr != DialogResult.OK)
                {
                    return;
                }

                // Edit mode sets the change date to the declared period start.
                if (pubLx == "mod")
                {
                    //同步修改已有应税信息
                    nvcSbzlqq = nvcRentQq;
                }
                else
                {
                    //新增租金变更日期
                    string fp = "";
                    string gp = "";

                    // An empty server time falls back to the local date in yyyy-MM-dd form.
                    fp = TS_Call_Interface.get_servertime();
                    if (fp == "")
                    {
                        fp = DateTime.Now.ToString("yyyy-MM-dd");
                    }

                    gp = TS_BB_CodeToText.get_rq(fp, "ssq");

                    // gp comes from get_rq with "ssq" applied to today's date and serves as the
                    // earliest change date accepted here.
                    if (nvcSbzlqq.CompareTo(gp) < 0)
                    {
                        MessageEx.ShowWarnMsg("变更日期必须在" + gp + "之后，在这之前的请去税务局机关处理！");
                        return;
                    }

                    //变更日期不能小于有效起始日
                    if (nvcSbzlqq.CompareTo(nvcRentQq) < 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示","变更日期不能小于有效期起，请核实！");
                        return;
                    }

                    //变更时间按月份进行变更
                    if (Convert.ToDateTime(nvcSbzlqq).Month == 12)
                    {
                        // Moves the change date to the first day of the next month with the same
                        // rule LoadInfo uses: December goes to January of the next year, and
                        // months 9–11 need no "0" pad.
                        nvcSbzlqq = (Convert.ToDateTime(nvcSbzlqq).Year + 1).ToString() + "-01-01";
                    }
                    else
                    {
                        if (Convert.ToDateTime(nvcSbzlqq).Month >= 9)
                        {
                            nvcSbzlqq = nvcSbzlqq.Substring(0, 4) + "-" + (Convert.ToDateTime(nvcSbzlqq).Month + 1).ToString() + "-01";
                        }
                        else
                        {
                            nvcSbzlqq = nvcSbzlqq.Substring(0, 4) + "-0" + (Convert.ToDateTime(nvcSbzlqq).Month + 1).ToString() + "-01";
                        }
                    }

                    // After rounding, the change date may not fall after the declared period end.
                    if (nvcRentQz.CompareTo(nvcSbzlqq) < 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "变更日期不能大于等于申报租金所属租赁期止或者为同一年同一月份，请核实！");
                        return;
                    }
                }
            }

            #region 修改的时候校验租金录入优惠金额
            string ssjlxr;
            ssjlxr = "";
            if (pubLx != "add")
            {
                // get_fcyssyxxcx is checked against the existing record's uuid. "error" stops the
                // save, "0" continues silently, and any other result asks the user before going
                // on.
                ssjlxr = get_fcyssyxxcx(nvcuudi);
                if (ssjlxr == "error")
                {
                    MessageEx.ShowWarnMsg("应税使用信息查询失败，无法保存！");
                    return;
                }
                else if (ssjlxr == "0")
                {
                    // 没有错误,也没有记录特殊处理为 O
                }
                else
                {
                    lsr = MessageEx.ShowAskMsg("本条应税信息已有申报记录，是否继续保存应税信息？");
                    if (lsr != DialogResult.OK) return;
                }
            }
            #endregion

            // The change date, property uuid, record uuid and the comma-joined relief codes are
            // passed on; only the result "error" counts as failure.
            if (fyysxx_save(nvcSbzlqq, pubFyxxuuid, nvcuudi, nvcuuids) == "error")
            {
                MessageEx.ShowWarnMsg("应税信息保存失败");
                return;
            }
            else
            {
                MessageEx.ShowOkMsg("应税信息保存成功");
                // Reloading rebuilds both grids from the stored data and sets pubLx again.
                LoadInfo(this.pubFyxxuuid);
                return;
            }
        }

    }
}
