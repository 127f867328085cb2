/*
 * Builds one request message as an XML string by loading a template file from the application
 * folder and filling its fixed nodes by child position. The data comes from the public lists lst,
 * lst_hf and lst_fp, from company data in PublicInfo.Sys_Comp, and from the clerk in SxParm.
 * Callers must set all three lists before calling GetBwData, and lst must hold at least one
 * element because only lst[0] is read. One new GUID is written to the root, the header and every
 * goods row. The goods and payment grids each grow by cloning the template's first row, so there
 * is one row per list item, and are then filled by index.
 */
using System;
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
    public class PackData_KQYHX_SQ
    {
      private string ls_qnrmc = "";
      private string ls_hnrmc = "";
      private string ls_dm = "";
      private int ls_pos = 0;
      public string ls_cgbs = "";

      /// <summary>
      /// Only element 0 is read; an empty or null list makes GetBwData throw.
      /// </summary>
      public List<TS_KQYHX> lst;
      /// <summary>
      /// Each element becomes one goods row, in list order.
      /// </summary>
      public List<TS_KQYHX_HF> lst_hf;
      /// <summary>
      /// Each element becomes one payment row, in list order.
      /// </summary>
      public List<TS_KQYHX_FP> lst_fp;
      public string GetBwData()
      {
          // Format "N" gives 32 hex digits with no hyphens. The value is reused in the root, the
          // header and each goods row so that all of them carry the same key.
          string ls_uuid = Guid.NewGuid().ToString("N");
          XmlDocument xmldoc = new XmlDocument();
          //申报报文
          xmldoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_KQYHX_SB_Request.xml"));

          Sys_Comp lComp = PublicInfo.Sys_Comp;

          //1、报文关系节点生成
          XmlNode xmlnode_bw = SBBW_XmlOpr.GetNodeByPath(xmldoc, @"taxML");
          // Fields are addressed by child index, so reordering elements in the template file moves
          // every value into a different field.
          xmlnode_bw.ChildNodes.Item(0).InnerText = lComp.FxDjxh;    //纳税人识别号
          xmlnode_bw.ChildNodes.Item(1).InnerText = ls_uuid;     //报文唯一值
          xmlnode_bw.ChildNodes.Item(2).InnerText = lComp.FxZgswskfjDm;    //主管税务所

          //2、添加完税证明开具资料信息
          XmlNode xmlnode_zmcx = SBBW_XmlOpr.GetNodeByPath(xmldoc, @"taxML/wcjyzmhxsqb/zmWcjyzmhxxxVO");
          xmlnode_zmcx.ChildNodes.Item(0).InnerText = "";    //wcjyzmhxxxnotes
          xmlnode_zmcx.ChildNodes.Item(1).InnerText = ls_uuid;     //报文UUID
          xmlnode_zmcx.ChildNodes.Item(2).InnerText = lComp.FxDjxh;    //纳税人识别号
          xmlnode_zmcx.ChildNodes.Item(3).InnerText = lst[0].sqsy;//header notes  WcjyzmhxxxVO.sqsy	
          xmlnode_zmcx.ChildNodes.Item(4).InnerText = lComp.FxLrrDm;//header notes lrr_dm	
          xmlnode_zmcx.ChildNodes.Item(5).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");  //gms      
          xmlnode_zmcx.ChildNodes.Item(6).InnerText = lComp.FxZgswjDm;//同管辖机关dm接收机关dm
          xmlnode_zmcx.ChildNodes.Item(7).InnerText = lComp.FxZgswjMc;//同管辖机关mc接收机关mc
          xmlnode_zmcx.ChildNodes.Item(8).InnerText = "";//header notes QueryReqVO.wcjyzmbh
          xmlnode_zmcx.ChildNodes.Item(9).InnerText = lst[0].wcjyzmbh;//header notes WcjyzmhxxxVO.wcjyzmbh	
          xmlnode_zmcx.ChildNodes.Item(10).InnerText = "";// header notes wcjyzmhxxxVO.pzlxDm
          xmlnode_zmcx.ChildNodes.Item(11).InnerText = SxParm.Entry_Clerk.ToString();//操作人
          xmlnode_zmcx.ChildNodes.Item(12).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");  //操作日期
          // Header children at indices 13, 14 and 17 to 20 are not written and keep whatever the
          // template file holds.
          xmlnode_zmcx.ChildNodes.Item(15).InnerText = lComp.FxZgswjDm;//ACKTicket wcjyzmhxxxVO.zgswjDm 主管机关
          xmlnode_zmcx.ChildNodes.Item(16).InnerText = lst[0].uuid;//ACKTicket  wcjyzmhxxxVO.yhywlsh	银行业务流水号
          xmlnode_zmcx.ChildNodes.Item(21).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");  //gms      
          
          //3、添加货物信息行
          XmlNode xmlnode_hw = SBBW_XmlOpr.GetNodeByPath(xmldoc, @"taxML/wcjyzmhxsqb/wcjyzmhxhwxxGrid");
          // The loop starts at 1 because the template's own row serves as the first row. For
          // example, 3 items append 2 clones, giving 3 rows. With an empty list nothing is
          // appended and the fill loop does not run, so the template row stays as it is.
          for (int i = 1; i <= lst_hf.Count - 1; i++)
          {
              // Item 0 is cloned before any row is filled, so every copy carries the template's
              // values until the loop below overwrites them.
              xmlnode_hw.AppendChild(xmlnode_hw.ChildNodes.Item(0).Clone());
              
          }

          // Row i is filled from lst_hf[i]. The two line up only when the template grid holds a
          // single row before cloning.
          for (int i = 0; i < lst_hf.Count; i++)
          {
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(0).InnerText = lst_hf[i].hwuuid.ToString();
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(1).InnerText = "";//hwxxnotes
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(2).InnerText = lComp.FxDjxh;//nsrsbh
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(3).InnerText = ls_uuid;
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(4).InnerText = lst_hf[i].mc.ToString(); //hwxx.hwmc		
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(5).InnerText = "";//hwxx.gg
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(6).InnerText = "";// hwxx.xh	
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(7).InnerText = "";//hwxx.dw
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(8).InnerText = "Y";//hwxx.swbjJbz	
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(9).InnerText = lComp.FxLrrDm;//hwxx.lrrDm
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(10).InnerText = "Y";// hwxx.yxbz		
              // Indices 11, 12 and 14 to 18 are not written and keep the template's values.
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(13).InnerText = lComp.FxZgswjDm;// hwxx.zgswjDm
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(19).InnerText = lst_hf[i].sl.ToString();//hwxx.sl	   
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(20).InnerText = lst_hf[i].yjje.ToString();// 运输费用金额	hwxx.dj	
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(21).InnerText = lst_hf[i].sjht.ToString();//折扣前总合同价	hwxx.tdzhtj		
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(22).InnerText = lst_hf[i].zkje.ToString();// 折扣额	hwxx.zkjZkje
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(23).InnerText = lst_hf[i].dkje.ToString(); //折扣后总合同价	hwxx.zkhhtdj
              xmlnode_hw.ChildNodes[i].ChildNodes.Item(24).InnerText = lst_hf[i].ybtje.ToString();//其中，一般贸易进出口关税	hwxx.ybmyJcksj
          }

          //4、添加涉及缴款信息行
          XmlNode xmlnode_jk = SBBW_XmlOpr.GetNodeByPath(xmldoc, @"taxML/wcjyzmhxsqb/wcjyzmhxjnskxxGrid");
          // This uses the same scheme as the goods grid: the template row plus one clone for each
          // item after the first.
          for (int i = 1; i <= lst_fp.Count - 1; i++)
          {
              xmlnode_jk.AppendChild(xmlnode_jk.ChildNodes.Item(0).Clone());

          }

          for (int i = 0; i < lst_fp.Count; i++)
          {
              // These fields are assigned without ToString, so the lst_fp members used here are
              // strings.
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(0).InnerText = lst_fp[i].sphm;//缴款信息开具.sphm
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(1).InnerText = lst_fp[i].zsxm_dm;//zsxmDm
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(2).InnerText = lst_fp[i].se;//jkxxkjse	jkxxkj.se
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(3).InnerText = "Y";//jkxxkjyxbz	jkxxkj.yxbz
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(5).InnerText = lComp.FxDjxh;//jkxxkjnsrsbh	zb.nsrsbh
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(6).InnerText = lst_fp[i].pzzl_dm;//jkxxkjpzzlDm	jkxxkj.pzzlDm
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(7).InnerText = lst_fp[i].zspm_dm;//jkxxkjzspmDm	jkxxkj.zspmDm
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(8).InnerText = "";//jkxxkjnotes	jkxxkj.notes
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(9).InnerText = lComp.FxLrrDm;//jkxxkjlrrDm	jkxxkj.lrrDm
              // The entry date is cleared here, and the current date goes into the last field of
              // the row instead.
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(10).InnerText = "";//jkxxkjlrrq	jkxxkj.lrrq
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(11).InnerText = lst_fp[i].pzzg; //jkxxkjpzzgDm	jkxxkj.pzzgDm
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(13).InnerText = lComp.FxZgswjDm;//jkxxkjzgswjgDm	jkxxkj.zgswjgDm
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(14).InnerText = lst_fp[i].pzhm;//jkxxkjpzhm	jkxxkj.pzhm
              xmlnode_jk.ChildNodes[i].ChildNodes.Item(15).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");//jkxxkj.pzrq->作为开具日期
          }             
          // Returns the serialized markup of the whole document; the XmlDocument itself is not
          // kept.
          return xmldoc.InnerXml;
      }
      //进行克隆操作
      private void CloneNode(XmlNode subxmlnode)
      {
          subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
      }
    }
}
