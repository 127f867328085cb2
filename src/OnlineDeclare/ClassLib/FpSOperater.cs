// The OnlineDeclare forms call FpSOperater through this namespace while some of them import TaxService.ClassLib
// as well; the alias gives every file this class (which has all of TaxService.ClassLib.FpSOperater's members).
global using FpSOperater = Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater;

using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// FpSpread 操作（TaxService.ClassLib.FpSOperater），表格列表为 OD_XMLFileInfoEx 的重载
    /// </summary>
    public class FpSOperater : Pelbevio.eTax.TaxService.ClassLib.FpSOperater
    {
        /// <summary>
        /// Builds a new list that holds the same element references, relying on IEnumerable
        /// covariance because each OD entry is a TS entry. The base methods see the caller's
        /// entries but not the caller's list object. Null stays null.
        /// </summary>
        private static IList<TS_XMLFileInfoEx> ToTS(IList<OD_XMLFileInfoEx> inLst)
        {
            return inLst == null ? null : new List<TS_XMLFileInfoEx>(inLst);
        }

        /// <summary>
        /// This and the following wrappers only convert the list with ToTS and forward to the base
        /// overload of the same name.
        /// </summary>
        public static void Write_IsEditing(IList<OD_XMLFileInfoEx> pubXMLFileLst, int inBDH, bool inIsEditing)
        {
            Write_IsEditing(ToTS(pubXMLFileLst), inBDH, inIsEditing);
        }

        public static bool Get_IsEditing(IList<OD_XMLFileInfoEx> pubXMLFileLst, FpSpread inFPS)
        {
            return Get_IsEditing(ToTS(pubXMLFileLst), inFPS);
        }

        public static void Write_FormulaEn(IList<OD_XMLFileInfoEx> pubXMLFileLst, FpSpread fpSpread1, int inBDH, bool inFormulaEn)
        {
            Write_FormulaEn(ToTS(pubXMLFileLst), fpSpread1, inBDH, inFormulaEn);
        }

        public static void Load_FormulaEn(IList<OD_XMLFileInfoEx> pubXMLFileLst, ToolStripButton tsbFormula, FpSpread fpSpread1, int inBDH)
        {
            Load_FormulaEn(ToTS(pubXMLFileLst), tsbFormula, fpSpread1, inBDH);
        }

        public static int Get_FormulaEn(IList<OD_XMLFileInfoEx> pubXMLFileLst, int inBDH)
        {
            return Get_FormulaEn(ToTS(pubXMLFileLst), inBDH);
        }

        public static void EnableFormula(IList<OD_XMLFileInfoEx> pubXMLFileLst, FpSpread inFpSpread, int inBDH)
        {
            EnableFormula(ToTS(pubXMLFileLst), inFpSpread, inBDH);
        }

        public static bool LoadSpreadSheetEx(Form inForm, FpSpread inFpSpread, IList<OD_XMLFileInfoEx> inXMLLst, bool inShowProgress = false)
        {
            bool ok = LoadSpreadSheetEx(inForm, inFpSpread, ToTS(inXMLLst), inShowProgress);
            // Runs after the base load, even when that load returned false, so each entry's Sheet
            // is looked up among the sheets the spread has once loading ends.
            SetSheets(inFpSpread, inXMLLst);
            return ok;
        }

        // Each entry's Sheet is the sheet whose Tag is its form number.
        private static void SetSheets(FpSpread inFpSpread, IList<OD_XMLFileInfoEx> inXMLLst)
        {
            // An entry whose BDH matches no sheet keeps whatever Sheet it already had.
            if (inXMLLst == null) return;
            foreach (OD_XMLFileInfoEx x in inXMLLst)
            {
                foreach (SheetView sv in inFpSpread.Sheets)
                {
                    // The type check skips sheets without an int Tag. The first matching sheet
                    // wins.
                    if (sv.Tag is int && (int)sv.Tag == x.TS_BB_BXX.BDH) { x.Sheet = sv; break; }
                }
            }
        }

        public static bool LoadSpreadSheetExDQY(Form inForm, FpSpread inFpSpread, IList<OD_XMLFileInfo> inXMLLst)
        {
            // Converts OD_XMLFileInfo entries to TS_XMLFileInfo in the same way as ToTS, but sets
            // no Sheet afterwards.
            return LoadSpreadSheetExDQY(inForm, inFpSpread, inXMLLst == null ? null : new List<TS_XMLFileInfo>(inXMLLst));
        }

        public static bool LoadSpreadSheetActiveEx(Form inForm, FpSpread inFpSpread, IList<OD_XMLFileInfoEx> inXMLLst)
        {
            bool ok = LoadSpreadSheetActiveEx(inForm, inFpSpread, ToTS(inXMLLst));
            SetSheets(inFpSpread, inXMLLst);
            return ok;
        }

        /// <summary>
        /// 往期查询：去掉表单号 inBDH 的表格中的公式（保留已显示的值），并记下该表不再计算公式
        /// </summary>
        public static void WangQiClearFormula(IList<OD_XMLFileInfoEx> pubXMLFileLst, FpSpread fs, int inBDH)
        {
            // Ends any open cell editor first, so the loop works on committed cell values.
            fs.StopCellEditing();
            foreach (SheetView sv in fs.Sheets)
            {
                // Every sheet tagged with inBDH is processed, not just the first.
                if (!(sv.Tag is int) || (int)sv.Tag != inBDH) continue;
                for (int i = 0; i < sv.RowCount; i++)
                {
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        if (string.IsNullOrEmpty(sv.Cells[i, j].Formula)) continue;
                        // The shown value is captured before the formula is cleared and then
                        // written back as a constant. For example, a cell whose formula shows 30
                        // ends with the value 30 and no formula.
                        object value = sv.Cells[i, j].Value;
                        sv.Cells[i, j].Formula = string.Empty;
                        sv.Cells[i, j].Value = value;
                    }
                }
            }
            // Records in the file list that formulas are off for this form number.
            Write_FormulaEn(pubXMLFileLst, fs, inBDH, false);
        }

        /// <summary>
        /// 国税报表的申报状态：当前表本期的状态（OD_SB_Declare.GetDeclareState）盖章（税种 22 不盖），已申报（1）或申报处理中（3）时
        /// 整表红字、不可聚焦；TaxService 的同名方法查的是地税报表与地税申报记录，地税的表（上面的别名也把本类给了它们）仍用它
        /// </summary>
        public static new void DeclareLocked(FpSpread fs, string SZ, string SSSQ)
        {
            Form form = fs.FindForm();
            // Spreads on TaxService forms get the base behaviour. A spread that is not on any form
            // takes the local path.
            if (form != null && form.GetType().Namespace.StartsWith("Pelbevio.eTax.TaxService"))
            {
                Pelbevio.eTax.TaxService.ClassLib.FpSOperater.DeclareLocked(fs, SZ, SSSQ);
                return;
            }
            try
            {
                // The active sheet's Tag must be an int form number; a missing or non-int Tag
                // throws, and the catch below logs it.
                int bbzt = new OD_SB_Declare().GetDeclareState((int)fs.ActiveSheet.Tag, SSSQ);
                // SZ is compared as a string, so only the exact text 22 skips the stamp.
                if (SZ != 22.ToString()) GetSBBZCellType(fs, bbzt);
                // Any other state leaves the sheet editable after the stamp.
                if (bbzt != 1 && bbzt != 3) return;
                fs.StopCellEditing();
                // Moves the active cell to the top-left corner before every cell is made
                // unfocusable.
                fs.ActiveSheet.SetActiveCell(0, 0);
                for (int i = 0; i < fs.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < fs.ActiveSheet.ColumnCount; j++)
                    {
                        fs.ActiveSheet.Cells[i, j].CanFocus = false;
                        fs.ActiveSheet.Cells[i, j].ForeColor = Color.Red;
                    }
                }
            }
            catch (System.Exception e)
            {
                Pelbevio.eTax.Common.Utility.Log.Error(e);
            }
        }

        /// <summary>
        /// 往期查询：当前表格只读（锁定并不可聚焦）
        /// </summary>
        public static void WangQiLocked(FpSpread fs, string inSZ)
        {
            // Only the active sheet is affected. Each of its cells gets both Locked and CanFocus
            // set, while other sheets stay as they were.
            fs.StopCellEditing();
            SheetView sv = fs.ActiveSheet;
            for (int i = 0; i < sv.RowCount; i++)
            {
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    sv.Cells[i, j].Locked = true;
                    sv.Cells[i, j].CanFocus = false;
                }
            }
        }

        /// <summary>
        /// 锁定表格并清空表里数据（浅蓝色）
        /// </summary>
        public static void LockandClearBlock2(SheetView sv, int row1, int row2, int col1, int col2)
        {
            // Both bounds are inclusive, so row1 = 2 and row2 = 4 cover three rows.
            for (int i = row1; i <= row2; i++)
            {
                for (int j = col1; j <= col2; j++)
                {
                    sv.Cells[i, j].Locked = true;
                    // Text that contains "--" is kept, and all other text is cleared.
                    if (!sv.Cells[i, j].Text.Contains("--"))
                    {
                        sv.Cells[i, j].Text = "";
                    }
                    sv.Cells[i, j].BackColor = Color.FromArgb(220, 236, 253);
                }
            }
        }

        /// <summary>
        /// 锁定整行（row1 至 row2 的所有列）并按 type 清空：遍历清空再锁定
        /// </summary>
        public static void LockandClearBlock(SheetView sv, int row1, int row2, LockDataType type)
        {
            // Covers every column by passing 0 through ColumnCount - 1 to the five-argument
            // LockandClearBlock overload.
            LockandClearBlock(sv, row1, row2, 0, sv.ColumnCount - 1);
        }

        // 减免代码列表 OnlineDeclare\XMLDB\XML_OD_BB_ComLst.xml 中 Type 为 inType 的 "代码 名称"
        private static List<string> GetComLstItems(string inType)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, the load does not fetch external resources that the XML refers to.
            doc.XmlResolver = null;
            // The file is read from disk again on every call.
            doc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_ComLst.xml"));
            List<string> items = new List<string>();
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                // Child nodes without attributes, such as comments or text, and elements without a
                // Type are skipped. Types match after trimming both sides.
                if (node.Attributes == null || node.Attributes["Type"] == null) continue;
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    // A matched node must carry Code and Name attributes. Each item is the trimmed
                    // code and name joined by one space.
                    items.Add(node.Attributes["Code"].Value.Trim() + " " + node.Attributes["Name"].Value.Trim());
                }
            }
            return items;
        }

        private static void SetComboItems(SheetView sv, int inRow, int inCol, List<string> items)
        {
            ComboBoxCellType ct = new ComboBoxCellType();
            // ItemData holds the same strings as Items, so the data value of a choice is the full
            // "code name" text.
            ct.ItemData = items.ToArray();
            ct.Items = items.ToArray();
            // The user can only pick a listed item and cannot type a value.
            ct.Editable = false;
            sv.Cells[inRow, inCol].CellType = ct;
        }

        private static string CodeOf(string item)
        {
            // Takes the text before the first space: "A1 Name" gives "A1", and an item with no
            // space is returned whole.
            int k = item.IndexOf(' ');
            return k < 0 ? item : item.Substring(0, k);
        }

        /// <summary>
        /// 设置减免代码下拉列表：只列 needCode 中的代码（按 needCode 的次序）
        /// </summary>
        public static void SetJmCode(SheetView sv, int inRow, int inCol, string inType, List<string> needCode)
        {
            List<string> items = GetComLstItems(inType);
            List<string> og = new List<string>();
            // The list order follows needCode rather than the file. Codes not in the file add
            // nothing, and a code listed twice in needCode adds its items twice.
            foreach (string code in needCode)
            {
                foreach (string item in items)
                {
                    if (CodeOf(item) == code) og.Add(item);
                }
            }
            SetComboItems(sv, inRow, inCol, og);
        }

        /// <summary>
        /// 设置减免代码下拉列表：列出该类型下除 donotNeedCode 以外的代码
        /// </summary>
        public static void SetDonotNeedJmCode(SheetView sv, int inRow, int inCol, string inType, List<string> donotNeedCode)
        {
            List<string> og = new List<string>();
            foreach (string item in GetComLstItems(inType))
            {
                // Exclusion is by exact code match, and the remaining items keep file order.
                if (!donotNeedCode.Contains(CodeOf(item))) og.Add(item);
            }
            SetComboItems(sv, inRow, inCol, og);
        }
    }
}
