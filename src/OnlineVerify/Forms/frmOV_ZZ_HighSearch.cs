/*
 * Shows online-verification invoice figures for a tree of taxpayer companies: tvNSR on the left
 * holds the companies, and fpSpread1 on the right shows one row per company with scanned, verified
 * and pending counts and amounts. On Shown, on a node selection, on a radio switch, on the search
 * button and when the timer countdown runs out, the tree is flattened in pre-order by
 * traverseTree1. GetNodeListInfo then loads the shared lists lstV, lstC and lstUV for every
 * taxpayer in the tree in one pass, and a layout method chosen from the shape of the selected node
 * writes figures and roll-up totals into the grid. The *New layout methods only read those lists,
 * so GetNodeListInfo must run first with the same flag and dates, while FirstLayout, SeclondLayout
 * and ThirdLayOut fill the same rows but fetch each node's figures themselves through
 * ReturnDataSet. iCount is the seconds countdown shared by ResetCount and timer1_Tick.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineVerify.Model;
using FarPoint.Win.Spread;
using Factory = Pelbevio.eTax.OnlineVerify.BLLFactory;
using Utility = Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    public partial class frmOV_ZZ_HighSearch : Form
    {
        /// <summary>
        /// Only builds the controls; the tree, the figures and the countdown are loaded later in
        /// frmOV_ZZ_HighSearch_Shown, once the form is on screen.
        /// </summary>
        public frmOV_ZZ_HighSearch()
        {
            InitializeComponent();

        }

        #region 重置自动刷新的时间计数
        /// <summary>
        /// 重置时间计数
        /// </summary>
        private void ResetCount()
        {
            //把计数置为300
            this.iCount = 300;
        }
        #endregion
           
        #region 遍历树形结构
        /// <summary>
        /// 遍历树形结构
        /// </summary>
        /// <param name="nodes">树形结构</param>
        /// <param name="lst">对象集合</param>
        private void traverseTree1(TreeNodeCollection nodes, List<OV_Node_Model> lst)
        {
            // Walks the nodes depth-first in pre-order: each node is added before its children, so
            // a node's whole subtree sits in the entries straight after it in lst. SubtreeSize and
            // the layout methods rely on this order to find where a subtree ends and to draw entry
            // j on grid row j + 2.
            foreach (TreeNode tn in nodes)
            {
                // Every node's Tag must hold a Common.Model.Sys_CompTree: a Tag of another type
                // makes this cast throw InvalidCastException, and a null Tag leaves comp null so
                // reading NSRSBH throws.
                Common.Model.Sys_CompTree comp = (Common.Model.Sys_CompTree)tn.Tag;

                // NodeName carries the taxpayer number NSRSBH, which is the key compared with
                // StrNSR in the figure lists and written to grid column 1; Nodetext is the node
                // caption written to column 0.
                OV_Node_Model omod = new OV_Node_Model();
                omod.NodeName = comp.NSRSBH;
                // Count holds the number of direct children only, not all descendants. FirstLayout
                // steps by Count + 1, which is correct only when those children are leaves.
                omod.Count = tn.Nodes.Count;
                omod.Nodetext = tn.Text;
                lst.Add(omod);
                if (tn.Nodes.Count > 0)
                {
                    traverseTree1(tn.Nodes, lst);
                }
            }
        }

        /// <summary>
        /// Number of entries in the pre-order list taken by the node at index and all its descendants.
        /// </summary>
        private int SubtreeSize(List<OV_Node_Model> lst, int index)
        {
            // Counts the node itself, then walks its Count direct children: the first child sits
            // at index + 1, and each further child starts right after the previous child's whole
            // subtree, which the recursive call measures. Example with lst = [R, A, a1, a2, B] and
            // Counts [2, 2, 0, 0, 0]: SubtreeSize(lst, 1) starts at 1, adds SubtreeSize(lst, 2) =
            // 1 and then SubtreeSize(lst, 3) = 1, giving 3 for A, a1 and a2.
            int size = 1;
            for (int c = 0; c < lst[index].Count; c++)
            {
                // index + size points at the next child because size already covers the node and
                // all earlier children's subtrees. lst must be in traverseTree1's pre-order with
                // each Count equal to the direct child count; otherwise the index can land on the
                // wrong entry or past the end of the list.
                size += SubtreeSize(lst, index + size);
            }
            return size;
        }
        #endregion

        #region 设置各节点的数据值
        /// <summary>
        /// 设置第一级节点的数据值
        /// </summary>
        /// <param name="lst">节点集合</param>
        /// <param name="flag">0：增网；1：运政</param>
        private void FirstLayout(List<OV_Node_Model> lst, string strDate1, string strDate2,int flag)
        {
            FarPoint.Win.Spread.SheetView sv = new SheetView();
            sv = fpSpread1.Sheets[0];

            //给列头赋值
            string s = string.Format("网上认证统计时间：{0}至{1}", strDate1, strDate2);
            // Row 0 is the title row whose first cell spans all nine columns, and row 1 holds the
            // column captions, so company data starts at row 2 and list entry j is always drawn on
            // row j + 2.
            sv.SetText(0, 0, s);

            //定义局部变量，用于记录省级企业的合计相加的值
            double sumJ = 0, sumS = 0, sumJU = 0, sumSU = 0;
            //待认证发票
            int iTotal = 0;
            //认证发票
            int iTotalC = 0;
            //扫描发票数量
            int iTotalU = 0;
            //当前节点的位置
            int iTotalN = 1;

            // Starts at 1 because lst[0] is the selected top node, whose grand total goes to row 2
            // after the loop. Each pass handles one direct child of lst[0] together with the
            // entries after it, then moves iTotalN past them.
            while (iTotalN < lst.Count)
            {
                //市级公司的合计
                double dSUMJ = 0, dSUMS = 0;
                double dSumJU = 0, dSumSU = 0;
                int total = 0, height = 0, total1 = 0;

                int iIndex = lst[iTotalN].Count;
                //处理该节点及其下级企业
                if (lst[iTotalN].Count >= 0)
                {
                    // Each entry in the block gets its own figures on its own row in Wheat; the
                    // block's first row is overwritten below with the block totals.
                    for (int j = iTotalN; j < iTotalN + iIndex + 1; j++)
                    {
                        DataSet ds = new DataSet();
                        DataSet dt = new DataSet();
                        DataSet df = new DataSet();

                        // Three queries per entry through ReturnDataSet: ds gives the verified
                        // count and sums, dt the scanned count, df the pending count and sums,
                        // each read from Tables[0].Rows[0].
                        ReturnDataSet(ref ds, ref dt, ref df, flag, lst[j].NodeName, strDate1, strDate2);
                        if (dt.Tables[0].Rows.Count > 0)
                        {
                            total += Convert.ToInt32(dt.Tables[0].Rows[0]["Total"]);
                        }

                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            height += Convert.ToInt32(ds.Tables[0].Rows[0]["Total"]);

                            if (ds.Tables[0].Rows[0]["SumJ"].ToString() != "")
                            {
                                dSUMJ += Convert.ToDouble(ds.Tables[0].Rows[0]["SumJ"]);
                            }
                            if (ds.Tables[0].Rows[0]["SumS"].ToString() != "")
                            {
                                dSUMS += Convert.ToDouble(ds.Tables[0].Rows[0]["SumS"]);
                            }
                        }

                        if (df.Tables[0].Rows.Count > 0)
                        {
                            total1 += Convert.ToInt32(df.Tables[0].Rows[0]["Total"]);
                            if (df.Tables[0].Rows[0]["SumJ"].ToString() != "")
                            {
                                dSumJU += Convert.ToDouble(df.Tables[0].Rows[0]["SumJ"]);
                            }
                            if (df.Tables[0].Rows[0]["SumS"].ToString() != "")
                            {
                                dSumSU += Convert.ToDouble(df.Tables[0].Rows[0]["SumS"]);
                            }
                        }

                        // Cells with empty figures get "0" or "0.00" instead of staying blank.
                        sv.Rows[j + 2].BackColor = System.Drawing.Color.Wheat;
                        sv.SetText(j + 2, 0, lst[j].Nodetext);
                        sv.SetText(j + 2, 1, lst[j].NodeName);
                        // Rows[0] is read here without a row-count test, so each of the three
                        // queries must return at least one row for this entry or the index throws.
                        if (dt.Tables[0].Rows[0]["Total"].ToString() != "")
                        {
                            sv.SetText(j + 2, 2, dt.Tables[0].Rows[0]["Total"].ToString());
                        }
                        else
                        {
                            sv.SetText(j + 2, 2, "0");
                        }
                        if (ds.Tables[0].Rows[0]["Total"].ToString() != "")
                        {
                            sv.SetText(j + 2, 3, ds.Tables[0].Rows[0]["Total"].ToString());
                        }
                        else
                        {
                            sv.SetText(j + 2, 3, "0");
                        }
                        if (ds.Tables[0].Rows[0]["SumJ"].ToString() != "")
                        {
                            sv.SetText(j + 2, 4, ds.Tables[0].Rows[0]["SumJ"].ToString());
                        }
                        else
                        {
                            sv.SetText(j + 2, 4, "0.00");
                        }
                        if (ds.Tables[0].Rows[0]["SumS"].ToString() != "")
                        {
                            sv.SetText(j + 2, 5, ds.Tables[0].Rows[0]["SumS"].ToString());
                        }
                        else
                        {
                            sv.SetText(j + 2, 5, "0.00");
                        }
                        if (df.Tables[0].Rows[0]["Total"].ToString() != "")
                        {
                            sv.SetText(j + 2, 6, df.Tables[0].Rows[0]["Total"].ToString());
                        }
                        else
                        {
                            sv.SetText(j + 2, 6, "0.00");
                        }
                        if (df.Tables[0].Rows[0]["SumJ"].ToString() != "")
                        {
                            sv.SetText(j + 2, 7, df.Tables[0].Rows[0]["SumJ"].ToString());
                        }
                        else
                        {
                            sv.SetText(j + 2, 7, "0.00");
                        }
                        if (df.Tables[0].Rows[0]["SumS"].ToString() != "")
                        {
                            sv.SetText(j + 2, 8, df.Tables[0].Rows[0]["SumS"].ToString());
                        }
                        else
                        {
                            sv.SetText(j + 2, 8, "0.00");
                        }
                    }

                    
                    

                    // The block's first row, a direct child of the selected node, is repainted Tan
                    // and given the sums of every entry in the block, its own figures included,
                    // replacing what the loop wrote there; its name columns 0 and 1 stay as
                    // written.
                    sv.Rows[iTotalN + 2].BackColor = System.Drawing.Color.Tan;
                    sv.SetText(iTotalN + 2, 2, total.ToString());
                    sv.SetText(iTotalN + 2, 3, height.ToString());
                    sv.SetText(iTotalN + 2, 4, dSUMJ.ToString());
                    sv.SetText(iTotalN + 2, 5, dSUMS.ToString());
                    sv.SetText(iTotalN + 2, 6, total1.ToString());
                    sv.SetText(iTotalN + 2, 7, dSumJU.ToString());
                    sv.SetText(iTotalN + 2, 8, dSumSU.ToString());
                }

                //iTotalN增加的数量是该节点下所属企业的数量加本身
                iTotalN += iIndex + 1;
                //累计扫描发票的数量
                iTotalU += total;
                //累计待认证发票的税额
                sumSU += dSumSU;
                //累计待认证发票的金额
                sumJU += dSumJU;
                //累计待认证发票的数量
                iTotal += total1;
                //累加认证发票的金额
                sumJ += dSUMJ;
                //累加认证发票的税额
                sumS += dSUMS;
                //累加认证发票的数量
                iTotalC += height;
            }

            DataSet ds1 = new DataSet();
            DataSet dt1 = new DataSet();
            DataSet df1 = new DataSet();

            // The selected node's own figures are fetched last and added on top of the block sums,
            // so row 2 shows the total for the whole subtree.
            ReturnDataSet(ref ds1, ref dt1, ref df1, flag, lst[0].NodeName, strDate1, strDate2);

            if (dt1.Tables[0].Rows.Count > 0)
            {
                iTotalU += Convert.ToInt32(dt1.Tables[0].Rows[0]["Total"]);
            }

            if (ds1.Tables[0].Rows.Count > 0)
            {
                if (ds1.Tables[0].Rows[0]["Total"].ToString() != "")
                {
                    iTotalC += Convert.ToInt32(ds1.Tables[0].Rows[0]["Total"]);
                }
                if (ds1.Tables[0].Rows[0]["SumJ"].ToString() != "")
                {
                    sumJ += Convert.ToDouble(ds1.Tables[0].Rows[0]["SumJ"]);
                }
                if (ds1.Tables[0].Rows[0]["SumS"].ToString() != "")
                {
                    sumS += Convert.ToDouble(ds1.Tables[0].Rows[0]["SumS"]);
                }
            }

            if (df1.Tables[0].Rows.Count > 0)
            {
                if (df1.Tables[0].Rows[0]["Total"].ToString() != "")
                {
                    iTotal += Convert.ToInt32(df1.Tables[0].Rows[0]["Total"]);
                }
                if (df1.Tables[0].Rows[0]["SumJ"].ToString() != "")
                {
                    sumJU += Convert.ToDouble(df1.Tables[0].Rows[0]["SumJ"]);
                }
                if (df1.Tables[0].Rows[0]["SumS"].ToString() != "")
                {
                    sumSU += Convert.ToDouble(df1.Tables[0].Rows[0]["SumS"]);
                }

                // Row 2 belongs to lst[0]: DarkSeaGreen marks the top level, Tan the second-level
                // rows and Wheat all others, matching the colour legend in label3.
                sv.Rows[2].BackColor = System.Drawing.Color.DarkSeaGreen;
                sv.SetText(2, 0, lst[0].Nodetext);
                sv.SetText(2, 1, lst[0].NodeName);
                sv.SetText(2, 2, iTotalU.ToString());
                sv.SetText(2, 3, iTotalC.ToString());
                sv.SetText(2, 4, sumJ.ToString());
                sv.SetText(2, 5, sumS.ToString());
                sv.SetText(2, 6, iTotal.ToString());
                sv.SetText(2, 7, sumJU.ToString());
                sv.SetText(2, 8, sumSU.ToString());
            }
        }

        /// <summary>
        /// Fills the grid for a selected top-level node from the preloaded lstC, lstV and lstUV
        /// instead of querying per node. Rows follow lst order from traverseTree1 with lst[0] as
        /// the selected node. Example with lst = [R, A, a1, a2, B]: A's block is rows 3 to 5 and
        /// row 3 gets the totals of A, a1 and a2; B alone is row 6 and keeps its own figures; row 2
        /// gets R plus both blocks. The grid needs lst.Count + 2 rows.
        /// </summary>
        private void FirstLayoutNew(List<OV_Node_Model> lst, string strDate1, string strDate2, int flag)
        {
            // Any exception during the fill is logged and shown as a message, and the rows already
            // written stay as they are.
            try
            {
                FarPoint.Win.Spread.SheetView sv = new SheetView();
                sv = fpSpread1.Sheets[0];

                //给列头赋值
                string s = string.Format("网上认证统计时间：{0}至{1}", strDate1, strDate2);
                sv.SetText(0, 0, s);

                //定义局部变量，用于记录省级企业的合计相加的值
                double sumJ = 0, sumS = 0, sumJU = 0, sumSU = 0;
                //待认证发票
                int iTotal = 0;
                //认证发票
                int iTotalC = 0;
                //扫描发票数量
                int iTotalU = 0;
                //当前节点的位置
                int iTotalN = 1;

                while (iTotalN < lst.Count)
                {
                    //市级公司的合计
                    double dSUMJ = 0, dSUMS = 0;
                    double dSumJU = 0, dSumSU = 0;
                    int total = 0, height = 0, total1 = 0;

                    // SubtreeSize measures the child's full subtree, so grandchildren at any depth
                    // are in this block and in the sums written to its first row, while the rows
                    // inside the block still show each entry's own figures.
                    int iIndex = SubtreeSize(lst, iTotalN) - 1;
                    //处理该节点及其下级企业
                    if (lst[iTotalN].Count >= 0)
                    {
                        for (int j = iTotalN; j < iTotalN + iIndex + 1; j++)
                        {
                            // Name, number and colour are written before the lookups, so an entry
                            // missing from all three lists still shows up with zero figures.
                            sv.Rows[j + 2].BackColor = System.Drawing.Color.Wheat;
                            sv.SetText(j + 2, 0, lst[j].Nodetext);
                            sv.SetText(j + 2, 1, lst[j].NodeName);

                            //扫描发票
                            int k = 0;
                            bool bl = false;
                            // Linear search of lstC for this taxpayer number; the first matching
                            // entry is used, and when none matches k ends at lstC.Count and bl
                            // stays false, so the cell gets "0".
                            for (k = 0; k < lstC.Count; k++)//遍历所有的合计扫描发票
                            {
                                if (lst[j].NodeName == lstC[k].StrNSR)//如果本节点的税号等于合计发票的税号
                                {
                                    bl = true;
                                    break;
                                }
                            }
                            if (bl)                                 //如果存在
                            {
                                // Total1 is text: it is written to the cell as it is and parsed
                                // with Convert.ToInt32 for the sum, so text that is not a whole
                                // number throws and ends the fill through the catch.
                                sv.SetText(j + 2, 2, lstC[k].Total1);                       //给扫描发票赋值
                                total += Convert.ToInt32(lstC[k].Total1);                   //累加本合计录入数量，用于计算父节点合计
                            }
                            else                                    //如果不存在，则数量为0
                            {
                                sv.SetText(j + 2, 2, "0");
                            }

                            //认证发票
                            int m = 0;
                            bool bll = false;
                            for (m = 0; m < lstV.Count; m++)//遍历所有的认证发票
                            {
                                if (lst[j].NodeName == lstV[m].StrNSR)//如果本节点的税号等于认证发票的税号
                                {
                                    bll = true;
                                    break;
                                }
                            }
                            if (bll)                               //如果存在
                            {
                                // A verified entry fills count, amount and tax together; StrSUMJ
                                // and StrSUMS are numbers, added to the double sums and shown in
                                // their default ToString form.
                                sv.SetText(j + 2, 3, lstV[m].Total1);                       //给认证发票统计赋值
                                sv.SetText(j + 2, 4, lstV[m].StrSUMJ.ToString());           //给认证金额赋值
                                sv.SetText(j + 2, 5, lstV[m].StrSUMS.ToString());           //给认证税额赋值

                                height += Convert.ToInt32(lstV[m].Total1);                  //累加本合计录入数量，用于计算父节点合计
                                dSUMJ += lstV[m].StrSUMJ;                                   //累加本合计金额，用于计算父节点合计
                                dSUMS += lstV[m].StrSUMS;                                   //累加本合计税额，用于计算父节点合计
                            }
                            else                                    //如果不存在，则数量为0
                            {
                                sv.SetText(j + 2, 3, "0");
                                sv.SetText(j + 2, 4, "0.00");
                                sv.SetText(j + 2, 5, "0.00");
                            }

                            //待认证发票
                            int l = 0;
                            bool bll1 = false;
                            // Same lookup for pending invoices; lstUV holds the records whose JG
                            // code is outside the verified list in GetNodeListInfo.
                            for (l = 0; l < lstUV.Count; l++)       //遍历所有的待认证发票
                            {
                                if (lst[j].NodeName == lstUV[l].StrNSR)//如果本节点的税号等于待认证发票的税号
                                {
                                    bll1 = true;
                                    break;
                                }
                            }
                            if (bll1)                              //如果存在
                            {
                                sv.SetText(j + 2, 6, lstUV[l].Total1);                      //给待认证统计赋值
                                sv.SetText(j + 2, 7, lstUV[l].StrSUMJ.ToString());           //给待认证金额赋值
                                sv.SetText(j + 2, 8, lstUV[l].StrSUMS.ToString());           //给待认证税额赋值

                                total1 += Convert.ToInt32(lstUV[l].Total1);                  //累加本合计录入数量，用于计算父节点合计
                                dSumJU += lstUV[l].StrSUMJ;                                  //累加本合计金额，用于计算父节点合计
                                dSumSU += lstUV[l].StrSUMS;                                  //累加本合计税额，用于计算父节点合计
                            }
                            else                                    //如果不存在待认证发票，则数量为0
                            {
                                sv.SetText(j + 2, 6, "0");
                                sv.SetText(j + 2, 7, "0.00");
                                sv.SetText(j + 2, 8, "0.00");
                            }
                        }

                        // The child's row becomes Tan with the totals of its whole subtree,
                        // replacing the child's own figures written in the loop.
                        sv.Rows[iTotalN + 2].BackColor = System.Drawing.Color.Tan;
                        sv.SetText(iTotalN + 2, 2, total.ToString());
                        sv.SetText(iTotalN + 2, 3, height.ToString());
                        sv.SetText(iTotalN + 2, 4, dSUMJ.ToString());
                        sv.SetText(iTotalN + 2, 5, dSUMS.ToString());
                        sv.SetText(iTotalN + 2, 6, total1.ToString());
                        sv.SetText(iTotalN + 2, 7, dSumJU.ToString());
                        sv.SetText(iTotalN + 2, 8, dSumSU.ToString());
                    }

                    //iTotalN增加的数量是该节点下所属企业的数量加本身
                    iTotalN += iIndex + 1;
                    //累计扫描发票的数量
                    iTotalU += total;
                    //累计待认证发票的税额
                    sumSU += dSumSU;
                    //累计待认证发票的金额
                    sumJU += dSumJU;
                    //累计待认证发票的数量
                    iTotal += total1;
                    //累加认证发票的金额
                    sumJ += dSUMJ;
                    //累加认证发票的税额
                    sumS += dSUMS;
                    //累加认证发票的数量
                    iTotalC += height;
                }

                //扫描发票
                int m1 = 0;
                // After all blocks, the selected node's own entries are looked up in the three
                // lists and added, so row 2 holds its own figures plus every descendant's.
                bool bl1 = false;
                for (m1 = 0; m1 < lstC.Count; m1++)//遍历所有的合计扫描发票
                {
                    if (lst[0].NodeName == lstC[m1].StrNSR)//如果本节点的税号等于合计发票的税号
                    {
                        bl1 = true;
                        break;
                    }
                }
                if (bl1)                                 //如果存在
                {
                    iTotalU += Convert.ToInt32(lstC[m1].Total1);                 //累加本合计录入数量
                }

                //认证发票
                int m2 = 0;
                bool bll3 = false;
                for (m2 = 0; m2 < lstV.Count; m2++)//遍历所有的认证发票
                {
                    if (lst[0].NodeName == lstV[m2].StrNSR)//如果本节点的税号等于认证发票的税号
                    {
                        bll3 = true;
                        break;
                    }
                }
                if (bll3)                               //如果存在
                {
                    iTotalC += Convert.ToInt32(lstV[m2].Total1);                  //累加本合计录入数量
                    sumJ += lstV[m2].StrSUMJ;                                     //累加本合计金额
                    sumS += lstV[m2].StrSUMS;                                     //累加本合计税额
                }

                //待认证发票
                int m3 = 0;
                bool bll2 = false;
                for (m3 = 0; m3 < lstUV.Count; m3++)       //遍历所有的待认证发票
                {
                    if (lst[0].NodeName == lstUV[m3].StrNSR)//如果本节点的税号等于待认证发票的税号
                    {
                        bll2 = true;
                        break;
                    }
                }
                if (bll2)                              //如果存在
                {
                    iTotal += Convert.ToInt32(lstUV[m3].Total1);                  //累加本合计录入数量
                    sumJU += lstUV[m3].StrSUMJ;                                   //累加本合计金额
                    sumSU += lstUV[m3].StrSUMS;                                   //累加本合计税额
                }

                // Row 2 is written only here, since the loop starts at entry 1.
                sv.Rows[2].BackColor = System.Drawing.Color.DarkSeaGreen;
                sv.SetText(2, 0, lst[0].Nodetext);
                sv.SetText(2, 1, lst[0].NodeName);
                sv.SetText(2, 2, iTotalU.ToString());
                sv.SetText(2, 3, iTotalC.ToString());
                sv.SetText(2, 4, sumJ.ToString());
                sv.SetText(2, 5, sumS.ToString());
                sv.SetText(2, 6, iTotal.ToString());
                sv.SetText(2, 7, sumJU.ToString());
                sv.SetText(2, 8, sumSU.ToString());
            }
            catch(Exception oEx)
            {
                // Log.Error records the exception and ShowInfoMsg tells the user which layout
                // failed; the catch does not rethrow, so the caller carries on.
                Utility.Log.Error(oEx);
                Utility.MessageEx.ShowInfoMsg("第一层节点出错!");
            }
        }
        /// <summary>
        /// 设置第二层节点的数据值
        /// </summary>
        /// <param name="lst">节点集合</param>
        /// <param name="flag">0：增网；1：运政</param>
        private void SeclondLayout(List<OV_Node_Model> lst, string strDate1, string strDate2,int flag)
        {
            FarPoint.Win.Spread.SheetView sv = new SheetView();
            sv = fpSpread1.Sheets[0];

            //给列头赋值
            string s = string.Format("网上认证统计时间：{0}至{1}", strDate1, strDate2);
            sv.SetText(0, 0, s);

            //定义局部变量，用于记录省级企业的合计相加的值
            double sumJ = 0, sumS = 0, sumJU = 0, sumSU = 0;
            //待认证发票
            int iTotal = 0;
            //认证发票
            int iTotalC = 0;
            //所有发票数量
            int iTotalU = 0;

            // Each entry, lst[0] included, is queried separately through ReturnDataSet and drawn
            // on row i + 2 with its own figures, while the running sums collect every entry.
            for (int i = 0; i < lst.Count; i++)
            {
                DataSet ds = new DataSet();
                DataSet dt = new DataSet();
                DataSet df = new DataSet();
                    
                ReturnDataSet(ref ds, ref dt, ref df, flag, lst[i].NodeName, strDate1, strDate2);

                if (dt.Tables[0].Rows.Count > 0)
                {
                    iTotalU += Convert.ToInt32(dt.Tables[0].Rows[0]["Total"]);
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    iTotalC += Convert.ToInt32(ds.Tables[0].Rows[0]["Total"]);
                    if (ds.Tables[0].Rows[0]["SumJ"].ToString() != "")
                    {
                        sumJ += Convert.ToDouble(ds.Tables[0].Rows[0]["SumJ"]);
                    }
                    if (ds.Tables[0].Rows[0]["SumS"].ToString() != "")
                    {
                        sumS += Convert.ToDouble(ds.Tables[0].Rows[0]["SumS"]);
                    }
                }
                if (df.Tables[0].Rows.Count > 0)
                {
                    iTotal += Convert.ToInt32(df.Tables[0].Rows[0]["Total"]);
                    if (df.Tables[0].Rows[0]["SumJ"].ToString() != "")
                    {
                        sumJU += Convert.ToDouble(df.Tables[0].Rows[0]["SumJ"]);
                    }
                    if (df.Tables[0].Rows[0]["SumS"].ToString() != "")
                    {
                        sumSU += Convert.ToDouble(df.Tables[0].Rows[0]["SumS"]);
                    }
                }


                sv.Rows[i + 2].BackColor = System.Drawing.Color.Wheat;
                sv.SetText(i + 2, 0, lst[i].Nodetext);
                sv.SetText(i + 2, 1, lst[i].NodeName);
                if (dt.Tables[0].Rows[0]["Total"].ToString() != "")
                {
                    sv.SetText(i + 2, 2, dt.Tables[0].Rows[0]["Total"].ToString());
                }
                else
                {
                    sv.SetText(i + 2, 2, "0");
                }
                if (ds.Tables[0].Rows[0]["Total"].ToString() != "")
                {
                    sv.SetText(i + 2, 3, ds.Tables[0].Rows[0]["Total"].ToString());
                }
                else
                {
                    sv.SetText(i + 2, 3, "0");
                }
                if (ds.Tables[0].Rows[0]["SumJ"].ToString() != "")
                {
                    sv.SetText(i + 2, 4, ds.Tables[0].Rows[0]["SumJ"].ToString());
                }
                else
                {
                    sv.SetText(i + 2, 4, "0.00");
                }
                if (ds.Tables[0].Rows[0]["SumS"].ToString() != "")
                {
                    sv.SetText(i + 2, 5, ds.Tables[0].Rows[0]["SumS"].ToString());
                }
                else
                {
                    sv.SetText(i + 2, 5, "0.00");
                }
                if (df.Tables[0].Rows[0]["Total"].ToString() != "")
                {
                    sv.SetText(i + 2, 6, df.Tables[0].Rows[0]["Total"].ToString());
                }
                else
                {
                    sv.SetText(i + 2, 6, "0.00");
                }
                if (df.Tables[0].Rows[0]["SumJ"].ToString() != "")
                {
                    sv.SetText(i + 2, 7, df.Tables[0].Rows[0]["SumJ"].ToString());
                }
                else
                {
                    sv.SetText(i + 2, 7, "0.00");
                }
                if (df.Tables[0].Rows[0]["SumS"].ToString() != "")
                {
                    sv.SetText(i + 2, 8, df.Tables[0].Rows[0]["SumS"].ToString());
                }
                else
                {
                    sv.SetText(i + 2, 8, "0.00");
                }
            }

            // Row 2 is then overwritten with the sums of all entries, so the selected node's row
            // shows itself plus every entry below it.
            sv.Rows[2].BackColor = System.Drawing.Color.Tan;
            sv.SetText(2, 0, lst[0].Nodetext);
            sv.SetText(2, 1, lst[0].NodeName);
            sv.SetText(2, 2, iTotalU.ToString());
            sv.SetText(2, 3, iTotalC.ToString());
            sv.SetText(2, 4, sumJ.ToString());
            sv.SetText(2, 5, sumS.ToString());
            sv.SetText(2, 6, iTotal.ToString());
            sv.SetText(2, 7, sumJU.ToString());
            sv.SetText(2, 8, sumSU.ToString());
        }

        /// <summary>
        /// Fills the grid for a node whose children are leaves, reading the preloaded lists. Unlike
        /// FirstLayoutNew there are no block rows: every entry in lst is summed straight into row
        /// 2. Example with lst = [P, L1, L2] and scanned counts 4, 1 and 2: rows 2, 3 and 4 first
        /// show 4, 1 and 2, then row 2 is rewritten with 7 and painted Tan.
        /// </summary>
        private void SeclondLayoutNew(List<OV_Node_Model> lst, string strDate1, string strDate2, int flag)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sv = new SheetView();
                sv = fpSpread1.Sheets[0];

                //给列头赋值
                string s = string.Format("网上认证统计时间：{0}至{1}", strDate1, strDate2);
                sv.SetText(0, 0, s);

                //定义局部变量，用于记录省级企业的合计相加的值
                double sumJ = 0, sumS = 0, sumJU = 0, sumSU = 0;
                //待认证发票
                int iTotal = 0;
                //认证发票
                int iTotalC = 0;
                //所有发票数量
                int iTotalU = 0;

                // i = 0 is the selected node itself, so its own figures are part of the totals
                // written to row 2.
                for (int i = 0; i < lst.Count; i++)
                {
                    sv.Rows[i + 2].BackColor = System.Drawing.Color.Wheat;
                    sv.SetText(i + 2, 0, lst[i].Nodetext);
                    sv.SetText(i + 2, 1, lst[i].NodeName);

                    //扫描发票
                    int m1 = 0;
                    bool bl1 = false;
                    // Lookups work as in FirstLayoutNew: first match by StrNSR, zero figures when
                    // there is none.
                    for (m1 = 0; m1 < lstC.Count; m1++)//遍历所有的合计扫描发票
                    {
                        if (lst[i].NodeName == lstC[m1].StrNSR)//如果本节点的税号等于合计发票的税号
                        {
                            bl1 = true;
                            break;
                        }
                    }
                    if (bl1)                                 //如果存在
                    {
                        sv.SetText(i + 2, 2, lstC[m1].Total1);                      //给扫描发票赋值
                        iTotalU += Convert.ToInt32(lstC[m1].Total1);                  //累加本合计录入数量
                    }
                    else                                    //如果不存在，则为0
                    {
                        sv.SetText(i + 2, 2, "0");
                    }

                    //认证发票
                    int m2 = 0;
                    bool bll1 = false;
                    for (m2 = 0; m2 < lstV.Count; m2++)//遍历所有的认证发票
                    {
                        if (lst[i].NodeName == lstV[m2].StrNSR)//如果本节点的税号等于认证发票的税号
                        {
                            bll1 = true;
                            break;
                        }
                    }
                    if (bll1)                               //如果存在
                    {
                        sv.SetText(i + 2, 3, lstV[m2].Total1);                      //给认证发票统计赋值
                        sv.SetText(i + 2, 4, lstV[m2].StrSUMJ.ToString());           //给认证金额赋值
                        sv.SetText(i + 2, 5, lstV[m2].StrSUMS.ToString());           //给认证税额赋值

                        iTotalC += Convert.ToInt32(lstV[m2].Total1);                  //累加本合计录入数量
                        sumJ += lstV[m2].StrSUMJ;                                     //累加本合计金额
                        sumS += lstV[m2].StrSUMS;                                     //累加本合计税额
                    }
                    else                                    //如果不存在，则数量为0
                    {
                        sv.SetText(i + 2, 3, "0");
                        sv.SetText(i + 2, 4, "0.00");
                        sv.SetText(i + 2, 5, "0.00");
                    }

                    //待认证发票
                    int m3 = 0;
                    bool bll2 = false;
                    for (m3 = 0; m3 < lstUV.Count; m3++)       //遍历所有的待认证发票
                    {
                        if (lst[i].NodeName == lstUV[m3].StrNSR)//如果本节点的税号等于待认证发票的税号
                        {
                            bll2 = true;
                            break;
                        }
                    }
                    if (bll2)                              //如果存在
                    {
                        sv.SetText(i + 2, 6, lstUV[m3].Total1);                      //给待认证统计赋值
                        sv.SetText(i + 2, 7, lstUV[m3].StrSUMJ.ToString());           //给待认证金额赋值
                        sv.SetText(i + 2, 8, lstUV[m3].StrSUMS.ToString());           //给待认证税额赋值

                        iTotal += Convert.ToInt32(lstUV[m3].Total1);                  //累加本合计录入数量
                        sumJU += lstUV[m3].StrSUMJ;                                   //累加本合计金额
                        sumSU += lstUV[m3].StrSUMS;                                   //累加本合计税额
                    }
                    else                                    //如果不存在，则数量为0
                    {
                        sv.SetText(i + 2, 6, "0");
                        sv.SetText(i + 2, 7, "0.00");
                        sv.SetText(i + 2, 8, "0.00");
                    }
                }

                // Written after the loop so it replaces the selected node's own figures drawn at i
                // = 0.
                sv.Rows[2].BackColor = System.Drawing.Color.Tan;
                sv.SetText(2, 0, lst[0].Nodetext);
                sv.SetText(2, 1, lst[0].NodeName);
                sv.SetText(2, 2, iTotalU.ToString());
                sv.SetText(2, 3, iTotalC.ToString());
                sv.SetText(2, 4, sumJ.ToString());
                sv.SetText(2, 5, sumS.ToString());
                sv.SetText(2, 6, iTotal.ToString());
                sv.SetText(2, 7, sumJU.ToString());
                sv.SetText(2, 8, sumSU.ToString());
            }
            catch (Exception oEx)
            {
                Utility.Log.Error(oEx);
                Utility.MessageEx.ShowInfoMsg("第二层节点出错!");
            }
        }

        /// <summary>
        /// Fills one row for a single node from the preloaded lists: only lst[0] is read, nothing
        /// is summed, and the row stays Wheat. With lst holding only a selected leaf, as
        /// tvNSR_AfterSelect builds it, the grid has three rows and only row 2 carries data.
        /// </summary>
        private void ThirdLayOutNew(List<OV_Node_Model> lst, string strDate1, string strDate2, int flag)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sv = new SheetView();
                sv = fpSpread1.Sheets[0];

                //给列头赋值
                string s = string.Format("网上认证统计时间：{0}至{1}", strDate1, strDate2);
                sv.SetText(0, 0, s);

                sv.Rows[2].BackColor = System.Drawing.Color.Wheat;
                sv.SetText(2, 0, lst[0].Nodetext);
                sv.SetText(2, 1, lst[0].NodeName);

                //扫描发票
                int m = 0;
                bool bl = false;
                // A missing entry gives "0" and "0.00", so a leaf with no invoices in the range
                // still shows a full row.
                for (m = 0; m < lstC.Count; m++)//遍历所有的合计扫描发票
                {
                    if (lst[0].NodeName == lstC[m].StrNSR)//如果本节点的税号等于合计发票的税号
                    {
                        bl = true;
                        break;
                    }
                }
                if (bl)                                 //如果存在
                {
                    sv.SetText(2, 2, lstC[m].Total1);                      //给扫描发票赋值
                }
                else                                    //如果不存在，则为0
                {
                    sv.SetText(2, 2, "0");
                }

                //认证发票
                int m1 = 0;
                bool bll = false;
                for (m1 = 0; m1 < lstV.Count; m1++)//遍历所有的认证发票
                {
                    if (lst[0].NodeName == lstV[m1].StrNSR)//如果本节点的税号等于认证发票的税号
                    {
                        bll = true;
                        break;
                    }
                }
                if (bll)                               //如果存在
                {
                    sv.SetText(2, 3, lstV[m1].Total1);                      //给认证发票统计赋值
                    sv.SetText(2, 4, lstV[m1].StrSUMJ.ToString());           //给认证金额赋值
                    sv.SetText(2, 5, lstV[m1].StrSUMS.ToString());           //给认证税额赋值
                }
                else                                    //如果不存在，则数量为0
                {
                    sv.SetText(2, 3, "0");
                    sv.SetText(2, 4, "0.00");
                    sv.SetText(2, 5, "0.00");
                }

                //待认证发票
                int m2 = 0;
                bool bll1 = false;
                for (m2 = 0; m2 < lstUV.Count; m2++)       //遍历所有的待认证发票
                {
                    if (lst[0].NodeName == lstUV[m2].StrNSR)//如果本节点的税号等于待认证发票的税号
                    {
                        bll1 = true;
                        break;
                    }
                }
                if (bll1)                              //如果存在
                {
                    sv.SetText(2, 6, lstUV[m2].Total1);                      //给待认证统计赋值
                    sv.SetText(2, 7, lstUV[m2].StrSUMJ.ToString());           //给待认证金额赋值
                    sv.SetText(2, 8, lstUV[m2].StrSUMS.ToString());           //给待认证税额赋值
                }
                else                                    //如果不存在，则数量为0
                {
                    sv.SetText(2, 6, "0");
                    sv.SetText(2, 7, "0.00");
                    sv.SetText(2, 8, "0.00");
                }
            }
            catch (Exception oEx)
            {
                Utility.Log.Error(oEx);
                Utility.MessageEx.ShowInfoMsg("第三层发票出错!");
            }
        }
        #endregion

        #region 设置第三级节点的数据值
        /// <summary>
        /// 设置第三级节点的数据值
        /// </summary>
        /// <param name="lst">节点集合</param>
        /// <param name="strDate1">开始时间</param>
        /// <param name="strDate2">结束时间</param>
        /// <param name="flag">0：增网；1：运政</param>
        private void ThirdLayOut(List<OV_Node_Model> lst, string strDate1, string strDate2,int flag)
        {
            //定义表格
            DataSet ds = new DataSet();
            // Same single-row fill as ThirdLayOutNew, but with three direct queries for lst[0]
            // through ReturnDataSet.
            DataSet dt = new DataSet();
            DataSet df = new DataSet();
            //将第一格作为SHEET
            FarPoint.Win.Spread.SheetView sv = new SheetView();
            sv = fpSpread1.Sheets[0];

            //给列头赋值
            string s = string.Format("网上认证统计时间：{0}至{1}", strDate1, strDate2);
            sv.SetText(0, 0, s);

            ReturnDataSet(ref ds, ref dt, ref df, flag, lst[0].NodeName, strDate1, strDate2);

            sv.Rows[2].BackColor = System.Drawing.Color.Wheat;
            sv.SetText(2, 0, lst[0].Nodetext);
            sv.SetText(2, 1, lst[0].NodeName);
            // Reads Rows[0] of each table without a row-count test, so each query must return a
            // row or the index throws.
            if (dt.Tables[0].Rows[0]["Total"].ToString() != "")
            {
                sv.SetText(2, 2, dt.Tables[0].Rows[0]["Total"].ToString());
            }
            else
            {
                sv.SetText(2, 2, "0");
            }
            if (ds.Tables[0].Rows[0]["Total"].ToString() != "")
            {
                sv.SetText(2, 3, ds.Tables[0].Rows[0]["Total"].ToString());
            }
            else
            {
                sv.SetText(2, 3, "0");
            }
            if (ds.Tables[0].Rows[0]["SumJ"].ToString() != "")
            {
                sv.SetText(2, 4, ds.Tables[0].Rows[0]["SumJ"].ToString());
            }
            else
            {
                sv.SetText(2, 4, "0.00");
            }
            if (ds.Tables[0].Rows[0]["SumS"].ToString() != "")
            {
                sv.SetText(2, 5, ds.Tables[0].Rows[0]["SumS"].ToString());
            }
            else
            {
                sv.SetText(2, 5, "0.00");
            }
            if (df.Tables[0].Rows[0]["Total"].ToString() != "")
            {
                sv.SetText(2, 6, df.Tables[0].Rows[0]["Total"].ToString());
            }
            else
            {
                sv.SetText(2, 6, "0.00");
            }
            if (df.Tables[0].Rows[0]["SumJ"].ToString() != "")
            {
                sv.SetText(2, 7, df.Tables[0].Rows[0]["SumJ"].ToString());
            }
            else
            {
                sv.SetText(2, 7, "0.00");
            }
            if (df.Tables[0].Rows[0]["SumS"].ToString() != "")
            {
                sv.SetText(2, 8, df.Tables[0].Rows[0]["SumS"].ToString());
            }
            else
            {
                sv.SetText(2, 8, "0.00");
            }
        }

        /// <summary>
        /// 获取数据表
        /// </summary>
        /// <param name="ds">已认证</param>
        /// <param name="dt">扫描发票数量</param>
        /// <param name="df">待认证</param>
        /// <param name="flag">0：增网；1：运政</param>
        /// <param name="NSR">纳税人识别号</param>
        /// <param name="begin">开始时间</param>
        /// <param name="end">结束时间</param>
        private void ReturnDataSet(ref DataSet ds, ref DataSet dt, ref DataSet df, int flag,string NSR,string begin,string end)
        {
            // Doubles any single quote so a taxpayer number containing ' stays inside the quoted
            // NSR literal of the filter text; a null NSR is left as it is and string.Format turns
            // it into an empty string.
            if (NSR != null)
            {
                NSR = NSR.Replace("'", "''");
            }

            string s = string.Empty;
            // flag 0 queries the ZZ data and any other flag the YS data. In each branch the JG
            // list splits the records into verified (in the list) and pending (not in the list),
            // while the count query ignores JG. The three DataSets returned replace the ones the
            // caller passed in, and begin and end are inserted as given.
            if (flag == 0)
            {
                s = string.Format("NSR = '{0}'and JG in ('00', '01','03') and LRRQ>='{1}' and LRRQ <='{2}'", NSR, begin, end);
                ds = Factory.BLLInstance.CreateOV_TaxDataZZ().ReturnVerifyData(s);
                s = string.Format("NSR = '{0}'and LRRQ>='{1}' and LRRQ <='{2}'", NSR, begin, end);
                // Callers read only the Total column of this result, as the scanned invoice count.
                dt = Factory.BLLInstance.CreateOV_TaxDataZZ().ReturnCount(s);
                s = string.Format("NSR = '{0}'and JG not in ('00', '01','03') and LRRQ>='{1}' and LRRQ <='{2}'", NSR, begin, end);
                df = Factory.BLLInstance.CreateOV_TaxDataZZ().ReturnVerifyData(s);
            }
            else
            {
                s = string.Format("NSR = '{0}'and JG in ('1', '2') and LRRQ>='{1}' and LRRQ <='{2}'", NSR, begin, end);
                ds = Factory.BLLInstance.CreateOV_TaxDataYS().ReturnVerifyData(s);
                s = string.Format("NSR = '{0}'and LRRQ>='{1}' and LRRQ <='{2}'", NSR, begin, end);
                dt = Factory.BLLInstance.CreateOV_TaxDataYS().ReturnCount(s);
                s = string.Format("NSR = '{0}'and JG not in ('1', '2') and LRRQ>='{1}' and LRRQ <='{2}'", NSR, begin, end);
                df = Factory.BLLInstance.CreateOV_TaxDataYS().ReturnVerifyData(s);
            }
        }

        /// <summary>
        /// 获取对应的认证发票、扫描发票数量、待认证发票
        /// </summary>
        /// <param name="flag">0：增网；1：运政</param>
        /// <param name="begin">开始时间</param>
        /// <param name="end">结束时间</param>
        private void GetNodeListInfo(int flag, string begin, string end)
        {
            //获取节点NSR列表
            string str_nodelist = LoadNodeInfo();

            // Clears the three shared lists; each is then replaced by the list GetStaticList
            // returns, so if a query throws, the lists not yet replaced stay empty.
            lstC.Clear();
            lstUV.Clear();
            lstV.Clear();

            string s = string.Empty;
            // Uses the same flag rule and JG splits as ReturnDataSet, but one query per category
            // covers every taxpayer in the tree through the NSR in (...) clause, giving entries
            // that the layout methods look up by StrNSR.
            if (flag == 0)
            {
                s = string.Format("{0} and JG in ('00', '01','03') and LRRQ>='{1}' and LRRQ <='{2}'", str_nodelist, begin, end);
                lstV = Factory.BLLInstance.CreateOV_TaxDataZZ().GetStaticList(s);
                s = string.Format("{0} and LRRQ>='{1}' and LRRQ <='{2}'", str_nodelist, begin, end);
                lstC = Factory.BLLInstance.CreateOV_TaxDataZZ().GetStaticList(s);
                s = string.Format("{0} and JG not in ('00', '01','03') and LRRQ>='{1}' and LRRQ <='{2}'", str_nodelist, begin, end);
                lstUV = Factory.BLLInstance.CreateOV_TaxDataZZ().GetStaticList(s);
            }
            else
            {
                s = string.Format("{0} and JG in ('1', '2') and LRRQ>='{1}' and LRRQ <='{2}'", str_nodelist, begin, end);
                lstV = Factory.BLLInstance.CreateOV_TaxDataYS().GetStaticList(s);
                s = string.Format("{0} and LRRQ>='{1}' and LRRQ <='{2}'", str_nodelist, begin, end);
                lstC = Factory.BLLInstance.CreateOV_TaxDataYS().GetStaticList(s);
                s = string.Format("{0} and JG not in ('1', '2') and LRRQ>='{1}' and LRRQ <='{2}'", str_nodelist, begin, end);
                lstUV = Factory.BLLInstance.CreateOV_TaxDataYS().GetStaticList(s);
            }
        }
        #endregion

        #region 清空数据
        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="sv">页</param>
        private void ClearData(FarPoint.Win.Spread.SheetView sv)
        {
            // Starts at row 2 so the title and caption rows keep their text; only cell text is
            // blanked, so back colours stay until a layout method repaints the rows.
            for (int i = 2; i < sv.RowCount; i++)
            {
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    sv.Cells[i, j].Text = "";
                }
            }
        }
        #endregion

        #region 获取纳税人识别号sql
        /// <summary>
        /// 获取纳税人识别号sql
        /// </summary>
        /// <returns>纳税人识别号</returns>
        private string LoadNodeInfo()
        {
            // Builds an IN clause from every node in tvNSR, not only the selected one, so the
            // figure lists cover the whole tree. Example: taxpayer numbers X1 and X'2 give NSR in
            // ('X1','X''2').
            StringBuilder strSql = new StringBuilder();

            strSql.Append("NSR in (");

            List<OV_Node_Model> lst = new List<OV_Node_Model>();
            traverseTree1(tvNSR.Nodes, lst);

            foreach (OV_Node_Model mod in lst)
            {
                // A null NodeName becomes an empty literal and single quotes are doubled, as in
                // ReturnDataSet.
                strSql.Append("'" + (mod.NodeName ?? "").Replace("'", "''") + "',");
            }

            // Drops the comma after the last item. The tree must hold at least one node: with none
            // there is no comma, LastIndexOf returns -1 and Remove throws
            // ArgumentOutOfRangeException.
            strSql.Remove(strSql.ToString().LastIndexOf(","), 1);

            strSql.Append(")");

            return strSql.ToString();
        } 
        #endregion

        /// <summary>
        /// Runs when the form is shown: prepares the date pickers, builds the tree, loads the ZZ
        /// figures for the whole tree, fills the grid and starts the auto-refresh countdown.
        /// </summary>
        private void frmOV_ZZ_HighSearch_Shown(object sender, EventArgs e)
        {
            OV_Format op = new OV_Format();
            op.AccessDateFormat(dtLRRQ2, dtLRRQ1, 1);

            Common.Public.Sys_CompTree comp = new Common.Public.Sys_CompTree();
            // Fills tvNSR from PublicInfo.Sys_Comp.NSRSBH through Common.Public.Sys_CompTree; the
            // nodes must carry Common.Model.Sys_CompTree tags for the casts in traverseTree1 and
            // tvNSR_AfterSelect.
            comp.ConstructTreeChild(tvNSR, PublicInfo.Sys_Comp.NSRSBH, true);

            // Starts on the ZZ invoice type; the load below passes flag 0 directly to match.
            rbZZ.Checked = true;

            // The picker text is passed straight into the query strings, so it must match the
            // picker's CustomFormat ("HH:mm:ss").
            string entryFrom = dtLRRQ1.Text;
            string entryTo = dtLRRQ2.Text;

            List<OV_Node_Model> lst = new List<OV_Node_Model>();
            // With an empty tree nothing is loaded or drawn, but the countdown still starts.
            if (tvNSR.Nodes.Count > 0)
            {
                traverseTree1(tvNSR.Nodes, lst);
                int i = lst.Count;
                // Two fixed rows (title and captions) plus one per node of the whole tree.
                // Example: five nodes give seven rows, 0 to 6.
                fpSpread1.Sheets[0].RowCount = i + 2;
                // Must run before InitNode, because the *New layout methods only read the lists it
                // fills.
                GetNodeListInfo(0, entryFrom, entryTo);
                // InitNode picks the layout from tvNSR.SelectedNode, so a node must be selected by
                // now; lst is the whole tree in pre-order.
                InitNode(entryFrom, entryTo, lst, 0);
            }
            // Sets iCount to 300 and ticks every 1000 ms, so the first automatic refresh comes
            // about five minutes after the form is shown.
            ResetCount();
            timer1.Interval = 1000;
            timer1.Start();
        }

        /// <summary>
        /// Rebuilds the grid for the clicked node and its subtree only; the figure lists are still
        /// loaded for the whole tree.
        /// </summary>
        private void tvNSR_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string strDate1 = dtLRRQ1.Text;
            string strDate2 = dtLRRQ2.Text;

            // Blanks the old text first so rows from an earlier selection do not keep their
            // figures; RowCount is set afterwards, once the new size is known.
            ClearData(fpSpread1.ActiveSheet);

            List<OV_Node_Model> lst = new List<OV_Node_Model>();
            // The selected node goes first with its direct child count, then traverseTree1 appends
            // its descendants in pre-order, giving the layout the layout methods expect with
            // lst[0] as the selected node.
            OV_Node_Model mod = new OV_Node_Model();
            // tvNSR.SelectedNode is the node in e here, since AfterSelect is raised after the
            // selection has changed.
            Common.Model.Sys_CompTree comp = (Common.Model.Sys_CompTree)tvNSR.SelectedNode.Tag;
            mod.Count = e.Node.Nodes.Count;
            mod.NodeName = comp.NSRSBH;
            mod.Nodetext = e.Node.Text;
            lst.Add(mod);
            traverseTree1(e.Node.Nodes, lst);
            // Example: a node with two leaf children gives lst.Count 3 and five rows, 0 to 4.
            fpSpread1.Sheets[0].RowCount = lst.Count + 2;

            // rbZZ uses flag 0 and rbYS flag 1; both sit in pnlYear, so at most one is checked and
            // at most one block runs.
            if (rbZZ.Checked)
            {
                GetNodeListInfo(0, strDate1, strDate2);
                // The three tests run in turn, not as else-if. A top-level node whose first child
                // is a leaf passes both the first and the second, so SeclondLayoutNew runs after
                // FirstLayoutNew and rewrites every row, leaving its own figures on screen. A
                // top-level node with no children passes only the third.
                if (e.Node.Parent == null && e.Node.FirstNode != null && (e.Node.FirstNode.Nodes.Count > 0 || e.Node.FirstNode.Nodes.Count == 0))
                {
                    FirstLayoutNew(lst, strDate1, strDate2, 0);
                }
                if (e.Node.Nodes.Count > 0 && e.Node.FirstNode.Nodes.Count == 0)
                {
                    SeclondLayoutNew(lst, strDate1, strDate2, 0);
                }
                if (e.Node.Nodes.Count == 0)
                {
                    ThirdLayOutNew(lst, strDate1, strDate2, 0);
                }
            }
            // Same choice of layouts as the block above, with the YS data.
            if (rbYS.Checked)
            {
                GetNodeListInfo(1, strDate1, strDate2);
                if (e.Node.Parent == null && e.Node.FirstNode != null && (e.Node.FirstNode.Nodes.Count > 0 || e.Node.FirstNode.Nodes.Count == 0))
                {
                    FirstLayoutNew(lst, strDate1, strDate2, 1);
                }
                if (e.Node.Nodes.Count > 0 && e.Node.FirstNode.Nodes.Count == 0)
                {
                    SeclondLayoutNew(lst, strDate1, strDate2, 1);
                }
                if (e.Node.Nodes.Count == 0)
                {
                    ThirdLayOutNew(lst, strDate1, strDate2, 1);
                }
            }
        }

        /// <summary>
        /// Chooses one layout from the shape of tvNSR.SelectedNode with else-if, so unlike
        /// tvNSR_AfterSelect only one method runs: a top-level leaf uses ThirdLayOutNew, any node
        /// whose first child is a leaf uses SeclondLayoutNew, and any other top-level node uses
        /// FirstLayoutNew. SelectedNode must not be null, and lst[0] is taken as the selected node.
        /// </summary>
        private void InitNode(string strDate1, string strDate2, List<OV_Node_Model> lst, int flag)
        {
            if (tvNSR.SelectedNode.Nodes.Count == 0 && tvNSR.SelectedNode.Parent == null)
            {
                ThirdLayOutNew(lst, strDate1, strDate2, flag);
            }
            else if (tvNSR.SelectedNode.Nodes.Count > 0 && tvNSR.SelectedNode.FirstNode.Nodes.Count == 0)
            {
                SeclondLayoutNew(lst, strDate1, strDate2, flag);
            }
            else if (tvNSR.SelectedNode.Parent == null && (tvNSR.SelectedNode.FirstNode.Nodes.Count > 0 || tvNSR.SelectedNode.FirstNode.Nodes.Count == 0))
            {
                FirstLayoutNew(lst, strDate1, strDate2, flag);
            }
        }

        /// <summary>
        /// Refreshes the ZZ view: rebuilds the whole-tree list, reloads the figure lists with flag
        /// 0, selects the first top node and redraws through InitNode.
        /// </summary>
        private void rbZZ_CheckedChanged(object sender, EventArgs e)
        {
            if (rbZZ.Checked)
            {
                List<OV_Node_Model> lst = new List<OV_Node_Model>();
                traverseTree1(tvNSR.Nodes, lst);
                fpSpread1.Sheets[0].RowCount = lst.Count + 2;

                string strDate1 = dtLRRQ1.Text;
                string strDate2 = dtLRRQ2.Text;
                GetNodeListInfo(0, strDate1, strDate2);
                // Assigning SelectedNode raises AfterSelect when the selection actually changes,
                // so tvNSR_AfterSelect can redraw the grid for that node before InitNode runs.
                tvNSR.SelectedNode = tvNSR.Nodes[0];
                InitNode(strDate1, strDate2, lst, 0);
            }
            else
            {
                // When rbZZ is unchecked, hands over to the YS handler so the view follows the
                // radio that is now checked.
                rbYS_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Wired to rbYS.CheckedChanged, which fires both when rbYS becomes checked and when
        /// checking rbZZ unchecks it; the else branch covers the second case by redrawing the ZZ
        /// view.
        /// </summary>
        private void rbYS_CheckedChanged(object sender, EventArgs e)
        {
            if (rbYS.Checked)
            {
                List<OV_Node_Model> lst = new List<OV_Node_Model>();
                traverseTree1(tvNSR.Nodes, lst);
                fpSpread1.Sheets[0].RowCount = lst.Count + 2;

                string strDate1 = dtLRRQ1.Text;
                string strDate2 = dtLRRQ2.Text;
                GetNodeListInfo(1, strDate1, strDate2);
                tvNSR.SelectedNode = tvNSR.Nodes[0];
                InitNode(strDate1, strDate2, lst, 1);
            }
            else
            {
                rbZZ_CheckedChanged(null,null);
            }
        }

        /// <summary>
        /// Redraws with the current picker range for whichever invoice type is checked; both
        /// handlers reset the selection to the first top node.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            if (rbZZ.Checked)
            {
                rbZZ_CheckedChanged(null, null);
            }
            if (rbYS.Checked)
            {
                rbYS_CheckedChanged(null, null);
            }
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            FPSpreadOperater.ExportToExcel(this.fpSpread1, this.Text);
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FPSpreadOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FPSpreadOperater.FullUnFull(this, this.tsbFullScreen);
        }

        #region 自动刷新的定时
        /// <summary>
        /// 定时器间隔为1000毫秒=1秒
        /// 每秒将剩余时间计数减1
        /// 计数减到0时：重置计数并重新查询
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Counts down once per tick. Trace from ResetCount: ticks 1 to 300 take iCount from
            // 299 to 0, and tick 301 finds 0, resets it to 300 and reruns the search, so refreshes
            // come about every 301 seconds.
            if(iCount >0 )
            {
                //时间计数值iCount，此处做--
                this.iCount--;

            }
            else
            {
                ResetCount();
                // Calls the search handler directly, so an automatic refresh also moves the tree
                // selection back to the first top node.
                tsbSearch_Click(null, null);
            }
            // Updates the toolbar label on every tick with the seconds left, replacing the static
            // note set in the designer.
            tsInfo.Text = string.Format("说明：每5分钟自动刷新一次，离刷新还有 {0} 秒", iCount.ToString());
        }
        #endregion
    }
}
