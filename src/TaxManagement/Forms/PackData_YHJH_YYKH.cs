/*
 * Builds a request XML string from a template file by filling two fixed records, an authorization
 * entry and an account-opening entry, from lst[0] only. Unlike the other message builders, it
 * clones no rows, so any further elements of lst are ignored. Several fields are set to literal
 * values instead of list data. Callers must set lst to a non-empty list before calling GetBwData,
 * or indexing lst[0] throws.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using System.IO;
using Pelbevio.eTax.TaxManagement.BLL;
using System.Xml;
using System.Web.UI.WebControls;
using System.Web;
using System.Xml.XPath;
using Pelbevio.eTax.TaxManagement.ClassLib;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_YHJH_YYKH
    {
      /// <summary>
      /// Only the first element is used.
      /// </summary>
      public List<TS_YHJH_YYKH> lst;
      public string GetBwData()
      {
        
          XmlDocument xmldoc = new XmlDocument();
          Sys_Comp lComp = PublicInfo.Sys_Comp;
          //申报报文
          xmldoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_YHJH_jhYyKh_request.xml"));

          //纳税人税务授权信息
          XmlNode xmlNode_nsrsqxxlist = SBBW_XmlOpr.GetNodeByPath(xmldoc, @"taxML/nsrsqxxlist/nsrsqxx");
          // This is a fixed literal that is not taken from lst.
          xmlNode_nsrsqxxlist.ChildNodes.Item(0).InnerText = "1005";
          // Slwd and SlwdName are written again into the account-opening record below, so both
          // records carry the same values.
          xmlNode_nsrsqxxlist.ChildNodes.Item(1).InnerText = lst[0].Slwd;
          xmlNode_nsrsqxxlist.ChildNodes.Item(2).InnerText = lst[0].SlwdName;
          xmlNode_nsrsqxxlist.ChildNodes.Item(3).InnerText = lst[0].Bxh;
          xmlNode_nsrsqxxlist.ChildNodes.Item(4).InnerText = lst[0].Djxh;
          //银行开户相关
          XmlNode xmlnode_yhkhxxlist = SBBW_XmlOpr.GetNodeByPath(xmldoc, @"taxML/yhkhxxlist/yhkhxx");
          xmlnode_yhkhxxlist.ChildNodes.Item(0).InnerText = lst[0].Qymc;
          xmlnode_yhkhxxlist.ChildNodes.Item(1).InnerText = lst[0].Tyshxydm;
          xmlnode_yhkhxxlist.ChildNodes.Item(2).InnerText = lst[0].Yyzzhm;
          xmlnode_yhkhxxlist.ChildNodes.Item(3).InnerText = lst[0].Slwd;
          xmlnode_yhkhxxlist.ChildNodes.Item(4).InnerText = lst[0].SlwdName;
          // Fields 5 to 7 and 10 are literals (fixed text, an empty string and constant codes) and
          // do not vary with the applicant.
          xmlnode_yhkhxxlist.ChildNodes.Item(5).InnerText = "银行地址";
          xmlnode_yhkhxxlist.ChildNodes.Item(6).InnerText = "";
          xmlnode_yhkhxxlist.ChildNodes.Item(7).InnerText = "230000";
          xmlnode_yhkhxxlist.ChildNodes.Item(8).InnerText = lst[0].Khcs;
          xmlnode_yhkhxxlist.ChildNodes.Item(9).InnerText = lst[0].Khqx;
          xmlnode_yhkhxxlist.ChildNodes.Item(10).InnerText = "黑龙江省";
          // KhcsNmae is the model's property name as it stands.
          xmlnode_yhkhxxlist.ChildNodes.Item(11).InnerText = lst[0].KhcsNmae;

          xmlnode_yhkhxxlist.ChildNodes.Item(12).InnerText = lst[0].KhqxName;
          xmlnode_yhkhxxlist.ChildNodes.Item(13).InnerText = lst[0].Jyzk;
          xmlnode_yhkhxxlist.ChildNodes.Item(14).InnerText = lst[0].Qylx;
          xmlnode_yhkhxxlist.ChildNodes.Item(15).InnerText = lst[0].Fddbrxm;

          xmlnode_yhkhxxlist.ChildNodes.Item(16).InnerText = lst[0].Scjyqxq;
          xmlnode_yhkhxxlist.ChildNodes.Item(17).InnerText = lst[0].Scjyqxz;
          xmlnode_yhkhxxlist.ChildNodes.Item(18).InnerText = lst[0].Scjydz;
          xmlnode_yhkhxxlist.ChildNodes.Item(19).InnerText = lst[0].Jyfw;
          xmlnode_yhkhxxlist.ChildNodes.Item(20).InnerText = lst[0].Sqdbrdh;
          xmlnode_yhkhxxlist.ChildNodes.Item(21).InnerText = lst[0].Sqdbrxm;
          xmlnode_yhkhxxlist.ChildNodes.Item(22).InnerText = lst[0].Yyblrq;
          
          // Returns the filled template as serialized XML text.
          return xmldoc.InnerXml;
      }
      //进行克隆操作
      private void CloneNode(XmlNode subxmlnode)
      {
          subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
      }
    }
}
