// The TaxManagement forms (065) call this class without importing Dalneren.ClassLib; the alias reaches it.
global using TS_SX_TextToCode = Pelbevio.eTax.Dalneren.ClassLib.TS_SX_TextToCode;

using System;

namespace Pelbevio.eTax.Dalneren.ClassLib
{
    /// <summary>
    /// 报文取值：空值转成报文里用的空串、0 或 0.00，日期转成 yyyy-MM-dd
    /// </summary>
    public class TS_SX_TextToCode
    {
        /// <summary>
        /// null 转为空串
        /// </summary>
        public static string TS_NULLToEmpty(string strText)
        {
            if (strText == null) return string.Empty;
            return strText;
        }

        /// <summary>
        /// null 或 DBNull 转为空串，其余取 ToString()
        /// </summary>
        public static string TS_ObjectToString(object objValue)
        {
            if (objValue == null || objValue == DBNull.Value) return string.Empty;
            return objValue.ToString();
        }

        /// <summary>
        /// 空值转为 0（标识、序号类字段）
        /// </summary>
        public static string TS_NULLTo0(string strText)
        {
            if (string.IsNullOrEmpty(strText) || strText.Trim() == string.Empty) return "0";
            return strText;
        }

        /// <summary>
        /// 空值转为 0.00（金额类字段）
        /// </summary>
        public static string TS_NULLToF0(string strText)
        {
            if (string.IsNullOrEmpty(strText) || strText.Trim() == string.Empty) return "0.00";
            return strText;
        }

        /// <summary>
        /// 日期文本转为 yyyy-MM-dd；空值或不是日期的文本转为空串
        /// </summary>
        public static string TS_DATE(string strText)
        {
            DateTime dt;
            if (string.IsNullOrEmpty(strText) || !DateTime.TryParse(strText.Trim(), out dt)) return string.Empty;
            return dt.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 身份证件类型名称转代码（OD_BB_TextToCode 的代码表）
        /// </summary>
        public static string TS_DM_SFZJLX(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_SFZJLX(strMC);
        }

        /// <summary>
        /// 扣款状态名称转代码（查询条件，用于 like）：全部转为 %，其余按缴款信息查询界面的列表顺序取代码
        /// </summary>
        public static string TS_DM_KKZT(string strMC)
        {
            switch (strMC)
            {
                case "状态不明": return "0";
                case "成功": return "1";
                case "失败": return "2";
                case "扣款锁定": return "3";
                case "接受回执成功": return "4";
                default: return "%";
            }
        }

        // 以下代码表取自建安项目登记表的下拉项（代码与名称）；不在表中的代码转为空串

        /// <summary>
        /// 计税方法代码转名称
        /// </summary>
        public static string TS_STR_JSFS(string strDM)
        {
            switch (strDM)
            {
                case "01": return "简易";
                case "02": return "一般";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 项目性质代码转名称
        /// </summary>
        public static string TS_STR_XMXZ(string strDM)
        {
            switch (strDM)
            {
                case "01": return "路";
                case "02": return "桥";
                case "03": return "房屋";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 项目类别代码转名称
        /// </summary>
        public static string TS_STR_XMLB(string strDM)
        {
            switch (strDM)
            {
                case "01": return "建筑";
                case "02": return "安装";
                case "03": return "装饰";
                case "04": return "修缮";
                case "05": return "其他";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 承包方式代码转名称
        /// </summary>
        public static string TS_STR_CBFS(string strDM)
        {
            switch (strDM)
            {
                case "01": return "全包";
                case "02": return "半包";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 收款方式代码转名称
        /// </summary>
        public static string TS_STR_SFKFS(string strDM)
        {
            switch (strDM)
            {
                case "01": return "按周期结算";
                case "04": return "按固定日期结算";
                case "03": return "其他方式";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 周期结算周期代码转名称
        /// </summary>
        public static string TS_STR_ZQJSZQ(string strDM)
        {
            switch (strDM)
            {
                case "01": return "月";
                case "02": return "季";
                case "03": return "半年";
                case "04": return "一年";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 付款项目的项目性质代码转名称（与项目性质同一代码表）
        /// </summary>
        public static string TS_STR_FKXMXZ(string strDM)
        {
            return TS_STR_XMXZ(strDM);
        }
    }
}
