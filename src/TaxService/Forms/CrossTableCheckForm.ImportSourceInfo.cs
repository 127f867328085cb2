/*
 * Checks imported rows of the environmental tax return against the filing period and the source
 * data files in the application folder. pd_yf compares only the row's month with the months of
 * periodStart and periodEnd, which init_var sets. Get_syxx_dr finds the row's source in fb_0.XML,
 * then its item in fb_1.XML, and returns the code of the first check that fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB
    {
        /// <summary>
        /// 导入行的月份是否在本次申报属期内（属期起止所在年份的月份区间）：在为 "1"，否则 "0"
        /// </summary>
        private string pd_yf(string yf)
        {
            int month;
            // A null, blank or non-numeric month counts as outside the period.
            if (!int.TryParse((yf ?? "").Trim(), out month))
                return "0";
            // Both bounds are yyyyMMdd, so characters 4–5 are the month. For 20171001 to 20171231
            // the range is 10 to 12, and yf "11" gives "1". Years are not compared.
            int start = Convert.ToInt32(periodStart.Substring(4, 2));
            int end = Convert.ToInt32(periodEnd.Substring(4, 2));
            return (month >= start && month <= end) ? "1" : "0";
        }

        /// <summary>
        /// 核对导入行的税源（fb_0.XML 税源信息、fb_1.XML 大气水污染物采集信息）：
        /// "1" 税源编号不存在，"7" 税源有效期不在属期内，"2" 税源下没有该征收品目，
        /// "4" 征收品目没有污染当量值，"5" 执行标准浓度值与采集信息不符，"0" 通过
        /// </summary>
        /// <param name="yf">月份</param>
        /// <param name="pwdl">污染物类别（A 大气、W 水）</param>
        /// <param name="sybh">税源编号</param>
        /// <param name="zspm">征收品目</param>
        /// <param name="jsff">污染物排放量计算方法</param>
        /// <param name="zyfp">污染当量值</param>
        /// <param name="bznd">执行标准浓度值</param>
        /// <param name="lx">行的征收品目单元格</param>
        private string Get_syxx_dr(string yf, string pwdl, string sybh, string zspm, string jsff, string zyfp, string bznd, string lx)
        {
            List<string> syuuids = new List<string>();
            bool inPeriod = false;
            XmlDocument doc0 = new XmlDocument();
            doc0.Load(Path.Combine(Application.StartupPath, "fb_0.XML"));
            foreach (XmlNode node in doc0.DocumentElement.GetElementsByTagName("HjbhsSyxxGridlb"))
            {
                XmlElement el = (XmlElement)node;
                XmlNodeList uuid = el.GetElementsByTagName("syuuid");
                XmlNodeList hg = el.GetElementsByTagName("hgbhssybh");
                XmlNodeList lb = el.GetElementsByTagName("zywrwlbDm");
                // A source is taken only when it has exactly one uuid and exactly one number, and
                // that number equals sybh. A source with no category element matches any pwdl.
                if (uuid.Count != 1 || hg.Count != 1 || hg[0].InnerText != sybh)
                    continue;
                if (lb.Count == 1 && lb[0].InnerText != pwdl)
                    continue;
                syuuids.Add(uuid[0].InnerText);
                string q = el.GetElementsByTagName("syyxqq")[0].InnerText;
                string z = el.GetElementsByTagName("syyxqz")[0].InnerText;
                // Dates such as 2018-01-01 become 20180101, so each stored date must be at least
                // 10 characters.
                q = q.Substring(0, 4) + q.Substring(5, 2) + q.Substring(8, 2);
                z = z.Substring(0, 4) + z.Substring(5, 2) + z.Substring(8, 2);
                // One in-period source among several with the same number is enough.
                if (Pd_sysq(q, z, yf) != "0")
                    inPeriod = true;
            }
            // An unknown number returns "1" before the period is checked.
            if (syuuids.Count == 0)
                return "1";
            if (!inPeriod)
                return "7";

            XmlElement found = null;
            XmlDocument doc1 = new XmlDocument();
            doc1.Load(Path.Combine(Application.StartupPath, "fb_1.XML"));
            foreach (XmlNode node in doc1.DocumentElement.GetElementsByTagName("DqswrwjcxxcjGridlb"))
            {
                XmlElement el = (XmlElement)node;
                XmlNodeList uuid = el.GetElementsByTagName("syuuid");
                XmlNodeList pm = el.GetElementsByTagName("zspmDm");
                // The first item row under any matched source is used, even if that source is out
                // of period.
                if (uuid.Count == 1 && pm.Count == 1 && syuuids.Contains(uuid[0].InnerText) && pm[0].InnerText == zspm)
                {
                    found = el;
                    break;
                }
            }
            if (found == null)
                return "2";
            if (TS_DataConvert.GetDecimalFromCellText(zyfp) == 0)
                return "4";
            XmlNodeList bz = found.GetElementsByTagName("bzndz");
            // The concentration check is skipped when either the entered value or the stored value
            // is empty.
            if (bznd != "" && bz.Count == 1 && bz[0].InnerText != ""
                && TS_DataConvert.GetDecimalFromCellText(bz[0].InnerText) != TS_DataConvert.GetDecimalFromCellText(bznd))
                return "5";
            return "0";
        }
    }
}
