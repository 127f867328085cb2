/*
 * Moves noise-fee records between the tax service's XML replies, the FarPoint spreadsheet and the
 * submit request on this partial form. DealWithNoise turns a reply into TS_HBS_Noise objects, and
 * ShowobjTS_HBS_Noise_10121024 writes the records in UPdatelist_hbs_noise into the sheet, one per
 * data row starting at row index 4. PackData_Noise_10121024 reads the rows back into add, update
 * and delete lists according to the action code in column 10. Data_UploadingNoise_10121024 sends
 * those lists, so packing must come first. On success the sheet is reset and redrawn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.BLLFactory;
using System.Xml.Linq;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.Forms.PackData;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 报文解析噪声污染防治费
        /// </summary>
        /// <param name="RetXml"></param>
        /// <returns></returns>
        private List<TS_HBS_Noise> DealWithNoise(string RetXml)
        {
            List<TS_HBS_Noise> arr_hbs_noiseList = new List<TS_HBS_Noise>();
            // XDocument.Parse throws on empty or malformed text; a reply with no matching elements
            // yields an empty list.
            XDocument xDoc = XDocument.Parse(RetXml);
            XNamespace ds = "http://www.chinatax.gov.cn/dataspec/";
            // Row elements are matched by local name in any namespace, while their child fields
            // below are looked up only in the ds namespace.
            IEnumerable<XElement> items_hbs_noise = xDoc.Descendants().Where(element => element.Name.LocalName == "ZsjcxxcjGridlb");

            foreach (XElement element in items_hbs_noise)
            {
                // Each field becomes "" when its child element is missing or when its text is the
                // literal "null", e.g. <pfkmc>null</pfkmc> gives Pfkmc "".
                arr_hbs_noiseList.Add(new TS_HBS_Noise
                {
                    Zsjcxxuuid = element.Element(ds + "zsjcxxuuid") != null ? element.Element(ds + "zsjcxxuuid").Value == "null" ? "" : element.Element(ds + "zsjcxxuuid").Value : "",
                    Hbsjcxxuuid = element.Element(ds + "hbsjcxxuuid") != null ? element.Element(ds + "hbsjcxxuuid").Value == "null" ? "" : element.Element(ds + "hbsjcxxuuid").Value : "",
                    Syuuid = element.Element(ds + "syuuid") != null ? element.Element(ds + "syuuid").Value == "null" ? "" : element.Element(ds + "syuuid").Value : "",
                    ZsygnqlxDm = element.Element(ds + "zsygnqlxDm") != null ? element.Element(ds + "zsygnqlxDm").Value == "null" ? "" : element.Element(ds + "zsygnqlxDm").Value : "",
                    Sfzycsbz = element.Element(ds + "sfzycsbz") != null ? element.Element(ds + "sfzycsbz").Value == "null" ? "" : element.Element(ds + "sfzycsbz").Value : "",
                    Zxbz1 = element.Element(ds + "zxbz1") != null ? element.Element(ds + "zxbz1").Value == "null" ? "" : element.Element(ds + "zxbz1").Value : "",
                    Bzzzj = element.Element(ds + "bzzzj") != null ? element.Element(ds + "bzzzj").Value == "null" ? "" : element.Element(ds + "bzzzj").Value : "",
                    Bzzyj = element.Element(ds + "bzzyj") != null ? element.Element(ds + "bzzyj").Value == "null" ? "" : element.Element(ds + "bzzyj").Value : "",
                    Yxbz = element.Element(ds + "yxbz") != null ? element.Element(ds + "yxbz").Value == "null" ? "" : element.Element(ds + "yxbz").Value : "",
                    ZspmDm = element.Element(ds + "zspmDm") != null ? element.Element(ds + "zspmDm").Value == "null" ? "" : element.Element(ds + "zspmDm").Value : "",
                    Pfkmc = element.Element(ds + "pfkmc") != null ? element.Element(ds + "pfkmc").Value == "null" ? "" : element.Element(ds + "pfkmc").Value : "",
                    Pfkwz = element.Element(ds + "pfkwz") != null ? element.Element(ds + "pfkwz").Value == "null" ? "" : element.Element(ds + "pfkwz").Value : "",
                    Sbbz = element.Element(ds + "sbbz") != null ? element.Element(ds + "sbbz").Value == "null" ? "" : element.Element(ds + "sbbz").Value : "",
                    Hgbhssybh = element.Element(ds + "hgbhssybh") != null ? element.Element(ds + "hgbhssybh").Value == "null" ? "" : element.Element(ds + "hgbhssybh").Value : ""
                });
            }
            return arr_hbs_noiseList;
        }
        /// <summary>
        /// 展示工业噪声污染防治费
        /// </summary>
        private void ShowobjTS_HBS_Noise_10121024()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            sheetView.Cells[1, 8].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sheetView.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Row 4 is the first data row; it is marked "1" first so that it stays a new row when
            // the list is empty, and the loop overwrites it with "2" otherwise.
            sheetView.Cells[4, 10].Value = "1";
            for (int i = 0; i < objTS_HBS_Noise_10121024.UPdatelist_hbs_noise.Count; i++)
            {
                // The first record reuses the existing row 4, and each later record is written
                // into the sheet's last row after Add_line_TY runs.
                if (i != 0)
                    Add_line_TY();
                // Column 0's Tag keeps the whole record, and the Tags on columns 1 and 2 keep
                // Syuuid and ZspmDm; PackData_Noise_10121024 reads all three back.
                sheetView.Cells[sheetView.RowCount - 1, 0].Tag = objTS_HBS_Noise_10121024.UPdatelist_hbs_noise[i];
                sheetView.Cells[sheetView.RowCount - 1, 1].Value = objTS_HBS_Noise_10121024.UPdatelist_hbs_noise[i].Hgbhssybh;
                sheetView.Cells[sheetView.RowCount - 1, 1].Tag = objTS_HBS_Noise_10121024.UPdatelist_hbs_noise[i].Syuuid;
                sheetView.Cells[sheetView.RowCount - 1, 2].Tag = objTS_HBS_Noise_10121024.UPdatelist_hbs_noise[i].ZspmDm;
                sheetView.Cells[sheetView.RowCount - 1, 2].Text = "工业噪声";
                sheetView.Cells[sheetView.RowCount - 1, 3].Value = objTS_HBS_Noise_10121024.UPdatelist_hbs_noise[i].Pfkmc;
                sheetView.Cells[sheetView.RowCount - 1, 4].Value = objTS_HBS_Noise_10121024.UPdatelist_hbs_noise[i].Pfkwz;
                sheetView.Cells[sheetView.RowCount - 1, 5].Value = objTS_HBS_Noise_10121024.UPdatelist_hbs_noise[i].ZsygnqlxDm;
                sheetView.Cells[sheetView.RowCount - 1, 6].Value = objTS_HBS_Noise_10121024.UPdatelist_hbs_noise[i].Sfzycsbz;
                sheetView.Cells[sheetView.RowCount - 1, 7].Value = objTS_HBS_Noise_10121024.UPdatelist_hbs_noise[i].Zxbz1;
                sheetView.Cells[sheetView.RowCount - 1, 8].Value = objTS_HBS_Noise_10121024.UPdatelist_hbs_noise[i].Bzzzj;
                sheetView.Cells[sheetView.RowCount - 1, 9].Value = objTS_HBS_Noise_10121024.UPdatelist_hbs_noise[i].Bzzyj;
                // Loaded rows get the update-style combo and action "2", so an unchanged row is
                // resent as an update.
                sheetView.Cells[sheetView.RowCount - 1, 10].CellType = InitUpdateCombox();
                sheetView.Cells[sheetView.RowCount - 1, 10].Value = "2";
                // Rows whose Sbbz is "Y" have the action cell locked and greyed, so their action
                // stays at "2".
                if (objTS_HBS_Noise_10121024.UPdatelist_hbs_noise[i].Sbbz == "Y")
                {
                    sheetView.Cells[sheetView.RowCount - 1, 10].Locked = true;
                    sheetView.Cells[sheetView.RowCount - 1, 10].BackColor =System.Drawing.Color.FromArgb(239,239,239);
                }
            }
        }
        /// <summary>
        /// 打包噪声数据对象
        /// </summary>
        private void PackData_Noise_10121024()
        {
            try
            {
                // All three lists are cleared first so repeated packing does not duplicate rows,
                // which also empties the list ShowobjTS_HBS_Noise_10121024 displays from.
                objTS_HBS_Noise_10121024.Addlist_hbs_noise.Clear();
                objTS_HBS_Noise_10121024.UPdatelist_hbs_noise.Clear();
                objTS_HBS_Noise_10121024.Deletelist_hbs_noise.Clear();

                SheetView sheetView = fpSpread1.ActiveSheet;
                // Data rows run from index 4 to the last row; column 10 must hold a value on each,
                // or ToString throws.
                for (int rowStart = 4; rowStart <= sheetView.RowCount - 1; rowStart++)
                {
                    TS_HBS_Noise tmpTs_HBS_Noise = null;
                    // Action "1" adds a row. Because tmpTs_HBS_Noise is still null here,
                    // Zsjcxxuuid and Sbbz come out "" and Yxbz "Y", and Hbsjcxxuuid is taken from
                    // list_hbs_10121021_main, which must hold at least one item.
                    if (sheetView.Cells[rowStart, 10].Value.ToString() == "1")
                    {
                        // Only column 5 may be blank; a null Tag in columns 1 or 2 or a null Value
                        // in columns 3, 4, 6, 8 throws NullReferenceException. Column 9 is read
                        // only when column 6 is "Y", otherwise Bzzyj is "".
                        objTS_HBS_Noise_10121024.Addlist_hbs_noise.Add(new TS_HBS_Noise
                        {
                            Zsjcxxuuid = tmpTs_HBS_Noise == null ? "" : tmpTs_HBS_Noise.Zsjcxxuuid,
                            Hbsjcxxuuid = list_hbs_10121021_main[0].hbsjcxxuuid,
                            Syuuid = sheetView.Cells[rowStart, 1].Tag.ToString().Trim(),
                            ZsygnqlxDm = sheetView.Cells[rowStart, 5].Value == null ? "" : sheetView.Cells[rowStart, 5].Value.ToString().Trim(),
                            Sfzycsbz = sheetView.Cells[rowStart, 6].Value.ToString().Trim(),
                            Zxbz1 = sheetView.Cells[rowStart, 7].Text.ToString().Trim(),
                            Bzzzj = sheetView.Cells[rowStart, 8].Value.ToString().Trim(),
                            Bzzyj = sheetView.Cells[rowStart, 6].Value.ToString() == "Y" ? sheetView.Cells[rowStart, 9].Value.ToString().Trim() : "",
                            Yxbz = tmpTs_HBS_Noise == null ? "Y" : tmpTs_HBS_Noise.Yxbz,
                            ZspmDm = sheetView.Cells[rowStart, 2].Tag.ToString().Trim(),
                            Pfkmc = sheetView.Cells[rowStart, 3].Value.ToString().Trim(),
                            Pfkwz = sheetView.Cells[rowStart, 4].Value.ToString().Trim(),
                            Sbbz = tmpTs_HBS_Noise == null ? "" : tmpTs_HBS_Noise.Sbbz,
                            Hgbhssybh = sheetView.Cells[rowStart, 1].Text.ToString().Trim()
                        });
                    }
                    else if (sheetView.Cells[rowStart, 10].Value.ToString() == "2")
                    {
                        // Action "2" updates a loaded row, taking the ids, Yxbz and Sbbz from the
                        // record kept in column 0's Tag and the rest from the cells.
                        tmpTs_HBS_Noise = (TS_HBS_Noise)sheetView.Cells[rowStart, 0].Tag;
                        objTS_HBS_Noise_10121024.UPdatelist_hbs_noise.Add(new TS_HBS_Noise
                        {
                            Zsjcxxuuid = tmpTs_HBS_Noise == null ? "" : tmpTs_HBS_Noise.Zsjcxxuuid,
                            Hbsjcxxuuid = tmpTs_HBS_Noise == null ? "" : tmpTs_HBS_Noise.Hbsjcxxuuid,
                            Syuuid = sheetView.Cells[rowStart, 1].Tag.ToString().Trim(),
                            ZsygnqlxDm = sheetView.Cells[rowStart, 5].Value == null ? "" : sheetView.Cells[rowStart, 5].Value.ToString().Trim(),
                            Sfzycsbz = sheetView.Cells[rowStart, 6].Value.ToString().Trim(),
                            Zxbz1 = sheetView.Cells[rowStart, 7].Value.ToString().Trim(),
                            Bzzzj = sheetView.Cells[rowStart, 8].Value.ToString().Trim(),
                            Bzzyj = sheetView.Cells[rowStart, 6].Value.ToString() == "Y" ? sheetView.Cells[rowStart, 9].Value.ToString().Trim() : "",
                            Yxbz = tmpTs_HBS_Noise == null ? "" : tmpTs_HBS_Noise.Yxbz,
                            ZspmDm = sheetView.Cells[rowStart, 2].Tag.ToString().Trim(),
                            Pfkmc = sheetView.Cells[rowStart, 3].Value.ToString().Trim(),
                            Pfkwz = sheetView.Cells[rowStart, 4].Value.ToString().Trim(),
                            Sbbz = tmpTs_HBS_Noise == null ? "" : tmpTs_HBS_Noise.Sbbz,
                            Hgbhssybh = sheetView.Cells[rowStart, 1].Value.ToString().Trim()
                        });
                    }
                    else if (sheetView.Cells[rowStart, 10].Value.ToString() == "3")
                    {
                        // Action "3" sends the record from column 0's Tag unchanged; a row with no
                        // Tag adds null to the delete list.
                        tmpTs_HBS_Noise = (TS_HBS_Noise)sheetView.Cells[rowStart, 0].Tag;
                        objTS_HBS_Noise_10121024.Deletelist_hbs_noise.Add(tmpTs_HBS_Noise);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 发送噪声数据到服务器
        /// </summary>
        private void Data_UploadingNoise_10121024()
        {
            // The request is built from the lists PackData_Noise_10121024 filled, then compressed
            // before being submitted.
            PackData_HBS_10121024 pack = new PackData_HBS_10121024(objTS_HBS_Noise_10121024);
            string compressData = SB_CompressStr.Compress(pack.GetBwData());
            DsSoap soap = new DsSoap();
            DsResult dsResult = soap.Submit_Request("SJJZ.SB.HBS.HBSZSWRXXCJ.Submit", compressData);
            // On success the sheet is reset to one blank row before it is refilled, so old rows
            // are not kept alongside the new ones. On failure dsResult.Value is shown and the
            // sheet is left as it was.
            if (dsResult.Flag)
            {
                MessageEx.ShowOkMsg("保存成功！");
                ResetSheetNoise();
                GetobjTS_HBS_Noise_10121024();
                ShowobjTS_HBS_Noise_10121024();
            }
            else
            {
                MessageEx.ShowWarnMsg(dsResult.Value);
            }

        }
        /// <summary>
        /// 将噪声污染防治费界面重置为空白格式
        /// </summary>
        private void ResetSheetNoise()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;

            // Every row after index 4 is removed, e.g. 8 rows lose indexes 5 to 7 and row 4 stays
            // as the single data row.
            if (sheetView.RowCount > 5)
            {
                sheetView.RemoveRows(5, sheetView.RowCount - 5);
            }
            // Column 0 shows the row number "1" and loses its record Tag, so the row is no longer
            // tied to a loaded record.
            sheetView.Cells[4, 0].Text = "1";
            sheetView.Cells[4, 0].Tag = null;
            // Columns 1 up to the one before last are blanked; the last column is left as it is.
            for (int i = 1; i < sheetView.ColumnCount - 1; i++)
            {
                sheetView.Cells[4, i].Tag = null;
                sheetView.Cells[4, i].Value = null;
                sheetView.Cells[4, i].Text = string.Empty;
            }

            // The remaining row becomes a new row whose combo comes from InitNewComboxOnly, with
            // action "1".
            sheetView.Cells[sheetView.RowCount - 1, 10].CellType = InitNewComboxOnly();
            sheetView.Cells[sheetView.RowCount - 1, 10].Value = "1";
            // Ending any edit in progress keeps an open editor from writing its old value back
            // into the cleared row.
            fpSpread1.StopCellEditing();
        }
        /// <summary>
        /// 预保存的时候,清空噪声行数据
        /// </summary>
        private void ClearDataNosise(SheetView sheetView)
        {
            SheetView activeSheetView = fpSpread1.ActiveSheet;
            for (int rowStart = 4; rowStart < activeSheetView.RowCount; rowStart++)
            {
                // Only rows not loaded from the server are blanked, meaning an empty column 0 Tag,
                // and only when the action is blank or "1"; loaded, updated or deleted rows keep
                // their values.
                if ((activeSheetView.Cells[rowStart, 0].Tag == null || activeSheetView.Cells[rowStart, 0].Tag == (object)"") &&
                     (activeSheetView.Cells[rowStart, 10].Value == null || activeSheetView.Cells[rowStart, 10].Value.ToString() == "1"))
                {
                    // Same column range as in ResetSheetNoise, so the last column and the row
                    // number in column 0 are kept.
                    for (int i = 1; i < activeSheetView.ColumnCount - 1; i++)
                    {
                        activeSheetView.Cells[rowStart, i].Tag = null;
                        activeSheetView.Cells[rowStart, i].Value = null;
                        activeSheetView.Cells[rowStart, i].Text = string.Empty;
                    }
                }
            }
        }
    }
}
