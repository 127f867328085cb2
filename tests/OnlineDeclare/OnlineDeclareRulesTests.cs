/*
 * Checks rules of the class library with direct calls, with no form shown. These cover cell text
 * read as numbers, percents and dates, taxpayer-scoped settings, the extract formula evaluator, an
 * in-form check on an empty period, and the taxpayer-info XML node. Tests that replace
 * PublicInfo.Sys_Comp restore it in a finally. Those that open a database copy also clear the
 * SQLite pools before the copy is disposed.
 */
using System;
using System.Globalization;
using System.Threading;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;

namespace Pelbevio.eTax.Tests.ODClassLib
{
    /// <summary>
    /// Rules of the OnlineDeclare class library that the declaration forms rest on: the cell-text
    /// conversions of OD_DataConvert, the per-taxpayer settings of OD_SB_Config, and the formula arithmetic of
    /// OD_SB_ExtractCheck.CalculateResult that fills extracted cells.
    /// </summary>
    public class OnlineDeclareRulesTests
    {
        [Fact]
        public void CellTextToNumbersTreatsPlaceholdersAsZeroAndRoundsHalfAwayFromZero()
        {
            // Placeholder marks, null and text that is not a number all read as 0 rather than
            // throwing.
            Assert.Equal(0m, OD_DataConvert.GetDecimalFromCellText("--"));
            Assert.Equal(0m, OD_DataConvert.GetDecimalFromCellText("*"));
            Assert.Equal(0m, OD_DataConvert.GetDecimalFromCellText(null));
            Assert.Equal(0m, OD_DataConvert.GetDecimalFromCellText("abc"));
            Assert.Equal(-12.5m, OD_DataConvert.GetDecimalFromCellText("-12.5"));

            // 2.345 to 2 places gives 2.35 and -2.345 gives -2.35, so a midpoint moves away from
            // zero.
            Assert.Equal(2.35m, OD_DataConvert.GetDecimalFromCellTextWithXSWS("2.345", 2));
            Assert.Equal(-2.35m, OD_DataConvert.GetDecimalFromCellTextWithXSWS("-2.345", 2));

            // The plain integer reading truncates; the typed one rounds to even, and a single-choice cell that does
            // not parse reads -1 (not chosen), unlike a blank one (0).
            Assert.Equal(3, OD_DataConvert.GetInt32FromCellText("3.9"));
            // -3.9 gives -3: the fraction is dropped toward zero, not floored to -4.
            Assert.Equal(-3, OD_DataConvert.GetInt32FromCellText("-3.9"));
            Assert.Equal(2, OD_DataConvert.GetInt32FromCellText("2.5", "danxuanxiang"));
            Assert.Equal(4, OD_DataConvert.GetInt32FromCellText("3.5", "danxuanxiang"));
            Assert.Equal(-1, OD_DataConvert.GetInt32FromCellText("x", "danxuanxiang"));
            Assert.Equal(0, OD_DataConvert.GetInt32FromCellText(" ", "danxuanxiang"));
        }

        [Fact]
        public void PercentAndDateTextConversions()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            // Invariant culture makes percent and date texts come out the same on any machine. The
            // culture belongs to the thread, so it is restored in finally.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // Without a percent sign the text is read as a percent number: 12.5 becomes 0.125.
                Assert.Equal(0.125m, OD_DataConvert.GetPercentToDecimalFromCellTextNoBFH("12.5"));
                // The WithBFH reading needs the "%" sign; the bare "12.5" reads 0.
                Assert.Equal(0m, OD_DataConvert.GetPercentToDecimalFromCellTextWithBFH("12.5"));
                Assert.Equal(0.125m, OD_DataConvert.GetPercentToDecimalFromCellTextWithBFH("12.5%"));
                // The reverse direction: 0.07 becomes 7.
                Assert.Equal(7m, OD_DataConvert.GetDecimalToPercentFromCellTextNoBFH("0.07"));
                Assert.Equal("12.5%", OD_DataConvert.GetDecimalToPercentFromCellTextWithBFH("0.125"));
                // A placeholder formats as "0%", not as an error.
                Assert.Equal("0%", OD_DataConvert.GetDecimalToPercentFromCellTextWithBFH("--"));

                // Period bounds of a month: first day, last day (leap February), and the blank date.
                Assert.Equal("2024-02-01", OD_DataConvert.GetDatetimeToString10_01(new DateTime(2024, 2, 17)));
                // February of a leap year ends on the 29th.
                Assert.Equal("2024-02-29", OD_DataConvert.GetDatetimeToString10_31(new DateTime(2024, 2, 3)));
                // A date already on the month's last day stays unchanged.
                Assert.Equal("2023-04-30", OD_DataConvert.GetDatetimeToString10_31(new DateTime(2023, 4, 30)));
                Assert.Equal("2024-03-05", OD_DataConvert.GetDatetimeToString10(new DateTime(2024, 3, 5)));
                // "--" stands for no date and gives 1900-01-01, the same value
                // GetDatetimeFromCellText gives for text it cannot parse.
                Assert.Equal("1900-01-01", OD_DataConvert.GetDatetimeToString10("--"));
                Assert.Equal(new DateTime(1900, 1, 1), OD_DataConvert.GetDatetimeFromCellText("not a date"));
                // The literal text "null" reads as an empty string.
                Assert.Equal("", OD_DataConvert.GetStringFromCellText("null"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void SettingsAreReadForTheCurrentTaxpayerOnly()
        {
            Sys_Comp savedComp = PublicInfo.Sys_Comp;
            // Settings are kept in the database, so this test opens a copy and drops it at the
            // end.
            using (new StartingDbCopy())
            {
                try
                {
                    OD_SB_Config config = new OD_SB_Config();
                    PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "91000000000000000A" };
                    // A setting never stored reads as an empty string, not null.
                    Assert.Equal("", config.GetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项));

                    config.SetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项, "30");
                    // This overload writes for the named taxpayer without changing
                    // PublicInfo.Sys_Comp.
                    config.SetValue("91000000000000000B", EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项, "10");
                    config.SetValue(EnumOD_SB_Config.ZZ_ZB_YZL, "0.03");
                    Assert.Equal("30", config.GetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项));
                    Assert.Equal("0.03", config.GetValue(EnumOD_SB_Config.ZZ_ZB_YZL));

                    // Writing again replaces the value; the other taxpayer keeps its own.
                    config.SetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项, "10");
                    Assert.Equal("10", config.GetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项));
                    PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "91000000000000000B" };
                    Assert.Equal("10", config.GetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项));
                    // ZZ_ZB_YZL was only written for taxpayer A, so B reads it as empty.
                    Assert.Equal("", config.GetValue(EnumOD_SB_Config.ZZ_ZB_YZL));
                }
                finally
                {
                    PublicInfo.Sys_Comp = savedComp;
                    // Closes pooled SQLite connections so none keeps the copy's file open when the
                    // using block disposes it.
                    System.Data.SQLite.SQLiteConnection.ClearAllPools();
                }
            }
        }

        [Fact]
        public void ExtractFormulasFollowPrecedenceParenthesesAndSigns()
        {
            // Multiplication binds first: 3 * 4 = 12, then 2 + 12 = 14.
            Assert.Equal(14d, OD_SB_ExtractCheck.CalculateResult("2 + 3 * 4"));
            Assert.Equal(20d, OD_SB_ExtractCheck.CalculateResult("( 2 + 3 ) * 4"));
            // Left to right: (10 - 4) - 3 = 3, not 10 - (4 - 3) = 9.
            Assert.Equal(3d, OD_SB_ExtractCheck.CalculateResult("10 - 4 - 3"));
            // (8 / 2) / 2 = 2, not 8 / (2 / 2) = 8.
            Assert.Equal(2d, OD_SB_ExtractCheck.CalculateResult("8 / 2 / 2"));
            // A leading minus negates the number after it: -5 + 2.
            Assert.Equal(-3d, OD_SB_ExtractCheck.CalculateResult("- 5 + 2"));
            // A binary minus followed by a unary one: 10 - (-5) = 15.
            Assert.Equal(15d, OD_SB_ExtractCheck.CalculateResult("10 - - 5"));
            // A unary minus inside parentheses: 3 * (-2).
            Assert.Equal(-6d, OD_SB_ExtractCheck.CalculateResult("3 * ( - 2 )"));
            Assert.Equal(42.5d, OD_SB_ExtractCheck.CalculateResult("42.5"));
        }

        [Fact]
        public void VatInFormChecksRunForAPeriodWithoutASavedMainTable()
        {
            Sys_Comp savedComp = PublicInfo.Sys_Comp;
            using (new StartingDbCopy())
            {
                try
                {
                    PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "91000000000000000A" };
                    // Nothing is saved for that period, and the checks are expected to return an
                    // empty result rather than fail.
                    Assert.Empty(OD_SB_ExtractCheck.CheckBNGX("增值税", "2026-03"));
                }
                finally
                {
                    PublicInfo.Sys_Comp = savedComp;
                    System.Data.SQLite.SQLiteConnection.ClearAllPools();
                }
            }
        }

        [Fact]
        public void TaxpayerInfoNodeNamesTheRepresentativesDocumentType()
        {
            Sys_Comp savedComp = PublicInfo.Sys_Comp;
            try
            {
                PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "91000000000000000A", FxDjrq = new DateTime(2018, 3, 1), FxFddbrhfzrhyzxm = "张三", FxFddbrhfzrhyzsfzjzlDm = "201" };
                System.Xml.XmlNode node = FxXmlTemp.GetJbxxNode();
                Assert.Equal("张三", node["frxm"].InnerText);
                // The document-type code 201 set on the company appears by name in the node.
                Assert.Equal("居民身份证", node["fddbrsfzjlxmc"].InnerText);
            }
            finally
            {
                PublicInfo.Sys_Comp = savedComp;
            }
        }
    }
}
