// The TaxService forms and the TaxService module read this enum through their own ClassLib namespace; in the one-assembly
// build this alias gives every file the OnlineDeclare.ClassLib enum under its plain name.
global using EnumMonthSeasonYear = Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 申报期类型：月、季、年（与 Sys_Comp.CW_YJNBZ、QYSDSYJBZ 的 1/2/3 相同）；按次申报为 4。
    /// 同一值的其他写法是各窗体沿用的名称。
    /// </summary>
    public enum EnumMonthSeasonYear
    {
        MSY = 0,        //未定

        Month = 1,      //月
        MONTH = 1, month = 1, _Month = 1, 月 = 1, 月度 = 1, 月报 = 1, 按月 = 1, 月申报 = 1, 月份 = 1, 按月申报 = 1,
        M_Month = 1, MonthSeasonYear_Month = 1, EnumMonth = 1, CurrentMonth = 1, cs当月 = 1, MonthYear = 1,
        月报50000 = 1, S312 = 1, SY = 1,

        Season = 2,     //季
        SEASON = 2, season = 2, _Season = 2, 季 = 2, 季度 = 2, 季报 = 2, 按季 = 2, 季申报 = 2, 季度申报 = 2, 按季申报 = 2,
        Quarter = 2, quarter = 2, Quater = 2, Jidu = 2, JD = 2, M_Season = 2, SeasonDeclare = 2, SeasonTrim = 2,
        SeasonYear = 2, MonthSeasonYear_Season = 2, EnumSeason = 2, 季报125000 = 2, S311 = 2, JY = 2,

        Year = 3,       //年
        YEAR = 3, _year = 3, 年 = 3, 年度 = 3, 年报 = 3, 年申报 = 3, 按年 = 3, 按年申报 = 3, ANNUAL = 3, ND = 3, Y = 3,
        MonthSeasonYear_Year = 3, EnumYear = 3, 汇算清缴 = 3,

        Times = 4,      //按次
        其他 = 4, HalfMonth = 4
    }
}
