/*
 * Validates that one date string does not come after another, and reruns formula handling on the
 * sheet whose tag is 520 when lines are added or deleted there. BijiaoTime parses both texts
 * through TS_DataConvert and logs any failure. AddlineandDeleteLineJisuan reads the active sheet
 * of fpSpread1 and the checked state of tsbFormula.
 */
using System;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.Formula.Eval;
using NPOI.SS.Formula.Functions;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;

using Ionic.Zip;

using AxCRYPTOCXLib;
using Log = Pelbevio.eTax.Common.Utility.Log;


namespace Pelbevio.eTax.TaxService.Forms
{
	public partial class frmTS_SD_A_YJ : System.Windows.Forms.Form, IFormState, ITS_SB_DeclareState
	{
		private FarPoint.Win.Spread.FpSpread fpSpread1;
		private System.Windows.Forms.ToolStripButton tsbFormula;

		/// <summary>
		/// 判断结束日期是否晚于开始日期
		/// </summary>
		private bool BijiaoTime(string kssj, string jssj)
		{
			try
			{
				// Starts as true, so the only case left unhandled below (start given, end empty)
				// also passes.
				bool bl_bijiao = true;

				if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
				{
					// 获取两个规范化的时间
					DateTime kssj1 = Convert.ToDateTime(TS_DataConvert.GetDatetimeFromCellText2(kssj));
					DateTime jssj1 = Convert.ToDateTime(TS_DataConvert.GetDatetimeFromCellText2(jssj));

					// 判断开始时间是否大于结束时间
					if (kssj1 > jssj1)
					{
						// Only a strictly later start fails; equal dates pass, e.g. 2020-01-01
						// against 2020-01-01 gives true.
						bl_bijiao = false;
					}
					else
					{
						bl_bijiao = true;
					}
				}
				else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
				{
					bl_bijiao = true;
				}
				else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
				{
					bl_bijiao = true;
				}

				return bl_bijiao;
			}
			catch (System.Exception error)
			{
				Log.Error("比较时间" + error);
				// An unparseable date is logged but treated as passing, so it never blocks the
				// caller.
				return true;
			}
		}

		private void AddlineandDeleteLineJisuan()
		{
			FarPoint.Win.Spread.SheetView activeView = this.fpSpread1.ActiveSheet;
			if ((int)activeView.Tag == 520)
			{
				int zhuRow = GetHZNSFZJGFPBIndex();//主行号
				if (tsbFormula.Checked)
				{
					// Triggers the change handler two rows below the returned row, in column 1,
					// only while formula mode is on.
					changeEventTrigger(zhuRow + 2, 1);
				}
			}
		}
	}
}
