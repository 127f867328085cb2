/*
 * Assembles an environmental-tax return request as XML, submits it, and tests whether a month
 * falls inside a tax-applicable window. pack_data_a loads six saved header records for the
 * declaration strSQ and fills a template file from the application folder one grid at a time. It
 * then compresses the XML and sends it through DsSoap. The tax grid must be filled first, because
 * it sets Sds, the base-info identifier that the later grids write. Pd_sysq, Pd_yfsfyx and Pd_yfgt
 * each intersect the form's periodStart..periodEnd with a syq..syz window and test whether the
 * whole month yf, placed in periodStart's year, lies inside it. Pd_sysq returns "0" or "1", while
 * the other two blank cells of a fpSpread1 row instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Collections;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLL;
using Microsoft.VisualBasic;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : Form,IFormState,ITS_SB_DeclareState
    {
        #region 环保税申报报文组装

        /// <summary>
        /// Builds the return request from the saved tables for strSQ, compresses it and submits it.
        /// Any exception anywhere in here is shown as a warning by the outer catch, and nothing is
        /// sent.
        /// </summary>
        public void pack_data_a()
        {
            try
            {
                //-------------------↓基础信息表-----------------
                Model.TS_BB_BSY ModelJcXxB = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121000, strSQ);

                //----------------------↓大气污染物--------------------------
                Model.TS_BB_BSY ModelMAIN = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);

                //---------------------↓水污染物----------------
                Model.TS_BB_BSY ModelQysdsgszsyb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);

                //-----------------------↓噪声------------------------
                Model.TS_BB_BSY ModelSKSSQ = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121004, strSQ);

                //-----------------------↓减免税明细------------------------
                Model.TS_BB_BSY ModelJmmx = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, strSQ);

                // pdsyh holds the sybh picked for the current tax row. It is declared outside the
                // loop, so its value carries from one row to the next.
                string pdsyh = "";
                // Sds is declared at method scope so that the air, water, noise and relief grids
                // can read the value the tax-grid loop leaves in it.
                string Sds = "";

                // slt is the request template. Every grid below is edited in place, and its
                // InnerXml becomes the request body, so nothing is written to disk.
                XmlDocument slt = new XmlDocument();
                // The template is found relative to Application.StartupPath. A missing or
                // malformed file makes Load throw, the outer catch reports it, and no request is
                // sent.
                slt.Load(System.IO.Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\TaxMLBw_HXZG_SB_HBS_A_Request_V1.0.xml"));


                //-----------------------↓表头↓--------------------------
                //--------------------↓基本信息表单grid----------------
                XmlNode jbxx = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/hbssbForm");
                // Children are addressed by position, not by element name. The child order of
                // hbssbForm in the template must match these indexes, and inserting or reordering
                // template elements shifts every write in this block.
                jbxx.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();//----------登记序号
                jbxx.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//----------纳税人识别码
                jbxx.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//----------纳税人名称
                // ks receives the period start as a dashed date. Substring throws if periodStart
                // is shorter than 8 characters.
                XmlNode ks = jbxx.ChildNodes.Item(3);
                // periodStart must be a yyyyMMdd string. It is reformatted to yyyy-MM-dd for the
                // template.
                ks.InnerText = periodStart.ToString().Substring(0, 4) + "-" + periodStart.ToString().Substring(4, 2) + "-" + periodStart.ToString().Substring(6, 2);//开始日期
                // periodEnd follows the same rule as periodStart. For example, "yyyy0331" becomes
                // "yyyy-03-31".
                XmlNode js = jbxx.ChildNodes.Item(4);
                js.InnerText = periodEnd.ToString().Substring(0, 4) + "-" + periodEnd.ToString().Substring(4, 2) + "-" + periodEnd.ToString().Substring(6, 2);//截止日期
                // The filing date is today's date, taken from the local clock.
                jbxx.ChildNodes.Item(6).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//----------申报日期
                // Item 7 gets a fixed literal. The same literal is written to item 8 of every tax
                // row.
                jbxx.ChildNodes.Item(7).InnerText = "BDA0610980";//--------------------------主管税务所
                // Item 13 gets the fixed text "11". Items 5 and 8 to 12 are not written here and
                // keep whatever text the template holds.
                jbxx.ChildNodes.Item(13).InnerText = "11";
                //-----------------------↑表头↑--------------------------


                //-------------------↓申报税款信息----------------------------------
                XmlNode jms = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/sbskxxGrid");
                // BXH comes from the base-info table. If ModelJcXxB is null, this throws and the
                // outer catch shows it.
                IList<Model.TS_HBS_10121000> list_jms = BLLInstance.CreateTS_HBS_10121000().GetModelList("BXH=" + ModelJcXxB.BXH);
                // An empty list skips the loop. The template's own row in sbskxxGrid then stays as
                // loaded, and Sds stays "". The solid-waste, noise and relief grids instead remove
                // their placeholder row when empty.
                if (list_jms.Count > 0)
                {
                    // The index i is both the list position and the child position. Each pass
                    // after the first appends exactly one clone, so child i exists before it is
                    // written. Three records give rows 0, 1 and 2.
                    for (int i = 0; i <= list_jms.Count - 1; i++)
                    {
                        // Row 0 is the template's own row and is reused rather than cloned.
                        // Cloning starts only at i = 1, so n records always give n rows.
                        if (i > 0)
                        {
                            // The clone is taken from row 0 after row 0 has been filled. Any child
                            // not overwritten for row i keeps row 0's text.
                            jms.AppendChild(jms.ChildNodes.Item(0).Clone());//增加一条下级
                        }
                        // Items 1 and 2 take bqjm and bqyjse. bqyjse is written again at item 25.
                        jms.ChildNodes[i].ChildNodes.Item(1).InnerText = list_jms[i].bqjm.ToString();
                        jms.ChildNodes[i].ChildNodes.Item(2).InnerText = list_jms[i].bqyjse.ToString();
                        // zspm must be at least 6 characters long for this and item 11. A shorter
                        // value throws, and the outer catch shows the error. For example,
                        // "101211001" gives "10121" here and "101211000" at item 11.
                        jms.ChildNodes[i].ChildNodes.Item(4).InnerText = list_jms[i].zspm.Substring(0, 5).ToString();//征收项目
                        // Item 7 takes zszm unchanged. Items 3, 5 and 6 are not set in this loop
                        // and keep the template's or row 0's text.
                        jms.ChildNodes[i].ChildNodes.Item(7).InnerText = list_jms[i].zszm.ToString();//征收子目
                        jms.ChildNodes[i].ChildNodes.Item(8).InnerText = "BDA0610980";//主管税务所
                        // Item 9 takes bqyn.
                        jms.ChildNodes[i].ChildNodes.Item(9).InnerText = list_jms[i].bqyn.ToString();
                        jms.ChildNodes[i].ChildNodes.Item(11).InnerText = list_jms[i].zspm.Substring(0, 6).ToString() + "000";//征收品目
                        jms.ChildNodes[i].ChildNodes.Item(12).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();//登记序号(与表1统一)

                        // Item 14 keeps the full zspm. Items 4 and 11 carry the 5-character prefix
                        // and the 6-character prefix padded with "000".
                        jms.ChildNodes[i].ChildNodes.Item(14).InnerText = list_jms[i].zspm.ToString();//征收品目
                        // The first six characters of zspm choose which pollutant table supplies
                        // sybh for this row. When no branch assigns pdsyh, it keeps the value from
                        // the previous row.
                        if (list_jms[i].zspm.ToString().Substring(0, 6) == "101211")
                        {
                            // This is the air-pollutant lookup. Rows in the 10121001 table under
                            // ModelMAIN.BXH with the same zspm are fetched, and the first one's
                            // sybh is used. Single quotes in zspm are doubled so that the value
                            // stays one SQL string literal.
                            IList<Model.TS_HBS_10121001> zwr = BLLInstance.CreateTS_HBS_10121001().GetModelList("BXH=" + ModelMAIN.BXH + " and zspm='" + list_jms[i].zspm.ToString().Replace("'", "''") + "'");
                            // With no matching air row, pdsyh is reset to "", so this row does not
                            // carry the previous row's sybh.
                            if (zwr.Count() > 0)
                            {
                                pdsyh = zwr[0].sybh.ToString();
                            }
                            else
                            {
                                pdsyh = "";
                            }
                        }
                        else if (list_jms[i].zspm.ToString().Substring(0, 6) == "101212")
                        {
                            // This is the water-pollutant lookup against the 10121002 table under
                            // ModelQysdsgszsyb.BXH. It uses the same zspm match and the first
                            // hit's sybh.
                            IList<Model.TS_HBS_10121002> swr = BLLInstance.CreateTS_HBS_10121002().GetModelList("BXH=" + ModelQysdsgszsyb.BXH + " and zspm='" + list_jms[i].zspm.ToString().Replace("'", "''") + "'");
                            // This branch has no else. A miss leaves pdsyh as the previous row
                            // left it, unlike the air and noise branches.
                            if (swr.Count() > 0)
                            {
                                pdsyh = swr[0].sybh.ToString();
                            }
                        }
                        else if (list_jms[i].zspm.ToString().Substring(0, 6) == "101213")
                        {
                            // Rows with this prefix get an empty sybh without any table lookup.
                            pdsyh = "";
                        }
                        else if (list_jms[i].zspm.ToString().Substring(0, 6) == "101214")
                        {
                            // This is the noise lookup against the 10121004 table under
                            // ModelSKSSQ.BXH. With no match, pdsyh is reset to "".
                            IList<Model.TS_HBS_10121004> gfwr = BLLInstance.CreateTS_HBS_10121004().GetModelList("BXH=" + ModelSKSSQ.BXH + " and zspm='" + list_jms[i].zspm.ToString().Replace("'", "''") + "'");
                            if (gfwr.Count() > 0)
                            {
                                pdsyh = gfwr[0].sybh.ToString();
                            }
                            else
                            {
                                pdsyh = "";
                            }
                        }
                        // Item 15 receives whatever the prefix branches above left in pdsyh. For a
                        // prefix that matches none of the four branches, that is the prior row's
                        // value.
                        jms.ChildNodes[i].ChildNodes.Item(15).InnerText = pdsyh;
                        // Sds ends up holding the last row's hbsjcxxuuid, and every later grid
                        // writes that value. If there are no tax rows, Sds stays "".
                        Sds = list_jms[i].hbsjcxxuuid.ToString();
                        // Item 17 gets this row's own hbsjcxxuuid. The later grids instead all get
                        // Sds, which is the last tax row's value.
                        jms.ChildNodes[i].ChildNodes.Item(17).InnerText = list_jms[i].hbsjcxxuuid.ToString();//基础信息唯一标识
                        // Item 19 gets a fixed literal. The same literal is written into each grid
                        // row and into hbsslxxForm item 8.
                        jms.ChildNodes[i].ChildNodes.Item(19).InnerText = "22300gdfwt0";
                        // Item 24 takes bqybse.
                        jms.ChildNodes[i].ChildNodes.Item(24).InnerText = list_jms[i].bqybse.ToString();
                        jms.ChildNodes[i].ChildNodes.Item(25).InnerText = list_jms[i].bqyjse.ToString();
                        // Each row reads DateTime.Now on its own, in the same yyyy-MM-dd form as
                        // the header.
                        jms.ChildNodes[i].ChildNodes.Item(27).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        // Item 28 takes the company's tax-office code from PublicInfo.Sys_Comp.
                        // Every grid writes the same code.
                        jms.ChildNodes[i].ChildNodes.Item(28).InnerText = PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();//税务机关代码
                        // Item 29 gets the fixed text "01".
                        jms.ChildNodes[i].ChildNodes.Item(29).InnerText = "01";



                    }
                }
                else
                {

                }
                //-------------------↑申报税款信息
                //-------------------↓大气污染物
                XmlNode jms_wr = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/dqwrGrid");
                // Air rows are linked to the base record through Sds, so this block must run after
                // the tax grid has been filled.
                IList<Model.TS_HBS_10121001> list_dqwr = BLLInstance.CreateTS_HBS_10121001().GetModelList("BXH=" + ModelMAIN.BXH);

                // If there are no air rows, dqwrGrid keeps its template row unchanged. This grid
                // does not remove it.
                if (list_dqwr.Count > 0)
                {
                    // Rows are grown the same way as in the tax grid: row 0 is reused and one
                    // clone is appended per later record.
                    for (int r = 0; r <= list_dqwr.Count - 1; r++)
                    {
                        if (r > 0)
                        {
                            jms_wr.AppendChild(jms_wr.ChildNodes.Item(0).Clone());//增加一条下级
                        }
                        // Items 1 and 2 take wrwpfl and the calculation-method code wrwpfljsff.
                        // The same code then chooses which extra cells are filled below.
                        jms_wr.ChildNodes[r].ChildNodes.Item(1).InnerText = list_dqwr[r].wrwpfl.ToString();
                        jms_wr.ChildNodes[r].ChildNodes.Item(2).InnerText = list_dqwr[r].wrwpfljsff.ToString();
                        // Item 3 needs zspm to have at least 5 characters, or Substring throws and
                        // the outer catch reports it.
                        jms_wr.ChildNodes[r].ChildNodes.Item(3).InnerText = list_dqwr[r].zspm.Substring(0, 5).ToString();//征收项目
                        jms_wr.ChildNodes[r].ChildNodes.Item(7).InnerText = list_dqwr[r].zszm.ToString();//征收子目
                        // Item 9 takes fqpfl. The water grid puts fspfl in the same position.
                        jms_wr.ChildNodes[r].ChildNodes.Item(9).InnerText = list_dqwr[r].fqpfl.ToString();
                        jms_wr.ChildNodes[r].ChildNodes.Item(10).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();//登记序号(与表1统一)
                        jms_wr.ChildNodes[r].ChildNodes.Item(12).InnerText = list_dqwr[r].wrdlz.ToString();
                        // Item 13 takes this row's own sybh, read directly rather than through the
                        // pdsyh lookup used for the tax grid.
                        jms_wr.ChildNodes[r].ChildNodes.Item(13).InnerText = list_dqwr[r].sybh.ToString();
                        jms_wr.ChildNodes[r].ChildNodes.Item(15).InnerText = list_dqwr[r].wrdls.ToString(); ;
                        jms_wr.ChildNodes[r].ChildNodes.Item(17).InnerText = list_dqwr[r].zspm.ToString();//征收品目
                        jms_wr.ChildNodes[r].ChildNodes.Item(21).InnerText = "22300gdfwt0";
                        // Item 22 links every air row to the base record through Sds. When the tax
                        // grid was empty, this is "".
                        jms_wr.ChildNodes[r].ChildNodes.Item(22).InnerText = Sds;//基础信息唯一标识
                        jms_wr.ChildNodes[r].ChildNodes.Item(25).InnerText = list_dqwr[r].pfkmc.ToString();
                        // Item 27 takes the month yf as stored. No padding or range check is done
                        // here.
                        jms_wr.ChildNodes[r].ChildNodes.Item(27).InnerText = list_dqwr[r].yf.ToString();//月份
                        jms_wr.ChildNodes[r].ChildNodes.Item(29).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        jms_wr.ChildNodes[r].ChildNodes.Item(33).InnerText = PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();//税务机关代码


                        //--------↓↓↓↓--------按计算方法填写
                        if (list_dqwr[r].wrwpfljsff.ToString() == "1")
                        {
                            // Methods "1" and "2" both write scndz to item 16. Method "3" writes
                            // no extra cell. Method "4" writes jsjs, cwxs and pwxs to items 37 to
                            // 39. Any other code writes none of these cells.
                            jms_wr.ChildNodes[r].ChildNodes.Item(16).InnerText = list_dqwr[r].scndz.ToString();

                        }
                        else if (list_dqwr[r].wrwpfljsff.ToString() == "2")
                        {
                            jms_wr.ChildNodes[r].ChildNodes.Item(16).InnerText = list_dqwr[r].scndz.ToString();
                        }

                        else if (list_dqwr[r].wrwpfljsff.ToString() == "3")
                        {

                        }
                        else if (list_dqwr[r].wrwpfljsff.ToString() == "4")
                        {
                            // In a cloned row, cells that this method does not write keep row 0's
                            // text. For example, if row 0 used method 1 and row 1 uses method 4,
                            // row 1 still carries row 0's scndz in item 16.
                            jms_wr.ChildNodes[r].ChildNodes.Item(37).InnerText = list_dqwr[r].jsjs.ToString();
                            jms_wr.ChildNodes[r].ChildNodes.Item(38).InnerText = list_dqwr[r].cwxs.ToString();
                            jms_wr.ChildNodes[r].ChildNodes.Item(39).InnerText = list_dqwr[r].pwxs.ToString();

                        }
                        //--------↑↑↑--------按计算方法填写
                    }
                }
                else
                { }
                //-------------------↑大气污染物
                //-------------------↓水污染物
                XmlNode jms_swr = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/swrGrid");
                // Water rows come from the 10121002 table under the same ModelQysdsgszsyb header
                // used by the tax-grid water lookup. If that header is null, reading BXH throws.
                IList<Model.TS_HBS_10121002> list_swr = BLLInstance.CreateTS_HBS_10121002().GetModelList("BXH=" + ModelQysdsgszsyb.BXH);

                // An empty water list leaves swrGrid's template row in place, the same as the air
                // grid.
                if (list_swr.Count > 0)
                {
                    // Cells are filled at the same positions as in the air grid, except that item
                    // 9 takes fspfl.
                    for (int s = 0; s <= list_swr.Count - 1; s++)
                    {
                        if (s > 0)
                        {
                            jms_swr.AppendChild(jms_swr.ChildNodes.Item(0).Clone());//增加一条下级
                        }
                        // Items 1 and 2 take wrwpfl and wrwpfljsff. The method code picks the
                        // extra cells in the block at the end of this loop.
                        jms_swr.ChildNodes[s].ChildNodes.Item(1).InnerText = list_swr[s].wrwpfl.ToString();
                        jms_swr.ChildNodes[s].ChildNodes.Item(2).InnerText = list_swr[s].wrwpfljsff.ToString();
                        // zspm must have at least 5 characters here.
                        jms_swr.ChildNodes[s].ChildNodes.Item(3).InnerText = list_swr[s].zspm.Substring(0, 5).ToString();//征收项目
                        jms_swr.ChildNodes[s].ChildNodes.Item(7).InnerText = list_swr[s].zszm.ToString();//征收子目
                        jms_swr.ChildNodes[s].ChildNodes.Item(9).InnerText = list_swr[s].fspfl.ToString();
                        jms_swr.ChildNodes[s].ChildNodes.Item(10).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();//登记序号(与表1统一)
                        jms_swr.ChildNodes[s].ChildNodes.Item(12).InnerText = list_swr[s].wrdlz.ToString();
                        // Item 13 takes this row's own sybh.
                        jms_swr.ChildNodes[s].ChildNodes.Item(13).InnerText = list_swr[s].sybh.ToString();
                        jms_swr.ChildNodes[s].ChildNodes.Item(15).InnerText = list_swr[s].wrdls.ToString(); ;
                        jms_swr.ChildNodes[s].ChildNodes.Item(17).InnerText = list_swr[s].zspm.ToString();//征收品目
                        jms_swr.ChildNodes[s].ChildNodes.Item(21).InnerText = "22300gdfwt0";
                        // The water rows also carry Sds in item 22, so they depend on the tax grid
                        // having run first.
                        jms_swr.ChildNodes[s].ChildNodes.Item(22).InnerText = Sds;//基础信息唯一标识
                        jms_swr.ChildNodes[s].ChildNodes.Item(25).InnerText = list_swr[s].pfkmc.ToString();
                        // Item 27 takes the month yf.
                        jms_swr.ChildNodes[s].ChildNodes.Item(27).InnerText = list_swr[s].yf.ToString();//月份
                        jms_swr.ChildNodes[s].ChildNodes.Item(29).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        jms_swr.ChildNodes[s].ChildNodes.Item(33).InnerText = PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();//税务机关代码

                        //--------↓↓↓↓--------按计算方法填写
                        if (list_swr[s].wrwpfljsff.ToString() == "1")
                        {
                            // Water uses the same method table as air: "1" and "2" fill item 16
                            // from scndz, "4" fills items 37 to 39, and "3" or any other code adds
                            // nothing.
                            jms_swr.ChildNodes[s].ChildNodes.Item(16).InnerText = list_swr[s].scndz.ToString();

                        }
                        else if (list_swr[s].wrwpfljsff.ToString() == "2")
                        {
                            jms_swr.ChildNodes[s].ChildNodes.Item(16).InnerText = list_swr[s].scndz.ToString();
                        }

                        else if (list_swr[s].wrwpfljsff.ToString() == "3")
                        {

                        }
                        else if (list_swr[s].wrwpfljsff.ToString() == "4")
                        {
                            // jsjs, cwxs and pwxs are written only for method "4".
                            jms_swr.ChildNodes[s].ChildNodes.Item(37).InnerText = list_swr[s].jsjs.ToString();
                            jms_swr.ChildNodes[s].ChildNodes.Item(38).InnerText = list_swr[s].cwxs.ToString();
                            jms_swr.ChildNodes[s].ChildNodes.Item(39).InnerText = list_swr[s].pwxs.ToString();

                        }
                        //--------↑↑↑--------按计算方法填写
                    }
                }
                else
                { }
                //-------------------↑水污染物
                //-------------------↓固体废物
                XmlNode jms_gfwr = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/gfwrGrid");
                // The solid-waste header record is looked up inline for table 10121003. If
                // GetModel returns null, reading BXH throws before the grid is touched.
                IList<Model.TS_HBS_10121003> list_gfwr = BLLInstance.CreateTS_HBS_10121003().GetModelList("BXH=" + BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121003, strSQ).BXH);

                // Unlike the air and water grids, an empty solid-waste list removes the
                // placeholder row.
                if (list_gfwr.Count > 0)
                {
                    // Rows are grown the same way as in the tax grid.
                    for (int i = 0; i <= list_gfwr.Count - 1; i++)
                    {
                        if (i > 0)
                        {
                            jms_gfwr.AppendChild(jms_gfwr.ChildNodes.Item(0).Clone());//增加一条下级
                        }
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(3).InnerText = list_gfwr[i].bygtfwccl.ToString();
                        // Item 4 takes zszm.
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(4).InnerText = list_gfwr[i].zszm.ToString();//征收子目
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(3).InnerText = list_gfwr[i].zspm.Substring(0, 5).ToString();//征收项目
                        // Items 6 and 7 take bygtfwcl and bygtfwczl.
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(6).InnerText = list_gfwr[i].bygtfwcl.ToString();
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(7).InnerText = list_gfwr[i].bygtfwczl.ToString();
                        // Item 8 takes the registration number, the same value as in the header.
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(8).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();//登记序号(与表1统一)
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(13).InnerText = "22300gdfwt0";
                        // Item 14 takes byysgtfwppl.
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(14).InnerText = list_gfwr[i].byysgtfwppl.ToString();
                        // Item 19 keeps the full zspm.
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(19).InnerText = list_gfwr[i].zspm.ToString();//征收品目
                        // This grid writes a fixed literal at item 20 and never writes Sds.
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(20).InnerText = "nssbbuuit";
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(22).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        // Item 23 takes the month yf.
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(23).InnerText = list_gfwr[i].yf.ToString();//月份
                        // Item 25 takes the tax-office code, as in the other grids.
                        jms_gfwr.ChildNodes[i].ChildNodes.Item(25).InnerText = PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();//税务机关代码
                    }
                }
                else
                {
                    // With no rows, the template's single placeholder row is removed so that no
                    // empty row is submitted.
                    XmlNode all = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/gfwrGrid");
                    // The placeholder row must be a direct child named gfwrGridlb for RemoveChild
                    // to succeed.
                    XmlNode son = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/gfwrGrid/gfwrGridlb");
                    // After removal, gfwrGrid stays in the request as an element with no rows.
                    all.RemoveChild(son);
                }
                //-------------------↑固体废物
                //-------------------↓噪声
                XmlNode jms_zwr = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/zswrGrid");
                // Noise rows come from the 10121004 table under the same ModelSKSSQ header that
                // the tax-grid noise lookup uses.
                IList<Model.TS_HBS_10121004> list_zwr = BLLInstance.CreateTS_HBS_10121004().GetModelList("BXH=" + ModelSKSSQ.BXH);

                // An empty noise list removes the zswrGridlb placeholder row, as the solid-waste
                // grid does.
                if (list_zwr.Count > 0)
                {
                    // Rows are grown by cloning row 0, so cells not written here keep row 0's
                    // text.
                    for (int i = 0; i <= list_zwr.Count - 1; i++)
                    {
                        if (i > 0)
                        {
                            jms_zwr.AppendChild(jms_zwr.ChildNodes.Item(0).Clone());//增加一条下级
                        }
                        // Items 1 and 2 take jsyj and lcyscb.
                        jms_zwr.ChildNodes[i].ChildNodes.Item(1).InnerText = list_zwr[i].jsyj.ToString();
                        jms_zwr.ChildNodes[i].ChildNodes.Item(2).InnerText = list_zwr[i].lcyscb.ToString();
                        // Items 5, 6 and 8 take cbtsxs, jcfbs and bzxz.
                        jms_zwr.ChildNodes[i].ChildNodes.Item(5).InnerText = list_zwr[i].cbtsxs.ToString();
                        jms_zwr.ChildNodes[i].ChildNodes.Item(6).InnerText = list_zwr[i].jcfbs.ToString();
                        jms_zwr.ChildNodes[i].ChildNodes.Item(8).InnerText = list_zwr[i].bzxz.ToString();
                        jms_zwr.ChildNodes[i].ChildNodes.Item(11).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();//登记序号(与表1统一)
                        jms_zwr.ChildNodes[i].ChildNodes.Item(13).InnerText = list_zwr[i].zspm.ToString();//征收品目
                        // Item 15 takes this row's own sybh.
                        jms_zwr.ChildNodes[i].ChildNodes.Item(15).InnerText = list_zwr[i].sybh.ToString();
                        jms_zwr.ChildNodes[i].ChildNodes.Item(18).InnerText = "22300gdfwt0";
                        // Item 19 takes bjcbxs.
                        jms_zwr.ChildNodes[i].ChildNodes.Item(19).InnerText = list_zwr[i].bjcbxs.ToString();
                        // Item 24 needs zspm to have at least 5 characters.
                        jms_zwr.ChildNodes[i].ChildNodes.Item(24).InnerText = list_zwr[i].zspm.Substring(0, 5).ToString();//征收项目
                        // Item 25 links the noise row to the base record through Sds.
                        jms_zwr.ChildNodes[i].ChildNodes.Item(25).InnerText = Sds;//基础信息唯一标识
                        jms_zwr.ChildNodes[i].ChildNodes.Item(27).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        // Items 28 to 30 take cbfbs, pfkmc and the month yf.
                        jms_zwr.ChildNodes[i].ChildNodes.Item(28).InnerText = list_zwr[i].cbfbs.ToString();
                        jms_zwr.ChildNodes[i].ChildNodes.Item(29).InnerText = list_zwr[i].pfkmc.ToString();
                        jms_zwr.ChildNodes[i].ChildNodes.Item(30).InnerText = list_zwr[i].yf.ToString();//月份
                        jms_zwr.ChildNodes[i].ChildNodes.Item(31).InnerText = PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();//税务机关代码
                        // Item 34 takes zysd.
                        jms_zwr.ChildNodes[i].ChildNodes.Item(34).InnerText = list_zwr[i].zysd.ToString();
                    }
                }
                else
                {
                    XmlNode all = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/zswrGrid");
                    XmlNode son = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/zswrGrid/zswrGridlb");
                    // The noise placeholder is removed the same way as the solid-waste one,
                    // leaving an empty zswrGrid element.
                    all.RemoveChild(son);
                }
                //-------------------↑噪声
                //---------------↓减免税明细
                XmlNode jmqk = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/jmsmxGrid");
                // Relief rows come from the 10121005 table under ModelJmmx.BXH. A null ModelJmmx
                // throws here.
                IList<Model.TS_HBS_10121005> list_jmmx = BLLInstance.CreateTS_HBS_10121005().GetModelList("BXH=" + ModelJmmx.BXH);
                // An empty relief list removes the jmsmxGridlb placeholder in the else branch
                // below.
                if (list_jmmx.Count > 0)
                {
                    for (int i = 0; i <= list_jmmx.Count - 1; i++)
                    {
                        if (i > 0)
                        {
                            jmqk.AppendChild(jmqk.ChildNodes.Item(0).Clone());
                        }
                        // zspm must be at least 6 characters long here and at least 5 at item 31.
                        // The first six characters are padded with "000", so "101211001" gives
                        // "101211000".
                        jmqk.ChildNodes[i].ChildNodes.Item(1).InnerText = list_jmmx[i].zspm.Substring(0, 6).ToString() + "000";//征收品目
                        // Items 2 to 6 take byjmse, jmwrdls, bzndz, zxbz and the method code
                        // wrwpfljsff.
                        jmqk.ChildNodes[i].ChildNodes.Item(2).InnerText = list_jmmx[i].byjmse.ToString();
                        jmqk.ChildNodes[i].ChildNodes.Item(3).InnerText = list_jmmx[i].jmwrdls.ToString();
                        jmqk.ChildNodes[i].ChildNodes.Item(4).InnerText = list_jmmx[i].bzndz.ToString();
                        jmqk.ChildNodes[i].ChildNodes.Item(5).InnerText = list_jmmx[i].zxbz.ToString();
                        jmqk.ChildNodes[i].ChildNodes.Item(6).InnerText = list_jmmx[i].wrwpfljsff.ToString();

                        // Items 10, 12 and 13 take pfndxz, wrwpfl and pfkmc.
                        jmqk.ChildNodes[i].ChildNodes.Item(10).InnerText = list_jmmx[i].pfndxz.ToString();
                        jmqk.ChildNodes[i].ChildNodes.Item(12).InnerText = list_jmmx[i].wrwpfl.ToString();
                        jmqk.ChildNodes[i].ChildNodes.Item(13).InnerText = list_jmmx[i].pfkmc.ToString();
                        jmqk.ChildNodes[i].ChildNodes.Item(14).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();//登记序号(与表1统一)
                        // Sds is written to both item 25 and item 23 of each relief row.
                        jmqk.ChildNodes[i].ChildNodes.Item(25).InnerText = Sds;//基础信息唯一标识

                        // Item 17 takes jmdm.
                        jmqk.ChildNodes[i].ChildNodes.Item(17).InnerText = list_jmmx[i].jmdm.ToString();

                        // Item 18 takes dyyxyjz.
                        jmqk.ChildNodes[i].ChildNodes.Item(18).InnerText = list_jmmx[i].dyyxyjz.ToString();
                        jmqk.ChildNodes[i].ChildNodes.Item(19).InnerText = list_jmmx[i].zspm.ToString();//征收品目
                        // Item 20 takes this row's own sybh.
                        jmqk.ChildNodes[i].ChildNodes.Item(20).InnerText = list_jmmx[i].sybh.ToString();
                        jmqk.ChildNodes[i].ChildNodes.Item(23).InnerText = Sds;//基础信息唯一标识


                        jmqk.ChildNodes[i].ChildNodes.Item(27).InnerText = "22300gdfwt0";
                        // Items 28 to 30 take dwse, yyxpfl and zgscndz.
                        jmqk.ChildNodes[i].ChildNodes.Item(28).InnerText = list_jmmx[i].dwse.ToString();//单位税额
                        jmqk.ChildNodes[i].ChildNodes.Item(29).InnerText = list_jmmx[i].yyxpfl.ToString();
                        jmqk.ChildNodes[i].ChildNodes.Item(30).InnerText = list_jmmx[i].zgscndz.ToString();
                        // zspm must have at least 5 characters here.
                        jmqk.ChildNodes[i].ChildNodes.Item(31).InnerText = list_jmmx[i].zspm.Substring(0, 5).ToString();//征收项目
                        jmqk.ChildNodes[i].ChildNodes.Item(34).InnerText = list_jmmx[i].zgrjz.ToString();
                        // Items 34 and 35 take zgrjz and the month yf.
                        jmqk.ChildNodes[i].ChildNodes.Item(35).InnerText = list_jmmx[i].yf.ToString();//月份
                        jmqk.ChildNodes[i].ChildNodes.Item(37).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                        // Item 38 takes zszm.
                        jmqk.ChildNodes[i].ChildNodes.Item(38).InnerText = list_jmmx[i].zszm.ToString();//征收子目
                        jmqk.ChildNodes[i].ChildNodes.Item(39).InnerText = PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();//税务机关代码


                    }
                }
                else
                {
                    // The jmsmxGrid placeholder row is removed when there are no relief rows.
                    XmlNode all = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/jmsmxGrid");
                    // Removal needs jmsmxGridlb to be a direct child of jmsmxGrid.
                    XmlNode son = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/jmsmxGrid/jmsmxGridlb");
                    all.RemoveChild(son);
                }
                // hbsslxxForm is also filled by position. Only items 4, 5, 6 and 8 are written,
                // and the rest keep the template's text.
                XmlNode slxx = SBBW_XmlOpr.GetNodeByPath(slt, "taxML/ywbw/hbsslxxForm");
                slxx.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();// 税务机关代码
                // Item 5 takes the tax-office name, next to its code in item 4.
                slxx.ChildNodes.Item(5).InnerText = PublicInfo.Sys_Comp.ZGSWJG.ToString();//税务机关名称
                slxx.ChildNodes.Item(6).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//受理日期
                slxx.ChildNodes.Item(8).InnerText = "22300gdfwt0";
                //-----------------------↓生成请求报文-----------------------
                string requestData = slt.InnerXml;
                //----------------↓响应文件
                XmlDocument xmldoc = new XmlDocument();
                //----------------↑响应文件
                string Data = SB_CompressStr.Compress(requestData);
                // The request is built in full before the service is called, so a failure in any
                // grid above stops the method before any call is made.
                DsSoap aa = new DsSoap();
                // The compressed XML is sent under this fixed operation name. result.Flag reports
                // whether data came back, and when it is false the method ends without a message.
                DsResult result = aa.Submit_Request("SJJZ.SB.HBS.HBSSBBA.Submit", Data);
                //------------是否成功返回数据
                if (result.Flag == true)
                {

                    //----------------↓返回值是否为xml
                    try
                    {


                        // A reply that is not valid XML shows a warning, logs the exception and
                        // ends the method.
                        xmldoc.LoadXml(result.Value);
                    }


                    //-------------------异常处理-------------
                    catch (Exception ex)
                    {

                        // The parse failure is shown with a fixed message rather than ex.Message,
                        // and the details go to the log only.
                        MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                        Log.Error(ex);
                        // This return leaves the method from inside the outer try, so the outer
                        // catch does not also report the error.
                        return;
                    }
                }

                else
                {
                }

            }

            catch (Exception ex)
            {
                // The outer catch covers a null header record, a short zspm or period string, a
                // missing template node and service errors. Each is shown with the exception's own
                // message.
                MessageEx.ShowWarnMsg("！错误信息：" + ex.Message);
                Log.Error(ex);
            }






        }
        #endregion

        #region 所属期判断函数

        //------------判断税款所属期是否有效-----
        private String Pd_sysq(string syq, string syz, string yf)
        {
            // Callers receive the string "0" or "1", not a bool.
            String validFlag = "0";
            // strSrart and strEnd will hold the later start and the earlier end of the two
            // windows.
            string strSrart = "";
            string strEnd = "";
            // StrYear is the first day of month yf as yyyyMMdd. StrYear1 is the same day with
            // dashes for Convert.ToDateTime.
            string StrYear = "";
            string StrYear1 = "";
            // StrDate1 will hold the last day of month yf as yyyyMMdd.
            string StrDate1 = "";
            // Pads a one-digit month so the built date stays 8 digits; "3" becomes "03".
            if (yf.Length == 1)
            {
                // Only a 1-character month is padded. A month longer than 2 characters makes the
                // built dates longer than 8 digits.
                yf = "0" + yf;
            }
            // The month is always placed in periodStart's year, even when periodEnd falls in
            // another year.
            StrYear = periodStart.Substring(0, 4) + yf + "01";
            // Convert.ToDateTime throws a FormatException for a month outside 01 to 12, such as
            // "13".
            StrYear1 = periodStart.Substring(0, 4) + "-" + yf + "-01";
            DateTime dt = Convert.ToDateTime(StrYear1);
            // dt is always day 1, so this step gives the last day of month yf. For example, month
            // 02 in a leap year gives yyyy0229.
            StrDate1 = dt.AddMonths(1).AddDays(-dt.Day).ToString("yyyyMMdd");
            // Takes the later of the two start dates and the earlier of the two end dates. All
            // values are compared as yyyyMMdd integers, so they must be 8-digit strings.
            if (Convert.ToInt32(periodStart) < Convert.ToInt32(syq))
            {
                // For example, with periodStart "yyyy0101" and syq "yyyy0301", the start becomes
                // "yyyy0301".
                strSrart = syq;
            }
            else
            {
                strSrart = periodStart;
            }
            if (Convert.ToInt32(periodEnd) < Convert.ToInt32(syz))
            {
                // With periodEnd "yyyy1231" and syz "yyyy0630", the end becomes "yyyy0630".
                strEnd = periodEnd;
            }
            else
            {
                strEnd = syz;
            }

            // A month is valid only if the whole month lies inside the overlap of the filing
            // period and syq..syz. The result is the string "1" or "0".
            if (Convert.ToInt32(StrDate1) <= Convert.ToInt32(strEnd) && Convert.ToInt32(strSrart) <= Convert.ToInt32(StrYear))
            {
                // With those bounds, month "5" gives yyyy0501 to yyyy0531, which lies inside
                // yyyy0301 to yyyy0630, so the result is "1". Month "7" ends on yyyy0731, which is
                // after yyyy0630, so the result is "0".
                validFlag = "1";

            }
            else
            {
                validFlag = "0";
            }
            // Pd_sysq changes no state and only reports the result. Pd_yfsfyx and Pd_yfgt apply
            // the same test by blanking cells.
            return validFlag;
        }
        //-----月份不在所属期内时清空该行----
        private void Pd_yfsfyx(string syq, string syz, string yf, int row)
        {
            // These locals play the same roles as in Pd_sysq: the window bounds, the first day of
            // the month and the last day of the month.
            string strSrart = "";
            string strEnd = "";
            string StrYear = "";
            string StrYear1 = "";
            string StrDate1 = "";
            if (yf.Length == 1)
            {
                // Padding keeps yyyyMMdd at 8 digits. For example, month "9" becomes "09".
                yf = "0" + yf;
            }

            // When both bounds are blank, no check is made. If only one is blank,
            // Convert.ToInt32("") throws a FormatException.
            if (syq == "" && syz == "")
            {

            }
            else
            {
                // The month is placed in periodStart's year, as in Pd_sysq. syq and syz must
                // already be 8-digit yyyyMMdd strings.
                StrYear = periodStart.Substring(0, 4) + yf + "01";
                StrYear1 = periodStart.Substring(0, 4) + "-" + yf + "-01";
                DateTime dt = Convert.ToDateTime(StrYear1);
                // Adding one month to day 1 and subtracting that day gives the last day of the
                // month. For example, month 04 gives yyyy0430.
                StrDate1 = dt.AddMonths(1).AddDays(-dt.Day).ToString("yyyyMMdd");

                // The later of periodStart and syq becomes the window start.
                if (Convert.ToInt32(periodStart) < Convert.ToInt32(syq))
                {
                    strSrart = syq;
                }
                else
                {
                    strSrart = periodStart;
                }
                // The earlier of periodEnd and syz becomes the window end.
                if (Convert.ToInt32(periodEnd) < Convert.ToInt32(syz))
                {
                    strEnd = periodEnd;
                }
                else
                {
                    strEnd = syz;
                }

                // The row is kept only if the whole month falls inside the overlapping window.
                // Otherwise its cells are blanked.
                if (Convert.ToInt32(StrYear) >= Convert.ToInt32(strSrart) && Convert.ToInt32(strEnd) >= Convert.ToInt32(StrDate1))
                {

                }
                else
                {
                    // Cells are blanked on fpSpread1's active sheet, so row must refer to that
                    // sheet.
                    fpSpread1.ActiveSheet.Cells[row, 1].Text = "";
                    fpSpread1.ActiveSheet.Cells[row, 3].Text = "";
                    fpSpread1.ActiveSheet.Cells[row, 3].Text = "";

                }
            }
        }

        //-----判断是否在范围内----
        private void Pd_yfgt(string syq, string syz, string yf, int row)
        {
            // These locals mirror Pd_yfsfyx. Only the expected format of syq and syz differs.
            string strSrart = "";
            string strEnd = "";
            string StrYear = "";
            string StrYear1 = "";
            string StrDate1 = "";
            if (yf.Length == 1)
            {
                // This pads a one-digit month to two digits, as in the other two methods.
                yf = "0" + yf;
            }
            // With both bounds blank the row is left alone. If only one is blank, the Substring
            // calls below throw.
            if (syq == "" && syz == "")
            {

            }
            else
            {
                // Unlike Pd_yfsfyx, this method expects syq and syz as yyyy-MM-dd and strips the
                // separators. For example, "2018-01-01" becomes "20180101". Each value must be at
                // least 10 characters long.
                syq = syq.Substring(0, 4) + syq.Substring(5, 2) + syq.Substring(8, 2);
                // syz is reduced to yyyyMMdd the same way as syq, so the integer comparisons below
                // see 8-digit values.
                syz = syz.Substring(0, 4) + syz.Substring(5, 2) + syz.Substring(8, 2);
                // The month is again placed in periodStart's year, so StrYear is the first day of
                // month yf.
                StrYear = periodStart.Substring(0, 4) + yf + "01";
                StrYear1 = periodStart.Substring(0, 4) + "-" + yf + "-01";
                DateTime dt = Convert.ToDateTime(StrYear1);
                // This gives the last day of month yf. For example, month 02 in a non-leap year
                // gives yyyy0228.
                StrDate1 = dt.AddMonths(1).AddDays(-dt.Day).ToString("yyyyMMdd");

                // The later of periodStart and the converted syq becomes the window start.
                if (Convert.ToInt32(periodStart) < Convert.ToInt32(syq))
                {
                    strSrart = syq;
                }
                else
                {
                    strSrart = periodStart;
                }
                // The earlier of periodEnd and the converted syz becomes the window end.
                if (Convert.ToInt32(periodEnd) < Convert.ToInt32(syz))
                {
                    strEnd = periodEnd;
                }
                else
                {
                    strEnd = syz;
                }

                // The row passes only when the first day of the month is on or after the window
                // start and the last day is on or before the window end.
                if (Convert.ToInt32(StrYear) >= Convert.ToInt32(strSrart) && Convert.ToInt32(strEnd) >= Convert.ToInt32(StrDate1))
                {

                }
                else
                {
                    // Only column 1 is cleared here, while Pd_yfsfyx clears both column 1 and
                    // column 3.
                    fpSpread1.ActiveSheet.Cells[row, 1].Text = "";
                }
            }
        }
        #endregion

    }
}
