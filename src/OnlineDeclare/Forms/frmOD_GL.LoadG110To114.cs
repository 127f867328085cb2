/*
 * Fills a set of FarPoint Spread sheets with saved report data, one loader per form code (8013 to
 * 8019 and 8021). Every loader follows the same path. It looks up the current company's
 * declaration header for that code and the declaration year in OD_SB_Date. It sets the shared
 * tsbFormula toggle from the header and calls its handler. It then reads detail records whose BXH
 * matches the header and writes them into fixed sheet positions. Where a form holds a variable
 * number of lines, the AddLine helpers must run before the rows they create are written;
 * LoadG114020 adds them inside its loop instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;

using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
using FarPoint.Win.Spread.Excel8;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Utility;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_GL : Form, IFormState,IOD_SB_DeclareState
    {
        /// <summary>
        /// 加载G110000关联业务往来报告
        /// </summary>
        /// <param name="sv"></param>
        private void LoadG110000(SheetView sv)
        {

            string swrqYear = OD_SB_Date.YearString;
            string NossRqYear = OD_SB_Date.YearSpanString;
            // Looks up the header by taxpayer identifier, form code 8013 and year. Its BXH keys
            // all three detail queries below. A null result means no header matched, and then only
            // the else branch runs, so the sheet's cells are left as they are.
            OD_BB_BSY modelOD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8013, swrqYear);
            if (modelOD_BB_BSY != null)
            {
                // An SFGSJY of 1 checks the toggle, and any other value, including 0, unchecks it.
                // The handler is called directly after each assignment, so its logic runs on every
                // load whether or not the assignment changed the checked state.
                if (modelOD_BB_BSY.SFGSJY == 1) {
                    tsbFormula.Checked =true ;
                    tsbFormula_CheckedChanged(null,null);
                }
                else {
                    tsbFormula.Checked =false ;
                    tsbFormula_CheckedChanged(null,null);
                }
                //加载业务往来基本信息
                IList<OD_GL_G110000_1> modelG = BLLInstance.CreateOD_GL_G110000_1().GetModelList("BXH = " +modelOD_BB_BSY.BXH);
                IList<OD_GL_G110000_2> modelC = BLLInstance.CreateOD_GL_G110000_2().GetModelList("BXH = " +modelOD_BB_BSY.BXH);
                IList<OD_GL_G110000_3> modelF = BLLInstance.CreateOD_GL_G110000_3().GetModelList("BXH = " +modelOD_BB_BSY.BXH);

                //加载G表数据
                if (modelG != null && modelG.Count != 0)
                {
                    //插入数据行
                    if (modelG.Count > 1)
                    {
                        // Adds one line fewer than there are records, because row 5 is filled
                        // without an added line. With 3 records, 2 lines are added and the records
                        // go to rows 5, 6 and 7. With 1 record, nothing is added.
                        for (int i = 0; i < modelG.Count - 1; i++)
                        {
                            this.AddLineG110000Jbxx();
                        }
                    }
                    for (int i = 0; i < modelG.Count; i++)
                    {
                        sv.Cells[i + 5, 1].Text = modelG[i].CBFTXYMC;
                        sv.Cells[i + 5, 3].Text = modelG[i].XYSJNR;
                        // A stored date equal to 1900-01-01 is treated as empty and shown as a
                        // blank cell. Any other value, including null, is assigned to the cell's
                        // Value as it is.
                        if (modelG [i ].QDRQ .HasValue &&modelG [i ].QDRQ ==DateTime .Parse ("1900-01-01 00:00:00"))
                        {
                            sv.Cells[i + 5, 4].Value = "";
                        }
                        else
                        {
                            sv.Cells[i + 5, 4].Value = modelG[i].QDRQ;
                        }
                        if (modelG [i ].XYQXQSRQ.HasValue &&modelG [i ].XYQXQSRQ ==DateTime .Parse ("1900-01-01 00:00:00"))
                        {
                            sv.Cells[i + 5, 5].Value = "";
                        }
                        else
                        {
                            sv.Cells[i + 5, 5].Value = modelG[i].XYQXQSRQ;
                        }
                        if (modelG[i].XYQXJZRQ.HasValue && modelG [i ].XYQXJZRQ ==DateTime .Parse ("1900-01-01 00:00:00"))
                        {
                            sv.Cells[i + 5, 6].Value = "";
                        }
                        else
                        {
                            sv.Cells[i + 5, 6].Value = modelG[i].XYQXJZRQ;
                        }

                        // Only the text before the first space is shown. A stored value "A B"
                        // appears as "A", a value with no space appears whole, and an empty value
                        // clears the cell.
                        if (modelG[i].BNDYQSYZEBZ.ToString () != "")
                        {
                            string[] arrBNDYQSYZEBZ = modelG[i].BNDYQSYZEBZ.ToString().Split(' ');
                            sv.Cells[i + 5, 7].Text = arrBNDYQSYZEBZ[0];
                        }
                        else
                        {
                            sv.Cells[i + 5, 7].Text = "";
                        }
                        // Each amount group puts a currency token in one column and the amount
                        // beside it: columns 7 and 8, 10 and 11, and 13 and 14. The columns after
                        // each amount (9, 12 and 15) are not written in this section.
                        sv.Cells[i + 5, 8].Value = modelG[i].BNDYQSYZEJE;
                        if (modelG[i].BNDSJFSCBZEBZ.ToString () != "")
                        {
                            string[] arrBNDSJFSCBZEBZ = modelG[i].BNDSJFSCBZEBZ.ToString().Split(' ');
                           sv.Cells[i + 5, 10].Text = arrBNDSJFSCBZEBZ[0];
                        }
                        else
                        {
                            sv.Cells[i + 5, 10].Text = "";
                        }
                        sv.Cells[i + 5, 11].Value = modelG[i].BNDSJFSCBZEJE;

                        if (modelG[i].BNDSJSYZEBZ.ToString () != "")
                        {
                            string[] arrBNDSJSYZEBZ = modelG[i].BNDSJSYZEBZ.ToString().Split(' ');
                           sv.Cells[i + 5, 13].Text = arrBNDSJSYZEBZ[0];
                        }
                        else
                        {
                            sv.Cells[i + 5, 13].Text = "";
                        }
                        sv.Cells[i + 5, 14].Value = modelG[i].BNDSJSYZEJE;
                    }
                }

                //加载C表数据
                int row1 = GetG110000rowStartLJ();
                // row1 is the reference row for the second list, whose lines start four rows below
                // it. Both start rows are read before any line is added to that region.
                int row2 = GetG110000_300rowStartLJ();
                if (modelC != null && modelC.Count != 0)
                {
                    // The last record of this list is handled separately, so only Count minus 2
                    // lines are added for the Count minus 1 detail records. With 4 records, 2
                    // lines are added: records 0 to 2 go to rows row1+4 to row1+6, and record 3 is
                    // handled by the else branch.
                    if (modelC.Count > 2)
                    {
                        for (int i = 0; i < modelC.Count - 2; i++)
                        {
                            this.AddLineG110000Cyfxx();
                        }
                    }
                    for (int i = 0; i < modelC.Count; i++)
                    {
                        // Unlike the first region, dates and amounts here are assigned as Text
                        // through ToString. A null date therefore gives an empty string, and the
                        // 1900-01-01 value is again shown as blank.
                        if (i != modelC.Count - 1)
                        {
                            sv.Cells[i + row1 + 4, 1].Text = modelC[i].CBFTXYMC;
                            sv.Cells[i + row1 + 4, 2].Text = modelC[i].XYGFCYMC;
                            // The country column keeps only the token before the first space, the
                            // same way as the currency columns.
                            if (modelC[i].GJ.ToString() != "")
                            {
                                string[] arrGJ = modelC[i].GJ.ToString().Split(' ');
                                sv.Cells[i + row1 + 4, 3].Text = arrGJ[0];
                            }
                            else
                            {
                                sv.Cells[i + row1 + 4, 3].Text = "";
                            }
                            sv.Cells[i + row1 + 4, 4].Text = modelC[i].GLGXLX;
                            if (modelC[i].CYXYQSRQ.HasValue && modelC[i].CYXYQSRQ == DateTime.Parse("1900-01-01 00:00:00"))
                            {
                                sv.Cells[i + row1 + 4, 5].Text = "";
                            }
                            else
                            {
                                sv.Cells[i + row1 + 4, 5].Text = modelC[i].CYXYQSRQ.ToString();
                            }
                            if (modelC[i].CYXYJZRQ.HasValue && modelC[i].CYXYJZRQ == DateTime.Parse("1900-01-01 00:00:00"))
                            {
                                sv.Cells[i + row1 + 4, 6].Text = "";
                            }
                            else
                            {
                                sv.Cells[i + row1 + 4, 6].Text = modelC[i].CYXYJZRQ.ToString();
                            }
                            if (modelC[i].BNDSJFTCBJEBZ.ToString() != "")
                            {
                                string[] arrBNDSJFTCBJEBZ = modelC[i].BNDSJFTCBJEBZ.ToString().Split(' ');
                                sv.Cells[i + row1 + 4, 7].Text = arrBNDSJFTCBJEBZ[0];
                            }
                            else
                            {
                                sv.Cells[i + row1 + 4, 7].Text = "";
                            }
                            // Each amount group here fills three adjacent columns: the currency
                            // token, the amount, and the value from the matching ...RMBJE or
                            // ...EMBJE field. These are columns 7 to 9, 10 to 12 and 13 to 15.
                            sv.Cells[i + row1 + 4, 8].Text = modelC[i].BNDSJFTCBJEJE.ToString();
                            sv.Cells[i + row1 + 4, 9].Text = modelC[i].BNDSJFTCBJERMBJE.ToString();
                            if (modelC[i].BNDJRZFJEBZ.ToString() != "")
                            {
                                string[] arrBNDJRZFJEBZ = modelC[i].BNDJRZFJEBZ.ToString().Split(' ');
                                sv.Cells[i + row1 + 4, 10].Text = arrBNDJRZFJEBZ[0];
                            }
                            else
                            {
                                sv.Cells[i + row1 + 4, 10].Text = "";
                            }
                            sv.Cells[i + row1 + 4, 11].Text = modelC[i].BNDJRZFJEJE.ToString();
                            sv.Cells[i + row1 + 4, 12].Text = modelC[i].BNDJRZFJEEMBJE.ToString();
                            if (modelC[i].BNDTCBCJEBZ.ToString() != "")
                            {
                                string[] arrBNDTCBCJEBZ = modelC[i].BNDTCBCJEBZ.ToString().Split(' ');
                                sv.Cells[i + row1 + 4, 13].Text = arrBNDTCBCJEBZ[0];
                            }
                            else
                            {
                                sv.Cells[i + row1 + 4, 13].Text = "";
                            }
                            sv.Cells[i + row1 + 4, 14].Text = modelC[i].BNDTCBCJEJE.ToString();
                            sv.Cells[i + row1 + 4, 15].Text = modelC[i].BNDTCBCJERMBJE.ToString();
                        }
                        else
                        {
                            // The last record supplies only the three values for columns 9, 12 and
                            // 15. They go to the row just above GetG110000_300rowStartLJ(), which
                            // is evaluated here after all lines were added. When the list holds a
                            // single record, i is 0, so that record is written nowhere.
                            if (i != 0)
                            {
                                // The start row is requested again on each of these three writes
                                // rather than reusing row2. row2 was read before the lines were
                                // added.
                                sv.Cells[this.GetG110000_300rowStartLJ() - 1, 9].Text = modelC[i].BNDSJFTCBJERMBJE.ToString();
                                sv.Cells[this.GetG110000_300rowStartLJ() - 1, 12].Text = modelC[i].BNDJRZFJEEMBJE.ToString();
                                sv.Cells[this.GetG110000_300rowStartLJ() - 1, 15].Text = modelC[i].BNDTCBCJERMBJE.ToString();
                            }
                        }
                    }
                }
                //加载F表数据
                if (modelF != null && modelF.Count != 0)
                {
                    // Every record in this list targets the sheet's last row at columns 0, 4, 7
                    // and 12. With several records, the last one's values remain.
                    for (int i = 0; i < modelF.Count; i++)
                    {
                        sv.Cells[sv.RowCount- 1,0].Value = modelF[i].BNDCZFXYCYFSYXYCG300;
                        sv.Cells[sv.RowCount- 1, 4].Text = modelF[i].FJSM300;
                        sv.Cells[sv.RowCount- 1, 7].Value = modelF[i].CBFTXYBGZZQK400;
                        sv.Cells[sv.RowCount - 1, 12].Text = modelF[i].FJSM400;
                    }
                }
            }
            else
            {
                // No saved header: the toggle is forced on and its handler run, and no cells are
                // filled.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null,null);
            }
        }

        /// <summary>
        /// 加载G111000资本弱化支出情况表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadG111000(SheetView sv)
        {
            string swrqYear = OD_SB_Date.YearString;
            string NossRqYear = OD_SB_Date.YearSpanString;
            // Form code 8014 uses the same header lookup and the same toggle rule as LoadG110000.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8014, swrqYear);
            if (model != null)
            {

                if (model.SFGSJY == 1) {
                    tsbFormula.Checked =true ;
                    tsbFormula_CheckedChanged(null,null);
                }
                else {
                    tsbFormula.Checked =false ;
                    tsbFormula_CheckedChanged(null,null);
                }
                IList<OD_GL_G111000> modelG = BLLInstance.CreateOD_GL_G111000().GetModelList("BXH = " + model.BXH);
           
                //加载G表数据
                if (modelG != null && modelG.Count != 0)
                {
                  
                    // No lines are added. Records fill consecutive rows from row 4 in list order,
                    // with two amounts each, in columns 2 and 3.
                    for (int i = 0; i < modelG.Count; i++)
                    {
                        sv.Cells[i + 4, 2].Text = modelG[i].BNDXJWZFKXJE.ToString();
                        sv.Cells[i + 4, 3].Text = modelG[i].QZBNDXJWGLFZFKXJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载G112000关联方基本信息表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadG112000(SheetView sv)
        {
            string swrqYear = OD_SB_Date.YearString;
            string NossRqYear = OD_SB_Date.YearSpanString;
            // Form code 8015. This form is a block of fixed cells rather than a list of lines.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8015, swrqYear);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_G112000> modelG = BLLInstance.CreateOD_GL_G112000().GetModelList("BXH = " + model.BXH);
                
                //加载G表数据
                if (modelG != null && modelG.Count != 0)
                {
                    // Every record writes to the same fixed cells. If more than one record
                    // matches, the last record's values remain.
                    for (int i = 0; i < modelG.Count; i++)
                    {
                        sv.Cells[2, 1].Text = modelG[i].NSRMC.ToString();
                        // The two country columns (row 2 and row 3, column 7) keep only the text
                        // before the first space. An empty value clears the cell.
                        if (modelG[i].ZCDZGJ.ToString() != "")
                        {
                            string[] arrZCDZGJ = modelG[i].ZCDZGJ.ToString().Split(' ');
                            sv.Cells[2, 7].Text = arrZCDZGJ[0];
                        }
                        else
                        {
                            sv.Cells[2, 7].Text = "";
                        }
                        sv.Cells[3, 1].Text = modelG[i].NSRSBH.ToString();
                        if (modelG[i].JYDZGJ.ToString() != "")
                        {
                            string[] arrJYDZGJ = modelG[i].JYDZGJ.ToString().Split(' ');
                            sv.Cells[3, 7].Text = arrJYDZGJ[0];
                        }
                        else
                        {
                            sv.Cells[3, 7].Text = "";
                        }
                        sv.Cells[4, 1].Text = modelG[i].JYFW;
                        sv.Cells[5, 1].Text = modelG[i].SYSDSXZDSZMC;
                        // Row 5 holds the SJSF value in column 3, then two currency-and-amount
                        // pairs: columns 6 and 8, and columns 11 and 13.
                        sv.Cells[5, 3].Value = modelG[i].SJSF;
                        if (modelG[i].ZCZBBZ.ToString() != "")
                        {
                            string[] arrZCZBBZ = modelG[i].ZCZBBZ.ToString().Split(' ');
                            sv.Cells[5, 6].Text = arrZCZBBZ[0];
                        }
                        else
                        {
                            sv.Cells[5, 6].Text = "";
                        }
                        sv.Cells[5, 8].Value = modelG[i].ZCZBJE;
                        if (modelG[i].TZZEBZ.ToString() != "")
                        {
                            string[] arrTZZEBZ = modelG[i].TZZEBZ.ToString().Split(' ');
                            sv.Cells[5, 11].Text = arrTZZEBZ[0];
                        }
                        else
                        {
                            sv.Cells[5, 11].Text = "";
                        }
                        sv.Cells[5, 13].Value = modelG[i].TZZEJE;
                        sv.Cells[6, 3].Text = modelG[i].XSSDSXZDSZDSSYH;
                        sv.Cells[7, 1].Text = modelG[i].SSHY;
                        // A 1900-01-01 date clears the cell's Text. Any other value, including
                        // null, is assigned to Value.
                        if (modelG[i].SZGNSNDQSRQ.HasValue && modelG[i].SZGNSNDQSRQ == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[7, 6].Text = "";
                        }
                        else
                        {
                            sv.Cells[7, 6].Value = modelG[i].SZGNSNDQSRQ;
                        }
                        if (modelG[i].SZGNSNDJZRQ.HasValue && modelG[i].SZGNSNDJZRQ == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[7, 11].Text = "";
                        }
                        else
                        {
                            sv.Cells[7, 11].Value = modelG[i].SZGNSNDJZRQ;
                        }
                        // These fields are assigned to Value unconverted, so the cell's own type
                        // decides how they display.
                        sv.Cells[8, 1].Value = modelG[i].DLFR;
                        sv.Cells[8, 8].Value = modelG[i].DLHS;
                        sv.Cells[8, 5].Text = modelG[i].FDDBRHFZR;
                        sv.Cells[8, 12].Value = modelG[i].BZGBCWBB;
                        sv.Cells[9, 1].Value = modelG[i].SSGS;
                        sv.Cells[9, 8].Text = modelG[i].SSJYS;
                        sv.Cells[9, 5].Text = modelG[i].SSGPDM;
                        if (modelG[i].JZBWB.ToString() != "")
                        {
                            string[] arrJZBWB = modelG[i].JZBWB.ToString().Split(' ');
                            sv.Cells[9, 12].Text = arrJZBWB[0];
                        }
                        else
                        {
                            sv.Cells[9, 12].Text = "";
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 加载G112000QD关联方基本信息表-1
        /// </summary>
        /// <param name="sv"></param>
        private void LoadG112000QD(SheetView sv)
        {
            string swrqYear = OD_SB_Date.YearString;
            string NossRqYear = OD_SB_Date.YearSpanString;

            // Form code 8021. This is the list that goes with the fixed-cell form loaded by
            // LoadG112000.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8021, swrqYear);

            if (model != null)
            {

                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //取值方式：BXH = XXX
                IList<OD_GL_G112000QD> modelG112000QD
                    = BLLInstance.CreateOD_GL_G112000QD().GetModelList("BXH = " + model.BXH);

                // Adds Count minus 1 lines first, then writes the identifier and name of each
                // record in rows from 4. An empty list adds and writes nothing.
                if (modelG112000QD.Count > 0)
                {

                    //插入行
                    for (int i = 0; i < modelG112000QD.Count - 1; i++)
                    {
                        this.AddLineG112000QD();
                    }
                }

                for (int i = 0; i < modelG112000QD.Count; i++)
                {
                    sv.Cells[i + 4, 1].Text = modelG112000QD[i].NSRSBH;
                    sv.Cells[i + 4, 2].Text = modelG112000QD[i].NSRSMC;
                }
            }

            else
            {
                // No saved header: the toggle is forced on and the rows are left as they are.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 加载G113010收益分配表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadG113010(SheetView sv)
        {
            string swrqYear = OD_SB_Date.YearString;
            string NossRqYear = OD_SB_Date.YearSpanString;
            // The period text is built from the year; for 2023 it reads 2023年01月01日至2023年12月31日.
            // It is written before the header lookup, so it appears even when no header is found.
            string yearBegin = swrqYear + "年01月01日";
            string yearEnd = swrqYear + "年12月31日";
            sv.Cells[2, 2].Text = yearBegin + "至" + yearEnd;
            // Form code 8016. This sheet has a fixed grid and adds no lines.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8016, swrqYear);

            if (model != null)
            {

                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_G113010> modelG = BLLInstance.CreateOD_GL_G113010().GetModelList("BXH = " + model.BXH);
                if (modelG != null && modelG.Count != 0)
                {
                    // The last record holds the free-text description, so only Count minus 1
                    // records fill rows from 5, with five amounts each in columns 2 to 6. With 21
                    // records, rows 5 to 24 are filled and record 20 supplies the text at row 25.
                    for (int i = 0; i < modelG.Count - 1; i++)
                    {
                        sv.Cells[i + 5, 2].Text = modelG[i].JWGNJY.ToString();
                        sv.Cells[i + 5, 3].Text = modelG[i].JWFGNJY.ToString();
                        sv.Cells[i + 5, 4].Text = modelG[i].JNGNJY.ToString();
                        sv.Cells[i + 5, 5].Text = modelG[i].JNFGNJY.ToString();
                        sv.Cells[i + 5, 6].Text = modelG[i].HJ.ToString();                        
                        
                    }
                    //不属于上述情形的，详细描述：
                    sv.Cells[25, 1].Text = modelG[modelG.Count - 1].HFBZSM;
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载G113020收入分类表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadG113020(SheetView sv)
        {
            string swrqYear = OD_SB_Date.YearString;
            string NossRqYear = OD_SB_Date.YearSpanString;
            string yearBegin = swrqYear + "年01月01日";
            string yearEnd = swrqYear + "年12月31日";
            // The same period text is written before the lookup as in LoadG113010.
            sv.Cells[2, 2].Text = yearBegin + "至" + yearEnd;
            // Form code 8017. The layout matches LoadG113010: amount rows from 5, with the last
            // record's description at row 25.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8017, swrqYear);

            if (model != null)
            {

                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_G113020> modelG = BLLInstance.CreateOD_GL_G113020().GetModelList("BXH = " + model.BXH);
                if (modelG != null && modelG.Count != 0)
                {
                    // Stops one short of the count because the final record carries only the
                    // description.
                    for (int i = 0; i < modelG.Count - 1; i++)
                    {
                        sv.Cells[i + 5, 2].Text = modelG[i].JWGNJY.ToString();
                        sv.Cells[i + 5, 3].Text = modelG[i].JWFGNJY.ToString();
                        sv.Cells[i + 5, 4].Text = modelG[i].JNGNJY.ToString();
                        sv.Cells[i + 5, 5].Text = modelG[i].JNFGNJY.ToString();
                        sv.Cells[i + 5, 6].Text = modelG[i].HJ.ToString();
                    }
                    //不属于上述情形的，详细描述：
                    sv.Cells[25, 1].Text = modelG[modelG.Count - 1].HFBZSM;
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载G114010主要股东及其关联方持股情况及税款缴纳情况表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadG114010(SheetView sv)
        {
            string swrqYear = OD_SB_Date.YearString;
            string NossRqYear = OD_SB_Date.YearSpanString;
            Sys_Comp comPanyInfo = PublicInfo.Sys_Comp;
            // The group name and year lines come from the current company and declaration year.
            // They are written before the lookup. For 2023 the second line is built as
            // 会计年度:2023年01月01日2023年12月31日.
            sv.Cells[2, 0].Text = "跨国企业集团名称:" + comPanyInfo.NSRMC;
            sv.Cells[3, 0].Text = "会计年度:" + swrqYear + "年01月01日" + swrqYear + "年12月31日";

            // Form code 8018.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8018, swrqYear);

            if (model != null)
            {

                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_G114010> modelG = BLLInstance.CreateOD_GL_G114010().GetModelList("BXH = " + model.BXH);
                if (modelG != null && modelG.Count != 0)
                {
                    //插入行
                    if (modelG.Count > 1)
                    {
                        // Adds one line fewer than there are records. Record i then goes to row
                        // i+7, so 3 records fill rows 7, 8 and 9.
                        for (int i = 0; i < modelG.Count - 1; i++)
                        {
                            this.AddLineG114010();
                        }
                    }
                    for (int i = 0; i < modelG.Count; i++)
                    {
                        // The country column keeps only the token before the first space. An empty
                        // value clears the cell.
                        if (modelG[i].GJ.ToString() != "")
                        {
                            string[] arrGJ = modelG[i].GJ.ToString().Split(' ');
                            sv.Cells[i + 7, 0].Text = arrGJ[0];
                        }
                        else
                        {
                            sv.Cells[i + 7, 0].Text = "";
                        }
                        // The remaining ten fields go into columns 1 to 10 as text through
                        // ToString. A field that is null would need its own handling before these
                        // calls.
                        sv.Cells[i + 7, 1].Text = modelG[i].SRFGLF.ToString();
                        sv.Cells[i + 7, 2].Text = modelG[i].SRGLF.ToString();
                        sv.Cells[i + 7, 3].Text = modelG[i].SRZJ.ToString();
                        sv.Cells[i + 7, 4].Text = modelG[i].SQLR.ToString();
                        sv.Cells[i + 7, 5].Text = modelG[i].YJNQYSDS.ToString();
                        sv.Cells[i + 7, 6].Text = modelG[i].BNDJTDQYSDS.ToString();
                        sv.Cells[i + 7, 7].Text = modelG[i].ZCZB.ToString();
                        sv.Cells[i + 7, 8].Text = modelG[i].LCSY.ToString();
                        sv.Cells[i + 7, 9].Text = modelG[i].GYRS.ToString();
                        sv.Cells[i + 7, 10].Text = modelG[i].YXZC.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 加载G114020国别分部主要经营活动情况表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadG114020(SheetView sv)
        {
            string swrqYear = OD_SB_Date.YearString;
            string NossRqYear = OD_SB_Date.YearSpanString;
            Sys_Comp comPanyInfo = PublicInfo.Sys_Comp;
            sv.Cells[2, 0].Text = "跨国企业集团名称:" + comPanyInfo.NSRMC;
            sv.Cells[3, 0].Text = "会计年度:" + swrqYear + "年01月01日" + swrqYear + "年12月31日";

            // Form code 8019.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8019, swrqYear);

            if (model != null)
            {

                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_G114020> modelG = BLLInstance.CreateOD_GL_G114020().GetModelList("BXH = " + model.BXH);
                if (modelG != null && modelG.Count != 0)
                {
                    // Lines are added inside this loop rather than up front. After each record
                    // except the last, one AddLineG114020 call makes room for the next, so n
                    // records add n-1 lines.
                    for (int i = 0; i < modelG.Count; i++)
                    {
                        if (modelG[i].GJ.ToString() != "")
                        {
                            string[] arrGJ = modelG[i].GJ.ToString().Split(' ');
                            sv.Cells[i + 7, 0].Text = arrGJ[0];
                        }
                        else
                        {
                            sv.Cells[i + 7, 0].Text = "";
                        }
                        sv.Cells[i + 7, 1].Text = modelG[i].GGJDCYSTMC;
                        sv.Cells[i + 7, 2].Text = modelG[i].CYSTZCCLD;
                        // Each of the thirteen activity fields becomes a true or false cell value
                        // in columns 3 to 15. A field that converts to 1 gives true, and anything
                        // else gives false. A null converts to 0 and so gives false, while text
                        // that is not a number makes Convert.ToInt32 throw.
                        if (Convert.ToInt32(modelG[i].YF) == 1)
                        {
                            sv.Cells[i + 7, 3].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 3].Value = false;
                        }
                        if (Convert.ToInt32(modelG[i].CYHGLWXZC) == 1)
                        {
                            sv.Cells[i + 7, 4].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 4].Value = false;
                        }
                        if (Convert.ToInt32(modelG[i].CG) == 1)
                        {
                            sv.Cells[i + 7, 5].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 5].Value = false;
                        }
                        if (Convert.ToInt32(modelG[i].SCZZ) == 1)
                        {
                            sv.Cells[i + 7, 6].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 6].Value = false;
                        }
                        if (Convert.ToInt32(modelG[i].XSSCYXHFX) == 1)
                        {
                            sv.Cells[i + 7, 7].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 7].Value = false;
                        }
                        if (Convert.ToInt32(modelG[i].XZGLHZCFW) == 1)
                        {
                            sv.Cells[i + 7, 8].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 8].Value = false;
                        }
                        if (Convert.ToInt32(modelG[i].XFGLFTGLW) == 1)
                        {
                            sv.Cells[i + 7, 9].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 9].Value = false;
                        }
                        if (Convert.ToInt32(modelG[i].JTNBRZ) == 1)
                        {
                            sv.Cells[i + 7, 10].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 10].Value = false;
                        }
                        if (Convert.ToInt32(modelG[i].JRFW) == 1)
                        {
                            sv.Cells[i + 7, 11].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 11].Value = false;
                        }
                        if (Convert.ToInt32(modelG[i].BX) == 1)
                        {
                            sv.Cells[i + 7, 12].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 12].Value = false;
                        }
                        if (Convert.ToInt32(modelG[i].CYGFHQTQYGJ) == 1)
                        {
                            sv.Cells[i + 7, 13].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 13].Value = false;
                        }
                        if (Convert.ToInt32(modelG[i].FYYQY) == 1)
                        {
                            sv.Cells[i + 7, 14].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 14].Value = false;
                        }
                        if (Convert.ToInt32(modelG[i].QT) == 1)
                        {
                            sv.Cells[i + 7, 15].Value = true;
                        }
                        else
                        {
                            sv.Cells[i + 7, 15].Value = false;
                        }
                        // Skipping the add on the last record keeps the number of added lines one
                        // below the record count, matching the other list loaders.
                        if (!(i == modelG.Count - 1))
                        {
                            this.AddLineG114020();
                        }
                    }
                }
            }
            else
            {
                // No saved header: the toggle is forced on, and only the two title lines written
                // earlier are changed on the sheet.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
