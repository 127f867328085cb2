using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	/// <summary>
	/// Class frmOD_SD_A_N.
	/// </summary>
	partial class frmOD_SD_A_N
	{
		/// <summary>
		/// 加载外商投资企业年度申报表（A类）
		/// </summary>
		/// <param name="sv">表单对象</param>
		private void Load_SDS_A_N_100000(SheetView sv)
		{
			string year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
			//确认是否有申报过
			Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY OD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40100000, year);
			sv.Cells[1, 0].Text = "纳税人识别号："+ Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
			if (OD_BB_BSY != null)
				sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
			else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
			// 加载数据
			if (OD_BB_BSY != null)
			{
				if (OD_BB_BSY.SFGSJY == 1)//是否公式校验
				{
					this.tsbFormula.Checked = true;
					this.tsbFormula_CheckedChanged(null, null);
				}
				else
				{
					this.tsbFormula.Checked = false;
					this.tsbFormula_CheckedChanged(null, null);
				}
				IList<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_100000> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_100000().GetModelList("BXH = " + OD_BB_BSY.BXH);
				for (int i = 0; i < list.Count; i++)
				{
					int rowindex = list[i].LC + 2;
					if (!(sv.Cells[rowindex, 3].Text.Contains("*")))
                     {
                            sv.Cells[rowindex, 3].Text = list[i].JE.ToString();
                     }
				}
			}
			else
			{
				this.tsbFormula.Checked = true;
				this.tsbFormula_CheckedChanged(null, null);
				this.LoadSQSJ();
			}
		}

        /// <summary>
        /// 加载企业所得税年度申报表附表（A类2014）【101010】
        /// </summary>
        private void Load_SDS_A_N_101010(SheetView sv)
        {
            string year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            //确认是否有申报过
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY OD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40101010, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (OD_BB_BSY != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            // 加载数据
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)//是否公式校验
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_101010> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_101010().GetModelList("BXH = " + OD_BB_BSY.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    if (!(sv.Cells[list[i].LC + 2, 2].Text.Contains("*")))
                    {
                        sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSNLB == "A")
            {
                string Year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
                List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1> list2 = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1>();
                Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY OD_BB_BSYs = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000000, Year);
                if (OD_BB_BSYs != null)
                {
                    list2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_000000_1().GetModelList("BXH=" + OD_BB_BSYs.BXH);
                    if (list2.Count > 0 && list2[0].SYDKJ201 != "" )
                    {
                        char[] splChar = { ',' };
                        string[] sglChars = list2[0].SYDKJ201.Split(splChar);
                        if (sglChars[1] != "0")
                        {
                            sv.Cells[27, 2].Text = "";
                            sv.Cells[27, 2].Locked = true;
                            sv.Cells[27, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 加载企业所得税年度申报表附表（A类2014）【101020】
        /// </summary>
        private void Load_SDS_A_N_101020(SheetView sv)
        {
            string year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            //确认是否有申报过
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY OD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40101020, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (OD_BB_BSY != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            // 加载缓存在数据库的数据
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)//是否公式校验
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_101020> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_101020().GetModelList("BXH = " + OD_BB_BSY.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    if (!(sv.Cells[list[i].LC + 2, 2].Text.Contains("*")))
                    {
                        sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载企业所得税年度申报表附表（A类2014）【102010】
        /// </summary>
        private void Load_SDS_A_N_102010(SheetView sv)
        {
            string year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            //确认是否有申报过
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY OD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40102010, year);
             sv.Cells[1, 0].Text = "纳税人识别号：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (OD_BB_BSY != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            // 加载缓存在数据库的数据
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)//是否公式校验
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_102010> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_102010().GetModelList("BXH = " + OD_BB_BSY.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    if (!(sv.Cells[list[i].LC + 2, 2].Text.Contains("*")))
                    {
                        sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载企业所得税年度申报表附表（A类2014）【102020】
        /// </summary>
        private void Load_SDS_A_N_102020(SheetView sv)
        {
            string year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            //确认是否有申报过
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY OD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40102020, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (OD_BB_BSY != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            // 加载缓存在数据库的数据
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)//是否公式校验
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_102020> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_102020().GetModelList("BXH = " + OD_BB_BSY.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    if (!(sv.Cells[list[i].LC + 2, 2].Text.Contains("*")))
                    {
                        sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载企业所得税年度申报表附表（A类2014）【103000】
        /// </summary>
        private void Load_SDS_A_N_103000(SheetView sv)
        {
            string year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            //确认是否有申报过
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY OD_BB_BSY1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000000, year);
            if (OD_BB_BSY1 != null)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1 GetModel1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_000000_1().GetModel(OD_BB_BSY1.BXH, 1);
                if(GetModel1!=null)
                {
                    string[] sort = GetModel1.SYDKJ201.Split(new char[] { ',' });
                    if (int.Parse(sort[3]) >= 0 || int.Parse(sort[4]) >= 0)
                    {
                        sv.Cells[4, 2].Locked = false;
                        sv.Cells[5, 2].Locked = false;
                        sv.Cells[6, 2].Locked = false;
                        sv.Cells[7, 2].Locked = false;
                        sv.Cells[8, 2].Locked = false;
                        sv.Cells[10, 2].Locked = false;
                        sv.Cells[11, 2].Locked = false;

                        sv.Cells[4, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[5, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[6, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[7, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[8, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[10, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[11, 2].BackColor = System.Drawing.Color.White;


                        sv.Cells[21, 2].Locked = false;
                        sv.Cells[22, 2].Locked = false;
                        sv.Cells[23, 2].Locked = false;
                        sv.Cells[24, 2].Locked = false;
                        sv.Cells[25, 2].Locked = false;

                        sv.Cells[21, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[22, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[23, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[24, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[25, 2].BackColor = System.Drawing.Color.White;

                        sv.Cells[13, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[14, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[15, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[16, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[17, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[18, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[19, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                        sv.Cells[27, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[28, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[29, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[30, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        
                    }
                    if (int.Parse(sort[5]) >= 0)
                    {
                        sv.Cells[4, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[5, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[6, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[7, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[8, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[11, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);


                        sv.Cells[21, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[22, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[23, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[24, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        sv.Cells[25, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                        sv.Cells[13, 2].Locked = false;
                        sv.Cells[14, 2].Locked = false;
                        sv.Cells[15, 2].Locked = false;
                        sv.Cells[16, 2].Locked = false;
                        sv.Cells[17, 2].Locked = false;
                        sv.Cells[18, 2].Locked = false;
                        sv.Cells[19, 2].Locked = false;

                        sv.Cells[13, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[14, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[15, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[16, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[17, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[18, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[19, 2].BackColor = System.Drawing.Color.White;


                        sv.Cells[27, 2].Locked = false;
                        sv.Cells[28, 2].Locked = false;
                        sv.Cells[29, 2].Locked = false;
                        sv.Cells[30, 2].Locked = false;

                        sv.Cells[27, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[28, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[29, 2].BackColor = System.Drawing.Color.White;
                        sv.Cells[30, 2].BackColor = System.Drawing.Color.White;
                    }
                }
            }


            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY OD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40103000, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (OD_BB_BSY != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            // 加载缓存在数据库的数据
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)//是否公式校验
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_103000> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_103000().GetModelList("BXH = " + OD_BB_BSY.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    if (!(sv.Cells[list[i].LC + 2, 2].Text.Contains("*")))
                    {
                        sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载企业所得税年度申报表附表（A类2014）【104000】
        /// </summary>
        private void Load_SDS_A_N_104000(SheetView sv)
        {
            string year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            //确认是否有申报过
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY OD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40104000, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (OD_BB_BSY != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            // 加载缓存在数据库的数据
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)//是否公式校验
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_104000> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_104000().GetModelList("BXH = " + OD_BB_BSY.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    if (!(sv.Cells[list[i].LC + 4, 2].Text.Contains("*")))
                    {
                        sv.Cells[list[i].LC + 4, 2].Text = list[i].XSFY.ToString();
                    }
                    if (!(sv.Cells[list[i].LC + 4, 3].Text.Contains("*")))
                    {
                        sv.Cells[list[i].LC + 4, 3].Text = list[i].XSJW.ToString();
                    }
                    if (!(sv.Cells[list[i].LC + 4, 4].Text.Contains("*")))
                    {
                        sv.Cells[list[i].LC + 4, 4].Text = list[i].GLFY.ToString();
                    }
                    if (!(sv.Cells[list[i].LC + 4, 5].Text.Contains("*")))
                    {
                        sv.Cells[list[i].LC + 4, 5].Text = list[i].GLJW.ToString();
                    }
                    if (!(sv.Cells[list[i].LC + 4, 6].Text.Contains("*")))
                    {
                        sv.Cells[list[i].LC + 4, 6].Text = list[i].CWFY.ToString();
                    }
                    if (!(sv.Cells[list[i].LC + 4, 7].Text.Contains("*")))
                    {
                        sv.Cells[list[i].LC + 4, 7].Text = list[i].CWJW.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载企业所得税年度申报表附表（A类2014）【105000】
        /// </summary>
        private void Load_SDS_A_N_105000(SheetView sv)
        {
            string year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            //确认是否有申报过
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY OD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40105000, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (OD_BB_BSY != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            // 加载缓存在数据库的数据
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)//是否公式校验
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105000> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_105000().GetModelList("BXH = " + OD_BB_BSY.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    int rowIndex = list[i].LC;
                    if (!(sv.Cells[rowIndex + 3, 2].Text.Contains("*")))
                    {
                        sv.Cells[rowIndex + 3, 2].Text = list[i].ZZJE.ToString();
                    }
                    if (!(sv.Cells[rowIndex + 3, 3].Text.Contains("*")))
                    {
                        sv.Cells[rowIndex + 3, 3].Text = list[i].SSJE.ToString();
                    }
                    if (!(sv.Cells[rowIndex + 3, 4].Text.Contains("*")))
                    {
                        sv.Cells[rowIndex + 3, 4].Text = list[i].TZJE.ToString();
                    }
                    if (!(sv.Cells[rowIndex + 3, 5].Text.Contains("*")))
                    {
                        sv.Cells[rowIndex + 3, 5].Text = list[i].TJJE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 加载企业所得税年度申报表附表（A类2014）【105010】
        /// </summary>
        private void Load_SDS_A_N_105010(SheetView sv)
        {
            string year = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString;
            //确认是否有申报过
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY OD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40105010, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSNLB == "A")
            {
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.HYDMMX == "7010" || Is06xx_4690(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.HYDM))
                {
                    for (int i = 24; i <= 32; i++)
                    {
                        if (sv.Cells[i, 2].Text != "*")
                        {
                            sv.Cells[i, 2].Locked = false;
                            sv.Cells[i, 2].BackColor = System.Drawing.Color.White;
                        }
                        if (sv.Cells[i, 3].Text != "*")
                        {
                            sv.Cells[i, 3].Locked = false;
                            sv.Cells[i, 3].BackColor = System.Drawing.Color.White;
                        }
                    }
                }
            }
            if (OD_BB_BSY != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.Convert.ToDateTime(OD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            // 加载缓存在数据库的数据
            if (OD_BB_BSY != null)
            {
                if (OD_BB_BSY.SFGSJY == 1)//是否公式校验
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_105010> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_A_N_105010().GetModelList("BXH = " + OD_BB_BSY.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    int rowIndex = list[i].LC;
                    if (!(sv.Cells[rowIndex + 3, 2].Text.Contains("*")))
                    {
                        sv.Cells[rowIndex + 3, 2].Text = list[i].SSJE.ToString();
                    }
                    if (!(sv.Cells[rowIndex + 3, 3].Text.Contains("*")))
                    {
                        sv.Cells[rowIndex + 3, 3].Text = list[i].NSTZJE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
