// The OnlineDeclare forms call FpSOperater through this namespace while some of them import TaxService.ClassLib
// as well; the alias gives every file this class (which has all of TaxService.ClassLib.FpSOperater's members).
global using FpSOperater = Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater;

using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// FpSpread 操作（TaxService.ClassLib.FpSOperater），表格列表为 OD_XMLFileInfoEx 的重载
    /// </summary>
    public class FpSOperater : Pelbevio.eTax.TaxService.ClassLib.FpSOperater
    {
        private static IList<TS_XMLFileInfoEx> ToTS(IList<OD_XMLFileInfoEx> inLst)
        {
            return inLst == null ? null : new List<TS_XMLFileInfoEx>(inLst);
        }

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
            return LoadSpreadSheetEx(inForm, inFpSpread, ToTS(inXMLLst), inShowProgress);
        }

        public static bool LoadSpreadSheetActiveEx(Form inForm, FpSpread inFpSpread, IList<OD_XMLFileInfoEx> inXMLLst)
        {
            return LoadSpreadSheetActiveEx(inForm, inFpSpread, ToTS(inXMLLst));
        }
    }
}
