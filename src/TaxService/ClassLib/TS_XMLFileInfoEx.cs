/*
 * Wraps a TS_BB_BXX record together with the editing state of one form. That state covers
 * visibility, whether the form is required, the load flags, whether formulas may be entered, an
 * editing guard, and a list of unparsed FPSFormula entries. bdh and TSID are two read-only names
 * for the record's BDH, so both follow whatever record is currently assigned.
 */
using Pelbevio.eTax.TaxService.Model;
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// XML文件信息类，此类二次封装TS_BB_BXX类信息
    /// </summary>
    public class TS_XMLFileInfoEx
    {
        // 表格基本属性
        private TS_BB_BXX fldTS_BB_BXX;
        public TS_BB_BXX TS_BB_BXX
        {
            get { return this.fldTS_BB_BXX; }
            set { this.fldTS_BB_BXX = value; }
        }
        /// <summary>
        /// 报表代号（即 TS_BB_BXX.BDH）
        /// </summary>
        public int bdh
        {
            // Reads through the wrapped record on every call, so it throws NullReferenceException
            // if TS_BB_BXX has been set to null.
            get { return this.fldTS_BB_BXX.BDH; }
        }
        /// <summary>
        /// 报表代号（即 TS_BB_BXX.BDH；关联业务往来报告表等窗体按此名取用）
        /// </summary>
        public int TSID
        {
            // Returns the same value as bdh, under a second name.
            get { return this.fldTS_BB_BXX.BDH; }
        }
        /// <summary>
        /// Stored as given and not derived from any relative path. Callers must set it themselves.
        /// </summary>
        private string fldPathAbsolute;
        public string PathAbsolute
        {
            get { return this.fldPathAbsolute; }
            set { this.fldPathAbsolute = value; }
        }

        // 表格状态参数
        private bool fldIsVisible;
        public bool IsVisible
        {
            get { return this.fldIsVisible; }
            set { this.fldIsVisible = value; }
        }
        private bool fldIsMust;
        public bool IsMust
        {
            get { return this.fldIsMust; }
            set { this.fldIsMust = value; }
        }
        private bool fldIsLoadXML;
        public bool IsLoadXML
        {
            get { return this.fldIsLoadXML; }
            set { this.fldIsLoadXML = value; }
        }
        private bool fldIsLoadData;
        public bool IsLoadData
        {
            get { return this.fldIsLoadData; }
            set { this.fldIsLoadData = value; }
        }

        /// <summary>
        /// 是否允许输入公式
        /// </summary>
        private bool fldIsFormulaEn;
        public bool IsFormulaEn
        {
            get { return this.fldIsFormulaEn; }
            set { this.fldIsFormulaEn = value; }
        }

        /// <summary>
        /// 是否正在编辑，用于防止多次响应单元格改变事件
        /// </summary>
        private bool fldIsEditing;
        public bool IsEditing
        {
            get { return this.fldIsEditing; }
            set { this.fldIsEditing = value; }
        }

        /// <summary>
        /// 未解析的公式列表
        /// </summary>
        private IList<FPSFormula> fldFormulaList;
        public IList<FPSFormula> FormulaList
        {
            get { return this.fldFormulaList; }
            set { this.fldFormulaList = value; }
        }

        /// <summary>
        /// Unlike TS_XMLFileInfo, a new instance starts hidden and not required. Formula entry
        /// starts enabled. A fresh record and an empty list are created here, so TS_BB_BXX and
        /// FormulaList are non-null unless a caller assigns null.
        /// </summary>
        public TS_XMLFileInfoEx()
        {
            TS_BB_BXX = new TS_BB_BXX();
            IsVisible = false;
            IsMust = false;

            IsLoadXML = false;
            IsLoadData = false;

            IsFormulaEn = true;
            IsEditing = false;
            FormulaList = new List<FPSFormula>();
        }
    }
}
