/*
 * Edits one declaration table in a FarPoint spreadsheet whose sheets are tagged with integer table
 * codes. On Shown the descriptor list pubXMLFileLst is built and turned into sheets, and
 * fpSpread1_ActiveSheetChanged loads a sheet's stored record on its first visit through
 * Load_SB_Data and LoadG112000. Saving runs CheckDataBJ and CheckData, then SaveG112000 turns
 * fixed cells into one OD_GL_G112000 row keyed by the header record's BXH and the BJXH property.
 * The descriptors carry load, edit and formula-check flags shared by the load, save, export and
 * declare paths, and bIsClickSheet must be set before a sheet switch or nothing loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using NPOI.HSSF.UserModel;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_GL_G112000 : Form
    {
        /// <summary>
        /// Chosen by the caller through ModuleType before the form loads; frmOD_GL_G112000_Load
        /// reads it once to decide which toolbar buttons start hidden.
        /// </summary>
        private Pelbevio.eTax.OnlineDeclare.ClassLib.EnumModuleType pubModuleType = Pelbevio.eTax.OnlineDeclare.ClassLib.EnumModuleType.eBizDefault;//显示模式
        /// <summary>
        /// Descriptors of the tables shown as sheets, rebuilt by LoadOD_XMLFileInfo and swapped
        /// whole by tsbSelect_Click. Save_SB_All and tsbExport_Click index it by sheet position, so
        /// its order and count are expected to follow fpSpread1.Sheets.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();//报表信息集合
        /// <summary>
        /// One-shot gate for fpSpread1_ActiveSheetChanged: the handler works only while this is
        /// true and clears it at once. fpSpread1_SheetTabClick and the paths that switch sheets in
        /// code set it first; a sheet change without it loads no data and leaves the toolbar as it
        /// was.
        /// </summary>
        private Boolean bIsClickSheet = false;//是否点表头

        public frmOD_GL_G112000()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Key of the row this form edits. LoadG112000 parses it with int.TryParse, so text that is
        /// not a number filters on 0; SaveG112000 converts it with Convert.ToInt32, where such text
        /// throws and the save reports an error. It should be set before the form is shown.
        /// </summary>
        private string G112000bjxh;

        public string G112000BJXH
        {
            get { return G112000bjxh; }
            set { G112000bjxh = value; }
        }

        /// <summary>
        /// Taxpayer ID written into the sheet as a default when LoadG112000 finds no stored header
        /// or no matching row.
        /// </summary>
        private string G112000nsrsbh;

        public string G112000NSRSBH
        {
            get { return G112000nsrsbh; }
            set { G112000nsrsbh = value; }
        }

        /// <summary>
        /// Taxpayer name used the same way as G112000NSRSBH: it fills the name cell only when
        /// nothing is stored yet.
        /// </summary>
        private string G112000nsrmc;

        public string G112000NSRMC
        {
            get { return G112000nsrmc; }
            set { G112000nsrmc = value; }
        }
        public Pelbevio.eTax.OnlineDeclare.ClassLib.EnumModuleType ModuleType
        {
            get
            {
                return pubModuleType;
            }
            set
            {
                pubModuleType = value;
            }
        }
        #region 方法
        /// <summary>
        /// 宽表XML信息集合
        /// </summary>
        public static IList<OD_XMLFileInfoEx> XMLList;
        /// <summary>
        /// 获取所有表XML信息
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Empties the list in place. tsbSelect_Click swaps in a new list before calling this,
            // so the list the current sheets were built from is not emptied under them.
            pubXMLFileLst.Clear();

            // Fetches the table descriptors of group 800 and sorts them by OrderNo; the sorted
            // list is then narrowed to the single entry this form edits.
            List<OD_BB_BXX> list = BLLInstance.CreateOD_BB_BXX().GetModelList(800);//取宽表
            list = list.OrderBy(r => r.OrderNo).ToList();

            List<OD_BB_BXX> templist = new List<OD_BB_BXX>();

            // Precondition: the group must contain an entry whose BMC is OD_GL_G112000, because
            // List.Find returns null when nothing matches and the next line dereferences the
            // result. The entry is forced mandatory, which in turn makes its descriptor visible
            // below.
            OD_BB_BXX model = list.Find(o => o.BMC == "OD_GL_G112000");
            model.IsMust = 1;
            templist.Add(model);
            // From here the list holds exactly one entry, so the loop builds one descriptor.
            list = templist;
            #region XMLList
            for (int i = 0; i < list.Count; i++)
            {
                // The XML layout path is the startup folder plus OnlineDeclare\BBBY plus the
                // entry's XmlPath. Both load flags start false: layout and data are loaded later,
                // when the sheet is first activated.
                OD_XMLFileInfoEx fileInfo = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = list[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", list[i].XmlPath),
                    IsMust = (list[i].IsMust == 1 ? true : false),
                    IsVisible = (list[i].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData = false
                };


                pubXMLFileLst.Add(fileInfo);
            }
            #endregion
            // Marks as visible every descriptor whose BDH has a selection record for this company
            // and year; the inner break stops at the first descriptor with that BDH. A mandatory
            // descriptor is already visible, so this changes only entries that were not forced.
            string yearString = OD_SB_Date.YearString;
            List<OD_BB_BXXSel> sellist = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 800, yearString);
            for (int i = 0; i < sellist.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (sellist[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 是否存在表
        /// </summary>
        /// <param name="bdh"></param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // Returns the string "Y" when some descriptor with this code is visible and "N"
            // otherwise; callers compare against these two strings. A code that has no descriptor
            // in pubXMLFileLst at all always gives "N".
            string sBDH = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    //存在
                    if (pubXMLFileLst[i].IsVisible)
                    {

                        sBDH = "Y";
                    }
                }
            }
            return sBDH;
        }
        /// <summary>
        /// 获取当前页的数据，并加载到表格中
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // Finds the sheet whose Tag equals the code; if several match the last one wins, and
            // if none does, the fresh SheetView created above is used, which is not attached to
            // fpSpread1. Every sheet Tag must hold a boxed int, since the (int) cast unboxes it.
            SheetView sheet = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sheet = fpSpread1.Sheets[i];
                }
            }
            // Refuses to load data for a table whose layout is not marked loaded;
            // fpSpread1_ActiveSheetChanged calls FpSOperater.LoadSpreadSheetActiveEx before it
            // reaches this method.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {

                    if (!pubXMLFileLst[i].IsLoadXML) //  没有加载XML 异常
                    {

                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // The formula-check state is applied on every visit, before the early return,
                    // while data is read only on the first visit. IsLoadData is set before the
                    // data is read, so a failure inside LoadG112000 still leaves the table marked
                    // loaded and later visits do not read it again.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData) return;
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            #region 加载报表
            // Only this form's own table code has a loader here; sheets with other codes are
            // marked loaded without any data being read.
            if (inBDH == (int)EnumOD_SB_UISZDM.eZBDM8015)//表G112000
            {
                LoadG112000(sheet);
            }
            #endregion 加载报表
        }

        #region G112000方法
        /// <summary>
        /// 加载G112000数据
        /// </summary>
        private void LoadG112000(SheetView sv)
        {
            // Looks up the header record for this company, table code and year; its BXH links the
            // detail rows and its SFGSJY holds the saved formula-check choice, where 1 means on.
            string yearString = OD_SB_Date.YearString;
            string yearSpanString = OD_SB_Date.YearSpanString;
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8015, yearString);
            if (bsy != null)
            {
                // Setting Checked raises CheckedChanged only when the value actually changes, so
                // the handler is also called directly to make the descriptor flag and the formulas
                // follow the stored choice either way.
                if (bsy.SFGSJY == 1)
                {

                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {

                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                int bjxh;
                int.TryParse(G112000BJXH, out bjxh);
                // The filter text is built by concatenation from the header BXH and the parsed
                // BJXH, for example "BXH = 12 and BJXH=3".
                List<OD_GL_G112000> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_GL_G112000().GetModelListWithBJXH("BXH = " + bsy.BXH + " and BJXH=" + bjxh + "");
                if (list != null && list.Count != 0)
                {
                    // Every matching row writes the same cells, so if several rows match, the
                    // sheet shows the last one.
                    for (int i = 0; i < list.Count; i++)
                    {
                        sv.Cells[2, 1].Text = list[i].NSRMC.ToString();
                      
                        if (list[i].ZCDZGJ.ToString() != "")
                        {
                            // SaveG112000 stores code fields as display text, a space and a code.
                            // Splitting on spaces and keeping the first piece gives back the
                            // display text: a stored "Alpha X1" shows as "Alpha". Blank stored
                            // text leaves the cell blank.
                            string[] zcdzgj = list[i].ZCDZGJ.ToString().Split(' ');
                            sv.Cells[2, 7].Text = zcdzgj[0];
                        }
                        else
                        {
                            sv.Cells[2, 7].Text = "";
                        }

                        sv.Cells[3, 1].Text = list[i].NSRSBH.ToString();
                     
                       

                        if (list[i].JYDZGJ.ToString() != "")
                        {
                            string[] jydzgj = list[i].JYDZGJ.ToString().Split(' ');
                            sv.Cells[3, 7].Text = jydzgj[0];
                        }
                        else
                        {
                            sv.Cells[3, 7].Text = "";
                        }

                        sv.Cells[4, 1].Text = list[i].JYFW;

                        sv.Cells[5, 1].Text = list[i].SYSDSXZDSZMC;

                        // Numeric fields are assigned through Value rather than Text, so the cell
                        // type applies its own formatting to them.
                        sv.Cells[5, 3].Value = list[i].SJSF;

                        if (list[i].ZCZBBZ.ToString() != "")
                        {
                            string[] zczbbz = list[i].ZCZBBZ.ToString().Split(' ');
                            sv.Cells[5, 6].Text = zczbbz[0];
                        }
                        else
                        {
                            sv.Cells[5, 6].Text = "";
                        }

                        sv.Cells[5, 8].Value = list[i].ZCZBJE;
                     
                        if (list[i].TZZEBZ.ToString() != "")
                        {
                            string[] tzzebz = list[i].TZZEBZ.ToString().Split(' ');
                            sv.Cells[5, 11].Text = tzzebz[0];
                        }
                        else
                        {
                            sv.Cells[5, 11].Text = "";
                        }
                        sv.Cells[5, 13].Value = list[i].TZZEJE;

                        sv.Cells[6, 3].Text = list[i].XSSDSXZDSZDSSYH;

                        sv.Cells[7, 1].Text = list[i].SSHY;
                        // The value 1900-01-01 00:00:00 marks a date that was never entered; such
                        // dates appear as blank cells instead of that date.
                        if (list[i].SZGNSNDQSRQ == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[7, 6].Text = "";
                        }
                        else
                        {
                            sv.Cells[7, 6].Value = list[i].SZGNSNDQSRQ;
                        }
                        if (list[i].SZGNSNDJZRQ == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[7, 11].Text = "";
                        }
                        else
                        {
                            sv.Cells[7, 11].Value = list[i].SZGNSNDJZRQ;
                        }

                        // These four choice cells receive stored integers through Value;
                        // SaveG112000 stores -1 for no choice, and CheckData rejects any negative
                        // value before a save.
                        sv.Cells[8, 1].Value = list[i].DLFR;
                        sv.Cells[8, 8].Value = list[i].DLHS;

                        sv.Cells[8, 5].Text = list[i].FDDBRHFZR;

                        sv.Cells[8, 12].Value = list[i].BZGBCWBB;

                        sv.Cells[9, 1].Value = list[i].SSGS;

                         sv.Cells[9, 8].Text = list[i].SSJYS;

                        sv.Cells[9, 5].Text = list[i].SSGPDM;

                        if (list[i].JZBWB.ToString() != "")
                        {
                            string[] jzbwb = list[i].JZBWB.ToString().Split(' ');
                            sv.Cells[9, 12].Text = jzbwb[0];
                        }
                        else
                        {
                            sv.Cells[9, 12].Text = "";
                        }
                    }
                }
                else
                {
                    // A header exists but no row matches this BJXH: only the name and taxpayer ID
                    // cells are prefilled, from the form's properties.
                    sv.Cells[2, 1].Text = G112000NSRMC;
                  
                    sv.Cells[3, 1].Text = G112000NSRSBH;
                }
            }
            else
            {
                // No header exists yet for this company and year: the identity cells are prefilled
                // and formula checking is switched on, with the direct call making sure the
                // handler runs even if the button was already checked.
                sv.Cells[2, 1].Text = G112000NSRMC;
                
                sv.Cells[3, 1].Text = G112000NSRSBH;
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion G112000方法

        /// <summary>
        /// 全保存方法
        /// </summary>
        private void Save_SB_All()
        {
            // Works in three passes: every sheet is activated so its data gets loaded, each loaded
            // sheet is validated, and only when all pass is every sheet activated again and saved.
            // A validation failure therefore stops before anything is written.
            frmProgress fPro = new frmProgress();

            try
            {
                fPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                for (int Record_NowNo = 0; Record_NowNo < fpSpread1.Sheets.Count; Record_NowNo++)
                {
                    // Progress is the sheet index as a percentage of the sheet count with integer
                    // division: with 3 sheets it reads 0, 33 and 66.
                    fPro.ProValue = Record_NowNo * 100 / fpSpread1.Sheets.Count;
                    // The caption reads the descriptor at the same index as the sheet, relying on
                    // pubXMLFileLst following the sheet order.
                    fPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[Record_NowNo].OD_BB_BXX.BJC);
                    try
                    {
                        // Raising bIsClickSheet through the tab-click handler before switching
                        // lets fpSpread1_ActiveSheetChanged load the sheet. Because the handler
                        // clears the flag, its work is done once per sheet whether it runs from
                        // the sheet change or from the explicit call that follows, which covers a
                        // sheet that is already active. Errors are only logged, so one sheet does
                        // not stop the pass.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[Record_NowNo];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                fPro.Close();

                //保存前先验证数据正确性
                for (int Record_NowNo = 0; Record_NowNo < fpSpread1.Sheets.Count; Record_NowNo++)
                {
                    // Sheets whose descriptor is not marked loaded are not validated.
                    OD_XMLFileInfoEx item = pubXMLFileLst.FirstOrDefault(temp => (temp.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[Record_NowNo].Tag));
                    if (!item.IsLoadData)
                    {
                        continue;
                    }
                    // The first sheet that fails is made active so the user sees it, and the
                    // method returns without saving; CheckData has already shown the reason.
                    if (!CheckData(fpSpread1.Sheets[Record_NowNo]))
                    {

                        fpSpread1.ActiveSheet = fpSpread1.Sheets[Record_NowNo];
                        return;
                    }

                }

                // The save pass reactivates each sheet the same way; a sheet whose activation
                // throws is logged and skipped, so it is neither saved nor marked clean.
                fPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                fPro.Show();
                for (int Record_NowNo = 0; Record_NowNo < fpSpread1.Sheets.Count; Record_NowNo++)
                {
                    fPro.ProValue = Record_NowNo * 100 / fpSpread1.Sheets.Count;
                    fPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[Record_NowNo].SheetName);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[Record_NowNo];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        continue;
                    }

                    // Only this form's table code is written to the database, yet every sheet
                    // reaching this point is marked not edited afterwards.
                    if ((int)fpSpread1.Sheets[Record_NowNo].Tag == (int)EnumOD_SB_UISZDM.eZBDM8015)
                    {
                        SaveG112000(fpSpread1.Sheets[Record_NowNo]);
                    }

                    //保存完毕后，状态设置为未编辑
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[Record_NowNo].Tag, false);
                }
                fPro.Close();
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Sheets saved before the exception stay saved; the rest are not attempted.
                fPro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            // The operation log is written after success or after a caught error, but not when
            // validation returns early.
            Pelbevio.eTax.Common.Public.PublicInfo itemp = new Pelbevio.eTax.Common.Public.PublicInfo();
            itemp.AddOprLog("财务报表-保险类-全部保存数据");
        }
        /// <summary>
        /// G112000保存方法
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveG112000(SheetView sheet)
        {
            // The sheet's own code is used to read its formula-check flag from the descriptors.
            int bdh = (int)sheet.Tag;
            string yearString = OD_SB_Date.YearString;
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8015, yearString);
            // With no header yet, one is inserted with empty period fields and the current time,
            // then read back so the BXH assigned in storage is known for the detail row.
            if (bsy == null) //没有数据，插入数据
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bsyModel = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY();
                bsyModel.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                bsyModel.BDH = ((int)EnumOD_SB_UISZDM.eZBDM8015);
                bsyModel.SSSQ = yearString;
                bsyModel.LRSJ = DateTime.Now;
                bsyModel.QSSJ = string.Empty;
                bsyModel.JZSJ = string.Empty;
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsyModel);
                bsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8015, yearString);
            }

            // If the header still cannot be read back, no detail row is written, although the
            // operation log below is still recorded.
            if (bsy != null)
            {
                #region G112000_单表保存
                // The formula-check choice is stored on every save, so LoadG112000 can restore it
                // next time.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh); //保存 公式校验状态
                Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_GL_G112000> listG112000 = new List<OD_GL_G112000>();
                Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000();
                // Convert.ToInt32 turns a null BJXH into 0 and throws FormatException on text that
                // is not a number; both callers catch that and show a save error.
                model.LC = Convert.ToInt32(G112000BJXH);
                model.BXH = bsy.BXH;
                model.BJXH = G112000BJXH;

                // Text cells are trimmed. Cell positions here match those filled by LoadG112000
                // and checked by CheckData, so a layout change means changing all three methods
                // together.
                model.NSRMC = sheet.Cells[2, 1].Text.Trim();

                // Code fields are stored as the trimmed display text, a space and the code the
                // lookup finds for the untrimmed text, so "Alpha" with code X1 becomes "Alpha X1";
                // LoadG112000 keeps only the part before the first space. The other country and
                // currency fields below follow the same pattern, money values go through
                // GetDecimalFromCellText, and the two dates through GetDatetimeFromCellText.
                model.ZCDZGJ = sheet.Cells[2, 7].Text.Trim() + " " + Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[2, 7].Text).gjdm;

                //纳税人识别号
                model.NSRSBH = sheet.Cells[3, 1].Text.Trim();

               
                //经营地址国家（地区)

                model.JYDZGJ = sheet.Cells[3, 7].Text.Trim() + " " + Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[3, 7].Text).gjdm;

                //经营范围
                model.JYFW = sheet.Cells[4, 1].Text.Trim();

                //适用所得税性质的税种名称
                model.SYSDSXZDSZMC = sheet.Cells[5, 1].Text.Trim();

                //实际税负
                model.SJSF = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5, 3].Text.Trim());

                //注册资本币种
                model.ZCZBBZ = sheet.Cells[5, 6].Text.Trim() + " " + Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[5, 6].Text).HBSZ_DM;

                //注册资本金额
                model.ZCZBJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5, 8].Text.Trim());

                //投资总额币种

                model.TZZEBZ = sheet.Cells[5, 11].Text.Trim() + " " + Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[5, 11].Text).HBSZ_DM;

                //投资总额金额
                model.TZZEJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5, 13].Text.Trim());

                //享受所得税性质的税种的税收优惠及适用的税收协定
                model.XSSDSXZDSZDSSYH = sheet.Cells[6, 3].Text.Trim();

             
                //适所属行业
                model.SSHY = sheet.Cells[7, 1].Text.Trim();

                //所在国纳税年度起始日期
                model.SZGNSNDQSRQ = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[7, 6].Text.Trim());

                // 所在国纳税年度截止日期
                model.SZGNSNDJZRQ =OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[7, 11].Text.Trim());

                //法定代表人或负责人
                model.FDDBRHFZR = sheet.Cells[8, 5].Text.Trim();

                //上市公司股票代码
                model.SSGPDM = sheet.Cells[9, 5].Text.Trim();

                //上市交易所
                model.SSJYS = sheet.Cells[9, 8].Text.Trim();

                //记账本位币
                model.JZBWB = sheet.Cells[9, 12].Text.Trim() + " " + Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[9, 12].Text).HBSZ_DM;



                // Each choice cell is stored as its int Value, or -1 when the cell is empty or
                // holds -1. A value boxed as any other type, such as a double, fails the unboxing
                // cast; the catch turns that into -1 as well.
                if (sheet.Cells[8, 1].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[8, 1].Value.ToString() != "-1")
                            model.DLFR = (int)sheet.Cells[8, 1].Value;
                        else
                            model.DLFR = -1;
                    }
                    catch
                    {
                        model.DLFR = -1;
                    }
                }
                else
                    model.DLFR = -1;

                if (sheet.Cells[8, 8].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[8, 8].Value.ToString() != "-1")
                            model.DLHS = (int)sheet.Cells[8, 8].Value;
                        else
                            model.DLHS = -1;
                    }
                    catch
                    {
                        model.DLHS = -1;
                    }
                }
                else
                    model.DLHS = -1;

                if (sheet.Cells[8, 12].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[8, 12].Value.ToString() != "-1")
                            model.BZGBCWBB = (int)sheet.Cells[8, 12].Value;
                        else
                            model.BZGBCWBB = -1;
                    }
                    catch
                    {
                        model.BZGBCWBB = -1;
                    }
                }
                else
                    model.BZGBCWBB = -1;

                if (sheet.Cells[9, 1].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[9, 1].Value.ToString() != "-1")
                            model.SSGS = (int)sheet.Cells[9, 1].Value;
                        else
                            model.SSGS = -1;
                    }
                    catch
                    {
                        model.SSGS = -1;
                    }
                }
                else
                    model.SSGS = -1;

                listG112000.Add(model);
                fpSpread1.StopCellEditing();
                // The one-row list is passed together with the header BXH and the BJXH key, the
                // same pair LoadG112000 filters on.
                Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_GL_G112000().DeleteAddTranWithBJXH(bsy.BXH, G112000BJXH, listG112000); 
                #endregion G112000_单表保存
            }
            Pelbevio.eTax.Common.Public.PublicInfo itemp = new Pelbevio.eTax.Common.Public.PublicInfo();
            itemp.AddOprLog("关联关系表-G112000境外关联方信息表-保存操作");
        }
        #endregion 方法

        #region 事件
        private void frmOD_GL_G112000_Load(object sender, EventArgs e)
        {
            // eTaxTypeSP hides the row, declare and feedback buttons; any other mode hides the
            // Excel buttons. fpSpread1_ActiveSheetChanged sets the row and Excel buttons again for
            // each sheet, so for those buttons this choice holds only until the first sheet loads.
            switch (ModuleType)
            {
                case Pelbevio.eTax.OnlineDeclare.ClassLib.EnumModuleType.eTaxTypeSP:

                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;

                    break;
                default:

                    tsbExcelDownload.Visible = false;
                    tsbExcelImport.Visible = false;
                    break;
            }
            System.Windows.Forms.Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // The info panel starts collapsed and the splitter sits at two thirds of the height;
            // integer division runs first, so a height of 443 gives 443 / 3 = 147 and then 294.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // With automatic columns off, the grids show only the designer columns when
            // tsbDeclare_Click assigns their data sources.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }

        private void frmOD_GL_G112000_Shown(object sender, EventArgs e)
        {
            // Order matters: descriptors are built, FpSOperater creates the sheets from them, and
            // the flag is raised so the explicit call loads the active sheet, since no tab click
            // has happened yet.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ends any open cell editor first so the value being typed is committed before the
            // checks read cell text.
            fpSpread1.StopCellEditing();
            try
            {
                // Both checks show their own message and return false on the first problem, and
                // nothing is saved then. CheckDataBJ checks which other tables must be selected,
                // CheckData checks the fields.
                if (!CheckDataBJ(fpSpread1.ActiveSheet))
                {
                    return;
                }
                if (!CheckData((SheetView)fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Only this form's table code has a save routine; after the message the sheet's
                // descriptor is marked not edited.
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.eZBDM8015)
                {
                    SaveG112000(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            Pelbevio.eTax.Common.Public.PublicInfo itemp = new Pelbevio.eTax.Common.Public.PublicInfo();
            itemp.AddOprLog("关联业务往来-保存数据");

        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();

        }

        /// <summary>
        /// Refilling stops when FxIfCanEditMsg reports the category cannot be edited; otherwise,
        /// after confirmation, FpSOperater.ClearData clears the active sheet, not the local
        /// ClearData of this form.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            //判断是否允许重填
            if (!Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.eSBSZLB_CW))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is blocked while FpSOperater reports any edited descriptor, so unsaved
            // changes must be saved first.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // The current descriptors are handed over before the declare dialog opens. After it
            // closes, required reports not yet saved go to the table-info grid and check results
            // to the result grid; when both have rows, the result tab ends up selected because it
            // is chosen last.
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
            frmOD_SB_Declare frm = new frmOD_SB_Declare();
            frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.eSBSZLB_CW;
            frm.ShowDialog();
            List<OD_SB_SBReport> baoBiaoList = frm.LstReport.Where(t => !t.IsSaved && t.IsMust == true).ToList();
            if (baoBiaoList.Count > 0)
            {
                this.dgvBXX.DataSource = baoBiaoList;
                this.tcInfo.SelectedTab = this.tpBXX;
            }
            if (frm.LstResult.Count > 0)
            {
                this.dgvSHJG.DataSource = frm.LstResult;
                this.tcInfo.SelectedTab = this.tpSHJG;
            }
            // Opening the info panel also checks tsbTBSM so its toggle state agrees with the
            // panel.
            if (baoBiaoList.Count > 0 || frm.LstResult.Count > 0)
            {
                this.scTBSM.Panel2Collapsed = false;
                this.tsbTBSM.Checked = true;
            }
            // Reapplies the declaration lock for this category and year once the dialog has
            // closed.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.eSBSZLB_CW).ToString(), OD_SB_Date.YearString);
        }

        /// <summary>
        /// 表信息列表绑定完成后，显示报表名称及必填、保存状态
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Fills the unbound columns after each binding. The name column shows abbreviation and
            // name as "BJC(BSM)", for example "G1(Info)"; required shows a check mark or nothing,
            // and saved shows a check mark or a red cross.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport report = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", report.OD_BB_BXX.BJC, report.OD_BB_BXX.BSM);
                if (report.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (report.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmOD_SB_Result().ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        /// <summary>
        /// 显示报表列表窗体
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // The current list is kept so it can be restored on cancel, and a fresh list is built
            // and handed to frmOD_BB_SelEx for the year.
            IList<OD_XMLFileInfoEx> XMLls = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(OD_SB_Date.YearString);
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A new list instead of the old one matters because LoadOD_XMLFileInfo clears its
            // target in place, and the old list still describes the sheets on screen.
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.eZBDM800;
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> xmlList = frm.pubXMLFileInfoLst;
                #region 新增窗体
                for (int i = 0; i < xmlList.Count; i++)
                {
                    if (!xmlList[i].IsVisible) continue; //没有被选中的表，不需要判断
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == xmlList[i].OD_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            XMLls.Add(xmlList[i]);
                            break;
                        }
                    }
                }
                #endregion 新增窗体

                // On OK the dialog's list becomes the descriptor list, the sheets are rebuilt from
                // it, and the active sheet is loaded through the flag and handler, as in the Shown
                // handler.
                pubXMLFileLst = xmlList;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // On cancel the old list is restored, so descriptors and sheets stay in step.
                pubXMLFileLst = oldPubFileLst;
            }

        }
        /// <summary>
        /// 清空数据
        /// </summary>
        private void ClearData()
        {
            // Blanks every cell of the active sheet whose Tag text is "1"; all other cells keep
            // their content.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // Moves the active cell one row and one column forward and then back, so it ends on
            // the cell where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// 按回车时，将焦点移到下一个单元格
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Enter is turned into a Tab keystroke, so it moves to the next cell the way Tab does.
            if (e.KeyData == Keys.Return)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }
        /// <summary>
        /// 当激活页改变时，处理页的事。
        /// 只有点击了页签（或程序置位）后才加载当前页数据及按钮状态。
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns unless a tab click or a caller raised the flag; clearing it at once means
            // later sheet-change events do nothing until the next tab click.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet) return;
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            // Toolbar buttons are set per sheet code: extract for 8003 and 8004, row insert and
            // delete for the listed codes, export for every code, and Excel import and template
            // download only for 8010. These settings replace the ones made in the Load handler.
            if (((int)fpSpread1.ActiveSheet.Tag == 8003) ||
                 (int)fpSpread1.ActiveSheet.Tag == 8004)
            {
                tsbExtract.Visible = true;
            }
            else
            {
                tsbExtract.Visible = false;
            }

            if (((int)fpSpread1.ActiveSheet.Tag == 8003) ||
              (int)fpSpread1.ActiveSheet.Tag == 8002 ||
              (int)fpSpread1.ActiveSheet.Tag == 8004 ||
              (int)fpSpread1.ActiveSheet.Tag == 8013 ||
              (int)fpSpread1.ActiveSheet.Tag == 8018 ||
              (int)fpSpread1.ActiveSheet.Tag == 8019 ||
              (int)fpSpread1.ActiveSheet.Tag == 8021)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 8015)
            {
                tsbExport.Visible = true;
            }
            else
            {
                tsbExport.Visible = true;
            }

            //Excel导入
            if ((int)fpSpread1.ActiveSheet.Tag == 8010)
            {
                tsbExcelImport.Visible = true;
                tsbExcelDownload.Visible = true;
            }
            else
            {
                tsbExcelImport.Visible = false;
                tsbExcelDownload.Visible = false;
            }

            // Data is loaded once the buttons are set, then the fill-in instructions for this code
            // are shown in txtTBSM.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TBSM.LoadTBSM(txtTBSM, (int)(fpSpread1.ActiveSheet.Tag));

            string Year = OD_SB_Date.YearString;

            // After the lock, the formula button is left checked on every sheet load; when it was
            // unchecked, the change raises CheckedChanged, which writes the on state to the
            // descriptor and enables formulas, whatever LoadG112000 read before.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.eSBSZLB_CW).ToString(), Year);

            //加载公式校验状态
            tsbFormula.Checked = true;
            fpSpread1.ActiveSheet.AutoCalculation = true;
        }

        /// <summary>
        /// 请求改变表格网格控件中当前选定的工作表页。
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Only raises the flag; the sheet change that follows does the work. Save_SB_All and
            // tsbExport_Click call it with null arguments.
            bIsClickSheet = true; //已点击当前页
        }
        /// <summary>
        /// 整个报表是否有修改
        /// </summary>
        /// <returns></returns>
        public Boolean IsEditing()
        {
            // True when FpSOperater finds any descriptor marked edited.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        /// <summary>
        /// 单个表是否有修改
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Any editor change marks the active sheet's descriptor edited; tsbFormula_Click calls
            // this too, so toggling formula checking also counts as an unsaved change.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 导出当前展示页面到Excel
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Activates every sheet the way Save_SB_All does, so each one has its data loaded
            // before the export. Per-sheet errors are logged and the export still runs; only an
            // error outside that loop skips it. The workbook is named after the form caption.
            frmProgress fPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                fPro.Show();
                for (int Record_NowNo = 0; Record_NowNo < fpSpread1.Sheets.Count; Record_NowNo++)
                {
                    fPro.ProValue = Record_NowNo * 100 / fpSpread1.Sheets.Count;
                    fPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[Record_NowNo].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[Record_NowNo];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                fPro.Close();
            }
            catch (Exception ex)
            {
                fPro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        /// <summary>
        /// 显示申报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Flips the button and shows the info panel only while it is checked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 数据提取
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // FpSOperater.ExtractData runs for any sheet first; the code-specific pulls below then
            // add values from other tables' stored data for the same company and year, and only
            // for tables IFCZ reports as visible.
            string yearString = OD_SB_Date.YearString;
            SheetView sheet = fpSpread1.ActiveSheet;

            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, yearString);

            #region  A100000来自A102000
            //提取数据
            if ((int)sheet.Tag == (int)EnumOD_SB_UISZDM.eZBDM8003)
            {

                if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8002) == "Y")
                {
                    OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8002, yearString);
                    if (bsy != null)
                    {
                        int rowCount = sheet.RowCount; //明细 行数
                        // Row where the cost-sharing section of this sheet starts; the column-0
                        // fill below begins two rows after it.
                        int urowstart = GetG100000rowStartLJ();

                        List<OD_GL_G000000_1> listAlldata = BLLInstance.CreateOD_GL_G000000_1().GetModelList("BXH=" + bsy.BXH);
                        // Uses the first stored row for that header.
                        OD_GL_G000000_1 modelAlldata = listAlldata[0];
                        int A124 = 0;

                        int A126 = 0;

                        if (modelAlldata.BNDZBTQZL124 != null)
                        {
                            // A missing value becomes -1; a present one is parsed from its text as
                            // an int.
                            A124 = int.Parse(modelAlldata.BNDZBTQZL124.Value.ToString());
                        }
                        else
                        {
                            A124 = -1;
                        }

                        //由 A102000 来  总部摊取成本率
                        sheet.Cells[sheet.RowCount - 1, 2].Value = A124;

                        if (modelAlldata.QDHZZXCBFTXY126 != null)
                        {
                            A126 = int.Parse(modelAlldata.QDHZZXCBFTXY126.Value.ToString());
                        }
                        else
                        {
                            A126 = -1;
                        }


                        //由A102000 来 区的编码
                        for (int i = urowstart + 2; i < sheet.RowCount - 1; i++)
                        {
                            // Writes the same value into column 0 of each row from two below the
                            // section start down to the row before the last.
                            sheet.Cells[i, 0].Value = A126;
                        }
                    }
                }
                //融通资金情况表G107000提取数据
                if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8010) == "Y")
                {
                    //融通资金情况表信息
                    OD_BB_BSY G107000BXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8010, yearString);

                    if (G107000BXX != null)
                    {
                        #region 融通资金情况表
                        var lstG107000_1 = BLLInstance.CreateOD_GL_G107000_1().GetModelList("BXH=" + G107000BXX.BXH);
                        var lstG107000_2 = BLLInstance.CreateOD_GL_G107000_2().GetModelList("BXH=" + G107000BXX.BXH);

                        // Takes the row whose LC equals the list's count, the highest line number
                        // when lines run from 1 to n, e.g. LC 8 in an 8-row list; the next four
                        // values come from the last list element instead.
                        decimal ndpjgndkyewzqtzBNDYE = Convert.ToDecimal(lstG107000_1.Find(o => (o.LC == (lstG107000_1.Count))).NDPJGNZQTZJE);//取A列第8行数据

                        decimal LRSZEJWBNDJE = Convert.ToDecimal(lstG107000_1[lstG107000_1.Count - 1].JWGLJYJE);//取B列第8行数据
                        decimal LRSZELNBNDJE = Convert.ToDecimal(lstG107000_1[lstG107000_1.Count - 1].JNGLJYJE);//取C列第8行数据


                        decimal RTSZETCHJWBNDJE = Convert.ToDecimal(lstG107000_2[lstG107000_2.Count - 1].JWGLJYJE);//取E列第9行数据
                        decimal RTSZETCHJNBNDJE = Convert.ToDecimal(lstG107000_2[lstG107000_2.Count - 1].JNGLJYJE);//取G列第9行数据



                        // The pulled totals go into fixed cells of this sheet, so they follow its
                        // layout.
                        sheet.Cells[22, 0].Text = ndpjgndkyewzqtzBNDYE.ToString();
                        sheet.Cells[15, 2].Text = LRSZEJWBNDJE.ToString();
                        sheet.Cells[15, 3].Text = LRSZELNBNDJE.ToString();
                        sheet.Cells[16, 2].Text = RTSZETCHJWBNDJE.ToString();
                        sheet.Cells[16, 3].Text = RTSZETCHJNBNDJE.ToString();
                        #endregion 融通资金情况表
                    }
                }

                //领取权益性投资的股息、红利情况来自G109000
                if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8012) == "Y")
                {
                    OD_BB_BSY G109000BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8012, yearString);

                    if (G109000BSY != null)
                    {
                        List<OD_GL_G109000_1> lstAlldata = BLLInstance.CreateOD_GL_G109000_1().GetModelList("BXH=" + G109000BSY.BXH);


                        decimal SJDFSDSZEFPJZZQYTZLRDHSDE = Convert.ToDecimal(lstAlldata.Find(o => (o.LC == 13)).PJQYTZJE);

                        sheet.Cells[22, 3].Text = SJDFSDSZEFPJZZQYTZLRDHSDE.ToString();
                    }
                }
                //成本分摊情况表,来自G110000的汇总行
                if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8013) == "Y")
                {
                    OD_BB_BSY G110000BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8013, yearString);

                    if (G110000BSY != null)
                    {
                        #region 成本分摊情况表
                        //取表G110000_s2数据列表信息

                        var lstG110000_2 = BLLInstance.CreateOD_GL_G110000_2().GetModelList("BXH=" + G110000BSY.BXH);

                        // All three values come from the row whose LC equals the row count, the
                        // total line of that list.
                        decimal ndsjfthdcbjehbje = Convert.ToDecimal(lstG110000_2.Find(o => (o.LC == (lstG110000_2.Count))).BNDSJFTCBJERMBJE);//取 145行汇总行数据
                        decimal ndjrzfjeJrzhbje = Convert.ToDecimal(lstG110000_2.Find(o => (o.LC == (lstG110000_2.Count))).BNDJRZFJEEMBJE);//取 146行汇总行数据

                        decimal ndjfthcbjehBbje = Convert.ToDecimal(lstG110000_2.Find(o => (o.LC == (lstG110000_2.Count))).BNDTCBCJERMBJE);//取148行汇总行数据
                        sheet.Cells[25, 2].Text = ndsjfthdcbjehbje.ToString();
                        sheet.Cells[25, 3].Text = ndjrzfjeJrzhbje.ToString();
                        sheet.Cells[25, 4].Text = ndjfthcbjehBbje.ToString();
                        #endregion 成本分摊情况表
                    }
                }
            }
            #endregion

            #region A101000来自A102000
            if ((int)sheet.Tag == (int)EnumOD_SB_UISZDM.eZBDM8004)
            {
                // Extraction for 8004 first wipes the sheet after confirmation, then rebuilds its
                // name rows.
                if (MessageEx.ShowAskMsg("G101000提取数据时会先删除已经提取或填写的数据，确定要提取数据吗？") == DialogResult.OK)
                {
                    #region 清除

                    // Row 4 columns 1 to 8 are blanked, and rows after index 4 are removed from
                    // the bottom: with 9 rows, 4 removals leave 5.
                    for (int i = 1; i <= 8; i++)
                    {
                        sheet.Cells[4, i].Text = "";
                    }

                    if (sheet.RowCount > 5)
                    {
                        int RCt = sheet.RowCount;
                        for (int i = 0; i < RCt - 5; i++)
                        {
                            sheet.RemoveRows(sheet.RowCount - 1, 1);
                        }
                    }
                    #endregion

                    // Collects counterpart names from each visible source table in turn; entries
                    // named "其他关联方" (other related parties), null or empty are dropped, and the
                    // same name from two tables is kept twice.
                    List<string> Ldata = new List<string>();

                    int RevCount = 0;
                    #region G102000
                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8005) == "Y")
                    {
                        //取物料债务资料及交易表的主表BXH
                        OD_BB_BSY G102000BXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8005, yearString);

                        if (G102000BXX != null)
                        {
                            var lstAlldata = BLLInstance.CreateOD_GL_G102000().GetModelList("BXH=" + G102000BXX.BXH);
                            if (lstAlldata.Count > 0)
                            {
                                lstAlldata.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                // RevCount holds only the current table's filtered count; each
                                // block overwrites it.
                                RevCount = lstAlldata.Count;
                                for (int i = 0; i < RevCount; i++)
                                {
                                    Ldata.Add(lstAlldata[i].GLFMC);
                                }
                            }
                        }
                    }

                    #endregion
                    #region G103000
                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8006) == "Y")
                    {
                        //取劳务往来资料及交易表的主表BXH
                        OD_BB_BSY G103000BXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8006, yearString);

                        if (G103000BXX != null)
                        {
                            var lstAlldata = BLLInstance.CreateOD_GL_G103000().GetModelList("BXH=" + G103000BXX.BXH);
                            if (lstAlldata.Count > 0)
                            {
                                lstAlldata.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                RevCount = lstAlldata.Count;
                                for (int i = 0; i < RevCount; i++)
                                {
                                    Ldata.Add(lstAlldata[i].GLFMC);
                                }
                            }
                        }
                    }
                    #endregion
                    #region G104000
                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8007) == "Y")
                    {
                        //取金融资产转让交易表的主表BXH
                        OD_BB_BSY G104000BXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8007, yearString);

                        if (G104000BXX != null)
                        {
                            var lstAlldata = BLLInstance.CreateOD_GL_G104000().GetModelList("BXH=" + G104000BXX.BXH);
                            if (lstAlldata.Count > 0)
                            {
                                lstAlldata.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                RevCount = lstAlldata.Count;
                                for (int i = 0; i < RevCount; i++)
                                {
                                    Ldata.Add(lstAlldata[i].GLFMC);
                                }
                            }
                        }
                    }
                    #endregion
                    #region G105000
                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8008) == "Y")
                    {
                        //取无形资产转让及受让表的主表BXH
                        OD_BB_BSY G105000BXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8008, yearString);

                        if (G105000BXX != null)
                        {
                            var lstAlldata = BLLInstance.CreateOD_GL_G105000().GetModelList("BXH=" + G105000BXX.BXH);
                            if (lstAlldata.Count > 0)
                            {
                                lstAlldata.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                RevCount = lstAlldata.Count;
                                for (int i = 0; i < RevCount; i++)
                                {
                                    Ldata.Add(lstAlldata[i].GLFMC);
                                }
                            }
                        }
                    }
                    #endregion
                    #region G106000
                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8009) == "Y")
                    {
                        //取其他业务往来资料及交易表的主表BXH
                        OD_BB_BSY G106000BXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8009, yearString);

                        if (G106000BXX != null)
                        {
                            var lstAlldata = BLLInstance.CreateOD_GL_G106000().GetModelList("BXH=" + G106000BXX.BXH);
                            if (lstAlldata.Count > 0)
                            {
                                lstAlldata.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                RevCount = lstAlldata.Count;
                                for (int i = 0; i < RevCount; i++)
                                {
                                    Ldata.Add(lstAlldata[i].GLFMC);
                                }
                            }
                        }
                    }
                    #endregion
                    #region G107000
                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8010) == "Y")
                    {
                        //融通资金情况表信息
                        OD_BB_BSY G107000BXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8010, yearString);

                        if (G107000BXX != null)
                        {
                            var lstG107000_1 = BLLInstance.CreateOD_GL_G107000_1().GetModelList("BXH=" + G107000BXX.BXH);
                            if ( lstG107000_1.Count > 0)
                            {
                                lstG107000_1.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                RevCount = lstG107000_1.Count;
                                for (int i = 0; i < RevCount; i++)
                                {
                                    Ldata.Add(lstG107000_1[i].GLFMC);
                                }
                            }
                            var lstG107000_2 = BLLInstance.CreateOD_GL_G107000_2().GetModelList("BXH=" + G107000BXX.BXH);
                            if (lstG107000_2.Count > 0)
                            {
                                lstG107000_2.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                RevCount = lstG107000_2.Count;
                                for (int i = 0; i < RevCount; i++)
                                {
                                    Ldata.Add(lstG107000_2[i].GLFMC);
                                }
                            }

                        }
                    }
                    #endregion
                    #region G108000
                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8011) == "Y")
                    {
                        //取其他业务往来资料及交易表的主表BXH
                        OD_BB_BSY G108000BXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8011, yearString);

                        if (G108000BXX != null)
                        {
                            var lstAlldata = BLLInstance.CreateOD_GL_G108000().GetModelList("BXH=" + G108000BXX.BXH);
                            if (lstAlldata.Count > 0)
                            {
                                lstAlldata.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                RevCount = lstAlldata.Count;
                                for (int i = 0; i < RevCount; i++)
                                {
                                    Ldata.Add(lstAlldata[i].GLFMC);
                                }
                            }
                        }
                    }
                    #endregion
                    #region G112000
                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8015) == "Y")
                    {
                        OD_BB_BSY G112000BXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8015, yearString);

                        if (G112000BXX != null)
                        {
                            var lstAlldata = BLLInstance.CreateOD_GL_G112000().GetModelList("BXH=" + G112000BXX.BXH);
                            if (lstAlldata.Count > 0)
                            {
                                // This table keeps its names in NSRMC rather than GLFMC.
                                lstAlldata.RemoveAll(o => o.NSRMC == "其他关联方" || o.NSRMC == null || o.NSRMC == "");
                                RevCount = lstAlldata.Count;
                                for (int i = 0; i < RevCount; i++)
                                {
                                    Ldata.Add(lstAlldata[i].NSRMC);
                                }
                            }
                        }
                    }
                    #endregion
                    #region 填充表格

                    // One data row already exists, so Count - 1 rows are added and names go into
                    // column 1 from row 4 down: three names add two rows and fill rows 4, 5 and 6.
                    // AddLineG101000 acts on the active sheet, which is this one.
                    if (Ldata != null && Ldata.Count > 0)
                    {
                        for (int i = 0; i < Ldata.Count - 1; i++)
                        {
                            AddLineG101000();
                        }
                        for (int i = 0; i < Ldata.Count; i++)
                        {
                            sheet.Cells[i + 4, 1].Text = Ldata[i];
                        }

                    }
                    #endregion

                }
            }
            #endregion
        }

        #region 公式
        /// <summary>
        /// 公式校验
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the edit, flips the button, which raises CheckedChanged, and marks the sheet
            // edited.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the new state in the active sheet's descriptor, then lets FpSOperater switch
            // formulas to match; checked shows red text, unchecked black.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
                
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }
        #endregion 公式

        #region 导入
        /// <summary>
        /// 导入Excel数据到当前表格
        /// </summary>
        private void ExcelImport()
        {
            // Imports the first worksheet of an .xls file through NPOI into fixed rows and columns
            // chosen by the active sheet's code; codes not listed leave the sheet untouched. Any
            // error, such as a missing Excel row, goes to tsbExcelImport_Click.
            OpenFileDialog saveFileDialog = new OpenFileDialog();
            saveFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(saveFileDialog.FileName, FileMode.Open, FileAccess.Read);//读入excel  

                HSSFWorkbook hssfworkbook = new HSSFWorkbook(file);

                HSSFSheet sheetExcel = (HSSFSheet)hssfworkbook.GetSheetAt(0); //获取Excel 第一个工作簿
                #region

                // Code 941: sheet rows 5 to 40 take columns 2 and 3 from the same Excel rows.
                if ((int)this.fpSpread1.ActiveSheet.Tag == 941)
                {

                    for (int i = 5; i <= 40; i++)
                    {

                        //取Excel中 对应行
                        HSSFRow row = (HSSFRow)sheetExcel.GetRow(i);
                        fpSpread1.ActiveSheet.Cells[i, 2].Text = HSSFOp.GetCellString(row.Cells[2]);
                        fpSpread1.ActiveSheet.Cells[i, 3].Text = HSSFOp.GetCellString(row.Cells[3]);
                    }
                    Pelbevio.eTax.Common.Public.PublicInfo itemp = new Pelbevio.eTax.Common.Public.PublicInfo();
                    itemp.AddOprLog("财务报表-保险类-利润表-导入数据");
                }

                #endregion
                #region

                if ((int)this.fpSpread1.ActiveSheet.Tag == 942)
                {
                    // Code 942 reads each Excel row one below the sheet row, so sheet row 7 comes
                    // from Excel row 8, columns 2 to 19.
                    for (int i = 7; i <= 40; i++)
                    {

                        //取Excel中 对应行
                        HSSFRow row1 = (HSSFRow)sheetExcel.GetRow(i + 1);
                        for (int j = 2; j <= 19; j++)
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row1.Cells[j]);
                        }
                    }


                    Pelbevio.eTax.Common.Public.PublicInfo itemp = new Pelbevio.eTax.Common.Public.PublicInfo();
                    itemp.AddOprLog("财务报表-保险类-变动表-导入数据");
                }
                #endregion
                #region

                if ((int)this.fpSpread1.ActiveSheet.Tag == 943)
                {
                    for (int i = 5; i <= 45; i++)
                    {
                        //取Excel中 对应行
                        HSSFRow row2 = (HSSFRow)sheetExcel.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            // Cells showing "--" are left alone, here and in the 944 and 8010
                            // imports.
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row2.Cells[j]);
                            }
                        }
                    }
                    Pelbevio.eTax.Common.Public.PublicInfo itemp = new Pelbevio.eTax.Common.Public.PublicInfo();
                    itemp.AddOprLog("财务报表-保险类-现金流量表-导入数据");
                }
                #endregion
                #region

                if ((int)this.fpSpread1.ActiveSheet.Tag == 944)
                {
                    for (int i = 6; i <= 47; i++)
                    {
                        //取Excel中 对应行
                        HSSFRow row3 = (HSSFRow)sheetExcel.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row3.Cells[j]);
                            }
                        }
                        for (int j = 6; j <= 7; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row3.Cells[j]);
                            }
                        }
                    }
                    Pelbevio.eTax.Common.Public.PublicInfo itemp = new Pelbevio.eTax.Common.Public.PublicInfo();
                    itemp.AddOprLog("财务报表-保险类-资产负债表-导入数据");
                }
                #endregion
                #region
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.eZBDM8010)
                {
                    // For 8010, sheet rows 4 up to the row before the first button row read Excel
                    // rows three lower, so sheet row 4 comes from Excel row 7, columns 2 to 8,
                    // skipping "--" cells and button cells.
                    int BNDRelLineCount = GetG107000StartLJ();
                    SheetView sv = fpSpread1.ActiveSheet;

                    for (int i = 4; i <= BNDRelLineCount - 1; i++)
                    {
                        //取Excel中 对应行
                        HSSFRow row4 = (HSSFRow)sheetExcel.GetRow(i + 3);
                        for (int j = 2; j <= 8; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--" && ((fpSpread1.ActiveSheet.Cells[i, j].CellType).GetType().Name != "ButtonCellType"))
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row4.Cells[j]);
                            }
                        }
                    }
                    Pelbevio.eTax.Common.Public.PublicInfo itemp = new Pelbevio.eTax.Common.Public.PublicInfo();
                    itemp.AddOprLog("关联往来-G107000-融通资金表-导入数据");
                }

                #endregion
            }
        }
        #endregion

        #region
        /// <summary>
        /// 重置纸面内容
        /// </summary>
        private void ResetSpread()
        {
            // Used after a failed import: blanks the cells the local ClearData targets, then
            // repaints.
            ClearData();
            fpSpread1.Refresh();
        }

        /// <summary>
        /// 删除附件行
        /// </summary>
        private void DelLine()
        {
            // With more than 8 rows and the active row not last, removes rows 5 up to the button
            // row, then the lending rows after the new button row, keeping rows 0 to 4, the button
            // row and the last two rows; numbering is redone after.
            int rowstart = GetG107000StartLJ();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if (sv.RowCount > 8 && sv.ActiveCell.Row.Index < sv.RowCount - 1)
            {
                sv.RemoveRows(5, rowstart - 5);
                rowstart = GetG107000StartLJ();
                sv.RemoveRows(rowstart + 1, sv.RowCount - rowstart - 3);
            }
            SetHcG107000();
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// excel模版
        /// </summary>
        private void ExcelDownload()
        {
            // Writes the embedded template for 8010 to a file the user picks; any other code
            // throws, and tsbExcelDownload_Click shows that message.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] buffer = Encoding.Default.GetBytes("关联业务往来报告表-G107000-融通资金表-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case ((int)EnumOD_SB_UISZDM.eZBDM8010):
                    saveFileDialog.FileName = saveFileDialog.Title = "关联业务往来报告表-G107000-融通资金表";
                    buffer = Properties.Resources.GL_G107000;
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream FS = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);
                FS.Write(buffer, 0, buffer.Length);
                FS.Close();
            }
        }
        #endregion
        #region Excel

        /// <summary>
        /// 导入excel数据
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误，请重新确认excel表中的数据格式或确认excel表没有被其他软件占用！");
                ResetSpread();
            }
        }
        /// <summary>
        /// 下载Excel模板
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }
        #endregion

        #region 波及面
        /// <summary>
        /// 数据改变事件
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Reacts to committed cell changes by sheet code: input checks for 840, city lists for
            // 8002, and subtotal upkeep for 8010 and 8013 while formula checking is on.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 840)
            {
                for (int i = 0; i < sv.RowCount - 5; i++)
                {
                    if (e.Column == 5 && (e.Row >= 4 && e.Row <= (sv.RowCount - 2)))
                    {
                        // Only the letters A to H are allowed in column 5, alone or combined: "AC"
                        // passes, while "AX" clears the cell and warns.
                        string[] strGDLX = new string[] { "A", "B", "C", "E", "D", "F", "G", "H" };
                        char[] gis = sv.Cells[e.Row, e.Column].Text.ToArray();
                        foreach (char gi in gis)
                        {
                            if (!strGDLX.Contains(gi.ToString()))
                            {
                                sv.Cells[e.Row, e.Column].Text = string.Empty;
                                MessageEx.ShowWarnMsg("请输入A到H的字母或组合！");
                                return;
                            }
                        }
                    }
                    if (e.Column == 1)
                    {
                        var str = sv.Cells[i + 4, 1].Text;
                        // A taxpayer ID passes when its length is 15, 18 or 20 and IsAsc accepts
                        // it; otherwise a message appears and editing restarts on the active cell.
                        switch (str.Length)
                        {
                            case 15:
                            case 18:
                            case 20:
                                {
                                    if (IsAsc(str))
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            default:
                                {
                                    break;
                                }
                        }
                        MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        fpSpread1.StartCellEditing(null, false);
                        return;
                    }
                }
            }

            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8002)
            {
                if ((e.Row == 4 || e.Row == 5) && e.Column == 6)
                {
                    // A change in column 6 of row 4 or 5 rebuilds the city lists in column 8 of
                    // both rows.
                    SetSFDJSCode(sv, 4, 8);
                    SetSFDJSCode(sv, 5, 8);
                }
            }
            //融通资金来源及使用情况表
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8010)
            {
                if (tsbFormula.Checked)
                {
                    // The first button row splits this sheet into the borrowing block above and
                    // the lending block below.
                    int lineG107000HbLJRR = GetG107000StartLJ();
                    int rowCount = sv.RowCount - 1;
                    if (e != null && e.Row >= 4 && e.Row <= (lineG107000HbLJRR - 1) && e.Column >= (int)EnumGLColumnChoose._6)
                    {
                        decimal dQYSGE = 0;
                        decimal dZQYZE = 0;
                        // Sums columns _6 and _7 of rows 4 up to the button row minus one into the
                        // button row: with the button row at 7, rows 4, 5 and 6 are added.
                        for (int i = 1; i <= lineG107000HbLJRR - 4; i++)
                        {
                            dQYSGE = dQYSGE + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, (int)EnumGLColumnChoose._6].Text);
                            dZQYZE = dZQYZE + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, (int)EnumGLColumnChoose._7].Text);
                        }
                        sv.Cells[lineG107000HbLJRR, 6].Text = dQYSGE.ToString();
                        sv.Cells[lineG107000HbLJRR, 7].Text = dZQYZE.ToString();
                    }

                    if (e != null && e.Row >= (lineG107000HbLJRR + 1) && e.Row <= (rowCount - 1) && e.Column >= (int)EnumGLColumnChoose._6)
                    {
                        decimal dQYSGE = 0;
                        decimal dZQYZE = 0;
                        // Sums rows after the button row up to the second to last into the last
                        // row: with 11 rows and the button at 7, rows 8 and 9 go into row 10.
                        for (int i = 1; i <= (rowCount - lineG107000HbLJRR - 1); i++)
                        {
                            dQYSGE = dQYSGE + OD_DataConvert.GetDecimalFromCellText(sv.Cells[lineG107000HbLJRR + i, (int)EnumGLColumnChoose._6].Text);
                            dZQYZE = dZQYZE + OD_DataConvert.GetDecimalFromCellText(sv.Cells[lineG107000HbLJRR + i, (int)EnumGLColumnChoose._7].Text);
                        }

                        sv.Cells[rowCount, (int)EnumGLColumnChoose._6].Text = dQYSGE.ToString();
                        sv.Cells[rowCount, (int)EnumGLColumnChoose._7].Text = dZQYZE.ToString();
                    }
                }
            }

            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8013)
            {
                int zongHJWGL2 = GetG110000rowStartLJ();
                int zongHJWGL = GetG110000_300rowStartLJ();
                if (tsbFormula.Checked)
                {
                    // Sums columns _9, _12 and _15 of rows from four after the 200 header up to
                    // two before the 300 header into the row just above the 300 header.
                    if (e.Row >= (zongHJWGL2 + 4) && e.Row < zongHJWGL && e.Column >= (int)EnumGLColumnChoose_13._8)
                    {
                        decimal ZBDMyewc = 0;
                        decimal ZBDMbnbpj = 0;
                        decimal ZBDMbnpj = 0;
                        for (int i = zongHJWGL2 + 4; i < zongHJWGL - 1; i++)
                        {
                            ZBDMyewc = ZBDMyewc + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, (int)EnumGLColumnChoose_13._9].Text);
                            ZBDMbnbpj = ZBDMbnbpj + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, (int)EnumGLColumnChoose_13._12].Text);
                            ZBDMbnpj = ZBDMbnpj + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, (int)EnumGLColumnChoose_13._15].Text);
                        }

                        sv.Cells[(zongHJWGL - 1), (int)EnumGLColumnChoose_13._9].Text = ZBDMyewc.ToString();
                        sv.Cells[(zongHJWGL - 1), (int)EnumGLColumnChoose_13._12].Text = ZBDMbnbpj.ToString();
                        sv.Cells[(zongHJWGL - 1), (int)EnumGLColumnChoose_13._15].Text = ZBDMbnpj.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 按所属省市及类型设置地市下拉列表
        /// </summary>
        private void SetSFDJSCode(FarPoint.Win.Spread.SheetView sv, int inRow, int inCol, string inType)
        {
            // Overload that also requires DJSSFMC to equal the given type; it lacks the
            // municipality and district rules of the three-argument overload.
            string path = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_SFDJS.xml");
            XmlDocument doc = new XmlDocument();
            // With no resolver, the XML loader does not fetch external references such as a DTD.
            doc.XmlResolver = null;
            doc.Load(path);
            List<string> items = new List<string>();
            string provinceName = sv.Cells[inRow, inCol - 2].Text.Trim().Substring(7);
            // ChildNodes[1] is the document's second top-level node, which is the root element
            // when the file starts with an XML declaration.
            foreach (XmlNode node in doc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["SSXZQMC"].Value.Trim().Contains(provinceName))
                {
                    if (node.Attributes["DJSSFMC"].Value.Trim() == inType.Trim())
                    {
                        items.Add(node.Attributes["XZQHSZ_DM"].Value.Trim() + " " + node.Attributes["SSXZQMC"].Value.Trim() + node.Attributes["XZQHMC"].Value.Trim());
                    }
                }
            }
            // items is never null here, so the cell's combo is always replaced, with an empty list
            // when nothing matched; it is not editable, so only listed entries can be chosen.
            if (items != null)
            {
                ComboBoxCellType combo = new ComboBoxCellType();
                combo.ItemData = items.ToArray();
                combo.Items = items.ToArray();
                combo.Editable = false;
                sv.Cells[inRow, inCol].CellType = combo;
            }
        }

        /// <summary>
        /// 按所属省市设置地市下拉列表
        /// </summary>
        private void SetSFDJSCode(FarPoint.Win.Spread.SheetView sv, int inRow, int inCol)
        {
            string path = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_SFDJS.xml");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            List<string> items = new List<string>();
            // The province cell in column inCol - 2 holds a code, a space and a name; Substring(7)
            // keeps what follows a six-digit code and its space, so "110000 北京市" gives "北京市", and
            // parts[1] is the same name.
            string provinceText = sv.Cells[inRow, inCol - 2].Text.Trim();
            if (!string.IsNullOrEmpty(provinceText))
            {
                string[] parts = provinceText.Split(new char[] { ' ' });
                string provinceName = sv.Cells[inRow, inCol - 2].Text.Trim().Substring(7);
                foreach (XmlNode node in doc.ChildNodes[1].ChildNodes)
                {
                    // For the four municipalities the list is one fixed entry; these tests sit
                    // inside the loop but break on the first node.
                    if (parts[1] == "北京市")
                    {
                        items.Add("110000 北京市");
                        break;
                    }
                    if (parts[1] == "天津市")
                    {
                        items.Add("120000 天津市");
                        break;
                    }
                    if (parts[1] == "上海市")
                    {
                        items.Add("310000 上海市");
                        break;
                    }
                    if (parts[1] == "重庆市")
                    {
                        items.Add("500000 重庆市");
                        break;
                    }
                    // Otherwise every XML entry of the province whose area name contains neither 区
                    // (district) nor 县 (county) is listed as code, space, province name and area
                    // name.
                    if (node.Attributes["SSXZQMC"].Value.Trim().Contains(provinceName)
                        && !node.Attributes["XZQHMC"].Value.Trim().Contains("区")
                        && !node.Attributes["XZQHMC"].Value.Trim().Contains("县"))
                    {
                        items.Add(node.Attributes["XZQHSZ_DM"].Value.Trim() + " " + node.Attributes["SSXZQMC"].Value.Trim() + node.Attributes["XZQHMC"].Value.Trim());
                    }
                }
            }
            if (items != null)
            {
                ComboBoxCellType combo = new ComboBoxCellType();
                combo.ItemData = items.ToArray();
                combo.Items = items.ToArray();
                combo.Editable = false;
                sv.Cells[inRow, inCol].CellType = combo;
            }
        }

        /// <summary>
        /// 是否只包含数字和大写字母
        /// </summary>
        private bool IsAsc(string str)
        {
            // True when every character is an ASCII digit (48 to 57) or an uppercase letter (65 to
            // 90): "91A" passes, "9a" does not. An empty string passes, since zero matches equal
            // zero characters.
            int length = str.Length;
            int count = 0;
            for (int i = 0; i < length; i++)
            {
                int code = Microsoft.VisualBasic.Strings.Asc(str[i]);
                if ((code >= 48 && code <= 57) || (code >= 65 && code <= 90))
                {
                    count++;
                }
            }
            return count == length;
        }

        /// <summary>
        /// KS开始时间 JS结束时间
        /// </summary>
        /// <param name="kssj"></param>
        /// <param name="jssj"></param>
        private Boolean BijiaoTime(string kssj, string jssj)
        {
            // Returns false only when both texts parse and the start date is after the end date.
            // Both blank, or only one given, return true; a parse error is logged and also returns
            // true.
            try
            {
                Boolean flag = true;
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime KSSJ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime JSSJ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (KSSJ > JSSJ)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    flag = true;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    flag = true;
                }
                return flag;
            }
            catch (Exception ex)
            {
                Log.Error("比较时间" + ex);
                return true;
            }
        }

        #endregion
        #region 
        /// <summary>
        /// 计算较小值
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        private string MinData(decimal s1, decimal s2)
        {
            // Returns the smaller value rounded to two places with banker's rounding, the default
            // of Math.Round for decimal, so 2.345 becomes 2.34. On a tie s2 is returned, which has
            // the same value.
            if (s1 >= s2)
            {
                return Math.Round(s2, 2).ToString();
            }
            else
            {
                return Math.Round(s1, 2).ToString();
            }
        }

        /// <summary>
        /// 计算较大值
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        private string MaxData(decimal s1, decimal s2)
        {
            // Returns the larger value rounded the same way; on a tie s1 is returned.
            if (s1 >= s2)
            {
                return Math.Round(s1, 2).ToString();
            }
            else
            {
                return Math.Round(s2, 2).ToString();
            }
        }
        #endregion

        #region 审查措施集团税务风险核查关联外管局关联方

        /// <summary>
        /// 最终成分-最终控制方是否重复
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private Boolean SFCF(FarPoint.Win.Spread.SheetView sv)
        {
            // Only sheet 8004 is checked: the trimmed non-empty texts in column 1 from row 4 down
            // are compared pairwise, and any exact repeat returns true. ["A", "B", "A"] returns
            // true, ["A", "a"] does not.
            if ((int)(sv.Tag) == (int)EnumOD_SB_UISZDM.eZBDM8004)
            {
                //取表格字段值
                var lstData = GetMCList(sv, 4, sv.RowCount, 1, 2);

                int RowCount = lstData.Count;

                if (lstData != null && lstData.Count > 1)
                {
                    for (int i = 0; i < lstData.Count; i++)
                    {
                        for (int j = i + 1; j < lstData.Count; j++)
                        {
                            if (lstData[i] == lstData[j])
                            {
                                RowCount = lstData.Count - 1;
                            }
                        }
                    }
                    if (RowCount < lstData.Count)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 将表格的字符串列赋值到List
        /// </summary>
        /// <param name="sheet">工作区</param>
        /// <param name="fromRow">开始行</param>
        /// <param name="toRow">结束行</param>
        /// <param name="fromColumn">开始列</param>
        /// <param name="toColumn">结束列</param>
        /// <returns></returns>
        private List<string> GetMCList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            // Collects the trimmed text of cells in the half-open row and column ranges, skipping
            // empty cells and "--"; the list is returned even when empty.
            List<string> lstDZ = new List<string>();
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    if (sheet.Cells[i, j].Text != "" && sheet.Cells[i, j].Text != "--")
                    {
                        string strText = sheet.Cells[i, j].Text.Trim();
                        lstDZ.Add(strText);
                    }
                }
            }
            if (lstDZ != null)
            {
                return lstDZ;
            }
            return null;

        }
        #endregion
        #region 增行删行
        /// <summary>
        /// 增行
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            #region 过滤
            // Each AddLine method checks the sheet code itself, so these calls simply follow the
            // active sheet's code.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null) return;
            #endregion
            if ((int)fpSpread1.ActiveSheet.Tag == 8002)
            {
                AddLineG000000();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 8003)
            {
                AddLineG100000();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 8004)
            {
                AddLineG101000();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 8013)
            {
                AddLineG110000();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 8021)
            {
                AddLineG112000QD();
            }

            //新增A114010
            if ((int)fpSpread1.ActiveSheet.Tag == 8018)
            {
                AddLineG114010();
            }

            //新增A114020
            if ((int)fpSpread1.ActiveSheet.Tag == 8019)
            {
                AddLineG114020();
            }
            fpSpread1_EditModeOn(null, null);
        }

        /// <summary>
        /// 增GL关联关系表
        /// </summary>
        public void GL_GlgxbAddRow()
        {
            // For every sheet coded 840, inserts a row before the second to last. The row the
            // insert pushed down is copied with its cell setup into the new row and then blanked,
            // so earlier content stays in place and the blank row ends up just above the last row.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 840)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// 增附表(G110000)
        /// </summary>
        private void AddLineG110000()
        {
            // Inserts in the participant section when the active row lies after row 4 and before
            // the 200 header, and in the second section when it lies after that header's first
            // three rows and before the last two; numbering is redone afterwards.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8013)
            {
                int rowEnd = sv.RowCount;
                int rowLJStart = GetG110000rowStartLJ();
                if (sv.ActiveRowIndex > 4 && sv.ActiveRowIndex < rowLJStart)
                {
                    AddLineG110000Jbxx();
                }
                if (sv.ActiveRowIndex > rowLJStart + 3 && sv.ActiveRowIndex < sv.RowCount - 2)
                {
                    AddLineG110000Cyfxx();
                }
                SetHcG110000();
            }
        }

        /// <summary>
        /// 增附表附件(G110000-参与方信息)
        /// </summary>
        private void AddLineG110000Jbxx()
        {
            // Inserts a row just above the 200 header, copies the row that the insert pushed down
            // into it, then blanks that pushed-down row, so the blank row sits directly above the
            // header with the same cell setup.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;
            int rowLJStart = GetG110000rowStartLJ();
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8013)
            {

                sv.AddRows(rowLJStart - 1, 1);
                //往上复制一行
                sv.CopyRange(rowLJStart, 0, rowLJStart - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[rowLJStart, i].Text = "";
                }
                SetHcG110000();
            }
        }

        /// <summary>
        /// 增附表附件(G110000-成本分摊协议筹资方信息)
        /// </summary>
        private void AddLineG110000Cyfxx()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;
            int rowLJStart = GetG110000rowStartLJ();
            int rowLJStart2 = GetG110000_300rowStartLJ();
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8013)
            {

                // Same insert, copy and blank steps four rows from the bottom, but columns _9, _12
                // and _15 keep their copied content; with three rows below it, the blank row stays
                // inside the section.
                sv.AddRows(sv.RowCount - 4, 1);
                //往上复制一行
                sv.CopyRange(sv.RowCount - 4, 0, sv.RowCount - 5, 0, 1, sv.ColumnCount, false);

                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    switch (i)
                    {
                        case (int)EnumGLColumnChoose_13._9:
                        case (int)EnumGLColumnChoose_13._12:
                        case (int)EnumGLColumnChoose_13._15:
                            {

                            }
                            break;
                        default:
                            sv.Cells[sv.RowCount - 4, i].Text = "";
                            break;
                    }

                }
                SetHcG110000();
            }
        }
        /// <summary>
        /// 增附表附件(G107000-融入方信息)
        /// </summary>
        private void AddLineG107000RR()
        {
            // Adds a borrowing row just above the first button row; columns 0, 1 and the last keep
            // their copied text, and SetHcG107000 then renumbers and relabels.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;
            int rowLJStart = GetG107000StartLJ();
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8010)
            {

                sv.AddRows(rowLJStart - 1, 1);
                //往上复制一行
                sv.CopyRange(rowLJStart, 0, rowLJStart - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 2; i < sv.ColumnCount - 1; i++)
                {
                    sv.Cells[rowLJStart, i].Text = "";
                }
                SetHcG107000();
            }
        }

        /// <summary>
        /// 增附表附件(G107000-融出方信息)
        /// </summary>
        private void AddLineG107000RC()
        {
            // Adds a lending row before the second to last row; here the inserted row itself is
            // blanked, in columns 2 to ColumnCount - 3, so columns 0, 1 and the last two keep the
            // copied content.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;
            int rowLJStart = GetG107000StartLJ();
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8010)
            {

                sv.AddRows(sv.RowCount - 2, 1);
                //往上复制一行
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);

                for (int i = 2; i < sv.ColumnCount - 2; i++)
                {
                    sv.Cells[sv.RowCount - 3, i].Text = "";
                }
                SetHcG107000();
            }
        }

        /// <summary>
        /// 增附表(G000000)
        /// </summary>
        private void AddLineG000000()
        {
            // Picks section 200 when the active row is past the row after its header and before
            // the 300 header, section 300 likewise before the 400 header; other positions add
            // nothing.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;

            int rowLJStart = GetG000000_200rowStartLJ();
            int rowLJStart2 = GetG000000_300rowStartLJ();
            int rowLJStart3 = GetG000000_400rowStartLJ();


            if (sv.ActiveRowIndex > rowLJStart + 1 && sv.ActiveRowIndex < rowLJStart2)
            {
                AddLineG000000_200();
            }
            if (sv.ActiveRowIndex > rowLJStart2 + 1 && sv.ActiveRowIndex < rowLJStart3)
            {
                AddLineG000000_300();
            }

        }

        /// <summary>
        /// 增附表附件(G000000)
        /// </summary>
        private void AddLineG000000_200()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;
            int rowLJStart = GetG000000_200rowStartLJ();
            int rowLJStart2 = GetG000000_300rowStartLJ();
            int rowLJStart3 = GetG000000_400rowStartLJ();

            // Inserts just above the 300 header and blanks the row the insert pushed down, so the
            // empty row ends the 200 section; SetHcG000000 renumbers both sections.
            sv.AddRows(rowLJStart2 - 1, 1);
            //往上复制一行
            sv.CopyRange(rowLJStart2, 0, rowLJStart2 - 1, 0, 1, sv.ColumnCount, false);
            for (int i = 0; i < sv.ColumnCount; i++)
            {
                sv.Cells[rowLJStart2, i].Text = "";
            }
            SetHcG000000();

        }
        /// <summary>
        /// 增附表附件(G000000)
        /// </summary>
        private void AddLineG000000_300()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;
            int rowLJStart = GetG000000_200rowStartLJ();
            int rowLJStart2 = GetG000000_300rowStartLJ();
            int rowLJStart3 = GetG000000_400rowStartLJ();

            // Same steps above the 400 header, extending the 300 section.
            sv.AddRows(rowLJStart3 - 1, 1);
            //往上复制一行
            sv.CopyRange(rowLJStart3, 0, rowLJStart3 - 1, 0, 1, sv.ColumnCount, false);
            for (int i = 0; i < sv.ColumnCount; i++)
            {
                sv.Cells[rowLJStart3, i].Text = "";
            }

            SetHcG000000();

        }

        /// <summary>
        /// 增附表(G100000)
        /// </summary>
        private void AddLineG100000()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;
            int rowLJStart = GetG100000rowStartLJ();
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8003)
            {
                // Inserts before the second to last row; the pushed-down row is blanked except
                // column 0, which keeps its copied text.
                sv.AddRows(sv.RowCount - 2, 1);
                //往上复制一行
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                for (int i = 1; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.RowCount - 2, i].Text = "";
                }
            }
        }

        /// <summary>
        /// 增附表(G101000)
        /// </summary>
        private void AddLineG101000()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8004)
            {
                // Adds a final row: the old last row, pushed down, is copied into the inserted
                // slot, then the new last row is blanked and numbered RowCount - 4, so data rows
                // from index 4 count from 1. With 6 rows after insertion the new row reads 2.
                sv.AddRows(sv.RowCount - 1, 1);
                //往上复制一行
                sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                for (int i = 1; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.RowCount - 1, 0].Text = (sv.RowCount - 4).ToString();
                    sv.Cells[sv.RowCount - 1, i].Text = "";

                }
            }
        }

        /// <summary>
        /// 新增114010
        /// </summary>
        private void AddLineG114010()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8018)
            {
                // Adds a final row and blanks all of it after copying the old last row's setup
                // into the row above.
                sv.AddRows(sv.RowCount - 1, 1);
                //往上复制一行
                sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.RowCount - 1, i].Text = "";

                }
            }
        }

        /// <summary>
        /// 新增114020
        /// </summary>
        private void AddLineG114020()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8019)
            {
                // The new second-to-last row takes its cell setup from row 7 and then has every
                // column blanked; the last row stays last.
                sv.AddRows(sv.RowCount - 1, 1);
                //往上复制一行
                sv.CopyRange(7, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < 3; i++)
                {
                    sv.Cells[sv.RowCount - 2, i].Text = "";
                }

                for (int i = 3; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.RowCount - 2, i].Text = "";
                }
            }
        }
        /// <summary>
        /// 增附表附件(G112000)
        /// </summary>
        private void AddLineG112000QD()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;

            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8021)
            {

                // Adds a final row; only its columns 1 and 2 are blanked, and SetHcG112000QD
                // renumbers column 0.
                sv.AddRows(sv.RowCount - 1, 1);
                //往上复制一行
                sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);

                for (int i = 1; i < 3; i++)
                {
                    sv.Cells[sv.RowCount - 1, i].Text = "";
                }
                SetHcG112000QD();
            }
        }
        #endregion
        #region 公式
        /// <summary>
        /// 新增行公式
        /// </summary>
        private void AddLineFormula()
        {
            // Rewrites formulas after row changes for 8013, 8018 and 8010. A1 references count
            // rows from one, so a zero-based row index r is written as r + 1.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == (int)EnumOD_SB_UISZDM.eZBDM8013)
            {
                #region  G110000公式
                int rowEnd = sv.RowCount;
                int zongHJWGL = GetG110000rowStartLJ();

                if (sv.RowCount == (int)EnumGLRowChoose_13._13)
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == (int)EnumGLColumnChoose_13._8)
                        {
                            sv.Cells[zongHJWGL - 1, i].Formula = "ROUND(K8/G8,2)";
                            sv.Cells[sv.RowCount - 1, i].Formula = "ROUND(K13/G13,2)";

                        }
                        else if (i == (int)EnumGLColumnChoose_13._9)
                        {
                            sv.Cells[zongHJWGL - 1, i].Formula = "ROUND(L8/H8,2)";
                            sv.Cells[sv.RowCount - 1, i].Formula = "ROUND(L13/H13,2)";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == (int)EnumGLColumnChoose_13._8)
                        {
                            // The header index equals the A1 number of the row above it, the
                            // formula's own row: with the header at index 7, row index 6 gets
                            // ROUND(K7/G7,2); the last row likewise uses RowCount.
                            sv.Cells[zongHJWGL - 1, i].Formula = "ROUND(K" + zongHJWGL + "/G" + zongHJWGL + ",2)";
                            sv.Cells[sv.RowCount - 1, i].Formula = "ROUND(K" + sv.RowCount + "/G" + sv.RowCount + ",2)";
                        }
                        else if (i == (int)EnumGLColumnChoose_13._9)
                        {
                            sv.Cells[zongHJWGL - 1, i].Formula = "ROUND(L" + zongHJWGL + "/H" + zongHJWGL + ",2)";
                            sv.Cells[sv.RowCount - 1, i].Formula = "ROUND(L" + sv.RowCount + "/H" + sv.RowCount + ",2)";
                        }
                    }
                }
                #endregion
            }

            if ((int)(sv.Tag) == (int)EnumOD_SB_UISZDM.eZBDM8018)
            {
                #region  G114010公式(平均后支付金额)
                int rowEnd = sv.RowCount;

                for (int i = 7; i < rowEnd - 1; i++)
                {
                    // The A1 row number is the 0-based index i plus one, so index 7 refers to
                    // sheet row 8, its own row.
                    sv.Cells[i, 3].Formula = "B" + (i + 1) + " + C" + (i + 1);

                }
                #endregion
            }
            if ((int)(sv.Tag) == (int)EnumOD_SB_UISZDM.eZBDM8010)
            {
                #region  G107000公式
                int rowEnd = sv.RowCount;
                int BNDRelLineCount = GetG107000StartLJ();

                // The button row sums A1 rows 5 up to its own index, i.e. zero-based rows 4 to
                // index - 1: a button at index 7 gets SUM(G5:G7).
                if (BNDRelLineCount > 5)
                {
                    sv.Cells[BNDRelLineCount, (int)EnumGLColumnChoose._6].Formula = "SUM(G5:G" + BNDRelLineCount + ")";
                    sv.Cells[BNDRelLineCount, (int)EnumGLColumnChoose._7].Formula = "SUM(H5:H" + BNDRelLineCount + ")";
                }
                // The last row sums A1 rows from index + 2 to rowEnd - 1, i.e. zero-based rows
                // after the button row up to the second to last: with 11 rows and the button at 7,
                // SUM(G9:G10) covers rows 8 and 9.
                if (rowEnd - BNDRelLineCount > 3)
                {
                    sv.Cells[rowEnd - 1, (int)EnumGLColumnChoose._6].Formula = "SUM(G" + (BNDRelLineCount + 2) + ":G" + (rowEnd - 1) + ")";
                    sv.Cells[rowEnd - 1, (int)EnumGLColumnChoose._7].Formula = "SUM(H" + (BNDRelLineCount + 2) + ":H" + (rowEnd - 1) + ")";
                }
                #endregion
            }

        }
        /// <summary>
        /// 获取存放G110000行开始位置
        /// </summary>
        /// <returns></returns>
        private int GetG110000rowStartLJ()
        {
            // Returns the index of the row whose column-0 text is "200参与方信息" (200 participant
            // information), the enum row when it is absent, and 0 when the active sheet is not
            // 8013. Like the other locators it reads the active sheet only.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)EnumOD_SB_UISZDM.eZBDM8013) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, (int)(EnumGLColumnChoose._0)].Text.Trim() == "200参与方信息") return i;
            }
            return (int)(EnumGLRowChoose_13._6);
        }
        /// <summary>
        /// 获取存放G110000_子表300行开始位置
        /// </summary>
        /// <returns></returns>
        private int GetG110000_300rowStartLJ()
        {
            // Same search for the 300 header, with its own enum fallback.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)EnumOD_SB_UISZDM.eZBDM8013) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, (int)(EnumGLColumnChoose._0)].Text.Trim() == "300本年度存在非协议参与方使用协议成果情况") return i;
            }
            return (int)(EnumGLRowChoose_13._13);
        }

        /// <summary>
        /// 获取存放G107000的行开始位置
        /// </summary>
        /// <returns></returns>
        private int GetG107000StartLJ()
        {
            // Returns the first row whose column-1 cell type is ButtonCellType, found by class
            // name; that row splits the borrowing and lending blocks. Other codes return 0.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != (int)EnumOD_SB_UISZDM.eZBDM8010) return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                string s = sv.Cells[i, (int)(EnumGLColumnChoose._1)].CellType.GetType().Name;
                if (sv.Cells[i, (int)(EnumGLColumnChoose._1)].CellType.GetType().Name == "ButtonCellType")
                {
                    return i;
                }
            }
            return (int)(EnumGLRowChoose_10._5);
        }


        /// <summary>
        /// 获取G107000融出部分的行数
        /// </summary>
        /// <returns></returns>
        private int GetG107000HbCount2()
        {
            // Measures from the last button row, not the first: it returns RowCount - 1 minus that
            // index, so with 12 rows and the last button at 7 the result is 4.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)EnumOD_SB_UISZDM.eZBDM8010) return 0;
            int RelLineCount = 0;
            int RelLineCount2 = 0;

            int RelLineCount10 = 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                string s = sv.Cells[i, (int)(EnumGLColumnChoose._1)].CellType.GetType().Name;
                if (sv.Cells[i, (int)(EnumGLColumnChoose._1)].CellType.GetType().Name == "ButtonCellType")
                {
                    RelLineCount = i;
                }

            }
            RelLineCount2 = sv.RowCount - 1;
            RelLineCount10 = RelLineCount2 - RelLineCount;
            return RelLineCount10;
        }
        /// <summary>
        /// 获取存放G000000_200行开始位置
        /// </summary>
        /// <returns></returns>
        private int GetG000000_200rowStartLJ()
        {
            // The locators for the 200, 300 and 400 headers of 8002 search column 0 for the exact
            // header text and fall back to enum rows when the text is absent.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)EnumOD_SB_UISZDM.eZBDM8002) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, (int)(EnumGLColumnChoose._0)].Text.Trim() == "200企业内部部门信息") return i;
            }
            return (int)(EnumGLRowChoose_0._22);
        }

        /// <summary>
        /// 获取存放G000000行开始位置
        /// </summary>
        /// <returns></returns>
        private int GetG000000_300rowStartLJ()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)EnumOD_SB_UISZDM.eZBDM8002) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, (int)(EnumGLColumnChoose._0)].Text.Trim() == "300企业高级管理人员信息") return i;
            }
            return (int)(EnumGLRowChoose_0._27);
        }

        /// <summary>
        /// 获取存放G000000行开始位置
        /// </summary>
        /// <returns></returns>
        private int GetG000000_400rowStartLJ()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)EnumOD_SB_UISZDM.eZBDM8002) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, (int)(EnumGLColumnChoose._0)].Text.Trim() == "400企业股东信息（前五位）") return i;
            }
            return (int)(EnumGLRowChoose_0._32);
        }

        /// <summary>
        /// 获取存放G100000行开始位置
        /// </summary>
        /// <returns></returns>
        private int GetG100000rowStartLJ()
        {
            // Header text "300成本分摊协议信息" (300 cost-sharing agreement information) on sheet 8003.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)EnumOD_SB_UISZDM.eZBDM8003) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, (int)(EnumGLColumnChoose._0)].Text.Trim() == "300成本分摊协议信息") return i;
            }
            return (int)(EnumGLRowChoose_0._23);
        }

        /// <summary>
        /// 获取存放G109000行开始位置
        /// </summary>
        /// <returns></returns>
        private int GetG109000_200rowStartLJ()
        {
            // G109000 section locators on sheet 8012, following the same pattern.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)EnumOD_SB_UISZDM.eZBDM8012) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, (int)(EnumGLColumnChoose._0)].Text.Trim() == "200权益性投资股息、红利分配情况") return i;
            }
            return (int)(EnumGLRowChoose_0._18);
        }

        /// <summary>
        /// 获取存放G109000行开始位置
        /// </summary>
        /// <returns></returns>
        private int GetG109000_300rowStartLJ()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)EnumOD_SB_UISZDM.eZBDM8012) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, (int)(EnumGLColumnChoose._0)].Text.Trim() == "300权益性投资股息、红利分配给前5位股东情况") return i;
            }
            return (int)(EnumGLRowChoose_0._23);
        }

        /// <summary>
        /// 在重新设置（工作表G000000）的行号
        /// </summary>
        private void SetHcG000000()
        {
            // Numbers column 0 of sections 200 and 300 from 1, starting two rows below each
            // header: with headers at 22 and 27, rows 24, 25 and 26 become 1, 2 and 3.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;
            int rowLJStart = GetG000000_200rowStartLJ();
            int rowLJStart2 = GetG000000_300rowStartLJ();
            int rowLJStart3 = GetG000000_400rowStartLJ();
            int rowLJStart10 = GetG107000StartLJ();
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8002)
            {
                for (int i = 0; i < rowLJStart2 - rowLJStart - 2; i++)
                {
                    sv.Cells[rowLJStart + 2 + i, (int)(EnumGLColumnChoose._0)].Text = (i + 1).ToString();
                }

                for (int i = 0; i < rowLJStart3 - rowLJStart2 - 2; i++)
                {
                    sv.Cells[rowLJStart2 + 2 + i, (int)(EnumGLColumnChoose._0)].Text = (i + 1).ToString();
                }
            }
        }

        /// <summary>
        /// 在重新设置（工作表G107000）的行号
        /// </summary>
        /// <returns></returns>
        private void SetHcG107000()
        {
            // Numbers column 0 from row 4 to the end in one run across both blocks, button and
            // total rows included, then labels column 1: rows above the button row as borrowed
            // funds, rows after it except the last as lent funds. With 11 rows and the button at
            // 7, rows 4 to 10 get 1 to 7.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;

            int rowLJStart10 = GetG107000StartLJ();

            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8010)
            {
                for (int i = 0; i < rowEnd - 4; i++)
                {
                    sv.Cells[i + 4, (int)(EnumGLColumnChoose._0)].Text = (i + 1).ToString();
                }
                for (int i = 0; i < rowLJStart10 - 4; i++)
                {
                    sv.Cells[i + 4, (int)(EnumGLColumnChoose._1)].Text = "关联融入资金（全部）";
                }
                for (int i = rowLJStart10 + 1; i < rowEnd - 1; i++)
                {
                    sv.Cells[i, (int)(EnumGLColumnChoose._1)].Text = "关联融出资金（全部）";
                }



            }
        }
        /// <summary>
        /// 在重新设置（工作表G110000）的行号
        /// </summary>
        /// <returns></returns>
        private void SetHcG110000()
        {
            // rowEnd is the 200 header index here. Below the enum threshold rows 5 up to it get
            // zero-padded numbers, so row 5 reads "01"; otherwise plain numbers start at the enum
            // row. The second section is numbered from 1 starting four rows after the header.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = GetG110000rowStartLJ();
            int rowLJStart = GetG110000_300rowStartLJ();
            int rowEndAll = sv.RowCount;
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8013)
            {
                if (rowEnd < (int)(EnumGLRowChoose_13._15))
                {
                    for (int i = 5; i < rowEnd; i++)
                    {
                        sv.Cells[i, (int)(EnumGLColumnChoose._0)].Text = string.Format("0{0}", (i - 4));
                    }
                }
                else
                {
                    for (int i = ((int)(EnumGLRowChoose_13._14)); i < rowEnd; i++)
                    {
                        sv.Cells[i, (int)(EnumGLColumnChoose._0)].Text = (i - 4).ToString();

                    }
                }
                for (int i = 1; i < rowLJStart - rowEnd - 3; i++)
                {
                    sv.Cells[rowEnd + 3 + i, (int)(EnumGLColumnChoose._0)].Text = i.ToString();

                }
            }
        }
        /// <summary>
        /// 在重新设置（工作表G112000_中国母公司）的行号
        /// </summary>
        /// <returns></returns>
        private void SetHcG112000QD()
        {
            // Numbers column 0 from row 4 on: with 7 rows, rows 4, 5 and 6 get 1, 2 and 3.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            int rowEnd = sv.RowCount;
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8021)
            {
                for (int i = 1; i <= rowEnd - 4; i++)
                {
                    sv.Cells[i + 3, (int)(EnumGLColumnChoose._0)].Text = i.ToString();

                }

            }
        }
        #endregion
        #region 获取函数
        /// <summary>
        /// 获取存放关联交易表（工作表A860）的行号（D）
        /// </summary>
        /// <returns></returns>
        private int GetCKFGLIndex()
        {
            // Returns the first row of sheet 860 whose column 0 holds the given heading; with no
            // such sheet or heading the result is 0.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.eZBDM860)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }


            int FirstRow = 0;
            for (int i = 0; i < sv.Rows.Count; i++)
            {
                if (sv.Cells[i, (int)EnumGLColumnChoose._0].Text == "四、占进口采购总额10%以上的境外采购对象及其交易")
                {
                    FirstRow = i;
                    break;
                }
            }
            return FirstRow;
        }
        #endregion
        #region 删行
        /// <summary>
        /// 删行
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            // Deletion mostly removes a fixed row at the end of a section rather than the active
            // row; only sheet 840 removes the active row. Each code keeps a minimum row count.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null) return;
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            //对关联关系表
            if ((int)sv.Tag == 840)
            {
                fpSpread1.StopCellEditing();

                // On 840 the active row goes when the sheet has more rows than the enum minimum
                // and the row lies after the header rows and before the last row.
                if (sv.RowCount > (int)(EnumGLRowChoose_0._6) && sv.ActiveCell.Row.Index < sv.RowCount - 1 && sv.ActiveCell.Row.Index > ((int)(EnumGLRowChoose_0._3)))
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
            }

            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8002)
            {
                int rowEnd = sv.RowCount;

                int rowLJStart = GetG000000_200rowStartLJ();
                int rowLJStart2 = GetG000000_300rowStartLJ();
                int rowLJStart3 = GetG000000_400rowStartLJ();


                // On 8002 the last row of section 200 goes only when the active row is in that
                // section and the 200 and 300 headers are more than 5 rows apart.
                if ((rowLJStart2 - rowLJStart) > 5)
                {
                    if (sv.ActiveRowIndex > rowLJStart + 1 && sv.ActiveRowIndex < rowLJStart2)
                    {
                        sv.RemoveRows(rowLJStart2 - 1, 1);
                    }
                }
                fpSpread1.StopCellEditing();

            }

            // On 8004 the last row goes while more than 5 rows remain, the same five rows
            // extraction keeps.
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8004)
            {
                if (sv.RowCount > 5)
                    sv.RemoveRows(sv.RowCount - 1, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                fpSpread1.StopCellEditing();

            }

            // On 8003 the second to last row goes while more than 27 rows remain, so the final row
            // stays.
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8003)
            {
                if (sv.RowCount > 27)
                    sv.RemoveRows(sv.RowCount - 2, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                fpSpread1.StopCellEditing();

            }

            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8013)
            {
                int zongHJWGL = GetG110000rowStartLJ();
                int zongHJWGL2 = GetG110000_300rowStartLJ();
                // On 8013 the row above the 200 header goes when the active row is in the first
                // section and that section exceeds its minimum; the second section loses the row
                // two above the 300 header under similar enum limits.
                if (sv.RowCount > 14
                    && zongHJWGL > (int)(EnumGLRowChoose_13._6) && (sv.ActiveRowIndex >= (int)(EnumGLRowChoose_13._5)
                    && sv.ActiveRowIndex < zongHJWGL))
                {

                    if ((zongHJWGL - ((int)(EnumGLRowChoose_13._5))) > 1)
                    {
                        sv.RemoveRows(zongHJWGL - 1, 1);
                    }

                }

                if (zongHJWGL2 > (int)(EnumGLRowChoose_13._13)
                    && (zongHJWGL2 - zongHJWGL) > ((int)(EnumGLRowChoose_13._7))
                    && (sv.ActiveRowIndex >= GetG110000rowStartLJ() + ((int)(EnumGLRowChoose_13._3))
                    && sv.ActiveRowIndex < GetG110000_300rowStartLJ()))
                {
                    if ((zongHJWGL2 - zongHJWGL - ((int)(EnumGLRowChoose_13._3))) > ((int)(EnumGLRowChoose_13._2)))
                    {
                        sv.RemoveRows(zongHJWGL2 - 2, 1);
                    }


                }
                fpSpread1.StopCellEditing();

            }

            // On 8021, 8018 and 8019 the last or second to last row goes down to the listed
            // minimums, with a message once the minimum is reached.
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8021)
            {
                if (sv.RowCount > (int)(EnumGLRowChoose_21._5))
                    sv.RemoveRows(sv.RowCount - 1, 1);//全国总机构
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                fpSpread1.StopCellEditing();
            }
            //新增114010
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8018)
            {
                if (sv.RowCount > 8)
                    sv.RemoveRows(sv.RowCount - 1, 1);
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }

                fpSpread1.StopCellEditing();
            }

            //新增114020
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8019)
            {
                if (sv.RowCount > 9)
                    sv.RemoveRows(sv.RowCount - 2, 1);

                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
                fpSpread1.StopCellEditing();
            }


        }
        #endregion
        /// <summary>
        /// Left empty; tsbAddLine_Click calls it after every insertion.
        /// </summary>
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 表格点击事件-调出编码选择列表
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Opens modal code pickers for particular cells by sheet code, each given fpSpread1
            // and the clicked coordinates and owned by this form: country, currency or industry
            // codes.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            #region
            if ((int)fpSpread1.ActiveSheet.Tag == 8002)
            {
                int rowEnd = sv.RowCount;

                int rowLJStart = GetG000000_200rowStartLJ();
                int rowLJStart2 = GetG000000_300rowStartLJ();
                int rowLJStart3 = GetG000000_400rowStartLJ();

               
                #region 境外国家编码
                if (e.Column == (int)EnumGLColumnChoose._2 && e.Row == (int)EnumGLRowChoose_0._20)
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }

                if (e.Column == (int)EnumGLColumnChoose._4 && (e.Row >= (int)EnumGLRowChoose_0._4 && e.Row <= (int)EnumGLRowChoose_0._5))
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Column == (int)EnumGLColumnChoose._3 && ((e.Row >= rowLJStart2 + 2 && e.Row <= rowLJStart3) || (e.Row >= (rowLJStart3 + 2) && e.Row <= (rowEnd - 1))))
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                #endregion 境外国家编码
                #region 邦号
                if (e.Column == (int)EnumGLColumnChoose._4 && (e.Row >= (int)EnumGLRowChoose_0._7 && e.Row <= (int)EnumGLRowChoose_0._8))
                {
                    frmOD_BB_DM_HBDM frm = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Column == (int)EnumGLColumnChoose._8 && e.Row == (int)EnumGLRowChoose_0._18)
                {
                    frmOD_BB_DM_HBDM frm = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Column == (int)EnumGLColumnChoose._8 && e.Row == (int)EnumGLRowChoose_0._8)
                {
                    frmOD_BB_DM_HYDM frm = new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                    frm.hydmCD = "4";//企业适用详细国民经济行业代码位数为4位数
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                #endregion 邦号
            }
            #endregion
            #region G101000
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.eZBDM8004)
            {
                #region 境外国家编码
                if (e.Column == (int)EnumGLColumnChoose._3 && e.Row > (int)EnumGLRowChoose_0._3)
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                #endregion
            }
            #endregion
            #region  G109000
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.eZBDM8012)
            {
                #region 境外国家编码
                if (e.Column == (int)EnumGLColumnChoose._3 && (e.Row >= (int)EnumGLRowChoose_0._25 && e.Row <= (int)EnumGLRowChoose_0._29))
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                #endregion
            }
            #endregion
            #region G110000
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.eZBDM8013)
            {
                int rowLJStart = GetG110000rowStartLJ();
                int rowLJStart2 = GetG110000_300rowStartLJ();
                int rowEnd = fpSpread1.ActiveSheet.RowCount;
                #region 境外国家编码
                if (e.Column == (int)EnumGLColumnChoose._3 && e.Row > rowLJStart + ((int)EnumGLRowChoose_13._3))
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                #endregion
                #region 邦号
                if (e.Column == (int)EnumGLColumnChoose_13._7 || e.Column == (int)EnumGLColumnChoose_13._10 || e.Column == (int)EnumGLColumnChoose_13._13)
                {

                    if ((e.Row > (int)EnumGLRowChoose_13._4 && e.Row < rowLJStart) || (e.Row > rowLJStart + ((int)EnumGLRowChoose_13._3) && e.Row < rowEnd - ((int)EnumGLRowChoose_13._3)))
                    {
                        frmOD_BB_DM_HBDM frm = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                }
                #endregion
            }
            #endregion
            #region G112000
            // On this form's own sheet, country pickers open for column 7 of rows 2 and 3, the
            // cells LoadG112000 fills from ZCDZGJ and JYDZGJ; currency and industry pickers open
            // at cells given by enum positions.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.eZBDM8015)
            {
                if (e.Row == (int)EnumGLRowChoose_15._9 && e.Column == (int)EnumGLColumnChoose_15._12)
                {
                    frmOD_BB_DM_HBDM frm = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                #region 境外国家编码
                if (e.Column == 7 && (e.Row == 2 || e.Row == 3))
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                #endregion 境外国家编码
                #region 邦号
                if (e.Row == (int)EnumGLRowChoose_15._5 && (e.Column == (int)EnumGLColumnChoose_15._6 || e.Column == (int)EnumGLColumnChoose_15._11))
                {
                    frmOD_BB_DM_HBDM frm = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                #endregion
                #region 行业编码
                if (e.Column == (int)EnumGLColumnChoose._1 && e.Row == (int)EnumGLRowChoose_15._7 && e != null)
                {
                    frmOD_BB_DM_HYDM frm = new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                #endregion 行业编码

            }
            #endregion
            #region 国家编码（G114010特许权使用费和特许经营费向境外支付情况表）
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.eZBDM8018)
            {
                #region 境外国家编码
                if (e.Column == (int)EnumGLColumnChoose._0 && e.Row > (int)EnumGLRowChoose_0._6)
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                #endregion
            }
            #endregion
            #region 国家编码（G114020工程、劳务和其他特定工作作业情况表）
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.eZBDM8019)
            {
                #region 境外国家编码
                if (e.Column == (int)EnumGLColumnChoose._0 && (e.Row > (int)EnumGLRowChoose_0._6 && e.Row < sv.RowCount - 1))
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// 按钮点击事件-增删融通资金行
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // For sheet 8010, the clicked button's cell Tag picks the action: AddRR and AddRC
            // insert borrowing or lending rows, DelRR removes the row above the first button row
            // while that row is past index 5, and DelRC removes the second to last row while more
            // than three rows follow the button row. Numbering is redone after any button.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            #region 融通资金申报表
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8010)
            {
                int rowEnd = sv.RowCount;
                int BNDRelLineCount = GetG107000StartLJ();
                if (e != null)
                {
                    string sTag = fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag.ToString();
                    switch (sTag)
                    {
                        case "AddRR":
                            AddLineG107000RR();
                            break;
                        case "DelRR":

                            if (GetG107000StartLJ() > 5)
                            {
                                sv.RemoveRows(GetG107000StartLJ() - 1, 1);//融入方信息
                            }
                            break;
                        case "AddRC":
                            AddLineG107000RC();
                            break;
                        case "DelRC":
                            if ((rowEnd - GetG107000StartLJ()) > 3)
                            {
                                sv.RemoveRows(rowEnd - 2, 1);//融出方信息
                            }
                            break;
                        default:
                            break;
                    }
                    SetHcG107000();
                }

                fpSpread1.StopCellEditing();

            }
            #endregion
        }

        /// <summary>
        /// 按钮编辑事件
        /// </summary>
        private void fpSpread1_EditModeStarting(object sender, FarPoint.Win.Spread.EditModeStartingEventArgs e)
        {
            // On 8002, rows 10 to 17 in columns 1 and 2 form one group in which a single cell
            // holds a choice: starting to edit one reads its int value, sets the eight group cells
            // to -1, then restores the edited cell. A blank or non-numeric cell throws while
            // parsing, the catch swallows it, and the group is left unchanged.
            try
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 8002)
                {
                    int RowIndexA = 0;
                    int ColumnIndexA = 0;
                    RowIndexA = fpSpread1.ActiveSheet.ActiveRowIndex;//点击的位置
                    ColumnIndexA = fpSpread1.ActiveSheet.ActiveColumnIndex;//点击的位置

                    if (RowIndexA >= 10 && RowIndexA <= 17 && (ColumnIndexA == 1 || ColumnIndexA == 2))
                    {
                        int intKK = int.Parse(fpSpread1.ActiveSheet.Cells[RowIndexA, ColumnIndexA].Value.ToString());
                        fpSpread1.ActiveSheet.Cells[10, 2].Value = -1;
                        fpSpread1.ActiveSheet.Cells[11, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[12, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[13, 2].Value = -1;
                        fpSpread1.ActiveSheet.Cells[14, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[15, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[16, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[17, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[RowIndexA, ColumnIndexA].Value = intKK; //赋值
                    }
                }

            }
            catch
            {


            }
        }
        #endregion

        /// <summary>
        /// Hands the form and the full-screen button to FullScreenForm.FullUnFull.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }


        #region 权限控制
        /// <summary>
        /// 根据申报状态锁定表格
        /// </summary>
        public void UpdateSBState()
        {
            // Reapplies the same declaration lock that tsbDeclare_Click and each sheet load apply.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.eSBSZLB_CW).ToString(), OD_SB_Date.YearString);
        }
        #endregion

        private void frmOD_GL_G112000_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape runs the same handler as the full-screen button.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// 保存前验证表信息
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool CheckDataBJ(FarPoint.Win.Spread.SheetView sv)
        {
            #region 更新组成单元 公式值缓冲区
            string Year = OD_SB_Date.YearString;

            //获取表BXH
            OD_BB_BSY G102000BSY =BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8002, Year);

            OD_BB_BSY G104000BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8005, Year);

            OD_BB_BSY G106000BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8006, Year);

            OD_BB_BSY G103000BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8007, Year);

            OD_BB_BSY G102000BSY1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8008, Year);

            OD_BB_BSY G104000BSY1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8009, Year);

            OD_BB_BSY G106000BSY1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8010, Year);

            OD_BB_BSY G103000BSY1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.eZBDM8011, Year);
            #endregion

            //表头验证
            if ((int)(sv.Tag) == (int)EnumOD_SB_UISZDM.eZBDM8003)
            {
                // Only sheet 8003 is checked. Columns 2, 3 and 5 of row pairs are read as
                // decimals; when any value of a pair is not zero, the table holding its details
                // must be visible. A non-zero row 5 column 2 with the 8005 table not selected
                // shows a warning and blocks the save.
                decimal SR2_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 2].Text);
                decimal SR3_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text);
                decimal SR5_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text);

                decimal SR22_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 2].Text);
                decimal SR23_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 3].Text);
                decimal SR25_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 5].Text);

                decimal ZC2_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 2].Text);
                decimal ZC3_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 3].Text);
                decimal ZC5_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 5].Text);

                decimal ZC22_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 2].Text);
                decimal ZC23_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 3].Text);
                decimal ZC25_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 5].Text);

                decimal FY2_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 2].Text);
                decimal FY3_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text);
                decimal FY5_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text);

                decimal FY22_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 2].Text);
                decimal FY23_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 3].Text);
                decimal FY25_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 5].Text);

                decimal WL2_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 2].Text);
                decimal WL3_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 3].Text);
                decimal WL5_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 5].Text);

                decimal WL22_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 2].Text);
                decimal WL23_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 3].Text);
                decimal WL25_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 5].Text);

                decimal WZ2_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 2].Text);
                decimal WZ3_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 3].Text);
                decimal WZ5_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 5].Text);

                decimal WZ22_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 2].Text);
                decimal WZ23_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 3].Text);
                decimal WZ25_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 5].Text);

                decimal GZ2_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 2].Text);
                decimal GZ3_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 3].Text);
                decimal GZ5_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 2].Text);
                decimal YY2_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 3].Text);


              
                decimal YY22_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 2].Text);
                decimal YY23_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 3].Text);
                decimal YY25_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 5].Text);

                decimal FZ2_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 2].Text);
                decimal FZ3_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 3].Text);
                decimal FZ5_EndCount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 5].Text);

                // Row pairs 5-6, 7-8, 9-10, 11-12 and 13-14 map to codes 8005 to 8009, and the
                // last groups to 8010 and 8011; the first failing group returns false.
                if (SR2_EndCount != 0 || SR3_EndCount != 0 || SR5_EndCount != 0 ||
                    SR22_EndCount != 0 || SR23_EndCount != 0 || SR25_EndCount != 0)
                {

                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8005) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第1行第1，2，4列数据和第2行第1，2，4列数据不全部为0时，需要填写表G102000，请选择并填写表G102000");
                        return false;
                    }
                }
                if (ZC2_EndCount != 0 || ZC3_EndCount != 0 || ZC5_EndCount != 0 ||
                    ZC22_EndCount != 0 || ZC23_EndCount != 0 || ZC25_EndCount != 0)
                {

                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8006) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第3行第1，2，4列数据和第4行第1，2，4列数据不全部为0时，需要填写表G103000，请选择并填写表G103000");
                        return false;
                    }
                }
                if (FY2_EndCount != 0 || FY3_EndCount != 0 || FY5_EndCount != 0 ||
                    FY22_EndCount != 0 || FY23_EndCount != 0 || FY25_EndCount != 0)
                {

                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8007) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第5行第1，2，4列数据和第6行第1，2，4列数据不全部为0时，需要填写表G104000，请选择并填写表G104000");
                        return false;
                    }
                }
                if (WL2_EndCount != 0 || WL3_EndCount != 0 || WL5_EndCount != 0 ||
                    WL22_EndCount != 0 || WL23_EndCount != 0 || WL25_EndCount != 0)
                {

                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8008) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第7行第1，2，4列数据和第8行第1，2，4列数据不全部为0时，需要填写表G105000，请选择并填写表G105000");
                        return false;
                    }
                }
                if (WZ2_EndCount != 0 || WZ3_EndCount != 0 || WZ5_EndCount != 0 ||
                    WZ22_EndCount != 0 || WZ23_EndCount != 0 || WZ25_EndCount != 0)
                {

                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8009) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第9行第1，2，4列数据和第10行第1，2，4列数据不全部为0时，需要填写表G106000，请选择并填写表G106000");
                        return false;
                    }
                }
                if (GZ2_EndCount != 0 || GZ3_EndCount != 0 || GZ5_EndCount != 0 ||
                    YY2_EndCount != 0)
                {

                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8010) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第11行第1，2，4列数据和第12行第1，2，4列数据不全部为0时，需要填写表G107000，请选择并填写表G107000");
                        return false;
                    }
                }
                if (YY22_EndCount != 0 || YY23_EndCount != 0 || YY25_EndCount != 0 ||
                    FZ2_EndCount != 0 || FZ3_EndCount != 0 || FZ5_EndCount != 0)
                {

                    if (IFCZ((int)EnumOD_SB_UISZDM.eZBDM8011) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第13行第1，2，4列数据和第14行第1，2，4列数据不全部为0时，需要填写表G108000，请选择并填写表G108000");
                        return false;
                    }
                }
            }

            return true;

        }

        /// <summary>
        /// 保存前验证表信息
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool CheckData(FarPoint.Win.Spread.SheetView sv)
        {
            // Returns false at the first problem after showing its message, so the order of the
            // checks decides which message the user sees.
            int i;

            //特殊表头验证
            if ((int)(sv.Tag) == (int)EnumOD_SB_UISZDM.eZBDM8015)
            {
                try
                {
                    // Each of the four choice cells must hold a value that parses as a
                    // non-negative int; -1, as written for no choice, and an empty cell, whose
                    // null Value throws in ToString and is caught, both ask the user to choose.
                    if (int.Parse((sv.Cells[8, 1].Value).ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "独立法人没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "独立法人没有选择，请选择！");
                    return false;
                }
                try
                {
                    if (int.Parse((sv.Cells[8, 8]).Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "独立核算没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "独立核算没有选择，请选择！");
                    return false;
                }
                try
                {
                    if (int.Parse((sv.Cells[8, 12].Value).ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "编制个别财务报表没有选择，请选择！");
                        return false;
                    }

                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "编制个别财务报表没有选择，请选择！");
                    return false;

                }
                try
                {
                    if (int.Parse((sv.Cells[9, 1].Value).ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "上市公司没有选择，请选择！");
                        return false;
                    }

                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "上市公司没有选择，请选择！");
                    return false;

                }
                // Required cells are tested for exactly empty text, so a cell holding only spaces
                // passes these checks; the taxpayer ID may be empty but not longer than 20
                // characters after trimming.
                if (sv.Cells[2, 1].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "纳税人名称没有填写，请您填写");
                    sv.Cells[2, 1].Text = "";
                    return false;
                }
                if (!string.IsNullOrEmpty(sv.Cells[3, 1].Text.Trim()) && sv.Cells[3, 1].Text.Trim().Length > 20)
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n报告人纳税人识别号有不符合验证规则的,纳税人识别号长度应小于等于20位，请重新录入。");
                    return false;
                }
                if (sv.Cells[2, 7].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "注册地址国家（地区）没有填写，请您填写");
                    sv.Cells[2, 7].Text = "";
                    return false;
                }
                if (sv.Cells[3, 7].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "经营地址国家（地区）没有填写，请您填写");
                    sv.Cells[3, 7].Text = "";
                    return false;
                }
                if (sv.Cells[5, 1].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 适用所得税性质的税种名称没有填写，请您填写");
                    sv.Cells[5, 1].Text = "";
                    return false;
                }
                if (sv.Cells[5, 3].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 实际税负没有填写，请您填写");
                    sv.Cells[5, 3].Text = "";
                    return false;
                }
                if (sv.Cells[5, 6].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 注册资本币种没有填写，请您填写");
                    sv.Cells[5, 6].Text = "";
                    return false;
                }
                if (sv.Cells[5, 11].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 投资总额币种没有填写，请您填写");
                    sv.Cells[5, 11].Text = "";
                    return false;
                }
                if (sv.Cells[6, 3].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 享受所得税性质的税种的税收优惠没有填写，请您填写");
                    sv.Cells[6, 3].Text = "";
                    return false;
                }
                if (sv.Cells[7, 1].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 适所属行业没有填写，请您填写");
                    sv.Cells[7, 1].Text = "";
                    return false;
                }
                if (sv.Cells[7, 6].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 所在国纳税年度起始日期没有填写，请您填写");
                    sv.Cells[7, 6].Text = "";
                    return false;
                }
                if (sv.Cells[7, 11].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 所在国纳税年度截止日期没有填写，请您填写");
                    sv.Cells[7, 11].Text = "";
                    return false;
                }
                if (sv.Cells[8, 5].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 法定代表人或负责人没有填写，请您填写");
                    sv.Cells[8, 5].Text = "";
                    return false;
                }
                if (sv.Cells[9, 12].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 记账本位币没有填写，请您填写");
                    sv.Cells[9, 12].Text = "";
                    return false;
                }
                // A comparison of nullable dates is false when either is null, so an unparsable
                // date passes this check; otherwise a start after the end is refused.
                DateTime? Kaishi1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[7, 6].Text);
                DateTime? Jieshu1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[7, 11].Text);
                if (Kaishi1 > Jieshu1)
                {
                    MessageEx.ShowOkMsg("系统提示", " 所在国纳税年度起始日期应小于等于所在国纳税年度截止日期");
                    return false;
                }
                if (sv.Cells[4, 1].Text.Trim().ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 经营范围，请您填写");
                    return false;
                }

            }
            // On 8021, column 2 is required on every row from index 4 on; the message numbers rows
            // from 1, so index 4 is row 1.
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.eZBDM8021)
            {
                for (i = 1; i < sv.RowCount; i++)
                {
                    if (string.IsNullOrEmpty(sv.Cells[i + 3, 2].Text))
                    {
                        MessageEx.ShowOkMsg("系统提示", "第" + i + "行纳税人名称没有填写，请您填写");
                        return false;
                    }
                }

            }
            return true;

           
        }
    }
}
