/*
 * Builds the request XML for the KQYBYDJ filing by loading a template from TaxManagement\SBMB
 * under the startup folder and overwriting its elements by position. Taxpayer fields come from
 * PublicInfo.Sys_Comp, and filing fields from the first entry of ApplicationItems and of
 * TaxpayerRegistrations. Each GoodsItems entry becomes one row of the goods grid. The caller fills
 * the public lists before calling GetBwData, which returns the finished document as a string.
 * Every value is placed by child index, so adding or removing a template element shifts every
 * later assignment.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.IO;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_KQYBYDJ
    {
        /// <summary>
        /// GetBwData reads element 0 of ApplicationItems and of TaxpayerRegistrations, so both
        /// lists need at least one entry or the indexing throws.
        /// </summary>
        public List<SW_SX_KQYBYDJ_SQBXX> ApplicationItems;  //申请报信息
        /// <summary>
        /// Each entry becomes one goods row, in list order.
        /// </summary>
        public List<SW_SX_KQYBYDJ_HWXX> GoodsItems;  //货物信息
        public List<SW_SX_KQYBYDJ_LWXX> ServiceItems;  //劳务信息
        public List<SW_SX_KQYBYDJ_SLJG> AcceptanceAgencies;  //受理结果
        public List<SW_SX_KQYBYDJ_NSRDJXX> TaxpayerRegistrations;  //纳税人登记信息
        public List<SW_SX_KQYBYDJ_NSRDJXX_FYXX> TaxpayerRegistrationCosts;  //纳税人登记信息_费用信息

        public string RequestUuid;  //bxh
        /// <summary>
        /// 重建XML
        /// </summary>
        public string GetBwData()
        {
            // Template children are addressed by position, so the template file and the indexes
            // below must change together.
            XmlDocument xmlDoc = new XmlDocument();
            List<string> lstXmlFileName = new List<string>();
            string ls_yslx;
            string DirectoryPathByDate = System.Windows.Forms.Application.StartupPath + "\\" + "Temp_TS_SB";   //中间件目录
            Sys_Comp SysModel = PublicInfo.Sys_Comp;

            xmlDoc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxManagement\\SBMB\\SSSX_KQYBYDJ_Request.xml"));
         
            #region 1）	grid：BydjjbxxVO
            // In BydjjbxxVO, indexes 1, 18, 19, 23 to 25, 29 and 30 are not assigned and keep
            // whatever text the template holds.
            XmlNode delret = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/BydjjbxxVO");
            delret.ChildNodes.Item(0).InnerText = SysModel.FxDjxh;//djxh
            delret.ChildNodes.Item(2).InnerText = SysModel.NSRSBH;  //纳税人识别号
            delret.ChildNodes.Item(3).InnerText = SysModel.NSRMC;  //纳税人名称
            delret.ChildNodes.Item(4).InnerText = SysModel.FxDjzclxDm; //登记注册类型代码
            delret.ChildNodes.Item(5).InnerText = SysModel.G3_fddbrxm;  //法定代表人姓名
            delret.ChildNodes.Item(6).InnerText = SysModel.G3_fddbrsfzjlxDm; //法定代表人（负责人）证件类型代码
            delret.ChildNodes.Item(7).InnerText = SysModel.G3_fddbrsfzjhm; //法定代表人身份证件号码
            delret.ChildNodes.Item(8).InnerText = "09";  //自动
            delret.ChildNodes.Item(9).InnerText = TaxpayerRegistrations[0].hyDm; //行业
            delret.ChildNodes.Item(10).InnerText = ApplicationItems[0].lsgx_dm.ToString(); //隶属关系
            // Dates are today's local date in yyyy-MM-dd form, taken when the XML is built.
            delret.ChildNodes.Item(11).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//日期
            delret.ChildNodes.Item(12).InnerText = "";  //空
            delret.ChildNodes.Item(13).InnerText = "";  //空
            delret.ChildNodes.Item(14).InnerText = ApplicationItems[0].wcjyd.ToString(); //外出经营地
            delret.ChildNodes.Item(15).InnerText = ApplicationItems[0].swdjd.ToString(); //税务登记地
            delret.ChildNodes.Item(16).InnerText = ApplicationItems[0].wcjydxzqhszdm.ToString(); //外出经营地行政区划
            delret.ChildNodes.Item(17).InnerText = "N";
            delret.ChildNodes.Item(20).InnerText = ApplicationItems[0].jdxzdm.ToString();  //街道乡镇代码
            delret.ChildNodes.Item(21).InnerText = "Y";
            delret.ChildNodes.Item(22).InnerText = TaxpayerRegistrations[0].ssglyDm.ToString(); //管理员代码
            delret.ChildNodes.Item(26).InnerText = "N";
            delret.ChildNodes.Item(27).InnerText = SysModel.FxGdslxDm;  //国地税类型代码
            delret.ChildNodes.Item(28).InnerText = SysModel.FxSsdabh;  //税收档案编号
            delret.ChildNodes.Item(31).InnerText = ApplicationItems[0].htdfnsrsbh.ToString(); //合同对方纳税人识别号
            delret.ChildNodes.Item(32).InnerText = ApplicationItems[0].htdfnsrmc.ToString(); //合同对方纳税人名称
            delret.ChildNodes.Item(33).InnerText = ApplicationItems[0].htdfnsrdjxh.ToString(); //合同对方纳税人登记序号
            delret.ChildNodes.Item(34).InnerText = TaxpayerRegistrations[0].scjydzxzqhszDm.ToString();//生产经营地址县区行政区划
            delret.ChildNodes.Item(35).InnerText = TaxpayerRegistrations[0].zgswjDm.ToString();  //主管税务局代码
            delret.ChildNodes.Item(36).InnerText = "";  //签订日期
            delret.ChildNodes.Item(37).InnerText = ApplicationItems[0].datasource.ToString(); //数据源
            delret.ChildNodes.Item(38).InnerText = "";  //合同号
            delret.ChildNodes.Item(39).InnerText = "";  //空
            delret.ChildNodes.Item(40).InnerText = "";  //空

            #endregion

            #region  2）	grid：DJWbnsrjydbydjVO
            // In DJWbnsrjydbydjVO, indexes 0 to 2, 9, 14, 15, 20 to 22, 24 and 28 are left as the
            // template has them.
            delret = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/DJWbnsrjydbydjVO");
            delret.ChildNodes.Item(3).InnerText = ApplicationItems[0].wcjyzmuuid.ToString();
            delret.ChildNodes.Item(4).InnerText = ApplicationItems[0].wcjyhtzje.ToString(); //外经合同总金额
            delret.ChildNodes.Item(5).InnerText = ApplicationItems[0].zmyxqxz.ToString(); //证明有效期止
            delret.ChildNodes.Item(6).InnerText = ApplicationItems[0].zmyxqxq.ToString();  //证明有效期起
            delret.ChildNodes.Item(7).InnerText = ApplicationItems[0].wszzrq.ToString();
            delret.ChildNodes.Item(8).InnerText = ApplicationItems[0].wcjyhdssglzmbh.ToString();  //外出经营活动税收管理证明编号
            delret.ChildNodes.Item(10).InnerText = ApplicationItems[0].wcjyd.ToString();  //外出经营地
            // The acceptance opinion is always written as 同意 and the acceptance date as today;
            // neither comes from the input lists.
            delret.ChildNodes.Item(11).InnerText = "同意";  //受理意见
            delret.ChildNodes.Item(12).InnerText = ApplicationItems[0].swdjd.ToString();  //税务登记地
            delret.ChildNodes.Item(13).InnerText = DateTime.Now.ToString("yyyy-MM-dd"); //受理日期
            delret.ChildNodes.Item(16).InnerText = ApplicationItems[0].ls_lxdh.ToString(); //备案_经办人联系电话
            delret.ChildNodes.Item(17).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//备案_经办日期
            // SxParm.Entry_Clerk supplies the operator code here and in every goods row.
            delret.ChildNodes.Item(18).InnerText = SxParm.Entry_Clerk.ToString(); //备案_操作员代码 
            delret.ChildNodes.Item(19).InnerText = ApplicationItems[0].lcslid.ToString(); //流程受理id
            delret.ChildNodes.Item(23).InnerText = DateTime.Now.ToString("yyyy-MM-dd"); //备案_经办日期
            delret.ChildNodes.Item(25).InnerText = ApplicationItems[0].bsrxm.ToString(); //经办人姓名
            delret.ChildNodes.Item(26).InnerText = ApplicationItems[0].jyfsdmjh.ToString(); //外经_经营方式
            delret.ChildNodes.Item(27).InnerText = TaxpayerRegistrations[0].zgswskfjmc.ToString(); //主管税务分局
            delret.ChildNodes.Item(29).InnerText = "Y";
            delret.ChildNodes.Item(30).InnerText = ApplicationItems[0].htdfnsrsbh.ToString();  //外经合同对方纳税人识别号

            delret.ChildNodes.Item(31).InnerText = ApplicationItems[0].htdfnsrmc.ToString();  //外经合同对方纳税人名称
            delret.ChildNodes.Item(32).InnerText = ApplicationItems[0].htdfnsrdjxh.ToString();   //外经合同对方纳税人登记序号
            delret.ChildNodes.Item(33).InnerText = TaxpayerRegistrations[0].scjydzxzqhszDm.ToString();  //生产经营地址县区行政区划
            delret.ChildNodes.Item(34).InnerText = "";  //空
            delret.ChildNodes.Item(35).InnerText = ApplicationItems[0].qysdsgljgbz.ToString();
            #endregion

            #region  3）	grid：DJWbnsrjydbydjHwxxGrid
            // Goods rows are built from this grid's first child, so the template should carry one
            // pattern row.
            delret = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/WbnsrjydbydjHwxxGrid");
            // Appends Count-1 deep copies of the first row (Clone copies child nodes too). For
            // example, 3 goods give the template row plus 2 copies, 3 rows in all; with 0 or 1
            // goods nothing is appended.
            for (int i = 1; i <= (GoodsItems.Count - 1); i++)
            {
                delret.AppendChild(delret.ChildNodes.Item(0).Clone());
            }

            // Row i is filled from GoodsItems[i]. Copies start with the template's text, so the
            // unassigned indexes 1, 2, 4 and 11 to 13 carry template values. With an empty list
            // the template row stays unchanged in the output.
            for (int i = 0; i < GoodsItems.Count; i++)
            {
                delret.ChildNodes[i].ChildNodes.Item(0).InnerText = GoodsItems[i].hwuuid.ToString();   //货物uuid
                delret.ChildNodes[i].ChildNodes.Item(3).InnerText = GoodsItems[i].wcjyhwmc.ToString();//外经_合同_货物_货物
                delret.ChildNodes[i].ChildNodes.Item(5).InnerText = GoodsItems[i].wcjyhwxsdd.ToString();   //外经_合同_货物_销售地点
                delret.ChildNodes[i].ChildNodes.Item(6).InnerText = GoodsItems[i].wcjyhwyxqxq.ToString();  //外经_合同_货物_有效期从
                delret.ChildNodes[i].ChildNodes.Item(7).InnerText = GoodsItems[i].wcjyhwyxqxz.ToString();  //外经_合同_货物_有效期到
                delret.ChildNodes[i].ChildNodes.Item(8).InnerText = GoodsItems[i].wcjyhwzz.ToString();
                delret.ChildNodes[i].ChildNodes.Item(9).InnerText = SxParm.Entry_Clerk.ToString();  //登记人代码
                delret.ChildNodes[i].ChildNodes.Item(10).InnerText = DateTime.Now.ToString("yyyy-MM-dd"); //备案_经办日期
                delret.ChildNodes[i].ChildNodes.Item(14).InnerText = "Y";   //标志
                delret.ChildNodes[i].ChildNodes.Item(15).InnerText = GoodsItems[i].htbh.ToString();   //合同编号

            }

            #endregion


            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Appends a deep copy of the node's first child; the node must already have at least one
        /// child.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));//克隆节点
        }
    }
}
