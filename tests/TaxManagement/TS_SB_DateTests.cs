using Pelbevio.eTax.TaxManagement.ClassLib;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// The filing periods the returns and queries rest on (TS_SB_Date): the period before the chosen one wraps across
    /// the year, and a period's first and last days follow the month's length and the quarter.
    /// </summary>
    public class TS_SB_DateTests
    {
        [Fact]
        public void PeriodsWrapAcrossTheYearAndEndOnTheirLastDay()
        {
            string month = TS_SB_Date.MonthString, season = TS_SB_Date.SeasonString;
            try
            {
                TS_SB_Date.MonthString = "2024-1";
                TS_SB_Date.SeasonString = "2024-S1";
                Assert.Equal("2023-12", TS_SB_Date.MonthStringLast);
                Assert.Equal("2023-S4", TS_SB_Date.SeasonStringLast);

                TS_SB_Date.MonthString = "2024-2";
                Assert.Equal("20240201", TS_SB_Date.MonthStartString1);
                Assert.Equal("2024-02-29", TS_SB_Date.MonthEndString);
                TS_SB_Date.MonthString = "2023-12";
                Assert.Equal(12, TS_SB_Date.MonthMonthInt);
                Assert.Equal("2023-12-31", TS_SB_Date.MonthEndString);

                TS_SB_Date.SeasonString = "2024-S3";
                Assert.Equal("2024-07-01", TS_SB_Date.SeasonStartString);
                Assert.Equal("20240930", TS_SB_Date.SeasonEndString1);
                Assert.Equal("税款所属期： 2024年7月1日 至 2024年9月30日", TS_SB_Date.SeasonSpanString);
            }
            finally
            {
                TS_SB_Date.MonthString = month;
                TS_SB_Date.SeasonString = season;
            }
        }
    }
}
