/*
 * Turns a declaration type name from the form into its SZLB value. It does this by looking up a
 * fixed record code for that name and reading SZLB from the returned model, and names it does not
 * recognise give an empty string.
 */
using System.Resources;
using System.Windows.Forms;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using NPOI.HSSF.Util;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_Declare : Form
    {
        /// <summary>
        /// Names are matched exactly, character for character, including the full-width brackets
        /// and hyphens in some labels, so a name that differs in any character falls through to the
        /// default branch.
        /// </summary>
        private string getSZLB(string SZ)
        {
            // A null SZ matches no case label, so it also ends in the default branch rather than
            // throwing.
            switch (SZ)
            {
                case "营业税":
                    // Each branch creates a new BLL object and fetches the model again, so each
                    // call makes one lookup. SZLB is read straight from the result, so a record
                    // must exist for the code.
                    return BLLInstance.CreateTS_BB_BXX().GetModel(20301001).SZLB.ToString();
                case "附加税费":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(20901001).SZLB.ToString();
                case "资源税":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(20703001).SZLB.ToString();
                case "房产税":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(21001001).SZLB.ToString();
                case "土地使用税":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(21201002).SZLB.ToString();
                case "土地增值税":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(21301001).SZLB.ToString();
                case "车船税":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(21401001).SZLB.ToString();
                case "车船税代收代缴":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(21402001).SZLB.ToString();
                case "印花税":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(21101001).SZLB.ToString();
                case "烟叶税":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(22001001).SZLB.ToString();
                case "耕地占用税":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(21801001).SZLB.ToString();
                case "契税":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(21901001).SZLB.ToString();
                case "文化事业建设费":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(22601001).SZLB.ToString();
                case "政府基金（费）-其他":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(20002001).SZLB.ToString();
                case "政府基金（费）-残疾人就业保障金":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(20001001).SZLB.ToString();
                case "委托代征":
                    // The codes differ in length from branch to branch. Each is passed unchanged
                    // to GetModel, so it must match the stored key exactly.
                    return BLLInstance.CreateTS_BB_BXX().GetModel(1501).SZLB.ToString();
                case "代扣代缴":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(29901001).SZLB.ToString();
                case "环保税申报表（A表）":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(10121000).SZLB.ToString();
                case "环保税申报表（B表）":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(10121006).SZLB.ToString();
                case "非税收入通用申报":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(30149).SZLB.ToString();
                case "石油特别收益金申报":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(30710).SZLB.ToString();
				case "所得税":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(530).SZLB.ToString();
				case "财务报表":
                    return BLLInstance.CreateTS_BB_BXX().GetModel(941).SZLB.ToString();
                // Callers get an empty string rather than null when the name is not in this list,
                // so they must treat an empty result as no match.
                default:
                    return "";
            }
        }
    }
}
