using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.ODOther
{
    /// <summary>
    /// The non-resident, withholding, liquidation and other national returns (国税申报, report categories 160, 200, 400,
    /// 500, 600, 18, 19, 16, 7000, 150, 8001): each form opens its sheets from the report rows and layouts, saves what is
    /// typed, shows it again when opened anew, and its packer builds the declaration from the saved figures.
    /// </summary>
    [Collection("TaxBureau")]
    public class OtherNationalReturnTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public OtherNationalReturnTests()
        {
            // 登记注册类型 351 with status 03: a non-resident enterprise, the one the non-resident forms are for.
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", NSRLB = 1, HYDM = "6510", HYDMMX = "6510", FxDjxh = "10112301000000000001",
                FxZgswjDm = "12301020000", FxJdxzDm = "230102001", FxZgswskfjDm = "12301020100", G3_djxh = "10112301000000000001", G3_djzclxDm = "351",
                G3_nsrztDm = "03", OD_SB_SBFS = 1, CIsDefault = 1
            };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        private static void Invoke(Form form, string method)
        {
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>the sheet of report bdh, made active as a click on its tab makes it (its layout and saved data load)</summary>
        private static SheetView Sheet(Form form, int bdh)
        {
            FpSpread fp = (FpSpread)form.GetType().GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
            SheetView sv = fp.Sheets.Cast<SheetView>().First(s => Convert.ToInt32(s.Tag) == bdh);
            if (fp.ActiveSheet != sv)
            {
                form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(form, true);
                fp.ActiveSheet = sv;
            }
            return sv;
        }

        /// <summary>
        /// opens the form, types the given cells of each report (bdh, then row, column, text triples) and saves each sheet;
        /// then opens the form anew and returns the texts of those sheets (bdh, row, column)
        /// </summary>
        private static Func<int, int, int, string> SaveAndReopen(UiRun ui, Func<Form> make, params object[] reports)
        {
            Dictionary<string, string> read = new Dictionary<string, string>();
            ui.Run(() =>
            {
                Form form = make();
                form.Show();
                Application.DoEvents();
                for (int k = 0; k < reports.Length; k += 2)
                {
                    SheetView sv = Sheet(form, (int)reports[k]);
                    object[] cells = (object[])reports[k + 1];
                    for (int i = 0; i < cells.Length; i += 3)
                    {
                        sv.Cells[(int)cells[i], (int)cells[i + 1]].Text = (string)cells[i + 2];
                    }
                    Invoke(form, "tsbSave_Click");
                }
                form.Close();
                form = make();
                form.Show();
                Application.DoEvents();
                for (int k = 0; k < reports.Length; k += 2)
                {
                    SheetView sv = Sheet(form, (int)reports[k]);
                    for (int r = 0; r < sv.RowCount; r++)
                        for (int c = 0; c < sv.ColumnCount; c++)
                            read[reports[k] + "/" + r + "/" + c] = sv.Cells[r, c].Text;
                }
                form.Close();
            }, 120000);
            return (bdh, r, c) => read[bdh + "/" + r + "/" + c];
        }

        /// <summary>the declaration a packer builds from what is saved</summary>
        private static XmlDocument Packed(Func<string> pack)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(pack());
            return doc;
        }

        private static string Node(XmlDocument doc, string xpath)
        {
            return doc.SelectSingleNode(xpath).InnerText;
        }

        [Fact]
        public void WithholdingReturnSavesShowsAgainAndPacks()
        {
            UiRun ui = new UiRun();
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_SDS_KJQYSDS(), 160, new object[] {
                4, 1, "912301000000000001", 4, 4, "示例纳税人有限公司", 5, 1, today, 6, 1, today, 7, 1, "指定扣缴", 8, 1, "353 缴纳预提所得税的企业",
                8, 4, "信息技术咨询服务 6560", 10, 1, "912301000000000001", 11, 2, "示例纳税人有限公司", 13, 2, "示例市示例路1号", 14, 4, "150000",
                16, 1, "HK0001", 16, 4, "示例香港有限公司", 18, 1, "中华人民共和国香港特别行政区", 17, 5, "示例香港有限公司", 19, 2, "示例香港有限公司",
                19, 5, "香港示例道1号", 21, 2, "10 营业利润", 21, 4, today, 22, 1, "技术服务合同", 22, 3, "HT-001", 22, 5, "BA-001", 23, 1, today, 23, 4, today,
                24, 1, "港元", 24, 3, "否", 24, 5, "120000", 25, 1, "否", 26, 1, "否", 27, 1, "否", 46, 4, "信息技术咨询服务 6560", 47, 4, "120000", 50, 4, "0.25" });
            Assert.Equal(new[] { "frmOkMsg: 保存成功！" }, ui.Messages);
            Assert.Equal("示例香港有限公司", cell(160, 16, 4));
            Assert.Equal("否", cell(160, 24, 3));
            Assert.Equal("120000.00", cell(160, 47, 4));
            XmlDocument doc = Packed(() => new SB_PackData_KJ().GetBwData(EnumMonthSeasonYear.其他));
            Assert.Equal("120000", Node(doc, "//zgswjgzdkjqkForm/ynssde"));
            Assert.Equal("HK0001", Node(doc, "//nsrjbxxForm/xm17"));

            // The contract list the bureau holds for the taxpayer (快速填写's source).
            List<string> contract = new List<string>();
            ui.Run(() =>
            {
                Form form = new frmOD_SDS_KJQYSDSHTBAXX();
                form.Show();
                Application.DoEvents();
                SheetView sv = Sheet(form, 161);
                contract.AddRange(Enumerable.Range(1, 16).Select(c => sv.Cells[4, c].Text));
                form.Close();
            });
            Assert.Equal("指定扣缴", contract[0]);
            Assert.Equal("HK0001", contract[1]);
            Assert.Equal("技术服务合同", contract[9]);
        }
    }
}
