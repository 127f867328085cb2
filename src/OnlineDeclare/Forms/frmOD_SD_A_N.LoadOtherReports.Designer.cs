namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_SD_A_N
    {
        private void LoadQYFLBGB(FarPoint.Win.Spread.SheetView sv)
        {
            string YearString = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            sv.Cells[2, 0].Text = "企业名称（盖章）：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC;
            var Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000022, YearString);
            if (Model != null)
            {
                if (Model.SFGSJY == (int)EYesOrNo.是)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                var modelList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_QYFLBGB1().GetModelList("BXH = " + Model.BXH);
                var modelList1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_QYFLBGB2().GetModelList("BXH = " + Model.BXH);
                var modelList2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_QYFLBGB3().GetModelList("BXH = " + Model.BXH);
                var modelList3 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_QYFLBGB4().GetModelList("BXH = " + Model.BXH);
                var modelList4 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_QYFLBGB5().GetModelList("BXH = " + Model.BXH);
                if (modelList1.Count > 0)
                {
                    for (int i = 0; i < modelList1.Count - 1; i++)
                    {
                        AddLineQYFLBGB1();
                    }
                }
                if (modelList2.Count > 0)
                {
                    for (int i = 0; i < modelList2.Count - 1; i++)
                    {
                        AddLineQYFLBGB2();
                    }
                }
                if (modelList4.Count > 0)
                {
                    for (int i = 0; i < modelList4.Count - 1; i++)
                    {
                        AddLineQYFLBGB3();
                    }
                }

                int i1 = GetQYFLBGBIndex1();
                int i2 = GetQYFLBGBIndex2();
                int i3 = GetQYFLBGBIndex3();
                int i4 = GetQYFLBGBIndex4();

                for (int i = 0; i < modelList.Count; i++)
                {
                    sv.Cells[3, 1].Text = modelList[i].BFLQYMC;
                    sv.Cells[4, 1].Text = modelList[i].BFLQYNSSBH;
                    sv.Cells[3, 4].Text = modelList[i].BFLQYSSZGSWJG;
                    sv.Cells[6, 1].Text = modelList[i].JSJCZC.ToString();
                    sv.Cells[6, 4].Text = modelList[i].JSJCFZ.ToString();
                    sv.Cells[6, 6].Text = modelList[i].JSJCJZC.ToString();
                    sv.Cells[7, 1].Text = modelList[i].GYJZZC.ToString();
                    sv.Cells[7, 4].Text = modelList[i].GYJZFZ.ToString();
                    sv.Cells[7, 6].Text = modelList[i].GYJZJZC.ToString();
                    sv.Cells[sv.RowCount - 1, 1].Text = modelList[i].TBR;
                    if (modelList[i].TBRQ.ToString().Contains("1900-01-01"))
                    {
                        sv.Cells[sv.RowCount - 1, 5].Text = "";
                    }
                    else
                    {
                        sv.Cells[sv.RowCount - 1, 5].Text = modelList[i].TBRQ.ToString();
                    }
                }

                for (int i = 0; i < modelList1.Count; i++)
                {
                    sv.Cells[i1 + i + 2, 0].Text = modelList1[i].FLQYNSSBH;
                    sv.Cells[i1 + i + 2, 1].Text = modelList1[i].BFLQYGDMC;
                    sv.Cells[i1 + i + 2, 4].Text = modelList1[i].CGBL.ToString();
                    sv.Cells[i1 + i + 2, 5].Text = modelList1[i].GQGYJZ.ToString();
                    sv.Cells[i1 + i + 2, 6].Text = modelList1[i].GQYJSJC.ToString();
                    sv.Cells[i1 + i + 2, 7].Text = modelList1[i].BFLQYGDSSZGSWJG;
                }
                for (int i = 0; i < modelList2.Count; i++)
                {
                    sv.Cells[i2 + i + 2, 0].Text = modelList2[i].FLQYNSSBH;
                    sv.Cells[i2 + i + 2, 1].Text = modelList2[i].FLQYMC;
                    sv.Cells[i2 + i + 2, 2].Text = modelList2[i].FLQYSSZGSWJG;
                    sv.Cells[i2 + i + 2, 3].Text = modelList2[i].JSJCZC.ToString();
                    sv.Cells[i2 + i + 2, 4].Text = modelList2[i].JSJCFZ.ToString();
                    sv.Cells[i2 + i + 2, 5].Text = modelList2[i].JSJCJZC.ToString();
                    sv.Cells[i2 + i + 2, 6].Text = modelList2[i].GYJZZC.ToString();
                    sv.Cells[i2 + i + 2, 7].Text = modelList2[i].GYJZFZ.ToString();
                    sv.Cells[i2 + i + 2, 8].Text = modelList2[i].GYJZJZC.ToString();
                }

                for (int i = 0; i < modelList3.Count; i++)
                {
                    sv.Cells[i3 + 1, 1].Text = modelList3[i].FLJYDZFZE.ToString();
                    sv.Cells[i3 + 1, 4].Text = modelList3[i].GQZFEZJYZFZEDBL.ToString();
                    sv.Cells[i3 + 2, 1].Text = modelList3[i].GQZFEGYJZ.ToString();
                    sv.Cells[i3 + 2, 4].Text = modelList3[i].GYZFEYJSJC.ToString();
                    sv.Cells[i3 + 3, 1].Text = modelList3[i].FGQZFEGYJZ.ToString();
                    sv.Cells[i3 + 3, 4].Text = modelList3[i].FGQZFEYJSJC.ToString();
                    sv.Cells[i3 + 4, 3].Text = modelList3[i].FGQZFDYDZCZRSDHSS.ToString();
                    sv.Cells[i3 + 5, 1].Text = modelList3[i].BFLQYFLZCGYJZ.ToString();
                    sv.Cells[i3 + 5, 4].Text = modelList3[i].BFLQYQBZCGYJZ.ToString();
                    sv.Cells[i3 + 6, 1].Text = modelList3[i].BFLQYWCGFDMBQXDKSE.ToString();
                    sv.Cells[i3 + 6, 4].Text = modelList3[i].FLQYKMBDBFLQYSWMBDKSE.ToString();
                    sv.Cells[i3 + 7, 1].Text = modelList3[i].WQRDZCSS.ToString();
                    sv.Cells[i3 + 7, 4].Text = modelList3[i].FQQRDSR.ToString();
                }
                for (int i = 0; i < modelList4.Count; i++)
                {
                    sv.Cells[i4 + i + 2, 0].Text = modelList4[i].GDMC;
                    sv.Cells[i4 + i + 2, 1].Text = modelList4[i].XMMC;
                    sv.Cells[i4 + i + 2, 3].Text = modelList4[i].GYJZ.ToString();
                    sv.Cells[i4 + i + 2, 5].Text = modelList4[i].JSJC.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }

        }

        private void LoadQYCZSDSTSXSWCLTJB(FarPoint.Win.Spread.SheetView sv)
        {
            string YearString = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            sv.Cells[2, 0].Text = "纳税人名称：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC;
            sv.Cells[2, 4].Text = "纳税年度：" + YearString;
            var Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000023, YearString);
            if (Model != null)
            {
                if (Model.SFGSJY == (int)EYesOrNo.是)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null); ;
                }

                var modelList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_QYCZSDSTSXSWCLTJB().GetModelList("BXH = " + Model.BXH);
                if (modelList.Count > 0)
                {
                    for (int i = 0; i < modelList.Count - 2; i++)
                    {
                        AddLineQYCZSDSTSXSWCLTJB();
                    }
                }

                for (int i = 0; i < modelList.Count; i++)
                {
                    sv.Cells[i + 4, 0].Text = modelList[i].CZLXMC;
                    sv.Cells[i + 4, 1].Text = modelList[i].CZZDFQYMC;
                    sv.Cells[i + 4, 2].Text = modelList[i].CZZDFSSHYMC;
                    sv.Cells[i + 4, 3].Text = modelList[i].CZZDFJJLXMC;
                    sv.Cells[i + 4, 4].Text = modelList[i].CZSFSJSSGS;
                    if (!sv.Cells[i + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[i + 4, 5].Text = modelList[i].CZJYJE.ToString();
                    }
                    if (!sv.Cells[i + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 4, 6].Text = modelList[i].CZAYBXSWCLYNSSDE.ToString();
                    }
                    if (!sv.Cells[i + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[i + 4, 7].Text = modelList[i].CZATSXSWCLYNSSDE.ToString();
                    }
                    if (!sv.Cells[i + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[i + 4, 8].Text = modelList[i].CZATSXSWCDYQRDLYNSSDE.ToString();
                    }
                }

            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        private void LoadJMQYZCHZTSXSWCLSBB(FarPoint.Win.Spread.SheetView sv)
        {
            string YearString = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            sv.Cells[2, 0].Text = "企业名称（盖章）：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC;
            sv.Cells[2, 4].Text = "纳税人识别号：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            var Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000024, YearString);
            if (Model != null)
            {
                if (Model.SFGSJY == (int)EYesOrNo.是)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                var modelList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_JMQYZCHZTSXSWCLSBB1().GetModelList("BXH = " + Model.BXH);
                var modelList1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_JMQYZCHZTSXSWCLSBB2().GetModelList("BXH = " + Model.BXH);
                var modelList2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_JMQYZCHZTSXSWCLSBB3().GetModelList("BXH = " + Model.BXH);
                var modelList3 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_JMQYZCHZTSXSWCLSBB4().GetModelList("BXH = " + Model.BXH);
                if (modelList1.Count > 0)
                {
                    for (int i = 0; i < modelList1.Count - 2; i++)
                    {
                        AddLineJMQYZCHZTSXSWCLSBB1();
                    }
                }
                if (modelList2.Count > 0)
                {
                    for (int i = 0; i < modelList2.Count - 1; i++)
                    {
                        AddLineJMQYZCHZTSXSWCLSBB2();
                    }
                }
                if (modelList3.Count > 0)
                {
                    for (int i = 0; i < modelList3.Count - 1; i++)
                    {
                        AddLineJMQYZCHZTSXSWCLSBB3();
                    }
                }
                int j1 = GetJMQYZCHZTSXSWCLSBBIndexHZSFGXW2();
                int j2 = GetJMQYZCHZTSXSWCLSBBIndexHCF();
                int j3 = GetJMQYZCHZTSXSWCLSBBIndexHRF();

                for (int i = 0; i < modelList.Count; i++)
                {
                    sv.Cells[3, 2].Text = modelList[i].HCFQYMC;
                    sv.Cells[4, 2].Text = modelList[i].HCFNSRSBH;
                    sv.Cells[4, 6].Text = modelList[i].HCFZGSWJGMC;
                    sv.Cells[5, 2].Text = modelList[i].HRFQYMC;
                    sv.Cells[6, 2].Text = modelList[i].HRFNSRSBH;
                    sv.Cells[6, 6].Text = modelList[i].HRFZGSWJGMC;
                    sv.Cells[7, 1].Text = modelList[i].SBQYQTXYSMDQK;
                    sv.Cells[8, 2].Value = modelList[i].HZSFGX;
                    sv.Cells[sv.RowCount - 1, 6].Text = modelList[i].TBRQ.ToString();

                    if (modelList[i].HZWCR.ToString().Contains("1900-01-01"))
                    {
                        sv.Cells[9, 2].Text = "";
                    }
                    else
                    {
                        sv.Cells[9, 2].Text = modelList[i].HZWCR.ToString();
                    }
                    sv.Cells[9, 5].Text = modelList[i].BHZZCGQZMJZ.ToString();
                    sv.Cells[9, 7].Text = modelList[i].BHZZCGQJSJC.ToString();
                    sv.Cells[10, 4].Value = modelList[i].HZQKW1SMGSS;
                    if (modelList[i].HZQKW1SKGQSSJ.ToString().Contains("1900-01-01"))
                    {
                        sv.Cells[11, 4].Text = "";
                    }
                    else
                    {
                        sv.Cells[11, 4].Text = modelList[i].HZQKW1SKGQSSJ.ToString();
                    }
                    sv.Cells[sv.RowCount - 1, 1].Text = modelList[i].TBR;
                    if (modelList[i].TBRQ.ToString().Contains("1900-01-01"))
                    {
                        sv.Cells[sv.RowCount - 1, 6].Text = "";
                    }
                    else
                    {
                        sv.Cells[sv.RowCount - 1, 6].Text = modelList[i].TBRQ.ToString();
                    }
                }
                for (int i = 0; i < modelList1.Count; i++)
                {
                    sv.Cells[j1 + 2 + i, 3].Text = modelList1[i].GDMC;
                    sv.Cells[j1 + 2 + i, 4].Text = modelList1[i].HCFCGBL.ToString();
                    if (!sv.Cells[j1 + 2 + i, 5].Text.Contains("--"))
                    {
                        if (modelList1[i].HCFCGQSSJ.ToString().Contains("1900-01-01"))
                        {
                            sv.Cells[j1 + 2 + i, 5].Text = "";
                        }
                        else
                        {
                            sv.Cells[j1 + 2 + i, 5].Text = modelList1[i].HCFCGQSSJ.ToString();
                        }
                    }
                    sv.Cells[j1 + 2 + i, 6].Text = modelList1[i].HRFCGBL.ToString();
                    if (!sv.Cells[j1 + 2 + i, 7].Text.Contains("--"))
                    {
                        sv.Cells[j1 + 2 + i, 7].Text = modelList1[i].HRFCGQSSJ.ToString();
                    }
                }

                for (int i = 0; i < modelList2.Count; i++)
                {
                    sv.Cells[j2 + 2 + i, 0].Text = modelList2[i].JDFS;
                    sv.Cells[j2 + 2 + i, 1].Text = modelList2[i].KJKM;
                    sv.Cells[j2 + 2 + i, 3].Text = modelList2[i].JE.ToString();
                    sv.Cells[j2 + 2 + i, 6].Text = modelList2[i].ZCGQJSJC.ToString();
                }

                for (int i = 0; i < modelList3.Count; i++)
                {
                    sv.Cells[j3 + 2 + i, 0].Text = modelList3[i].JDFS;
                    sv.Cells[j3 + 2 + i, 1].Text = modelList3[i].KJKM;
                    sv.Cells[j3 + 2 + i, 3].Text = modelList3[i].JE.ToString();
                    sv.Cells[j3 + 2 + i, 6].Text = modelList3[i].ZCGQJSJC.ToString();
                }

            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        private void LoadFHBXZCTZDYNSTZMXB(FarPoint.Win.Spread.SheetView sv)
        {
            string year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            sv.Cells[1, 11].Text = "所属年度：" + year;
            sv.Cells[2, 11].Text = "纳税人识别号：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            sv.Cells[2, 0].Text = "纳税人名称（盖章）：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC;
            var Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000025, year);
            if (Model != null)
            {
                if (Model.SFGSJY == (int)EYesOrNo.是)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                var modelList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_FHBXZCTZDYNSTZMXB().GetModelList("BXH = " + Model.BXH);
                if (modelList.Count > 0)
                {
                    for (int i = 0; i < modelList.Count - 2; i++)
                    {
                        AddLineFHBXZCTZDYNSTZMXB();
                    }
                }

                for (int i = 0; i < modelList.Count; i++)
                {
                    if (i == 0)
                    {
                        sv.Cells[sv.RowCount - 1, 1].Text = modelList[0].TBR;
                        if (modelList[0].TBRQ.ToString().Contains("1900-01-01"))
                        {
                            sv.Cells[sv.RowCount - 1, 13].Text = "";
                        }
                        else
                        {
                            sv.Cells[sv.RowCount - 1, 13].Text = modelList[0].TBRQ.ToString();
                        }
                    }

                    sv.Cells[i + 6, 1].Text = modelList[i].QYMC;
                    sv.Cells[i + 6, 2].Text = modelList[i].NSRSBH;
                    sv.Cells[i + 6, 3].Text = modelList[i].ZGSWJG;
                    sv.Cells[i + 6, 4].Text = modelList[i].YTZFSFWGLQY;
                    if (!sv.Cells[i + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 5].Text = modelList[i].GYJZ.ToString();
                    }
                    if (!sv.Cells[i + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 6].Text = modelList[i].ZMJZ.ToString();
                    }
                    if (!sv.Cells[i + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 7].Text = modelList[i].JSJC.ToString();
                    }
                    if (!sv.Cells[i + 6, 8].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 8].Text = modelList[i].FHBXZCZRSRSXND.ToString();
                    }
                    if (!sv.Cells[i + 6, 9].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 9].Text = modelList[i].BNZZJE.ToString();
                    }
                    if (!sv.Cells[i + 6, 10].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 10].Text = modelList[i].FHBXZCZRSDSSJE.ToString();
                    }
                    if (!sv.Cells[i + 6, 11].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 11].Text = modelList[i].FQQRSSSDNX.ToString();
                    }
                    if (!sv.Cells[i + 6, 12].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 12].Text = modelList[i].FQJYQRSSSDE.ToString();
                    }
                    if (!sv.Cells[i + 6, 13].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 13].Text = modelList[i].BNSSJE.ToString();
                    }
                    if (!sv.Cells[i + 6, 14].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 14].Text = modelList[i].QSIND.ToString();
                    }
                    if (!sv.Cells[i + 6, 15].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 15].Text = modelList[i].QSANND.ToString();
                    }
                    if (!sv.Cells[i + 6, 16].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 16].Text = modelList[i].QERND.ToString();
                    }
                    if (!sv.Cells[i + 6, 17].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 17].Text = modelList[i].QYIND.ToString();
                    }
                    if (!sv.Cells[i + 6, 18].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 18].Text = modelList[i].BN.ToString();
                    }
                    if (!sv.Cells[i + 6, 19].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 19].Text = modelList[i].JZYHNDDYQRSDSSJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        private void LoadHZNSQYFZJGYBAYHSXQD(FarPoint.Win.Spread.SheetView sv)
        {
            string year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            sv.Cells[1, 0].Text = "纳税人名称：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC;
            sv.Cells[2, 0].Text = "纳税人识别号：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            var Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000026, year);
            if (Model != null)
            {
                if (Model.SFGSJY == (int)EYesOrNo.是)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                var modelList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_HZNSQYFZJGYBAYHSXQD().GetModelList("BXH = " + Model.BXH);
                if (modelList.Count > 0)
                {
                    for (int i = 0; i < modelList.Count - 1; i++)
                    {
                        AddLineHZNSQYFZJGYBAYHSXQD();
                    }
                }
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (i == 0)
                    {
                        sv.Cells[3, 2].Text = modelList[0].ZJGNSRMC;
                        sv.Cells[3, 4].Text = modelList[0].ZJGNSRSBH;
                        sv.Cells[3, 7].Text = modelList[0].JBR;
                        sv.Cells[3, 9].Text = modelList[0].LXDH;
                    }

                    sv.Cells[i + 6, 1].Text = modelList[i].FZJGNSRSBH;
                    sv.Cells[i + 6, 3].Text = modelList[i].FZJGMC;
                    sv.Cells[i + 6, 4].Text = modelList[i].YHXM;
                    sv.Cells[i + 6, 8].Text = modelList[i].FZJGZGSWJG;
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        private void Load_SD_A_N_YFXMQKGJB(FarPoint.Win.Spread.SheetView sv)
        {
            string year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            var Model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000001, year);
            sv.Cells[1, 0].Text = "纳税人名称（盖章）：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC;
            sv.Cells[2, 0].Text = "纳税人识别号：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (Model != null)
            {
                if (Model.SFGSJY == (int)EYesOrNo.是)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                var modelList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_YFXMQKGJB().GetModelList("BXH = " + Model.BXH);
                int LC6 = 0;
                int LC7 = 0;
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (modelList[i].XH == "6")
                    {
                        LC6 = modelList[i].LC;
                    }
                    if (modelList[i].XH == "7")
                    {
                        LC7 = modelList[i].LC;
                    }
                }
                for (int i = 1; i < LC7 - LC6 - 3; i++)
                {
                    AddLineYFXMQKGJB();
                }

                int i1 = GetYFXGQKGJB6rowStart();
                int i2 = GetYFXGQKGJB7rowStart();
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (i > i1 - 3 && i < i2 - 3)
                    {
                        sv.Cells[i + 3, 1].Text = modelList[i - 1].XM;
                    }
                }
                for (int i = 0; i < modelList.Count - 1; i++)
                {
                    sv.Cells[modelList[i].LC + 3, 3].Text = modelList[i].FSE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
