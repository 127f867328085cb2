/*
 * Opens the code picker for one type and, if it closes with OK and a selection, writes the choice
 * into one cell of a grid.
 */
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 代码选择并回填：选定后把所选项写入表格当前页的指定单元格（方式"2"及不给方式写名称，其余写代码：运输的项目类型不给方式，存名称、保存时再转代码）
    /// </summary>
    public class frmTS_BB_ComLstset : frmTS_BB_ComLst
    {
        private string _Mode;
        private FpSpread _Spread;
        private int _Row;
        private int _Column;

        /// <param name="inType">代码表类型</param>
        /// <param name="inMode">回填方式</param>
        /// <param name="spread">回填的表格</param>
        public frmTS_BB_ComLstset(string inType, string inMode, FpSpread spread, int row, int column) : base(inType)
        {
            _Mode = inMode;
            _Spread = spread;
            _Row = row;
            _Column = column;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The target is the sheet active when the form closes, not when it was built.
            if (this.DialogResult == DialogResult.OK && CodeName != null && _Spread != null)
            {
                // Mode "2" or an empty mode writes the name. Any other mode, including null,
                // writes the code.
                _Spread.ActiveSheet.Cells[_Row, _Column].Text = _Mode == "2" || _Mode == string.Empty ? CodeName.Name : CodeName.Code;
            }
            base.OnFormClosed(e);
        }
    }
}
