/*
 * Shared helpers for the invoice forms: showing a child form, checking the remote service for
 * pending applications, classifying the taxpayer, and resetting spreadsheet grids. Both service
 * checks send a request keyed by the current company's FxDjxh through
 * SoapRequestAndResponseNew.GetJ3Return. When its flag stays false, they work from the returned
 * message or from locally stored data instead. The grid helpers assume the top rows are headers:
 * ClearSpread keeps rows 0–1, and RestoreSpread keeps rows 0–2 and blanks row 2.
 */
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Pelbevio.eTax.Fpyy.ClassLib
{
	/// <summary>
	/// Implemented by a host form that switches its own displayed child by an integer code; FrmLoad
	/// prefers it over panel loading.
	/// </summary>
	public interface IViewLoad
	{
		void UpdateState(int inID);
	}

	public class ComMethod
	{
		//判断窗体加载的方式
		public static void FrmLoad(Form inThis, Form inFrm, int inCode)
		{
			try
			{
				// ViewObject.Temp is shared state set elsewhere; when it holds an IViewLoad, only
				// inCode is passed on and inFrm is not used.
				IViewLoad vlViewLoad = ViewObject.Temp as IViewLoad;
				//若父父窗体实现了接口则用文书管理窗体该接口的方法来调用子窗体
				if (vlViewLoad != null)
				{
					vlViewLoad.UpdateState(inCode);
					return;
				}
				else//用ShowForm加载子窗体
				{
					// With no host and no parent control nothing is shown; a parent that is not a
					// Panel makes the cast throw, which is caught and reported below.
					if (inThis.Parent != null)
						ShowForm.ShowInPanel((Panel)inThis.Parent, inFrm);
				}
			}
			catch (Exception ex)
			{
				MessageEx.ShowErrorMsg("加载窗体出错！\r\n" + ex.Message);
				Log.Error("FrmLoad", ex);
			}
		}
		//已完成事项查询，判断纳税人是否存在办理中的签约
		//sssx    税务事项（003：增值税免抵退申请，004：增值税免退税申请） 
		public static bool IsExistXCBJ(string sssx)
		{
			//SJJZ.TY.SDSXWCQKCX.Commom纳税人有无在途事项查询服务
			bool flag = false;
			// GetJ3Return sets flag; when it stays false, strXml holds a message text rather than
			// XML.
			string strXml = SoapRequestAndResponseNew.GetJ3Return(PutTogetherString.PutTogetherCXBJ(PublicInfo.Sys_Comp.FxDjxh, sssx),
				"SJJZ.TY.SDSXWCQKCX.Commom", ref flag, "");
			if (!flag)
			{
				// A "no result found" message means nothing is pending, so false; any other
				// message is shown and counted as pending, so true.
				if (strXml.Contains("没有查询到相应结果"))
					return false;
				MessageEx.ShowInfoMsg(strXml);
				return true;
			}
			else
			{
				XmlDocument xmDoc = new XmlDocument();
				xmDoc.LoadXml(strXml);
				// Nothing is pending only when submit time, matter name and status at these paths
				// are all empty or the text "null".
				if (IsNullorEmpty(XmlOpr.GetNodeByPath(xmDoc, @"sxwcqkGrid/sxwcqkGridlb/tjsj").InnerText)
					&& IsNullorEmpty(XmlOpr.GetNodeByPath(xmDoc, @"sxwcqkGrid/sxwcqkGridlb/swsxmc").InnerText)
					&& IsNullorEmpty(XmlOpr.GetNodeByPath(xmDoc, @"sxwcqkGrid/sxwcqkGridlb/ztmc").InnerText))
					return false;
				else
				{
					MessageEx.ShowInfoMsg("纳税人存在未办结的该申请,暂时不能办理该项业务！");
					return true;
				}
			}
		}
		//普通纳税人分类 *yb:一般纳税人 xgm:小规模纳税人
		public static string GetNsrLb()
		{
			string nsrlb = string.Empty;
			bool flag = false;
			string strXml;
			string sql = " select ";
			// The query yields 'yb' when a qualification of type 201–203 is not voided, has
			// started and is open-ended (9999-12-31) or unexpired; otherwise 'xgm'.
			sql += " case  when exists (select 1  from hx_rd.rd_nsrzgxx_jgb b where t.djxh = b.djxh  ";
			sql += " and b.nsrzglx_dm IN ('201', '202','203')   AND b.zfbz_1 = 'N'   AND (b.yxqz = date '9999-12-31' OR b.yxqz >= sysdate ) and b.yxqq<=sysdate) then   ";
			sql += "  'yb'  else  'xgm'  end nsrzg ";
			sql += " from hx_dj.dj_nsrxx t, hx_dm_zdy.dm_gy_swjg a   ";
			sql += " where a.swjg_dm = t.zgswskfj_dm  and t.yxbz = 'Y'   ";
			sql += "and t.djxh ='{0}'   ";
			sql = string.Format(sql, PublicInfo.Sys_Comp.FxDjxh);

			strXml = SoapRequestAndResponseNew.GetJ3Return(sql, "SJJZ.TY.SDGZZGJYCX.Commom", ref flag, "");
			if (!flag)
			{
				// On query failure the stored NSRLB decides: 1 gives "yb", any other value "xgm".
				nsrlb = PublicInfo.Sys_Comp.NSRLB == 1 ? "yb" : "xgm";
			}
			else
			{
				XDocument xDoc = XDocument.Parse(strXml);
                // Matches zgyjGridlb elements by local name, so any namespace prefix is ignored.
                var records = from XElement element in xDoc.Descendants()
                              where element.Name.LocalName == "zgyjGridlb"
                              select element;
                foreach (var record in records)
                { 
                    // A missing sfcz or the text "null" counts as empty; the first non-empty value
                    // wins, and if none is found the method returns an empty string.
                    string tmp = record.Element("sfcz") != null ? (record.Element("sfcz").Value == @"null" ? "" : record.Element("sfcz").Value) : "";
                    if(tmp.Length!=0)
                    {
                        nsrlb = tmp;
                        break;
                    }
                }
			}
			return nsrlb;
		}
		/// <summary>
		/// Treats an empty string or the literal text "null" as empty, matching how the service
		/// marks blank fields.
		/// </summary>
		private static  bool IsNullorEmpty(string node)
		{
			if (node.Length == 0) return true;
			if (node == "null") return true;
			return false;
		}
		//fp锁行列
		public static void LockSpread(FpSpread fp)
		{
			SheetView sv = fp.ActiveSheet;
			for (int i = 0; i < sv.RowCount; i++)
			{
				for (int j = 0; j < sv.ColumnCount; j++)
				{
					sv.Cells[i, j].Locked = true;
				}
			}
		}
		//清除FP的内容，只保留表头
		public static void ClearSpread(FpSpread fp)
		{
			SheetView sv = fp.ActiveSheet;
			// Starting at row 2 leaves the two header rows intact; cells are blanked, not removed,
			// so the row count stays.
			for (int i = 2; i < sv.RowCount; i++)
			{
				for (int j = 0; j < sv.ColumnCount; j++)
				{
					sv.Cells[i, j].Text = "";
				}
			}
		}
		//恢复FP的行列
		public static void RestoreSpread(FpSpread fp)
		{
			SheetView sv = fp.ActiveSheet;
			if (sv.RowCount > 3)
			{
				// With 10 rows, this removes 7 rows starting at index 3, leaving rows 0–2.
				sv.Rows.Remove(3, sv.RowCount - 3);
			}
			for (int i = 0; i < sv.ColumnCount; i++)
			{
				sv.Cells[2, i].Text = "";
			}
		}
		//spread追加行
		public static void FpSpreadAddLine(FpSpread spread)
		{
			SheetView sheet = spread.Sheets[0];
			// With 5 rows, a row is inserted at index 4 and the old last row moves to 5; the copy
			// puts row 5's cells and formatting into row 4.
			sheet.AddRows(sheet.RowCount - 1, 1);
			sheet.CopyRange(sheet.RowCount - 1, 0, sheet.RowCount - 2, 0, 1, sheet.ColumnCount, false);
			// Only the new last row is blanked, and its first and last columns keep their copied
			// text.
			for (int i = 1; i < sheet.ColumnCount - 1; i++)
			{
				sheet.Cells[sheet.RowCount - 1, i].Text = "";
			}
		}
	}
}
