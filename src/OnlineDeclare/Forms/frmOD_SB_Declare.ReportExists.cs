/*
 * Builds and queries a list of report entries that can be declared online. IFCZ_LoadOD_XMLFileInfo
 * replaces XMLList with one visible entry per row returned for the company's taxpayer ID, the
 * given tax code and the period string. CZ and IFCZ then answer "Y" if any visible entry has the
 * given BDH, otherwise "N". XMLList starts null, so the load must run before either check.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 调用电子税局报表申报
    /// </summary>
    public partial class frmOD_SB_Declare : Form
    {
        public IList<OD_XMLFileInfoEx> XMLList { get; set; }

        /// <summary>
        /// 是否可执行。
        /// </summary>
        private string CZ(OD_BB_BXX bxx)
        {
            string strReturn = "N";

            // The loop does not stop at the first match, so with duplicate BDH entries the result
            // is "Y" when at least one of them is visible.
            for (int i = 0; i < XMLList.Count; i++)
            {
                if ((bxx.BDH == XMLList[i].OD_BB_BXX.BDH))
                {
                    if (XMLList[i].IsVisible == true)
                    {
                        strReturn = "Y";
                    }
                }
            }

            return strReturn;
        }

        /// <summary>
        /// 是否可执行
        /// </summary>
        private string IFCZ(int bdh)
        {
            string strReturn = "N";

            // Same test as CZ, but it takes the BDH number directly instead of reading it from a
            // model.
            for (int i = 0; i < XMLList.Count; i++)
            {
                if ((bdh == XMLList[i].OD_BB_BXX.BDH))
                {
                    if (XMLList[i].IsVisible == true)
                    {
                        strReturn = "Y";
                    }
                }
            }

            return strReturn;
        }

        /// <summary>
        /// 加载电子税局可申报的报表列表
        /// </summary>
        private void IFCZ_LoadOD_XMLFileInfo(int UISZDM, string strSQ)
        {
            //清空整个XMLList
            XMLList = new List<OD_XMLFileInfoEx>();

            List<OD_BB_BXXSel> list = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, UISZDM, strSQ);
            //创建按属性初始化的类，添加入XMLList
            for (int i = 0; i < list.Count; i++)
            {
                // The selection row only supplies BDH, so the full model is fetched separately for
                // each row.
                OD_BB_BXX bxx = BLLInstance.CreateOD_BB_BXX().GetModel(list[i].BDH);
                OD_XMLFileInfoEx st = new OD_XMLFileInfoEx();
                st.OD_BB_BXX = bxx;

                // If XmlPath is rooted, Path.Combine returns XmlPath unchanged and ignores the
                // BBBY folder.
                st.PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", bxx.XmlPath);

                // Only 1 counts as mandatory; any other value gives false.
                st.IsMust = (bxx.IsMust == 1 ? true : false);

                st.IsVisible = true; //一开始默认全部可见的，后面看是否需要过滤
                XMLList.Add(st);
            }
        }
    }
}
