/*
 * Produces a two-layer XML request. It first fills SSSX_YQJNSK_SB.xml with the form fields from
 * lst_sq[0] and a grid built from the selected lst_lw entries. It then places that document's
 * markup, as text, inside SSSX_YQJNSK_YSH.xml along with company codes and the caller's lcslid.
 * The grid is sized in one pass over lst_lw and filled in a second, and the two passes must use
 * the same selection test. Both lists must be set before the call, lst_sq needs at least one
 * element, and the outer document's markup is returned.
 */
namespace Pelbevio.eTax.TaxManagement.Forms
{
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.TaxManagement.ClassLib;
    using Pelbevio.eTax.TaxManagement.Model;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public class PackData_YQJNSK_SB
    {
        /// <summary>
        /// Candidate grid rows; an entry is written only when its yjkqx prints as "True".
        /// </summary>
        public List<YQJNSK> lst_lw;
        /// <summary>
        /// Only element 0 is read. It fills jbxxForm, yzxxForm and sqForm, and gives the name and
        /// identifier for the outer request.
        /// </summary>
        public List<YQJNSK> lst_sq;

        /// <summary>
        /// lcslid is copied unchanged into child 14 of the outer qdywshRequestVO.
        /// </summary>
        public string GetBwData(string lcslid)
        {
            string applicationXml = "";
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_YQJNSK_SB.xml"));
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            XmlNode nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML");
            nodeByPath.ChildNodes.Item(1).InnerText = sys_Comp.FxDjxh;
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/yqjnsksqb/jbxxForm");
            nodeByPath.ChildNodes.Item(0).InnerText = this.lst_sq[0].nsrsbh.ToString();
            nodeByPath.ChildNodes.Item(1).InnerText = this.lst_sq[0].nsrmc.ToString();
            nodeByPath.ChildNodes.Item(2).InnerText = this.lst_sq[0].fddbrxm.ToString();
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/yqjnsksqb/yzxxForm");
            nodeByPath.ChildNodes.Item(0).InnerText = this.lst_sq[0].dqhbje.ToString();
            nodeByPath.ChildNodes.Item(1).InnerText = this.lst_sq[0].dqyfzggzzfys.ToString();
            nodeByPath.ChildNodes.Item(2).InnerText = this.lst_sq[0].dqshbxfzcys.ToString();
            nodeByPath.ChildNodes.Item(3).InnerText = this.lst_sq[0].sfdc.ToString();
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/yqjnsksqb/sqForm");
            nodeByPath.ChildNodes.Item(0).InnerText = this.lst_sq[0].sqly.ToString();
            nodeByPath.ChildNodes.Item(1).InnerText = this.lst_sq[0].sqr.ToString();
            nodeByPath.ChildNodes.Item(2).InnerText = this.lst_sq[0].sqrq.ToString();
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/yqjnsksqb/yzxxGrid");
            int gridRow = 0;
            // This pass only counts and clones; nothing is written yet, so every clone copies the
            // template row's original text.
            for (int i = 0; i <= (this.lst_lw.Count - 1); i++)
            {
                // The test compares text, so a bool true, which prints "True", selects the row and
                // any other value skips it.
                if (this.lst_lw[i].yjkqx.ToString() == "True")
                {
                    // The template already holds one row, so with three selected entries two
                    // clones are appended. If nothing is selected, no clone is made and the
                    // template row is sent with its original text.
                    if (gridRow >= 1)
                    {
                        nodeByPath.AppendChild(nodeByPath.ChildNodes.Item(0).Clone());
                    }
                    gridRow++;
                }
            }
            // The second pass uses gridRow as a separate row cursor, so the grid rows stay consecutive
            // even when the list has unselected entries between selected ones.
            gridRow = 0;
            for (int i = 0; i < this.lst_lw.Count; i++)
            {
                if (this.lst_lw[i].yjkqx.ToString() == "True")
                {
                    nodeByPath.ChildNodes[gridRow].ChildNodes.Item(0).InnerText = this.lst_lw[i].zsuuid.ToString();
                    // This is the only column passed through TS_SX_TextToCode.TS_DM_SKSX before it
                    // is written.
                    nodeByPath.ChildNodes[gridRow].ChildNodes.Item(1).InnerText = TS_SX_TextToCode.TS_DM_SKSX(this.lst_lw[i].sksx_dm.ToString());
                    nodeByPath.ChildNodes[gridRow].ChildNodes.Item(2).InnerText = this.lst_lw[i].zsxm_dm.ToString();
                    nodeByPath.ChildNodes[gridRow].ChildNodes.Item(3).InnerText = this.lst_lw[i].zspm_dm.ToString();
                    nodeByPath.ChildNodes[gridRow].ChildNodes.Item(4).InnerText = this.lst_lw[i].skssqq.ToString();
                    nodeByPath.ChildNodes[gridRow].ChildNodes.Item(5).InnerText = this.lst_lw[i].skssqz.ToString();
                    nodeByPath.ChildNodes[gridRow].ChildNodes.Item(6).InnerText = this.lst_lw[i].jkqx.ToString();
                    nodeByPath.ChildNodes[gridRow].ChildNodes.Item(7).InnerText = this.lst_lw[i].jkqx.ToString();
                    nodeByPath.ChildNodes[gridRow].ChildNodes.Item(8).InnerText = this.lst_lw[i].ynse.ToString();
                    nodeByPath.ChildNodes[gridRow].ChildNodes.Item(9).InnerText = this.lst_lw[i].yqjnse.ToString();
                    nodeByPath.ChildNodes[gridRow].ChildNodes.Item(10).InnerText = this.lst_lw[i].yqjnqx.ToString();
                    gridRow++;
                }
            }
            // The markup must be captured here: the next Load replaces the document's whole
            // content, so this string is the only remaining copy of the form.
            applicationXml = document.InnerXml;
            document.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_YQJNSK_YSH.xml"));
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/qdywshRequestVO");
            nodeByPath.ChildNodes.Item(0).InnerText = sys_Comp.FxZgswjDm;
            nodeByPath.ChildNodes.Item(1).InnerText = sys_Comp.FxDjxh;
            // Takes the first six characters of FxZgswjDm, and throws ArgumentOutOfRangeException
            // if it is shorter.
            nodeByPath.ChildNodes.Item(6).InnerText = sys_Comp.FxZgswjDm.Substring(0, 6);
            nodeByPath.ChildNodes.Item(7).InnerText = this.lst_sq[0].nsrmc;
            nodeByPath.ChildNodes.Item(8).InnerText = this.lst_sq[0].nsrsbh;
            // Assigning markup to InnerText escapes it, so the form travels as text inside this
            // element, not as child nodes.
            nodeByPath.ChildNodes.Item(9).InnerText = applicationXml;
            nodeByPath.ChildNodes.Item(10).InnerText = sys_Comp.FxZgswjDm;
            nodeByPath.ChildNodes.Item(12).InnerText = sys_Comp.FxLrrDm;
            nodeByPath.ChildNodes.Item(14).InnerText = lcslid;
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/qdywshRequestVO/userList/userListlb");
            nodeByPath.ChildNodes.Item(0).InnerText = "1";
            nodeByPath.ChildNodes.Item(1).InnerText = "2";
            nodeByPath.ChildNodes.Item(2).InnerText = "3";
            nodeByPath.ChildNodes.Item(3).InnerText = "4";
            nodeByPath.ChildNodes.Item(4).InnerText = "5";
            nodeByPath.ChildNodes.Item(5).InnerText = "6";
            nodeByPath.ChildNodes.Item(6).InnerText = "7";
            nodeByPath.ChildNodes.Item(7).InnerText = "8";
            return document.InnerXml;
        }
    }
}
