/*
 * Builds the taxpayer basic-information XML fragment. It parses a template from embedded
 * resources, fills each nsrjbxx child from the shared company record in PublicInfo.Sys_Comp, and
 * returns the nsrjbxx node. Every call parses a new document, so calls share no XML state. The
 * returned node belongs to that new document, so a caller must import it before appending it to
 * another document.
 */
#region
using System;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib.Properties;
#endregion
namespace Pelbevio.eTax.OnlineDeclare.ClassLib {
    public class FxXmlTemp {
        #region
        /// <summary>
        /// 生成纳税人基本信息节点
        /// </summary>
        public static XmlNode GetJbxxNode() {
            // The template must already contain every nsrjbxx child path written below, because
            // the code only sets text on existing nodes and never creates them.
            var JbxxNode = new XmlDocument { InnerXml = Resources.FxXmlNsrjbxx };
            // Every value below is read from this one shared record, so the company data must be
            // loaded before this method is called.
            Sys_Comp comp = PublicInfo.Sys_Comp;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/nsrdzxlh").InnerText = comp.FxSsdabh;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/djxh").InnerText = comp.FxDjxh;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/gdslxDm").InnerText = comp.FxGdslxDm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/nsrsbh").InnerText = comp.NSRSBH;
            // The ynsrsbh node is given the same identifier as nsrsbh.
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/ynsrsbh").InnerText = comp.NSRSBH;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/nsrmc").InnerText = comp.NSRMC;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/swdjlxDm").InnerText = comp.FxSwdjlxDm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/djzclxDm").InnerText = comp.FxDjzclxDm;//登记注册类型代码
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/zzjglxDm").InnerText = comp.FxZzjglxDm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/zzjgDm").InnerText = comp.FxZzjgDm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/lsgxDm").InnerText = comp.FxDwlsgxDm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/gdghlxDm").InnerText = comp.FxGdghlxDm;
            // The date is read through Value, so it must be set. It is written as year-month-day,
            // for example 2021-03-05.
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/djrq").InnerText = comp.FxDjrq.Value.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/zczbze").InnerText = comp.FxZczb;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/cyrs").InnerText = comp.FxCyrs;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/hsfs").InnerText = comp.FxHsfsDm;
            // This is the local date when the fragment is built, not a stored value, so two builds
            // on either side of midnight differ.
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/tbrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/nsrztDm").InnerText = comp.FxNsrztDm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/jdxzDm").InnerText = comp.FxJdxzDm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/jdxzmc").InnerText = comp.FxZcdzxzqhszDm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/jydz").InnerText = comp.ZCDZ;
            // Both jydz and zcdz take the same ZCDZ value.
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/zcdz").InnerText = comp.ZCDZ;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/sjgsdq").InnerText = comp.FxSjgsdq;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/yb").InnerText = comp.FxZcdyzbm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/swjgDm").InnerText = comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/swjgMc").InnerText = comp.FxZgswjMc;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/zgswjDm").InnerText = comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/zgswskfjDm").InnerText = comp.FxZgswskfjDm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/ssglyDm").InnerText = comp.FxSsglyDm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/dkdjbz").InnerText = comp.FxDkdjbz;//代开登记标志
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/wtdzbz").InnerText = comp.FxWtdzbz;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/hyDm").InnerText = comp.HYDM;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/frxm").InnerText = comp.FxFddbrhfzrhyzxm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/fddbrsfzjhm").InnerText = comp.FxFddbrhfzrhyzsfzjhm;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/fddbrsfzjzldm").InnerText = comp.FxFddbrhfzrhyzsfzjzlDm;
            // The name text is derived from the same code stored in fddbrsfzjzldm, so the code and
            // its description always match.
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/fddbrsfzjlxmc").InnerText = OD_BB_CodeToText.OD_DM_SFZJLX(comp.FxFddbrhfzrhyzsfzjzlDm);
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/dhhm").InnerText = comp.FxScjydlxdh;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/zzsqylxDm").InnerText = comp.FxZzsqylxDm;
            // XML names are case-sensitive, so hydm is a different element from hyDm, although
            // both receive HYDM.
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/hydm").InnerText = comp.HYDM;
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/lrrDm").InnerText = comp.FxLrrDm;
            // The phone value is also written to dhhm above.
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/scjydlxdh").InnerText = comp.FxScjydlxdh;
            // These two values are fixed literals rather than company fields.
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/sbsxDm1").InnerText = "11";
            XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx/slr").InnerText = "24400dzbst0";
            return XmlOpr.GetNodeByPath(JbxxNode, "nsrjbxx");
        }
        #endregion
    }
}
