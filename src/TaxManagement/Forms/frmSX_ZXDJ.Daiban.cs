/*
 * Blocks saving while the current company has an unfinished item with matter code 0004. The code
 * builds a query for the newest such row whose status is not 08 to 11, compresses it and submits
 * it to the service, then reads the XML reply. A failed call or an empty grid lets the caller
 * continue. A found row shows its date, matter and status, closes the wait form and disables save,
 * add and delete.
 */
using System.Text;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_ZXDJ
    {
        /// <summary>
        /// 是否存在注销登记（事项 0004）的待办：无待办 true；有待办时提示其提交日期、事项和状态，停用增行、删行、保存，返回 false
        /// （同财务会计制度备案的待办查询）
        /// </summary>
        public bool Daiban_Check()
        {
            Pelbevio.eTax.Common.Model.Sys_Comp lsComp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;

            StringBuilder str = new StringBuilder();
            str.Append("select tjsj,swsxmc,ztmc from( ");
            str.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            // Doubling quotes keeps FxDjxh inside the literal, and null becomes empty; rownum = 1
            // on the ordered inner query keeps only the latest submission.
            str.Append("and t.djxh= '" + (lsComp.FxDjxh ?? "").Replace("'", "''") + "' and t.swsxdm = '0004' and t.clzt not in('08','09','10','11') order by tjsj desc " + ") x where rownum = 1");

            SxResult _Result = new SxSoapClient().Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(str.ToString()));
            if (!_Result.Flag)
            {
                return true;
            }
            XmlDocument ret_Mld = new XmlDocument();
            ret_Mld.LoadXml(_Result.Value);
            XmlNodeList xxjgs = ret_Mld.DocumentElement.GetElementsByTagName("sxwcqkGridlb");
            if (xxjgs.Count == 0)
            {
                return true;
            }
            string DJrq = "", SwsxMc = "", SwsxZt = "";
            // With several nodes, the last one's values are shown.
            foreach (XmlNode xxjg in xxjgs)
            {
                DJrq = FirstText((XmlElement)xxjg, "tjsj");
                SwsxMc = FirstText((XmlElement)xxjg, "swsxmc");
                SwsxZt = FirstText((XmlElement)xxjg, "ztmc");
            }
            MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您在" + DJrq + "已存在【" + SwsxMc + "】待办信息,当前状态【" + SwsxZt + "】");
            WaitFormService.CloseWaitForm();
            this.tsbSave.Enabled = false;
            this.tsb_Addline.Enabled = false;
            this.tsb_Deleteline.Enabled = false;
            return false;
        }

        private static string FirstText(XmlElement e, string tag)
        {
            XmlNodeList l = e.GetElementsByTagName(tag);
            // A missing tag yields an empty string instead of failing.
            return l.Count > 0 ? l[0].InnerText : "";
        }
    }
}
