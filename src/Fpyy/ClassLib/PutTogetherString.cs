/*
 * Builds two kinds of text for invoice work and returns each as a string without running or
 * sending it: Oracle SQL query strings and TaxML XML request documents. The SQL builders join
 * fixed clauses and insert most caller text through EscapeSql, either through string.Format
 * placeholders or by direct concatenation; an integer flag picks the invoice table and column, and
 * lists of ids become IN lists. The XML builders either append elements to a StringBuilder with
 * values passed through EscapeXml, or load a template from Properties.Resources into an
 * XmlDocument, set node texts by path through XmlOpr.GetNodeByPath, reparse the result as an
 * XElement and add repeated child rows under every matching container in the template namespace.
 * Besides their arguments, many methods read shared static values from PublicInfo.Sys_Comp and
 * FxParm and stamp today's date from DateTime.Now. No method keeps state between calls, so they
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security;
using System.Xml;
using domain = Pelbevio.eTax.Fpyy.Model;
using Pelbevio.eTax.Common.Model;
using System.Xml.Linq;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.Fpyy.ClassLib
{
    /// <summary>
    /// All members are static and the class has no fields. Each method only assembles a string;
    /// executing the SQL or sending the XML is left to the caller, and a result depends only on the
    /// arguments, on the shared values read from PublicInfo.Sys_Comp and FxParm, and on the current
    /// date.
    /// </summary>
    public class PutTogetherString
    {
        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps a value inside its quoted SQL literal, so O'Brien
            // becomes O''Brien. Null passes through unchanged, and string.Format writes a null
            // argument as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 转义XML文本中的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeXml(object value)
        {
            // SecurityElement.Escape replaces the five XML special characters < > & " and ' with
            // entities. Null stays null, and concatenating null yields an empty element body.
            return value == null ? null : SecurityElement.Escape(value.ToString());
        }

        #region 拼接jac文件查询
        //拼接jac文件查询
        public static string PutTogetherCXBJ(string djxh, string sssx)
        {
            // The outer select repeats the three column names, so the caller sees tjsj, swsxmc and
            // ztmc. The derived table is aliased x so that rownum can be applied to its already
            // ordered rows. {0} and {1} are filled later by string.Format.
            string tmp = "select tjsj,swsxmc,ztmc from ( ";
            // Both code tables are inner joins, so a record whose swsxdm or clzt has no row in
            // dm_dzswj_swsx or dm_dzswj_zt is dropped and can never be returned as the latest row.
            tmp = tmp + " select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ";
            // Rows are sorted by tjsj descending inside the subquery, and rownum is applied
            // outside it. The result is therefore the most recent submission, not an arbitrary
            // row. Statuses 08 to 11 are excluded before sorting.
            tmp = tmp + " and t.djxh='{0}' and t.swsxdm = '{1}' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1 ";
            // djxh fills {0} and sssx fills {1}. string.Format reads braces only in the format
            // text and not in its arguments, so escaped values of any content are inserted exactly
            // as they are.
            return string.Format(tmp, EscapeSql(djxh), EscapeSql(sssx));
        }
        #endregion

        #region 拼接查询纳税人识别号语句
        //拼接查询纳税人识别号语句
        public static string GetNsrSBHSQL(string strdjxh)
        {
            // to_char brings bgqnr to a character type so that it can be combined by union with
            // nsrsbh. union also removes duplicates, so an unchanged id appears once.
            string tmp = " select to_char(a.bgqnr) nsrsbh    from hx_dj.dj_bgdjmx a ";
            // {0} takes the djxh. The first branch reads change records of that djxh, and the
            // second branch reads its current registration row.
            tmp = tmp + " where a.djxh = '{0}' ";
            // Only change rows whose bgxm_dm is '001' contribute an old value. Rows for other
            // changed items are ignored.
            tmp = tmp + " and a.bgxm_dm = '001' ";
            // The result column is named nsrsbh, because a union takes its column names from its
            // first query.
            tmp = tmp + " union ";
            tmp = tmp + " select s.nsrsbh ";
            tmp = tmp + "  from hx_dj.dj_nsrxx s ";
            // The second branch needs no to_char because nsrsbh is read directly. If the djxh has
            // no change rows, the result is just the current nsrsbh. If neither table has a row,
            // the result is empty.
            tmp = tmp + " where s.djxh='{1}'";
            // The same djxh fills both {0} and {1}.
            return string.Format(tmp, EscapeSql(strdjxh), EscapeSql(strdjxh));
        }
        #endregion

        #region 查询开票预警情况信息语句
        /// <summary>
        /// 查询开票预警情况信息语句
        /// </summary>
        /// <param name="dtValue">查询时间</param>
        /// <param name="IsBig">是否大额</param>
        /// <param name="lstNsrSBH">纳税人识别号集合</param>
        /// <param name="BflagZP">发票种类</param>
        /// <returns></returns>
        public static string SKFPYJCX(DateTime[] dtValue, int IsBig, List<string> lstNsrSBH, int BflagZP)
        {
            // Delegates with the arguments in the same order, so the rules of SKFPYJ_FP on
            // BflagZP, IsBig, dtValue and the id list apply unchanged.
            return SKFPYJ_FP(dtValue, IsBig, lstNsrSBH, BflagZP);
        }
        #endregion

        #region 查询开票预警语句
        /// <summary>
        /// 查询开票预警语句
        /// </summary>
        /// <param name="dtValue">查询时间</param>
        /// <param name="IsBig">是否大额</param>
        /// <param name="lstStrNsrSbh">纳税人识别号集合</param>
        /// <param name="BflagZP">发票种类</param>
        /// <returns></returns>
        public static string SKFPYJ_FP(DateTime[] dtValue, int IsBig, List<string> lstStrNsrSbh, int BflagZP)
        {
            // tmp collects the seller-id filter. Each branch below starts it with the column name
            // and " in ", and the quoted id list is appended after the branches.
            string tmp = "";
            // strJe holds a bare column name that receives the "a." alias when the inner select is
            // built, so the default je ends up as a.je.
            string strJe = "je";
            // Unlike strJe, strSe carries its own "a." alias. This lets type 7 replace the whole
            // expression with the literal 0, which the inner select then names se.
            string strSe = "a.se";
            // This default is the same table that type 0 assigns again below.
            string strTableName = " etax.dzdz_fpxx_ptfp ";
            // BflagZP selects the invoice table and the column holding the seller's id. Types 2,
            // 4, 5 and 6 use xfsh, type 3 uses nsrsbh, and the rest use xfsbh. Types 5 and 6 read
            // the same table.
            if (BflagZP == 0)
            {
                strTableName = " etax.dzdz_fpxx_ptfp ";
                tmp = tmp + " and a.xfsbh in ";
            }
            else if (BflagZP == 1)
            {
                strTableName = " etax.dzdz_fpxx_zzsfp ";
                tmp = tmp + " and a.xfsbh in ";
            }
            else if (BflagZP == 2)
            {
                strTableName = " etax.dzdz_fpxx_dzfp ";
                tmp = tmp + " and a.xfsh in ";
            }
            else if (BflagZP == 3)
            {
                strTableName = " etax.dzdz_fpxx_jdcfp ";
                tmp = tmp + " and a.nsrsbh in ";
                // Type 3 reads the amount from cjfy and the tax from zzsse instead of je and se.
                // Types 5, 6 and 7 read the amount from jshj, and type 7 uses a constant 0 as its
                // tax.
                strJe = "cjfy";
                strSe = "a.zzsse";//汽车的税金
            }
            else if (BflagZP == 4)
            {
                strTableName = " etax.dzdz_fpxx_txffp  ";
                tmp = tmp + " and a.xfsh in ";
            }
            else if (BflagZP == 5)
            {
                strTableName = " etax.dzdz_fpxx_jsfp ";
                tmp = tmp + " and a.xfsh in ";
                strJe = "jshj";
            }
            else if (BflagZP == 6)
            {
                strTableName = " etax.dzdz_fpxx_jsfp ";
                tmp = tmp + " and a.xfsh in ";
                strJe = "jshj";
            }
            else if (BflagZP == 7)
            {
                // ETAX in upper case names the same schema as the lower-case etax used by the
                // other branches, because Oracle folds unquoted names to upper case.
                strTableName = " ETAX.dzdz_fpxx_escfp ";
                strSe = "0";
                strJe = "jshj";
                tmp = tmp + " and a.xfsbh in ";
            }
            else if (BflagZP == 8)
            {
                // Oracle folds unquoted names to upper case, so etax.dzdz_fpxx_PTfp and
                // etax.dzdz_fpxx_ptfp are one table. Types 0 and 8 therefore query the same data
                // with the same xfsbh filter.
                strTableName = " etax.dzdz_fpxx_PTfp ";
                tmp = tmp + " and a.xfsbh in ";
            }
            // The parenthesis opened here is closed after the ids. For type 0 with ids A and B the
            // filter becomes " and a.xfsbh in ( 'A','B') ".
            tmp = tmp + " ( ";
            string strSh = string.Empty;
            foreach (string strNsrSbh in lstStrNsrSbh)
            {
                // Each id is escaped, wrapped in single quotes and followed by a comma. A null id
                // becomes the empty literal '', because EscapeSql returns null and concatenating
                // null adds nothing.
                strSh = strSh + "'" + EscapeSql(strNsrSbh) + "',";
            }
            // Every id was written with a trailing comma, so only the last one is removed. For ids
            // A and B the list reads 'A','B'. With an empty list nothing is removed and the clause
            // reads "in ( )".
            strSh = strSh.EndsWith(",") ? strSh.Remove(strSh.Length - 1, 1) : strSh;
            tmp = tmp + strSh;
            tmp = tmp + ") ";
            // xh is the constant 1 and zs is the constant text '1' on every output row. The outer
            // sum(a.se) and sum(a.je) read the inner aliases se and je. For type 3 they therefore
            // total zzsse and cjfy, and for type 7 sum(a.se) adds zeros and gives 0.
            string data = "select  distinct 1 xh,a.kpyf,";
            // Counting distinct fpdm || fphm counts each invoice once even if it appears on
            // several rows. Concatenating the code and the number gives one key per invoice.
            data = data + " a.bssj ,count(distinct a.fpdm || a.fphm) fpfs,sum(a.se) se,sum(a.je) je, a.fpzlmc, max(rn) yjfs,'1' zs,a.fpzl_dm ";
            // rownum is numbered inside the inner query before grouping. max(rn) per group in the
            // outer select therefore yields the highest row number that fell into that group.
            data = data + " from (select rownum rn,a.kpyf, to_char(trunc(a.kprq), 'yyyy-mm-dd') bssj, a.fpdm,a.fphm," + strSe + " se, a." + strJe + " je,b.fpzlmc,";
            if (BflagZP == 7)
            {
                // For type 7 the select list gets the constant 17 in place of c.fpzl_dm. The next
                // line appends "fpzl_dm" straight after, so "17 " becomes the alias "17 fpzl_dm"
                // and the outer group by still finds a column named fpzl_dm.
                data = data + "17 ";
            }
            else
            {
                // For every type other than 7, the type code is c.fpzl_dm from DM_FP_FP, and the
                // outer query groups by it.
                data = data + "c.";
            }
            data = data + "fpzl_dm  from  ";
            // strTableName has a space on both sides, so the concatenation needs no separators
            // around it.
            data = data + strTableName;
            // Each invoice row is matched to its code row in DM_FP_FP by a.fpdm = c.fp_dm, and
            // that row is matched to DM_FP_FPZL for fpzlmc. These are inner joins, so an invoice
            // whose code is missing from DM_FP_FP appears in no group.
            data = data + " a, HX_DM_ZDY.DM_FP_FP  c, HX_DM_QG.DM_FP_FPZL b where b.fpzl_dm = c.fpzl_dm and a.fpdm = c.fp_dm  ";
            // IsBig 0 narrows to one day: both the month key and the truncated issue date must
            // match dtValue[0]. Any other value filters by the whole month only.
            if (IsBig == 0)
            {
                // kpyf holds year*100+month, so year 2015 month 9 gives 201509. Only dtValue[0] is
                // read, so the array needs at least one element.
                int time = dtValue[0].Year * 100 + dtValue[0].Month;
                // For dtValue[0] of 2015-09-03 this appends " and a.kpyf = 201509 and
                // trunc(a.kprq,'DD')=to_date('2015-09-03','yyyy-mm-dd') ".
                data = data + " and a.kpyf = ";
                data = data + time.ToString();
                data = data + " and trunc(a.kprq,'DD')=to_date('";
                // The .NET pattern yyyy-MM-dd and the Oracle mask yyyy-mm-dd describe the same
                // layout. MM means month in .NET, and mm means month in Oracle's to_date.
                data = data + dtValue[0].ToString("yyyy-MM-dd");
                data = data + "','yyyy-mm-dd') ";
            }
            else
            {
                // This is the same year*100+month key as in the daily branch. Any day of September
                // 2015 gives 201509.
                int time = dtValue[0].Year * 100 + dtValue[0].Month;
                data = data + " and a.kpyf =";
                // String concatenation converts the int to text. No quotes are added, so kpyf is
                // compared with a number.
                data = data + time;
            }
            // The seller filter comes after the date filter and before the range check. It already
            // starts with " and ", so it can follow any earlier condition.
            data = data + tmp;
            // This keeps only invoices whose number lies within a range issued to the current
            // taxpayer for the same invoice code. The bounds are inclusive on both ends.
            data = data + " and exists(select 1 from hx_fp.fp_nsrfpjc t ";
            data = data + " where t.djxh = '";
            // FxDjxh is placed between quotes directly, without going through EscapeSql.
            data = data + PublicInfo.Sys_Comp.FxDjxh;
            data = data + "' and t.fp_dm = a.fpdm ";
            data = data + " and t.fpqshm<= a.fphm ";
            data = data + " and t.fpzzhm>= a.fphm)";
            // The group by lists the non-aggregated columns of the outer select. The constant
            // columns xh and zs need no grouping.
            data = data + ") a group by a.fpzlmc, a.kpyf, a.bssj, a.fpzl_dm ";
            // The returned text is one complete select with no trailing semicolon.
            return data;
        }
        #endregion

        #region 查询开票预警明细语句
        /// <summary>
        /// 查询开票预警明细语句
        /// </summary>
        /// <param name="BflagZP">发票种类</param>
        /// <param name="bssj_yj">预警日期</param>
        /// <param name="fpzl_dm">发票种类代码</param>
        /// <param name="lstStrNsrSbh">纳税人识别号集合</param>
        /// <returns></returns>
        public static string SKFPYJMXCX(int BflagZP, string bssj_yj, string fpzl_dm, List<string> lstStrNsrSbh)
        {
            string tmp = "";
            // strBssj names the column used both for the displayed bssj and for matching bssj_yj.
            // Types 2 and 3 switch it to kprq.
            string strBssj = "bssj";
            string strJe = "je";
            // Here strSe has no alias, because the select adds "a." to strSe, strJe and strBssj
            // alike.
            string strSe = "se";
            string strTableName = " etax.dzdz_fpxx_ptfp ";
            // Only types 0 to 3 set a table and a seller column here, a narrower set than in
            // SKFPYJ_FP and SKFPYJMXCX_All.
            if (BflagZP == 0)
            {
                strTableName = " etax.dzdz_fpxx_ptfp ";
                tmp = tmp + " and a.xfsbh in ";
            }
            else if (BflagZP == 1)
            {
                strTableName = " etax.dzdz_fpxx_zzsfp ";
                tmp = tmp + " and a.xfsbh in ";
            }
            else if (BflagZP == 2)
            {
                strTableName = " etax.dzdz_fpxx_dzfp ";
                tmp = tmp + " and a.xfsh in ";
                strBssj = "kprq";
            }
            else if (BflagZP == 3)
            {
                strTableName = " etax.dzdz_fpxx_jdcfp ";
                tmp = tmp + " and a.nsrsbh in ";
                strBssj = "kprq";
                strJe = "cjfy";
                strSe = "zzsse";//汽车的税金
            }
            // The id list is built the same way as in SKFPYJ_FP: each id is escaped, quoted and
            // joined to the next with a comma.
            tmp = tmp + " ( ";
            string strSh = string.Empty;
            foreach (string strNsrSbh in lstStrNsrSbh)
            {
                strSh = strSh + "'" + EscapeSql(strNsrSbh) + "',";
            }
            strSh = strSh.EndsWith(",") ? strSh.Remove(strSh.Length - 1, 1) : strSh;
            tmp = tmp + strSh;
            tmp = tmp + ") ";
            // Only types 0 to 3 are handled here. Types 2 and 3 match the warning day against
            // kprq, and types 0 and 1 match it against bssj. bssj_yj must be in yyyy-mm-dd form,
            // because the comparison is against to_char text.
            string data = "select a.kpyf , to_char(trunc(a." + strBssj + "),'yyyy-mm-dd') bssj, a.fpdm, a.fphm, a." + strJe + " je, a." + strSe + " se , to_char(a.kprq,'yyyy-mm-dd') kprq from " + strTableName + " a, HX_DM_ZDY.DM_FP_FP c,HX_DM_QG.DM_FP_FPZL b  where to_char(trunc(a." + strBssj + "),'yyyy-mm-dd') = '" + EscapeSql(bssj_yj) + "' and b.fpzl_dm=c.fpzl_dm  and c.fpzl_dm = '" + EscapeSql(fpzl_dm) + "' and a.fpdm = c.fp_dm  ";
            // The seller filter follows the fpzl_dm condition and comes before the not-exists
            // check.
            data = data + tmp;
            // Invoices whose number already falls inside a range recorded in FP_YJJCYQK_mx for the
            // same code are left out of the detail list.
            data = data + " and not exists ( select 1 from hx_fp.FP_YJJCYQK_mx e where a.fpdm = e.fp_dm and e.fpqshm <= a.fphm and e.fpzzhm >= a.fphm)";
            // Unlike SKFPYJ_FP, the result is neither grouped nor limited by the fp_nsrfpjc range
            // check, so each matching invoice row comes back on its own.
            return data;
        }
        #endregion

        #region 查询开票预警明细语句，不带发票种类的
        /// <summary>
        /// 查询开票预警明细语句
        /// </summary>
        /// <param name="dtValue">查询时间</param>
        /// <param name="IsBig">是否大额</param>
        /// <param name="lstStrNsrSbh">纳税人识别号集合</param>
        /// <param name="BflagZP">发票种类</param>
        /// <returns></returns>
        public static string SKFPYJMXCX_All(int BflagZP, int IsBig, DateTime[] dtValue, List<string> lstStrNsrSbh)
        {
            // The branches mirror SKFPYJ_FP for types 0 to 8. The differences are that strSe has
            // no alias here and type 7 does not set it, because the type 7 tax column is written
            // as the literal 0 below.
            string tmp = "";
            string strJe = "je";
            string strSe = "se";
            // This default is the same table that type 0 assigns again below.
            string strTableName = " etax.dzdz_fpxx_ptfp ";
            if (BflagZP == 0)
            {
                strTableName = " etax.dzdz_fpxx_ptfp ";
                tmp = tmp + " and a.xfsbh in ";
            }
            else if (BflagZP == 1)
            {
                strTableName = " etax.dzdz_fpxx_zzsfp ";
                tmp = tmp + " and a.xfsbh in ";
            }
            else if (BflagZP == 2)
            {
                strTableName = " etax.dzdz_fpxx_dzfp ";
                tmp = tmp + " and a.xfsh in ";
            }
            else if (BflagZP == 3)
            {
                strTableName = " etax.dzdz_fpxx_jdcfp ";
                tmp = tmp + " and a.nsrsbh in ";
                strJe = "cjfy";
                strSe = "zzsse";//汽车的税金
            }
            else if (BflagZP == 4)
            {
                strTableName = " etax.dzdz_fpxx_txffp  ";
                tmp = tmp + " and a.xfsh in ";
            }
            else if (BflagZP == 5)
            {
                strTableName = " etax.dzdz_fpxx_jsfp ";
                tmp = tmp + " and a.xfsh in ";
                strJe = "jshj";
            }
            else if (BflagZP == 6)
            {
                strTableName = " etax.dzdz_fpxx_jsfp ";
                tmp = tmp + " and a.xfsh in ";
                strJe = "jshj";
            }
            else if (BflagZP == 7)
            {
                strTableName = " ETAX.dzdz_fpxx_escfp ";
                strJe = "jshj";
                tmp = tmp + " and a.xfsbh in ";
            }
            else if (BflagZP == 8)
            {
                strTableName = " etax.dzdz_fpxx_PTfp ";
                tmp = tmp + " and a.xfsbh in ";
            }
            tmp = tmp + " ( ";
            string strSh = string.Empty;
            foreach (string strNsrSbh in lstStrNsrSbh)
            {
                strSh = strSh + "'" + EscapeSql(strNsrSbh) + "',";
            }
            strSh = strSh.EndsWith(",") ? strSh.Remove(strSh.Length - 1, 1) : strSh;
            tmp = tmp + strSh;
            tmp = tmp + ") ";
            // The output columns are kpyf, bssj, fpdm, fphm, se, je, kprq, fpzl_dm and two derived
            // codes. There is one row per invoice row, with no grouping.
            string data = "select a.kpyf,";
            // bssj and kprq both come from the truncated kprq here, so for every type the two
            // columns hold the same yyyy-mm-dd text.
            data = data + " to_char(trunc(a.kprq), 'yyyy-mm-dd') bssj, ";
            data = data + " a.fpdm, ";
            data = data + " a.fphm, ";
            if (BflagZP == 7)
            {
                data = data + " 0 se, ";
            }
            else
            {
                // nvl turns a null tax into 0 so that every row carries a number. Type 7 has no
                // tax column and writes 0 directly.
                data = data + " nvl( a." + strSe + ",0) se, ";
            }
            // je is the per-type amount column: cjfy for type 3, jshj for types 5 to 7, and je
            // otherwise. Unlike se it is not wrapped in nvl, so a null amount stays null.
            data = data + " a." + strJe + " je, ";
            data = data + " to_char(trunc(a.kprq), 'yyyy-mm-dd') kprq, ";
            if (BflagZP == 7)
            {
                // Type 7 again uses the constant 17 as fpzl_dm, so the result has the same columns
                // as the other types.
                data = data + "17 fpzl_dm, ";
            }
            else
            {
                data = data + " c.fpzl_dm, ";
            }
            // An invoice whose zfbz is 'N' gets situation code 10 and result code 1. Any other
            // value, including null, gets 21 and 2.
            data = data + " case when a.zfbz = 'N' then  '10'  else  '21' end fpkjqk_dm, ";
            data = data + " case when a.zfbz = 'N' then  '1'  else  '2' end fpyjjgDm ";
            // These are the same three tables and join keys as in SKFPYJ_FP, so invoices whose
            // code is absent from DM_FP_FP are left out.
            data = data + " from " + strTableName + " a, HX_DM_ZDY.DM_FP_FP c, HX_DM_QG.DM_FP_FPZL b ";
            data = data + " where b.fpzl_dm = c.fpzl_dm ";
            data = data + " and a.fpdm = c.fp_dm ";
            // The date filter is identical to the one in SKFPYJ_FP. IsBig 0 limits the rows to the
            // day dtValue[0], and any other value limits them to that month.
            if (IsBig == 0)
            {
                int time = dtValue[0].Year * 100 + dtValue[0].Month;
                data = data + " and a.kpyf = ";
                data = data + time.ToString();
                data = data + " and trunc(a.kprq,'DD')=to_date('";
                data = data + dtValue[0].ToString("yyyy-MM-dd");
                data = data + "','yyyy-mm-dd') ";
            }
            else
            {
                int time = dtValue[0].Year * 100 + dtValue[0].Month;
                data = data + " and a.kpyf =";
                data = data + time;
            }
            // The id filter follows the date filter. After it comes the fp_nsrfpjc range check
            // keyed by PublicInfo.Sys_Comp.FxDjxh, the same check as in SKFPYJ_FP.
            data = data + tmp;
            data = data + " and exists(select 1 from hx_fp.fp_nsrfpjc t ";
            data = data + " where t.djxh = '";
            data = data + PublicInfo.Sys_Comp.FxDjxh;
            data = data + "' and t.fp_dm = a.fpdm ";
            data = data + " and t.fpqshm<= a.fphm ";
            data = data + " and t.fpzzhm>= a.fphm)";
            // No order by is added, so rows come back in whatever order the database returns them.
            return data;
        }
        #endregion

        #region 查询发票领购Action路径
        //查询发票领购Action路径
        public static string PutToghtherFPLG_XJFSTJ(string djxh)
        {
            // Only djxh varies. The root taxML declares the default namespace, so the djxh child
            // belongs to that namespace as well.
            StringBuilder sb = new StringBuilder();
            // The declaration names UTF-8, but the method returns a .NET string. Bytes are
            // produced only when the caller encodes and writes it.
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<taxML xsi:type=\"HXZGFP00050Request\" bbh=\"String\" xmlbh=\"String\" xmlmc=\"String\" xsi:schemaLocation=\"http://www.chinatax.gov.cn/dataspec/ TaxMLBw_HXZG_FP_00050_Request_V1.0.xsd\" xmlns=\"http://www.chinatax.gov.cn/dataspec/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
            // EscapeXml turns characters such as & and < into entities, so any djxh text keeps the
            // document well formed. A null djxh gives an empty element.
            sb.Append("<djxh>" + EscapeXml(djxh) + "</djxh>");
            sb.Append("</taxML>");
            return sb.ToString();
        }
        #endregion
        #region 查询其它发票领购Action路径
        //查询其它发票领购Action路径
        public static string FPYJ_TPCX(string djxh)
        {
            // One row is returned per detail row of fp_tp_mx, joined to its header in fp_tp
            // through fptpuuid. Nothing is summed, so a header with three detail rows yields three
            // rows.
            string tmp = " select b.fpsl,b.fp_dm,b.fpzl_dm from  hx_fp.fp_tp a ,hx_fp.fp_tp_mx b  ";
            tmp += " where a.fptpuuid=b.fptpuuid  ";
            // {0} is the only placeholder, and it is filled with the escaped djxh.
            tmp += " and a.djxh='{0}'  ";
            // trunc(sysdate,'mm') is the first day of the current month, so only applications from
            // this month onward are counted.
            tmp += " and a.sqrq>=trunc(sysdate,'mm') ";
            return string.Format(tmp, EscapeSql(djxh));
        }
        #endregion

        #region 发送请求Action路径
        //发送请求Action路径
        public static string PutToghtherFPLG_FSXXCX(string dtStart, string dtEnd, string djxh)
        {
            // The elements are written as djxh, sssqq, sssqz, although the parameters are ordered
            // dtStart, dtEnd, djxh. The dates are inserted exactly as the caller formatted them;
            // nothing here checks or reformats them.
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<taxML xsi:type=\"HXZGFP00276Request\" bbh=\"String\" xmlbh=\"String\" xmlmc=\"String\" xsi:schemaLocation=\"http://www.chinatax.gov.cn/dataspec/ TaxMLBw_HXZG_FP_00276_Request_V1.0.xsd\" xmlns=\"http://www.chinatax.gov.cn/dataspec/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
            sb.Append("<djxh>" + EscapeXml(djxh) + "</djxh>");
            sb.Append("<sssqq>" + EscapeXml(dtStart) + "</sssqq>");
            sb.Append("<sssqz>" + EscapeXml(dtEnd) + "</sssqz>");
            sb.Append("</taxML>");
            return sb.ToString();
        }
        #endregion

        #region 领购发票明细列表查询语句
        public static string PutToghtherFPLG_MXCX(List<string> LstQqdhs)
        {
            //将领购发票的申请单号拼成SQL语句
            string tmp = " select *";
            // The select list is wrapped as a derived table so that the outer select * can return
            // rn together with the columns.
            tmp += " from (select t.sqdh,";
            tmp += "  t.fpzl_dm,";
            tmp += " t.fpzl_mc,";
            tmp += " case";
            // The placeholder code of twelve zeros written into new purchase details is shown as
            // an empty string.
            tmp += " when t.fp_dm = '000000000000' then";
            tmp += "  ''";
            tmp += " else";
            tmp += "  t.fp_dm";
            tmp += " end fp_dm,";
            tmp += " t.fpqh,";
            tmp += " t.fpzh,";
            tmp += "  t.sqsl,";
            tmp += " t.yjbz,";
            tmp += " t.zggpsl,";
            tmp += " t.zglgsl,";
            tmp += "  t.zgcpsl,";
            tmp += "  t.sfic,";
            tmp += "  to_char(t.lrrq, 'yyyy-mm-dd') lrrq,";
            tmp += "  to_char(t.xgrq, 'yyyy-mm-dd') xgrq,";
            tmp += "  t.yxbz,";
            tmp += " t.bczggpsl,";
            // rownum is assigned inside the derived table, before the outer query runs. It numbers
            // the matching rows from 1 in the order the database reads them.
            tmp += " rownum rn";
            // fp_fpxs has no schema prefix, so Oracle resolves it in the connecting user's schema
            // or through a synonym.
            tmp += " from fp_fpxs t";
            // yxbz = 'Y' keeps only valid rows. The number condition built below is appended after
            // this "and".
            tmp += " where t.yxbz = 'Y' and ";
            string strQqdh = string.Empty;
            // A single number needs no parentheses. With several numbers the OR chain is wrapped
            // because it follows "t.yxbz = 'Y' and". Without the parentheses AND would bind
            // tighter, and the yxbz filter would apply only to the first number.
            if (LstQqdhs.Count == 1)
            {
                // For one number X the condition is t.sqdh ='X'.
                strQqdh = "t.sqdh =" + "'" + EscapeSql(LstQqdhs[0]) + "'";
            }
            else
            {
                // For three numbers A, B and C the loop builds (t.sqdh ='A' or t.sqdh ='B' or
                // t.sqdh ='C').
                for (int i = 0; i < LstQqdhs.Count; i++)
                {
                    if (i == 0)
                    {
                        // The first element opens the parenthesis and the last element closes it.
                        // With exactly two numbers the else branch never runs.
                        strQqdh = strQqdh + "(t.sqdh =" + "'" + EscapeSql(LstQqdhs[i]) + "'";
                    }
                    else
                        if (i == LstQqdhs.Count - 1)
                    {
                        // The last number also closes the parenthesis opened by the first.
                        strQqdh = strQqdh + " or t.sqdh =" + "'" + EscapeSql(LstQqdhs[i]) + "')";
                    }
                    else
                    {
                        // Middle numbers add an "or" term without any parenthesis.
                        strQqdh = strQqdh + " or t.sqdh =" + "'" + EscapeSql(LstQqdhs[i]) + "'";
                    }
                }
            }
            // The closing parenthesis ends the "from (select" subquery opened at the start. An
            // empty list leaves strQqdh empty, so the text ends in "and  )".
            tmp += strQqdh + " )";
            // The text has no order by, so rn reflects only the read order.
            return tmp;
        }
        #endregion

        #region 领购发票明细查询语句
        /// <summary>
        /// The parameters are ordered nsrsbh, dtStart, dtEnd, sqdh, but in the text sqdh fills {1}
        /// and the dates fill {2} and {3}. The return statement reorders the arguments to match.
        /// </summary>
        public static string PutTogetherFPLG_CX(string nsrsbh, string dtStart, string dtEnd, string sqdh)
        {
            string tmp = string.Empty;
            tmp = "select * ";
            // rn numbers the rows of the joined result. b.zs attaches the count from the second
            // derived table to each row.
            tmp = tmp + " from (select rownum rn, a.*, b.zs";
            tmp = tmp + " from (select t.sqdh,";
            tmp = tmp + "   t.nsrsbh,";
            tmp = tmp + "  t.djxh,";
            tmp = tmp + " t.nsrmc,";
            tmp = tmp + " t.gpry,";
            // The joins below turn code columns into names: b.sfzjlxmc for zjlx, c.ztmc for lqfs
            // and a.ztmc for zt.
            tmp = tmp + " b.sfzjlxmc zjlx,";
            tmp = tmp + " t.zjhm,";
            tmp = tmp + " t.lpdt,";
            tmp = tmp + " c.ztmc lqfs,";
            tmp = tmp + " to_char(t.sqrq, 'yyyy-mm-dd') sqrq,";
            tmp = tmp + " to_char(t.lrrq, 'yyyy-mm-dd') lrrq,";
            tmp = tmp + " to_char(t.xgrq, 'yyyy-mm-dd') xgrq,";
            // The raw status code t.zt is returned under the name yxbz, and the name of that
            // status is returned as zt.
            tmp = tmp + " t.zt yxbz,";
            tmp = tmp + " a.ztmc zt,";
            tmp = tmp + " t.zjmc,";
            tmp = tmp + " t.sjdz,";
            tmp = tmp + " t.sjyzbm,";
            tmp = tmp + " t.sjrxm,";
            tmp = tmp + " t.sjdh,";
            tmp = tmp + " t.nsr_swjg_dm,";
            tmp = tmp + " t.csid,";
            tmp = tmp + " t.qdid,";
            tmp = tmp + " t.thyy thyy,";
            // slry is replaced by the result of the database function
            // zhpt.pack_fun.F_GET_CZRY_JS_MC, and the column keeps the name slry.
            tmp = tmp + " zhpt.pack_fun.F_GET_CZRY_JS_MC(t.slry) slry,";
            tmp = tmp + " t.spry,";
            tmp = tmp + "  to_char(t.sprq, 'yyyy-mm-dd') sprq,";
            // When the status is 05, the pickup mode is 2 and there is no EMS row, the tracking
            // number is shown as 000000 instead of null.
            tmp = tmp + " case when t.zt ='05' and t.lqfs = '2' and d.yzdh is null then '000000' else d.yzdh end yzdh  ";
           
            // The joins to a, b and c are inner joins. An application whose zt, zjlx or lqfs code
            // has no row in its code table is therefore not listed.
            tmp = tmp + " from fp_fpxs_sqd           t,";
            tmp = tmp + " dm_dzswj_fpxs_zt      a,";
            tmp = tmp + " HX_DM_QG.DM_GY_SFZJLX b,";
            tmp = tmp + " dm_dzswj_fpxs_lqfs    c,";
            tmp = tmp + " fp_ems_fx    d";

            tmp = tmp + " where t.lqfs = c.ztdm ";
            // The (+) makes this an outer join, so applications without a row in fp_ems_fx are
            // still listed, with a null yzdh.
            tmp = tmp + " and t.sqdh = d.sqdh(+) ";  
                // The identity type join fills zjlx with the type name from HX_DM_QG.DM_GY_SFZJLX.
                tmp = tmp + "  and t.zjlx = b.sfzjlx_dm";
               tmp = tmp + "  and a.ztdm = t.zt";
               // {0} limits the list to one nsrsbh.
               tmp = tmp + "  and t.nsrsbh = '{0}'";
                // The like pattern wraps the application number in %, so an empty sqdh matches
                // every application. EscapeSql only doubles quotes, so a % or _ in the input still
                // acts as a wildcard.
                tmp = tmp + "  and t.sqdh like '%{1}%'";
                // trunc removes the time of day from sqrq, so both dates are inclusive. With
                // dtStart 2015-09-01 and dtEnd 2015-09-30, an application made at 16:00 on
                // 2015-09-30 is included.
                tmp = tmp + "  and trunc(t.sqrq) >= to_date('{2}', 'yyyy-mm-dd')";
                tmp = tmp + "  and trunc(t.sqrq) <= to_date('{3}', 'yyyy-mm-dd')";
                // Only rows with yxbz 'Y' are listed, ordered by lrrq inside the derived table a.
                tmp = tmp + " and t.yxbz = 'Y' order by t.lrrq ) a,";
                // Subquery b counts the taxpayer's valid applications without the date or number
                // filters. zs is therefore the same overall total on every row.
                tmp = tmp + " (select t.nsrsbh zssbh, count(t.sqdh) zs ";
                // Subquery b joins the same code tables as a, so it counts only applications that
                // would also pass those joins.
                tmp = tmp + "  from fp_fpxs_sqd           t,";
                tmp = tmp + " dm_dzswj_fpxs_zt      a,";
                tmp = tmp + " HX_DM_QG.DM_GY_SFZJLX b,";
                tmp = tmp + " dm_dzswj_fpxs_lqfs    c";
                tmp = tmp + " where t.lqfs = c.ztdm";
                tmp = tmp + " and t.zjlx = b. sfzjlx_dm";
                tmp = tmp + " and a.ztdm = t.zt";
                tmp = tmp + " and t.yxbz = 'Y'";
                // {4} receives the same escaped nsrsbh as {0}.
                tmp = tmp + " and nsrsbh = '{4}'";
                // Grouping by nsrsbh gives b at most one row, which is the total for that nsrsbh.
                tmp = tmp + " group by t.nsrsbh) b";
                 // Every row of a has the same nsrsbh as the single row of b, so each row is kept
                 // and gets zs attached. If b has no row, a has none either, because a applies the
                 // same filters and more.
                 tmp = tmp + "  where a.nsrsbh = b.zssbh)";

            // Argument order must match the placeholders {0} to {4}. nsrsbh fills both {0} and
            // {4}, and the dates must be in yyyy-mm-dd form for to_date.
            return string.Format(tmp, EscapeSql(nsrsbh), EscapeSql(sqdh), EscapeSql(dtStart), EscapeSql(dtEnd), EscapeSql(nsrsbh));
        }
        #endregion

        #region  拼接出票总局操作
        //拼接出票总局操作
        public static string PutTotherFPLG_PZHDSQ(string strDjxh)
        {
            // Only djxh varies. swjgDm and lcslid are sent as empty elements.
            StringBuilder sb = new StringBuilder();
            string xmlbspz = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
            sb.Append(xmlbspz);
            sb.Append("<taxML xsi:type=\"HXZGFP00000Request\" bbh=\"String\" xmlbh=\"String\" xmlmc=\"String\" xsi:schemaLocation=\"http://www.chinatax.gov.cn/dataspec/ TaxMLBw_HXZG_FP_00000_Request_V1.0.xsd\" xmlns=\"http://www.chinatax.gov.cn/dataspec/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
            // djxh is escaped, and a null value gives an empty element.
            sb.Append("<djxh>" + EscapeXml(strDjxh) + "</djxh>");
            sb.Append("<swjgDm></swjgDm>");
            sb.Append("<lcslid></lcslid>");
            sb.Append("</taxML>");
            return sb.ToString();
        }
        #endregion

        #region 发票领购商品管理
        /// <summary>
        /// 发票领购商品管理
        /// </summary>
        /// <param name="fpm"></param>
        /// <param name="lstDetail"></param>
        /// <returns></returns>
        public static string PutTogetherFpLG_SP(Pelbevio.eTax.Fpyy.Model.FP_FPLG_MainInfo fpm, List<Model.FP_FPLG_Detail> lstDetail)
        {
            // The template comes from a resource. Each path below must exist in it, because the
            // result of GetNodeByPath is dereferenced directly.
            string tmpXML = Properties.Resources.Fp_FpLG;
            // LoadXml throws XmlException if the resource text is not well formed, before any
            // value is set.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(tmpXML);
            // Setting InnerText stores the value as text, and XmlDocument writes characters such
            // as & and < as entities when it serializes. No EscapeXml call is needed on this path.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/sqdh").InnerText = fpm.ApplyID;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/nsrsbh").InnerText = fpm.NSRSBH;
            // djxh and nsrmc come from the shared PublicInfo.Sys_Comp values rather than from fpm,
            // so they reflect whatever Sys_Comp holds at call time.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/djxh").InnerText = PublicInfo.Sys_Comp.FxDjxh;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/nsrmc").InnerText = PublicInfo.Sys_Comp.NSRMC;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/gpry").InnerText = fpm.Operator;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/zjlx").InnerText = fpm.Zjlx;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/zjmc").InnerText = fpm.Zjmc;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/zjhm").InnerText = fpm.Zjhm;
            // fpm.LpdtCode is written both here and, further down, into nsr_swjg_dm.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/lpdt").InnerText = fpm.LpdtCode;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/lqfs").InnerText = fpm.GetWay;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/sjdz").InnerText = fpm.RecvAddress;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/sjryzbm").InnerText = fpm.RecvCode;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/sjrxm").InnerText = fpm.RecvName;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/sjdh").InnerText = fpm.RecvPhone;
            // sqrq, lrrq and xgrq all carry today's date in yyyy-MM-dd form.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/sqrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/lrrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/xgrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/nsr_swjg_dm").InnerText = fpm.LpdtCode;
            // sjhm takes fpm.Phone. This is separate from sjdh, which takes fpm.RecvPhone.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPXS_SQD/sjhm").InnerText = fpm.Phone;
            // The filled XmlDocument is reparsed as an XElement so that child elements can be
            // added in the template's namespace with LINQ to XML.
            tmpXML = doc.InnerXml;
            // ns must equal the template's default namespace. Otherwise the added children would
            // serialize with xmlns="" and fall outside it.
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement element = XElement.Parse(tmpXML);
            // lstDetail must not be null. An empty list leaves the template's containers as they
            // were.
            foreach (Model.FP_FPLG_Detail detail in lstDetail)
            {
                // LINQ to XML converts values given as objects to text, and a null value adds no
                // content, leaving an empty element. fp_dm is always the twelve-zero code, lrrq
                // and xgrq are today's date, and yxbz is always Y.
                XElement sub = new XElement(ns + "FP_FPXSLB",
                        new XElement(ns + "sqdh", detail.ApplyID),
                        new XElement(ns + "fpzl_dm", detail.InvoiceTypeCode),
                        new XElement(ns + "fpzl_mc", detail.InvoiceTypeName),
                        new XElement(ns + "fp_dm", "000000000000"),
                        new XElement(ns + "sqsl", detail.AmountThis),
                        new XElement(ns + "yjbz", detail.IsYJ),
                        new XElement(ns + "zggpsl", detail.Myzggpsl),
                        new XElement(ns + "zglgsl", detail.Mczggpsl),
                        new XElement(ns + "zgcpsl", detail.Zgcpsl),
                        new XElement(ns + "lrrq", DateTime.Now.ToString("yyyy-MM-dd")),
                        new XElement(ns + "xgrq", DateTime.Now.ToString("yyyy-MM-dd")),
                        new XElement(ns + "yxbz", "Y"),
                        new XElement(ns + "bczggpsl", detail.HighAmountThis.ToString()));
                // Each detail is added to every FP_FPXS element found. LINQ to XML copies an
                // element that already has a parent when it is added again, so every container
                // gets its own copy.
                IEnumerable<XElement> containers = from p in element.Descendants(ns + "FP_FPXS") select p;
                // If the template has no FP_FPXS element, the loop adds nothing and the details do
                // not appear in the result.
                foreach (XElement container in containers)
                {
                    container.Add(sub);
                }
            }
            StringBuilder sb = new StringBuilder();
            // XElement.ToString leaves out the XML declaration, so it is prepended by hand.
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append(element.ToString());
            // The result is the declaration followed by the element text as XElement.ToString
            // formats it, which is indented.
            return sb.ToString();
        }
        #endregion

        #region 发票代开商品信息查询

        /// <summary>
        /// 发票代开商品信息查询
        /// </summary>
        /// <param name="strSQDH"></param>
        /// <returns></returns>
        public static string PutTogetherFPDK_SPMXXXCX(string strSQDH)
        {

            // Columns are aliased one to one. Bank names and codes are split into a buyer pair
            // from b and a seller pair from c, both read from the same bank table.
            string strSP = " select a.ghflxdh     ghflxdh, ";
            strSP = strSP + " b.yhhbmc      ghfyhhbmc, ";
            strSP = strSP + " b.yhhb_dm     ghfyhhb_dm, ";
            strSP = strSP + " a.ghfyhzh     ghfyhzh, ";
            strSP = strSP + " a.ghfyhyywdmc ghfyhyywdmc, ";
            strSP = strSP + " a.ghfnsrmc    ghfnsrmc, ";
            strSP = strSP + " a.ghfdz       ghfdz, ";
            strSP = strSP + " a.ghfnsrsbh   ghfnsrsbh, ";
            strSP = strSP + " a.sqdh        sqdh, ";
            strSP = strSP + " a.lqfs        lqfs, ";
            strSP = strSP + " a.xhfdjxh     xhfdjxh, ";
            strSP = strSP + " a.xhflxdh     xhflxdh, ";
            strSP = strSP + " a.jbr         jbr, ";
            strSP = strSP + " c.yhhbmc      xhfyhhbmc, ";
            strSP = strSP + " c.yhhb_dm     xhfyhhb_dm, ";
            strSP = strSP + " a.xhfyhzh     xhfyhzh, ";
            strSP = strSP + " a.xhfyhyywdmc xhfyhyywdmc, ";
            strSP = strSP + " a.xhfnsrmc    xhfnsrmc, ";
            strSP = strSP + " a.xhfdz       xhfdz, ";
            strSP = strSP + " a.xhflxdh     xhflxdh, ";
            strSP = strSP + " a.xhfnsrsbh   xhfnsrsbh, ";
            strSP = strSP + " a.lpdt        lpdt, ";
            strSP = strSP + " a.kpdl        kpdl, ";
            strSP = strSP + " a.jshj        jshj, ";
            strSP = strSP + " a.hjse        hjse, ";
            strSP = strSP + " a.hjje        hjje, ";
            strSP = strSP + " a.bz          bz, ";
            strSP = strSP + " a.fpzt        fpzt, ";
            strSP = strSP + " a.sfzf        sfzf, ";
            strSP = strSP + " a.bdcxxdz     bdcxxdz, ";
            // lpdtmc is the name of the lpdt office, taken from dm_gy_swjg.
            strSP = strSP + " s.swjgmc      lpdtmc, ";
            // fpdm and fphm come from the outer-joined fp_dk_fpkjxx, so they are null for an
            // application with no issued invoice.
            strSP = strSP + " q.fp_dm        fpdm, ";
            strSP = strSP + " q.fphm         fphm, ";
            strSP = strSP + " a.skr         skr, ";
            strSP = strSP + " a.fhr         fhr, ";
            strSP = strSP + " a.SJRXM         SJRXM, ";
            strSP = strSP + " a.SJRDH           SJRDH, ";
            strSP = strSP + " a.SJRDZ         SJRDZ ";
            strSP = strSP + " from fp_dk_zzszyfp        a, ";
            strSP = strSP + " hx_dm_qg.dm_gy_yhhb  b, ";
            strSP = strSP + " hx_dm_qg.dm_gy_yhhb  c, ";
            strSP = strSP + " hx_dm_zdy.dm_gy_swjg s, ";
            strSP = strSP + " hx_fp.fp_dk_fpkjxx q ";
            // The buyer bank code, seller bank code and lpdt joins are inner joins, so an
            // application missing any of those code rows returns nothing.
            strSP = strSP + " where a.ghfkhyh_dm = b.yhhb_dm ";
            strSP = strSP + " and a.lpdt = s.swjg_dm ";
            // The (+) on q makes fp_dk_fpkjxx optional. An application with several issued
            // invoices returns one row per invoice.
            strSP = strSP + " and a.squuid = q.dksquuid(+) ";
            strSP = strSP + " and a.xhfkhyh_dm = c.yhhb_dm ";
            // {0} is the escaped sqdh.
            strSP = strSP + " and  a.sqdh='{0}'";
            return string.Format(strSP, EscapeSql(strSQDH));
        }

        #endregion

        #region 发票代开商品活物信息查询

        /// <summary>
        /// 发票代开商品活物信息查询
        /// </summary>
        /// <param name="strSQDH"></param>
        /// <returns></returns>
        public static string PutTogetherFPDK_SPHWMXXXCX(string strSQDH)
        {

            // Returns every line item of one application from fp_dk_zzszyfp_hlmx. There is no
            // order by, so rows come back in database order, with lc included in each row.
            string strSHW = "select a.lc lc,a.sqdh sqdh, a.hwlwmc hwlwmc,a.ggxh ggxh,a.jldw_dm jldw_dm,a.hlsl hlsl, ";
            strSHW = strSHW + " a.dj dj,a.slzsl slzsl,a.se se,a.je je,a.xse xse from fp_dk_zzszyfp_hlmx a where a.sqdh='{0}'";
            return string.Format(strSHW, EscapeSql(strSQDH));
        }

        #endregion

        #region 发票代开信息查询

        /// <summary>
        /// 发票代开信息查询
        /// </summary>
        /// <param name="djxh"></param>
        /// <returns></returns>
        public static string PutTogetherFPDKXFXXCX(string djxh)
        {

            // distinct removes identical rows produced by the joins. Rows still differ when, for
            // example, the taxpayer has two agreement accounts.
            string tempDkXx = " select distinct e.djxh xfdjxh,  c.zcdlxdh xfzcdlxdh, ";
            tempDkXx = tempDkXx + " c.bsrxm xfbsrxm,  b.yhhbmc xfyhhbmc,  b.yhhb_dm xfyhdm,  ";
            tempDkXx = tempDkXx + " a.jkzh  xfyhzh,  d.yhyywdmc xfyhyywdmc,  e.nsrmc xfnsrmc,   ";
            // lpdtmc is produced by the database function zhpt.pack_fun.F_GET_SWJG_MC from the
            // office code of subquery r.
            tempDkXx = tempDkXx + " e.zcdz xfzcdz,  e.nsrsbh xfnsrsbh,  zhpt.pack_fun.F_GET_SWJG_MC(lpdt) lpdtmc,   ";
            // ZS_SKY_SFXY, dm_gy_yhhb and dm_gy_yhyywd are outer joined, so a taxpayer with no
            // agreement or bank row still comes back with those columns null. dj_nsrxx_kz is an
            // inner join, so its row must exist.
            tempDkXx = tempDkXx + " r.lpdt lpdtdm  from  HX_ZS.ZS_SKY_SFXY   a,  hx_dj.dj_nsrxx_kz c,  hx_dm_qg.dm_gy_yhhb b,  hx_dm_zdy.dm_gy_yhyywd d,  hx_dj.dj_nsrxx e,  ";
            // The office list keeps service halls whose name matches either pattern and whose
            // level is 41 or above. The qjdm it builds, the first 7 characters followed by '0000',
            // is then compared with the taxpayer's office code cut the same way.
            tempDkXx = tempDkXx + " (select a.swjg_dm lpdt, substr(a.swjg_dm, 1, 7) || '0000' qjdm  from hx_dm_zdy.dm_gy_swjg a  where (a.swjgmc like'%办税服务%' or a.swjgmc like'%第一%')  and (a.swjgmc  not like'%直属%' and a.swjgmc not like'%第二%') and  jgjc_dm >=41 and a.bsfwtbz='Y'  ) r  ";
            // For an office code 12345678901 both sides are cut to 1234567 and followed by 0000,
            // giving 12345670000. r therefore offers every matching hall under the same
            // seven-character prefix.
            tempDkXx = tempDkXx + " where a.djxh(+) = e.djxh  and e.djxh = c.djxh  and a.yhhb_dm = b.yhhb_dm(+)  and substr(e.zgswskfj_dm, 1, 7) || '0000' = qjdm  and a.yhyywd_dm = d.yhyywd_dm(+)    ";
            // rownum = 1 keeps a single row when several offices or accounts match.
            tempDkXx = tempDkXx + " and e.djxh  =  '{0}'  and rownum = 1  ";
            return string.Format(tempDkXx, EscapeSql(djxh));
        }

        #endregion

        #region 发票代开审批信息查询

        /// <summary>
        /// 发票代开审批信息查询
        /// </summary>
        /// <param name="dtStart"></param>
        /// <param name="dtEnd"></param>
        /// <param name="strDjxh"></param>
        /// <param name="strsqdh"></param>
        /// <returns></returns>
        public static string PutTogetherFPDKSPXXCX(string dtStart, string dtEnd, string strDjxh, string strsqdh)
        {

            // xh is the rownum assigned as each row passes the where clause, numbered from 1.
            string strSP = " SELECT rownum xh, ";
            strSP = strSP + " a.sqdh sqdh, ";
            strSP = strSP + " a.ghfnsrmc ghfmc, ";
            strSP = strSP + " a.ghfnsrsbh ghfsbh, ";
            strSP = strSP + " a.hjje je, ";
            strSP = strSP + " a.hjse se, ";
            strSP = strSP + " to_char(a.lrrq, 'yyyy-mm-dd') rq, ";
            // wspz is the empty literal, which Oracle treats as null, so this column is always
            // null.
            strSP = strSP + " '' wspz, ";
            // fpzt is the fixed text 已开票 when any issued-invoice row refers to the application's
            // squuid. Otherwise it is the status name b.mc looked up from a.fpzt.
            strSP = strSP + " case ";
            strSP = strSP + "   when exists ";
            strSP = strSP + "   (select 1 from hx_fp.fp_dk_fpkjxx s where a.squuid = s.dksquuid) then ";
            strSP = strSP + " '已开票' ";
            strSP = strSP + " else ";
            strSP = strSP + " b.mc ";
            strSP = strSP + " end fpzt, ";
            // yysm is produced by the database function zhpt.pack_fun.F_Get_DKYJ_MC from spyj_dm
            // and spyj.
            strSP = strSP + " zhpt.pack_fun.F_Get_DKYJ_MC(a.spyj_dm, spyj) yysm, ";
            // zs is the constant 0 on every row.
            strSP = strSP + " 0 zs ";
            strSP = strSP + " FROM fp_dk_zzszyfp a, dm_dzswj_fpdk_zt b ";
            // {0} is the djxh, and rows are matched on xhfdjxh.
            strSP = strSP + " where a.xhfdjxh = '{0}' ";
            strSP = strSP + " and a.fpzt = b.dm ";
            // The start bound compares lrrq as it is, and the end bound compares trunc(lrrq), so
            // both ends cover whole days. With 2015-09-01 to 2015-09-30, an entry at 2015-09-30
            // 18:00 is included and one at 2015-08-31 23:00 is not.
            strSP = strSP + " and a.lrrq >= to_date('{1}', 'yyyy-mm-dd') ";
            strSP = strSP + " and trunc(a.lrrq) <= to_date('{2}', 'yyyy-mm-dd') ";
            // strsqdh must not be null, because .Length is read. An empty string adds no number
            // filter.
            if (strsqdh.Length != 0)
            {
                strSP = strSP + " and a.sqdh like '%" + EscapeSql(strsqdh) + "%'";
            }
            // Rows are ordered by entry date descending and then by rownum descending. rownum is
            // assigned before this ordering.
            strSP = strSP + " order by to_char(a.lrrq, 'yyyy-mm-dd') desc,xh desc ";
            // {0}, {1} and {2} are filled by djxh, dtStart and dtEnd. The sqdh pattern was already
            // concatenated above.
            return string.Format(strSP, EscapeSql(strDjxh), EscapeSql(dtStart), EscapeSql(dtEnd));
        }

        #endregion

        #region 发票代开购货方信息查询

        /// <summary>
        /// 发票代开购货方信息查询
        /// </summary>
        /// <param name="strNsrsbh"></param>
        /// <returns></returns>
        public static string PutTogetherFPDKGHFXXCX(string strNsrsbh)
        {

            // The select returns the bank account, bank branch and registration data for one
            // nsrsbh, plus a derived type nsrlx.
            string tempDkXx = "select distinct e.djxh djxh,";
            tempDkXx = tempDkXx + " c.zcdlxdh gfzcdlxdh, ";
            tempDkXx = tempDkXx + " b.yhhbmc gfyhhbmc, ";
            tempDkXx = tempDkXx + " b.yhhb_dm gfyhhb_dm, ";
            tempDkXx = tempDkXx + " a.yhzh gfyhzh, ";
            tempDkXx = tempDkXx + " d.yhyywdmc gfyhyywdmc, ";
            tempDkXx = tempDkXx + " e.nsrmc gfnsrmc, ";
            tempDkXx = tempDkXx + " e.zcdz gfzcdz, ";
            tempDkXx = tempDkXx + " e.nsrsbh gfnsrsbh,";
            // The case checks qualification rows in rd_nsrzgxx_jgb for the same djxh as e.
            tempDkXx = tempDkXx + "  case ";
            tempDkXx = tempDkXx + " when exists ";
            tempDkXx = tempDkXx + " (select 1 ";
            tempDkXx = tempDkXx + "  from hx_rd.rd_nsrzgxx_jgb f ";
            tempDkXx = tempDkXx + "  where e.djxh = f.djxh ";
            // A valid, not-voided qualification of type 201 or 202 marks the buyer as yb.
            // Otherwise the buyer is xgm. An end date of 9999-12-31 counts as open-ended.
            tempDkXx = tempDkXx + " and f.nsrzglx_dm IN ('201', '202') ";
            tempDkXx = tempDkXx + " AND f.zfbz_1 = 'N' ";
            tempDkXx = tempDkXx + " AND (f.yxqz = date ";
            tempDkXx = tempDkXx + " '9999-12-31' OR f.yxqz >= sysdate)) then ";
            tempDkXx = tempDkXx + "  'yb' ";
            tempDkXx = tempDkXx + " else ";
            tempDkXx = tempDkXx + " 'xgm' ";
            tempDkXx = tempDkXx + " end nsrlx ";
            // Subquery a keeps only account rows that have SXJsZHBZ 'Y', are valid, and are within
            // yxqq to yxqz at the time of the query.
            tempDkXx = tempDkXx + " from ( select * ";
            tempDkXx = tempDkXx + " from hx_dj.DJ_NSRCKZHZHXX   a ";
            // Only accounts flagged for tax payment that are currently within their validity
            // period are joined. The outer join still returns the taxpayer when there is no such
            // account.
            tempDkXx = tempDkXx + " where a.SXJsZHBZ = 'Y' ";
            tempDkXx = tempDkXx + " and  a.yxbz = 'Y' ";
            // yxqq must be strictly before the current time, while yxqz may equal it.
            tempDkXx = tempDkXx + " and  a.yxqq < sysdate ";
            tempDkXx = tempDkXx + " and  a.yxqz >= sysdate ) a, ";
            tempDkXx = tempDkXx + " hx_dj.dj_nsrxx_kz      c, ";
            tempDkXx = tempDkXx + " hx_dj.dj_nsrxx         e, ";
            tempDkXx = tempDkXx + " hx_dm_qg.dm_gy_yhhb    b, ";
            tempDkXx = tempDkXx + "  hx_dm_zdy.dm_gy_yhyywd d ";
            // The (+) on a keeps the taxpayer even when no account qualifies. The bank name and
            // branch joins are outer joins too, keyed on columns of a.
            tempDkXx = tempDkXx + " where a.djxh(+) = e.djxh ";
            tempDkXx = tempDkXx + " and a.yhhb_dm = b.yhhb_dm(+) ";
            // dj_nsrxx_kz is an inner join, so a taxpayer without that row is not returned.
            tempDkXx = tempDkXx + " and c.djxh = e.djxh ";
            tempDkXx = tempDkXx + " and e.yxbz = 'Y' ";
            tempDkXx = tempDkXx + " and a.yhyywd_dm = d.yhyywd_dm(+) ";
            // {0} is the escaped nsrsbh. Several qualifying accounts give several rows.
            tempDkXx = tempDkXx + " and e.nsrsbh = '{0}' ";
            return string.Format(tempDkXx, EscapeSql(strNsrsbh));
        }

        #endregion

        #region 发票代开XML串整合
        /// <summary>
        /// Fills the Fp_Fpdk template with the application header from fpDkxx and appends one
        /// FP_HWMXLB per goods line.
        /// </summary>
        public static string PutTogetherFpZzsDk(Model.FP_ZZSDK_FPMainInfo fpDkxx, List<Model.FP_ZZSDK_GoodsDetail> lstfpGoods)
        {
            string tmpXML = Properties.Resources.Fp_Fpdk;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(tmpXML);
            // Header values come from fpDkxx as given. Nothing here checks their length or format.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/sqdh").InnerText = fpDkxx.ApplyID;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/ghfdjxh").InnerText = fpDkxx.Ghfdjxh;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/ghfnsrsbh").InnerText = fpDkxx.PurchaseNSRSBH;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/ghfnsrmc").InnerText = fpDkxx.PurchaseNSRName;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/ghfkhyh_dm").InnerText = fpDkxx.PurchaseBankDm;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/ghfyhyywdmc").InnerText = fpDkxx.PurchaseBankNet;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/ghfyhzh").InnerText = fpDkxx.PurchaseBankNumber;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/ghfdz").InnerText = fpDkxx.PurchaserAddress;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/ghflxdh").InnerText = fpDkxx.PurchasePhone;
            // sfdkhzfp gets IsRed's own text form. PutTogetherDkCommit, by contrast, maps IsRed 1
            // to Y and any other value to N.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/sfdkhzfp").InnerText = fpDkxx.IsRed.ToString();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/kjhzzzszyfptzdhm").InnerText = fpDkxx.NoticeID;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/fpdm").InnerText = fpDkxx.InvoiceCode;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/fphm").InnerText = fpDkxx.InvoiceNumber;
            // Only the text 上门领取 maps to pickup mode 1. Every other value, including null, maps to
            // 2.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/lqfs").InnerText = fpDkxx.DrawWay == "上门领取" ? "1" : "2";
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/lpdt").InnerText = fpDkxx.Lpdtdm;
            // The seller fields also come from fpDkxx. This method takes none of its values from
            // PublicInfo.Sys_Comp.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/xhfdjxh").InnerText = fpDkxx.Xhfdjxh;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/xhfnsrsbh").InnerText = fpDkxx.SaleNSRSBH;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/xhfnsrmc").InnerText = fpDkxx.SaleNSRName;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/xhfdz").InnerText = fpDkxx.SaleAddress;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/xhfkhyh_dm").InnerText = fpDkxx.XhfBankDM;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/xhfyhyywdmc").InnerText = fpDkxx.SaleBankNet;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/xhfyhzh").InnerText = fpDkxx.SaleBankNumber;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/xhflxdh").InnerText = fpDkxx.SalePhone;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/jbr").InnerText = fpDkxx.Operator;
            // Only 正常代开 maps to kpfs 1. Every other value maps to 0.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/kpfs").InnerText = fpDkxx.MakeOutWay == "正常代开" ? "1" : "0";
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/sfhyp").InnerText = fpDkxx.IsFreight.ToString();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/kpdl").InnerText = fpDkxx.MakeOutMainType;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/bdcxxdz").InnerText = fpDkxx.ImmovablePropertyAddress;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/skr").InnerText = fpDkxx.Receiver;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/fhr").InnerText = fpDkxx.Checker;
            // The three totals are written with their default ToString, without a fixed format.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/hjje").InnerText = fpDkxx.TotalAmount.ToString();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/hjse").InnerText = fpDkxx.TotalTax.ToString();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/jshj").InnerText = fpDkxx.TaxAndAmount.ToString();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/bz").InnerText = fpDkxx.Remark;
            // All seven date fields from lrrq to bjsj get today's date in yyyy-MM-dd form.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/lrrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/xgrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/slrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/sprq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/tjsj").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/fksj").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/blqx").InnerText = "3";
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/bjsj").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            // sfzf is Y only when kpdl is exactly "1".
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/sfzf").InnerText = fpDkxx.MakeOutMainType == "1" ? "Y" : "N";
            // New agent-issued applications are always sent with status 13 and a processing limit
            // of 3.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_FPDK_SQD/fpzt").InnerText = "13";
            // The filled document is reparsed so that goods lines can be appended in the template
            // namespace, as in PutTogetherFpLG_SP.
            tmpXML = doc.InnerXml;
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement element = XElement.Parse(tmpXML);
            // An empty goods list leaves FP_HWMX as the template has it.
            foreach (Model.FP_ZZSDK_GoodsDetail goods in lstfpGoods)
            {
                XElement sub = new XElement(ns + "FP_HWMXLB",
                        new XElement(ns + "sqdh", fpDkxx.ApplyID),
                        new XElement(ns + "lc", goods.SequenceNumber),
                        new XElement(ns + "hwlwmc", goods.Name),
                        new XElement(ns + "ggxh", goods.GGXH),
                        new XElement(ns + "jldw_dm", goods.Unit),
                        new XElement(ns + "hlsl", goods.Quantity.ToString()),
                        new XElement(ns + "dj", Convert.ToDouble(goods.UnitPrice).ToString("f2")),
                        new XElement(ns + "je", goods.Amount.ToString()),
                        new XElement(ns + "slzsl", goods.Percentage),
                        new XElement(ns + "xse", goods.SaleAmount.ToString()),
                        new XElement(ns + "kce", "0.00"),
                        new XElement(ns + "se", goods.TaxAmount),
                        new XElement(ns + "jsxj", goods.SaleAmount.ToString()),
                        new XElement(ns + "zspm_dm", goods.ZSPMDMMC)
                        );
                // One copy of each goods line goes into every FP_HWMX container.
                IEnumerable<XElement> containers = from p in element.Descendants(ns + "FP_HWMX") select p;
                foreach (XElement container in containers)
                {
                    container.Add(sub);
                }
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append(element.ToString());
            // As in the other template builders, the declaration is added in front of the element
            // text.
            return sb.ToString();
        }
        #endregion

        #region 跨行的额度调整主体XMl串
        /// <summary>
        /// Wraps a finished request string in the fp_ZGXE_Body template. RequestString is stored as
        /// InnerText, so any markup in it travels as escaped text; for example, &lt;taxML&gt; is
        /// written as &amp;lt;taxML&amp;gt;.
        /// </summary>
        public static string PutTogetherFp_ZGXE_Body(string Lcslid, string RequestString)
        {
            string tmpStr = Properties.Resources.fp_ZGXE_Body;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(tmpStr);
            // lcslid comes from the caller, and the taxpayer fields come from PublicInfo.Sys_Comp.
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/lcslid").InnerText = Lcslid;
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/request").InnerText = RequestString;
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/djxh").InnerText = PublicInfo.Sys_Comp.FxDjxh;
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/qxswjgDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            // Characters 2 to 7 of the office code become the region code, so "12345678901" gives
            // "234567". A code shorter than 7 characters throws ArgumentOutOfRangeException.
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/xzqhDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm.Substring(1, 6);
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/nsrmc").InnerText = PublicInfo.Sys_Comp.NSRMC;
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/nsrsbh").InnerText = PublicInfo.Sys_Comp.NSRSBH;
            // procStartOrgID and procStartPerformer both get the office code FxZgswjDm, the same
            // value as qxswjgDm.
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/procStartOrgID").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/procStartPerformer").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            // The document's InnerXml includes the template's XML declaration if the template has
            // one; no declaration is added here.
            return doc.InnerXml.ToString();
        }
        #endregion

        #region 跨行的额度请求XML串
        /// <summary>
        /// Fills the fp_ZGXE_Request template from objFPXE_CX, two sheet cells, objDLR, the shared
        /// values and fixed codes, then appends one fpSwxzxkZgxeSqspVO per detail. lcshid fills
        /// lcslid, and objFP_ZGXE_Model supplies only sqly.
        /// </summary>
        public static string PutTogetherFp_ZGXE_Request(Pelbevio.eTax.Fpyy.Model.FPXE_CX objFPXE_CX, List<Pelbevio.eTax.Fpyy.Model.FP_PZHD_InvoiceDetail_Exend> lstDetail, SheetView sv, string lcshid, Model.FP_ZGKPXE_GPR objDLR, Model.FP_ZGXE_Model objFP_ZGXE_Model)
        {
            string tmpXMLRequest = Properties.Resources.fp_ZGXE_Request;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(tmpXMLRequest);
            // sjgsdq comes from objFPXE_CX and is repeated in every detail element below.
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/sjgsdq").InnerText = objFPXE_CX.Sjgsdq;
            // Spreadsheet cells are addressed as zero-based row and column, so this is row 7,
            // column 4 of the sheet. The form layout must stay fixed.
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/sqdbh").InnerText = sv.Cells[6, 3].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/djxh").InnerText = PublicInfo.Sys_Comp.FxDjxh;
            // bjjzrq, and slrq further down, are both today's date.
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/bjjzrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/dz").InnerText = objFPXE_CX.Zcdz;
            // wtdlrzz, dlrsfzjhm1, xzxkuuid and qrjdrq are sent as empty text.
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/wtdlrzz").InnerText = "";
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/dlrsfzjhm1").InnerText = "";
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/xzxkuuid").InnerText = "";
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/qrjdrq").InnerText = "";
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/lcslid").InnerText = lcshid;
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/lxdh").InnerText = objFPXE_CX.Dh;
            // objDLR is cast to Model.GPRXX to reach SfzjzlDm and Gprxm. The cast throws
            // InvalidCastException if the object is not of that type.
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/dlrsfzjzlDm1").InnerText = ((Model.GPRXX)objDLR).SfzjzlDm;
            // swxzxkxmDm is always 03.
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/swxzxkxmDm").InnerText = "03";
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/yzbm").InnerText = objFPXE_CX.Scjydyzbm;
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/dlrmc").InnerText = ((Model.GPRXX)objDLR).Gprxm;
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/slswjgDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/lrrDm").InnerText = FxParm.LrrDM;
            // An applicant shown as 组织 gets type 1, and any other text gets type 2.
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/sqrlxDm").InnerText = sv.Cells[4, 1].Text.Trim() == "组织" ? "1" : "2";
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/xgrDm").InnerText = "";
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/dlrlxdh").InnerText = objDLR.Fpzl_dm;
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/slrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/fpSwxzxkSqVO/fpSwxzxkSqxxVO/slrDm").InnerText = "";
            // sfybc sits directly under taxML, outside fpSwxzxkSqxxVO, and is always N.
            XmlOpr.GetNodeByPath(doc, @"taxML/sfybc").InnerText = "N";
            
            tmpXMLRequest = doc.InnerXml;
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement element = XElement.Parse(tmpXMLRequest);
            foreach (Model.FP_PZHD_InvoiceDetail_Exend detail in lstDetail)
            {
                // Most child elements are empty text. The filled ones are sjgsdq, fpzlDm, djxh,
                // scrq (today), fpzgkpxeDm, lrrDm and sqly.
                XElement sub = new XElement(ns + "fpSwxzxkZgxeSqspVO",
                        new XElement(ns + "sjgsdq", objFPXE_CX.Sjgsdq),
                        new XElement(ns + "fpzlDm", ((Model.FP_PZHD_InvoiceDetail)detail).IvoiceTypeCode),
                        new XElement(ns + "djxh", PublicInfo.Sys_Comp.FxDjxh),
                        new XElement(ns + "scrDm", ""),
                        new XElement(ns + "hdslid", ""),
                        new XElement(ns + "scrq",  DateTime.Now.ToString("yyyy-MM-dd")),
                        new XElement(ns + "lcslid", ""),
                        new XElement(ns + "xkyxqz", ""),
                        new XElement(ns + "scjgscyjDm", ""),
                        new XElement(ns + "fpzgkpxeDm", detail.DffpzgkpxeDm),
                        new XElement(ns + "kpxesqspuuid", ""),
                        new XElement(ns + "scswjgDm", ""),
                        new XElement(ns + "xkyxqq", ""),
                        new XElement(ns + "lrrDm", FxParm.LrrDM),
                        new XElement(ns + "scjgscyjsm", ""),
                        new XElement(ns + "sqly", objFP_ZGXE_Model.sqly),
                        new XElement(ns + "xgrDm", "")
                    );
                // Each limit detail is copied into every fpSwxzxkZgxeSqspVOs container in the
                // template.
                IEnumerable<XElement> containers = from p in element.Descendants(ns + "fpSwxzxkZgxeSqspVOs") select p;
                foreach (XElement container in containers)
                {
                    container.Add(sub);
                }
            }
            // Unlike PutTogetherFpLG_SP, this output also has a fixed XML comment line between the
            // declaration and the element.
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<!--XMLSpy v2011 rel. 2 sp1 XML(http://www.altova.com) -->");
            sb.Append(element.ToString());
            // The result is the declaration, the comment line and the indented element text.
            return sb.ToString();
        }
        #endregion

        #region 拼接最高开票限额纳税人信息查询语句
        /// <summary>
        /// 拼接最高开票限额纳税人信息查询语句
        /// </summary>
        /// <param name="strDjxh">登记注册</param>
        /// <returns></returns>
        public static string SDZGKPXE_CX(string strDjxh)
        {
            // The qualification subquery c is outer joined, so the taxpayer's data is returned
            // even without a 202 record. fdqq and fdqz are then null.
            string strCxtj = "select a.nsrsbh, a.nsrmc,a.sqrlxdm, a.sqrq,  a.fddbrxm, a.dh, a.zcdz, a.scjydyzbm,a.jbr, c.fdqq, c.fdqz, a.sjgsdq   from (select a.djxh,  a.nsrsbh,  a.nsrmc,   a.kzztdjlx_dm sqrlxdm,  trunc(sysdate) sqrq, a.fddbrxm,  b.scjydlxdh dh,  a.zcdz,   b.scjydyzbm,   b.bsrxm jbr, a.sjgsdq  from hx_dj.dj_nsrxx a, hx_dj.dj_nsrxx_kz b   where a.djxh = b.djxh  and a.djxh = '{0}') a,  (select b.djxh, trunc(b.yxqq) fdqq, trunc(b.yxqz) fdqz  from hx_rd.rd_nsrzgxx_jgb b where b.nsrzglx_dm = '202'   AND b.zfbz_1 = 'N'  AND (b.yxqz = date '9999-12-31' OR b.yxqz >= sysdate)  and b.djxh = '{1}') c where a.djxh = c.djxh(+)";
            // Both placeholders get the same escaped djxh: {0} in the registration subquery a and
            // {1} in the qualification subquery c. sqrq is today truncated to midnight, and fdqq
            // and fdqz are the truncated validity dates.
            return string.Format(strCxtj, EscapeSql(strDjxh), EscapeSql(strDjxh));

        }
        #endregion

        #region 拼接跨行的纳税人购票人材料
        /// <summary>
        /// 跨行的纳税人购票人材料
        /// </summary>
        /// <param name="strDjxh">登记注册</param>
        /// <returns></returns>
        public static string ZGKPXE_GPRCX(string strDjxh)
        {
            // Only purchasers of invoice types 1130 and 1160 with a currently valid approval are
            // listed.
            string strCxtj = "select d.djxh, d.gprxm, a.sfzjlxmc, d.sfzjhm, b.fpzl_dm,  b.fpzlmc,  a.sfzjlx_dm  from hx_fp.fp_pzhdxx c,  hx_fp.fp_pzhdgprxx    d,  HX_DM_QG.DM_GY_SFZJLX a, hx_dm_qg.dm_fp_fpzl   b where c.djxh = d.djxh  and d.sfzjzl_dm = a.sfzjlx_dm and d.djxh = '{0}'  and c.fpzl_dm = b.fpzl_dm  and c.yxbz = 'Y'  and c.fpzl_dm in ('1130', '1160')  and c.yxqq < sysdate   and (c.yxqz = date '9999-12-31' OR c.yxqz >= sysdate) and d.yxbz='Y'";
            // {0} is the escaped djxh. c and d are related only through djxh, so each valid
            // purchaser row pairs with each valid 1130 or 1160 approval. A purchaser under both
            // types therefore appears twice, once per fpzl_dm.
            return string.Format(strCxtj, EscapeSql(strDjxh));

        }
        #endregion

        #region 发票最高开票限额申请XML串
        /// <summary>
        /// 发票最高开票限额申请XML串
        /// </summary>
        /// <param name="apply"></param>
        /// <param name="lstDetail"></param>
        /// <param name="sv"></param>
        /// <returns></returns>
        public static string PutTogetherFpHighLimit(Model.FP_FWSKXE_Apply apply, List<Model.FP_FWSKXE_InvoiceDetail> lstDetail, SheetView sv)
        {
            // Most header values are read from fixed cells of sv and trimmed. The agent fields
            // come from apply.
            string tmpXML = Properties.Resources.Fp_Jgxe;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(tmpXML);
            // sqdh is read from row 6, column 4 of the sheet. The other header cells up to index
            // 10 are also read at fixed positions.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/sqdh").InnerText = sv.Cells[5, 3].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/nsrsbh").InnerText = sv.Cells[1, 1].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/nsrmc").InnerText = sv.Cells[2, 1].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/sqrlx_dm").InnerText = sv.Cells[3, 1].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/sqsx").InnerText = sv.Cells[4, 1].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/sqrq").InnerText = sv.Cells[5, 1].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/fddbr").InnerText = sv.Cells[9, 2].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/lxdh").InnerText = sv.Cells[9, 4].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/dz").InnerText = sv.Cells[10, 2].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/yzbm").InnerText = sv.Cells[10, 4].Text.Trim();
            // The five agent fields come from apply rather than from the sheet.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/dlrmc").InnerText = apply.AgentName;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/dlrsfzjzl_dm").InnerText = apply.AgentIdentityType;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/dlrsfzjhm").InnerText = apply.AgentIdentityID;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/dlrlxdh").InnerText = apply.AgentPhone;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/dlrzz").InnerText = apply.AgentAddress;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/zrrsqr").InnerText = sv.Cells[6, 2].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/zrrsfzjlx").InnerText = sv.Cells[6, 4].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/zrrsfzjhm").InnerText = sv.Cells[7, 2].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/zrrlxdh").InnerText = sv.Cells[7, 4].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/zrryzbm").InnerText = sv.Cells[8, 2].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/zrrzz").InnerText = sv.Cells[8, 4].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/sqly").InnerText = apply.ApplyReason;
            // The last two rows of the sheet hold the handler and the period. They are located
            // from RowCount, so adding rows above them does not shift them.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/jbr").InnerText = sv.Cells[sv.RowCount - 2, 1].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/glrqq").InnerText = sv.Cells[sv.RowCount - 1, 1].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/glrqz").InnerText = sv.Cells[sv.RowCount - 1, 4].Text.Trim();
            // The purchaser name, id type and id number are read from row 17 (index 16), columns
            // 1, 2 and 4.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/gprxm").InnerText = sv.Cells[16, 0].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/gprsfzjlx").InnerText = sv.Cells[16, 1].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_KPXE_SQD/gprsfzjhm").InnerText = sv.Cells[16, 3].Text.Trim();
            tmpXML = doc.InnerXml;
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement element = XElement.Parse(tmpXML);
            // One FP_XEMXLB per detail is added to every FP_XEMX element.
            foreach (Model.FP_FWSKXE_InvoiceDetail detail in lstDetail)
            {
                // sqlx is the text 初次 when IsFirst is 1 and 变更 for any other value. fpzgkpxe_dm
                // takes HighestJEPer, and lc, czlx, xeuuid and squuid are empty.
                XElement sub = new XElement(ns + "FP_XEMXLB",
                        new XElement(ns + "sqdh", detail.ID),
                        new XElement(ns + "lc", ""),
                        new XElement(ns + "fpzl_dm", detail.IvoiceTypeCode),
                        new XElement(ns + "sqlx", detail.IsFirst == 1 ? "初次" : "变更"),
                        new XElement(ns + "fpzgkpxe_dm", detail.HighestJEPer),
                        new XElement(ns + "czlx", ""),
                        new XElement(ns + "xeuuid", ""),
                        new XElement(ns + "squuid", "")
                        );
                IEnumerable<XElement> containers = from p in element.Descendants(ns + "FP_XEMX") select p;
                foreach (XElement container in containers)
                {
                    container.Add(sub);
                }
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<!--XMLSpy v2011 rel. 2 sp1 XML(http://www.altova.com) -->");
            sb.Append(element.ToString());
            // The output layout matches PutTogetherFp_ZGXE_Request: declaration, fixed comment
            // line, then the element.
            return sb.ToString();
        }
        #endregion

        #region 票种核定主体XML串
        /// <summary>
        /// Has the same shape as PutTogetherFp_ZGXE_Body, but the values come from objMain and
        /// FxParm, and procStartPerformer gets FxParm.LrrDM instead of the office code.
        /// </summary>
        public static string PutTogetherFp_PZHD_Body(Model.FP_PZHDMain objMain, string RequestString)
        {
            string tmpStr = Properties.Resources.fp_PZHD_Body;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(tmpStr);
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/lcslid").InnerText = objMain.Lcslid;
            // RequestString is escaped into text here as well.
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/request").InnerText = RequestString;
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/djxh").InnerText = FxParm.DJXH;
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/qxswjgDm").InnerText = objMain.SwjgDM;
            // The same characters 2 to 7 rule applies. A SwjgDM shorter than 7 characters throws.
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/xzqhDm").InnerText = objMain.SwjgDM.Substring(1, 6);
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/nsrmc").InnerText = objMain.NsrMc;
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/nsrsbh").InnerText = objMain.Nsrsbh;
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/procStartOrgID").InnerText = objMain.SwjgDM;
            XmlOpr.GetNodeByPath(doc, @"taxML/qdywshRequestVO/procStartPerformer").InnerText = FxParm.LrrDM;
            // Returns the document's InnerXml with no declaration added.
            return doc.InnerXml;
        }
        #endregion

        #region 发票代开整合发票请求XML串
        /// <summary>
        /// Fills fp_PZHD_Request with header values, then appends one pzhdsqspGprGridlb per
        /// purchaser in lstGpr and one pzhdsqspMxGridlb per entry in lstDetail.
        /// </summary>
        public static string PutTogetherFp_PZHD_Request(Model.FP_PZHDMain objMain, List<Model.PzhdSqSpGpr> lstGpr, List<Model.FP_PZHD_InvoiceDetail_Exend> lstDetail, SheetView sv)
        {
            string tmpXMLRequest = Properties.Resources.fp_PZHD_Request;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(tmpXMLRequest);
            // sjgsdq comes from PublicInfo.Sys_Comp, while djxh comes from FxParm; these are two
            // separate shared sources.
            XmlOpr.GetNodeByPath(doc, @"taxML/pzhdsqsp/sjgsdq").InnerText = PublicInfo.Sys_Comp.FxSjgsdq;
            XmlOpr.GetNodeByPath(doc, @"taxML/pzhdsqsp/djxh").InnerText = FxParm.DJXH;
            XmlOpr.GetNodeByPath(doc, @"taxML/pzhdsqsp/lcslid").InnerText = objMain.Lcslid;         

            // The applicant name is read from the last row of the sheet.
            XmlOpr.GetNodeByPath(doc, @"taxML/pzhdsqsp/sqrxm").InnerText = sv.Cells[sv.RowCount - 1, 1].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/pzhdsqsp/sqrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/pzhdsqsp/lrrDm").InnerText = FxParm.LrrDM;
            // ljgpje is read from row 3, column 8 of the sheet and trimmed.
            XmlOpr.GetNodeByPath(doc, @"taxML/pzhdsqsp/ljgpje").InnerText = sv.Cells[2, 7].Text.Trim().ToString();
            XmlOpr.GetNodeByPath(doc, @"taxML/pzhdsqsp/swjgDm").InnerText = objMain.SwjgDM;
            XmlOpr.GetNodeByPath(doc, @"taxML/pzhdsqsp/slrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(doc, @"taxML/pzhdsqsp/slrDm").InnerText = FxParm.LrrDM;
            // The five flags under taxML are fixed: isQdFpdblc, isQdZgkpxelc, sfts and sfwbnsr are
            // false, and hjbz is SL.
            XmlOpr.GetNodeByPath(doc, @"taxML/isQdFpdblc").InnerText = "false";
            XmlOpr.GetNodeByPath(doc, @"taxML/isQdZgkpxelc").InnerText = "false";
            XmlOpr.GetNodeByPath(doc, @"taxML/sfts").InnerText = "false";
            XmlOpr.GetNodeByPath(doc, @"taxML/hjbz").InnerText = "SL";
            XmlOpr.GetNodeByPath(doc, @"taxML/sfwbnsr").InnerText = "false";
            tmpXMLRequest = doc.InnerXml;
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement element = XElement.Parse(tmpXMLRequest);
            // Purchaser elements are added before detail elements. They go into different
            // containers, so the order of the two loops does not mix them.
            foreach (Pelbevio.eTax.Fpyy.Model.PzhdSqSpGpr gprModel in lstGpr)
            {
                // Values come from gprModel, except sjgsdq and lrrDm, which come from the shared
                // values.
                XElement sub = new XElement(ns + "pzhdsqspGprGridlb",               //构造拼接子XML-购票人申领材料
                        new XElement(ns + "sjgsdq", PublicInfo.Sys_Comp.FxSjgsdq),
                        new XElement(ns + "gpruuid", gprModel.Gpruuid),
                        new XElement(ns + "lxdh", gprModel.Lxdh),
                        new XElement(ns + "fppzhdczlxDm", gprModel.FppzhdczlxDm),
                        new XElement(ns + "gprxm", gprModel.Gprxm),
                        new XElement(ns + "sqspuuid", gprModel.Sqspuuid),
                        new XElement(ns + "lrrDm", FxParm.LrrDM),
                        new XElement(ns + "sfzjzlDm", gprModel.SfzjzlDm),
                        new XElement(ns + "xgrDm", gprModel.XgrDm),
                        new XElement(ns + "sfzjhm", gprModel.Sfzjhm),
                        new XElement(ns + "gprqcuuid", gprModel.Gprqcuuid)
                    );
                IEnumerable<XElement> containers = from p in element.Descendants(ns + "pzhdsqspGprGrid") select p;
                foreach (XElement container in containers)
                {
                    container.Add(sub);
                }
            }
            foreach (Model.FP_PZHD_InvoiceDetail_Exend detail in lstDetail)
            {
                // zsbz and defpbz are always N, and wtdkbz is Y only when IsAgentFp is 1. Several
                // fields are read through a cast to FP_PZHD_InvoiceDetail, while DffpzgkpxeDm,
                // FpgpfsDm and JldwDm are read from detail directly.
                XElement sub = new XElement(ns + "pzhdsqspMxGridlb",                 //拼接发票种类子表
                        new XElement(ns + "sjgsdq", PublicInfo.Sys_Comp.FxSjgsdq),
                        new XElement(ns + "dffpzgkpxeDm", detail.DffpzgkpxeDm),
                        new XElement(ns + "dffpzgkpxe", ((Model.FP_PZHD_InvoiceDetail)detail).HighestJEPer),
                        new XElement(ns + "fpzlDm", ((Model.FP_PZHD_InvoiceDetail)detail).IvoiceTypeCode),
                        new XElement(ns + "sqspmxuuid", ""),
                        new XElement(ns + "zsbz", "N"),
                        new XElement(ns + "cpzgsl", ((Model.FP_PZHD_InvoiceDetail)detail).HighestHoldAmount),
                        new XElement(ns + "wtdkbz", ((Model.FP_PZHD_InvoiceDetail)detail).IsAgentFp == 1 ? "Y" : "N"),
                        new XElement(ns + "mczggpsl", ((Model.FP_PZHD_InvoiceDetail)detail).HighestAmountPerTime),
                        new XElement(ns + "myzggpsl", ((Model.FP_PZHD_InvoiceDetail)detail).HighestAmountPerMonth),
                        new XElement(ns + "fppzhdczlxDm", ((Model.FP_PZHD_InvoiceDetail)detail).OperateType),
                        new XElement(ns + "fpgpfsDm", detail.FpgpfsDm),
                        new XElement(ns + "lrrDm", FxParm.LrrDM),
                        new XElement(ns + "xgrDm", ""),
                        new XElement(ns + "fpkjfsDm", ""),
                        new XElement(ns + "sqspuuid", ""),
                        new XElement(ns + "fplbDm", ""),
                        new XElement(ns + "tdhyDm", ""),
                        new XElement(ns + "fpzlmc", ((Model.FP_PZHD_InvoiceDetail)detail).InvoiceTypeName),
                        new XElement(ns + "tkfsDm", ""),
                        new XElement(ns + "skbz", ""),
                         new XElement(ns + "defpbz", "N"),    // 目前不采集
                    new XElement(ns + "zppzDm", ""),
                    new XElement(ns + "jldwDm", detail.JldwDm)

                    );
                // One copy of each detail goes into every pzhdsqspMxGrid container.
                IEnumerable<XElement> containers = from p in element.Descendants(ns + "pzhdsqspMxGrid") select p;
                foreach (XElement container in containers)
                {
                    container.Add(sub);
                }
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append(element.ToString());
            // The declaration is prepended to the indented element text.
            return sb.ToString();
        }

        #endregion

        #region 发票代开分类审批XML

        /// <summary>
        /// This is the current overload. Header values come from FxParm and three sheet cells, and
        /// sqdh is sent empty.
        /// </summary>
        public static string PutTogetherFpTypeCheck(List<Model.FP_PZHD_ApplyBuyDetail> lstTBDetail, List<Model.FP_PZHD_InvoiceDetail> lstPTDetail, SheetView sv)
        {
            string tmpXML = Properties.Resources.fp_PZHDxml;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(tmpXML);
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_PZHDSQB/sqdh").InnerText = "";
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_PZHDSQB/nsrsbh").InnerText = FxParm.SH;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_PZHDSQB/nsrmc").InnerText = FxParm.Nsrmc;
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_PZHDSQB/djxh").InnerText = FxParm.DJXH;
            // sqrxm is read from row 9, column 2 of the sheet, and sqrq from row 9, column 10.
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_PZHDSQB/sqrxm").InnerText = sv.Cells[8, 1].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_PZHDSQB/ljgpje").InnerText = sv.Cells[2, 7].Text.Trim();
            XmlOpr.GetNodeByPath(doc, @"taxML/FP_PZHDSQB/sqrq").InnerText = sv.Cells[8, 9].Text.Trim();
            tmpXML = doc.InnerXml;
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement element = XElement.Parse(tmpXML);
            // Type details go under FP_PZHDSQB_MX and purchaser rows under FP_PZHDSQB_GPR. One
            // copy is added to each matching container.
            foreach (Model.FP_PZHD_InvoiceDetail detail in lstPTDetail)
            {
                // dffpzgkpxe_dm and dffpzgkpxe both take HighestJEPer. fpgpfs_dm takes BuyMethod
                // while fpgpfsDm is empty, and dkbz is Y only when IsAgentFp is 1.
                XElement sub = new XElement(ns + "FP_PZHDSQB_MXLB",
                        new XElement(ns + "sqdh", detail.ID),
                        new XElement(ns + "lc", ""),
                        new XElement(ns + "fpzl_dm", detail.IvoiceTypeCode),
                        new XElement(ns + "czlx", detail.OperateType),
                        new XElement(ns + "dffpzgkpxe_dm", detail.HighestJEPer),
                        new XElement(ns + "myzggpsl", detail.HighestAmountPerMonth),
                        new XElement(ns + "mczggpsl", detail.HighestAmountPerTime),
                        new XElement(ns + "cpzgsl", detail.HighestHoldAmount),
                        new XElement(ns + "fpgpfs_dm", detail.BuyMethod),
                        new XElement(ns + "dffpzgkpxe", detail.HighestJEPer),
                        new XElement(ns + "dkbz", detail.IsAgentFp == 1 ? "Y" : "N"),
                        new XElement(ns + "fpgpfsDm", "")
                        );
                IEnumerable<XElement> containers = from p in element.Descendants(ns + "FP_PZHDSQB_MX") select p;
                foreach (XElement container in containers)
                {
                    container.Add(sub);
                }
            }
            foreach (Model.FP_PZHD_ApplyBuyDetail detail in lstTBDetail)
            {
                // Each purchaser row carries its own sqdh from detail.ID. lc, gpruuid and pzhduuid
                // are empty.
                XElement sub = new XElement(ns + "FP_PZHDSQB_GPRLB",
                        new XElement(ns + "sqdh", detail.ID),
                        new XElement(ns + "lc", ""),
                        new XElement(ns + "gprxm", detail.Name),
                        new XElement(ns + "lxdh", detail.Phone),
                        new XElement(ns + "sfzjzl_dm", detail.IdentityType),
                        new XElement(ns + "sfzjhm", detail.IdentityID),
                        new XElement(ns + "czlx", detail.OperateType),
                        new XElement(ns + "gpruuid", ""),
                        new XElement(ns + "pzhduuid", "")
                        );
                IEnumerable<XElement> containers = from p in element.Descendants(ns + "FP_PZHDSQB_GPR") select p;
                foreach (XElement container in containers)
                {
                    container.Add(sub);
                }
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append(element.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// The attribute is set without the error flag, so calls still compile, with a warning. A
        /// two-argument call resolves to this overload, and a three-argument call resolves to the
        /// one above.
        /// </summary>
        [Obsolete("过期了,请使用PutTogetherFpTypeCheckpublic static string PutTogetherFpTypeCheck(List<Model.FP_PZHD_ApplyBuyDetail> lstTBDetail, List<Model.FP_PZHD_InvoiceDetail> lstPTDetail public static string PutTogetherFpTypeCheck(List<Model.FP_PZHD_ApplyBuyDetail> lstTBDetail, List<Model.FP_PZHD_InvoiceDetail> lstPTDetail,FarPoint.Win.Spread.SheetView sv))")]
        public static string PutTogetherFpTypeCheck(List<Model.FP_PZHD_ApplyBuyDetail> lstTBDetail, List<Model.FP_PZHD_InvoiceDetail> lstPTDetail)
        {
            string tmpXML = Properties.Resources.fp_PZHDxml;
            // The obsolete overload fills the placeholders in the raw template text before
            // parsing. The substituted values are not escaped, so a & or < in them breaks the
            // parse.
            tmpXML = tmpXML.Replace("---sjgsdq---", PublicInfo.Sys_Comp.FxSjgsdq);
            // Each placeholder is replaced wherever it occurs in the template text. If FxSjgsdq or
            // FxDjxh is null, string.Replace removes the placeholder text.
            tmpXML = tmpXML.Replace("---djxh---", PublicInfo.Sys_Comp.FxDjxh);
            tmpXML = tmpXML.Replace("---rq---", DateTime.Now.ToString("yyyy-MM-dd"));
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement element = XElement.Parse(tmpXML);
            // Each type detail becomes a pzhdsqspMxGridlb under every pzhdsqspMxGrid. Only sjgsdq,
            // the limit, the type code, the quantities, the agent flag, the operation type and
            // BuyMethod are filled.
            foreach (Model.FP_PZHD_InvoiceDetail detail in lstPTDetail)
            {
                // This overload adds elements named pzhdsqspMxGridlb and pzhdsqspGprGridlb under
                // grids of those names. The current overload uses the FP_PZHDSQB_MX and
                // FP_PZHDSQB_GPR names instead.
                XElement sub = new XElement(ns + "pzhdsqspMxGridlb",
                        new XElement(ns + "sjgsdq", PublicInfo.Sys_Comp.FxSjgsdq),
                        new XElement(ns + "dffpzgkpxe", detail.HighestJEPer),
                        new XElement(ns + "dffpzgkpxeDm", detail.HighestJEPer),
                        new XElement(ns + "fpzlDm", detail.IvoiceTypeCode),
                        new XElement(ns + "sqspmxuuid", ""),
                        new XElement(ns + "zsbz", ""),
                        new XElement(ns + "cpzgsl", detail.HighestHoldAmount),
                        new XElement(ns + "wtdkbz", detail.IsAgentFp == 1 ? "Y" : "N"),
                        new XElement(ns + "mczggpsl", detail.HighestAmountPerTime),
                        new XElement(ns + "myzggpsl", detail.HighestAmountPerMonth),
                        new XElement(ns + "fppzhdczlxDm", detail.OperateType),
                        new XElement(ns + "fpgpfsDm", detail.BuyMethod),
                        new XElement(ns + "lrrDm", ""),
                        new XElement(ns + "xgrDm", ""),
                        new XElement(ns + "sqspuuid", ""),
                        new XElement(ns + "fpkjfsDm", ""),
                        new XElement(ns + "sqspuuid", ""),
                        new XElement(ns + "lxkpsx", ""),
                        new XElement(ns + "lxkpljxe", ""),
                        new XElement(ns + "fplbDm", ""),
                        new XElement(ns + "tdhyDm", ""),
                        new XElement(ns + "fpzlmc", ""),
                        new XElement(ns + "tkfsDm", ""),
                        new XElement(ns + "skbz", ""),
                        new XElement(ns + "defpbz", ""),
                        new XElement(ns + "zppzDm", ""),
                        new XElement(ns + "jldwDm", ""),
                        new XElement(ns + "fpme", "")
                        );
                IEnumerable<XElement> containers = from p in element.Descendants(ns + "pzhdsqspMxGrid") select p;
                foreach (XElement container in containers)
                {
                    container.Add(sub);
                }
            }
            foreach (Model.FP_PZHD_ApplyBuyDetail detail in lstTBDetail)
            {
                // Each purchaser becomes a pzhdsqspGprGridlb under every pzhdsqspGprGrid, with the
                // uuids and operator codes left empty.
                XElement sub = new XElement(ns + "pzhdsqspGprGridlb",
                        new XElement(ns + "sjgsdq", PublicInfo.Sys_Comp.FxSjgsdq),
                        new XElement(ns + "gpruuid", ""),
                        new XElement(ns + "lxdh", detail.Phone),
                        new XElement(ns + "fppzhdczlxDm", detail.OperateType),
                        new XElement(ns + "gprxm", detail.Name),
                        new XElement(ns + "sqspuuid", ""),
                        new XElement(ns + "lrrDm", ""),
                        new XElement(ns + "sfzjzlDm", detail.IdentityType),
                        new XElement(ns + "xgrDm", ""),
                        new XElement(ns + "sfzjhm", detail.IdentityID),
                        new XElement(ns + "gprqcuuid", "")
                        );
                IEnumerable<XElement> containers = from p in element.Descendants(ns + "pzhdsqspGprGrid") select p;
                foreach (XElement container in containers)
                {
                    container.Add(sub);
                }
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append(element.ToString());
            return sb.ToString();
        }

        #endregion

        #region 发票代开交易明细

        /// <summary>
        /// 发票代开交易明细
        /// </summary>
        /// <param name="strDjxh"></param>
        /// <returns></returns>
        public static string PutTogetherFpJC(string strDjxh)
        {
            // Only djxh varies. zppzDm and tdzsbmbz are empty elements.
            StringBuilder strb = new StringBuilder();
            strb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            strb.Append("<taxML xsi:type=\"HXZGFP00279Request\" xmlbh=\"String\" bbh=\"String\" xmlmc=\"String\" xsi:schemaLocation=\"http://www.chinatax.gov.cn/dataspec/ TaxMLBw_HXZG_FP_00279_Request_V1.0.xsd\" xmlns=\"http://www.chinatax.gov.cn/dataspec/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
            strb.Append("<djxh>" + EscapeXml(strDjxh) + "</djxh>");
            strb.Append("<zppzDm></zppzDm>");
            strb.Append("<tdzsbmbz></tdzsbmbz>");
            strb.Append("</taxML>");

            return strb.ToString();
        }

        #endregion

        #region 查询发票预警1状态 

        /// <summary>
        /// 查询发票预警1状态 
        /// </summary>
        /// <param name="fyi"></param>
        /// <returns></returns>
        public static string PutTogetherYJHZdQuery(Model.FP_YJInfo fyi)
        {
            // The root taxML here has no namespace, xsi:type or schemaLocation, so fpFpyjjgcx and
            // its children are in no namespace.
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<taxML><fpFpyjjgcx>");
            sb.Append("<slh>" + EscapeXml(fyi.Slh) + "</slh>");
            // Dates are always formatted yyyy-MM-dd, whatever the current culture.
            sb.Append("<rqq>" + fyi.Yjrqq.ToString("yyyy-MM-dd") + "</rqq>");
            sb.Append("<rqz>" + fyi.Yjrqz.ToString("yyyy-MM-dd") + "</rqz>");
            // fpdm takes StrFpdm and fphm takes StrFpQshm. StrFpzzhm is not sent in this request.
            sb.Append("<fpdm>" + EscapeXml(fyi.StrFpdm) + "</fpdm>");
            sb.Append("<fphm>" + EscapeXml(fyi.StrFpQshm) + "</fphm>");
            // zt is always empty.
            sb.Append("<zt></zt>");
            sb.Append("</fpFpyjjgcx>");
            sb.Append("</taxML>");

            return sb.ToString();
        }

        #endregion

        #region 查询发票预警2状态

        /// <summary>
        /// 查询发票预警2状态
        /// </summary>
        /// <param name="fyi"></param>
        /// <returns></returns>
        public static string PutTogetherYJResult(Model.FP_YJInfo fyi)
        {
            // The layout is the same as PutTogetherYJHZdQuery, so the same slh and date range can
            // be sent with or without an invoice code and number.
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<taxML><fpFpyjjgcx>");
            sb.Append("<slh>" + EscapeXml(fyi.Slh) + "</slh>");
            sb.Append("<rqq>" + fyi.Yjrqq.ToString("yyyy-MM-dd") + "</rqq>");
            sb.Append("<rqz>" + fyi.Yjrqz.ToString("yyyy-MM-dd") + "</rqz>");
            // This query leaves the code and number empty, so the search covers the date range
            // alone.
            sb.Append("<fpdm></fpdm>");
            sb.Append("<fphm></fphm>");
            sb.Append("<zt></zt>");
            sb.Append("</fpFpyjjgcx>");
            sb.Append("</taxML>");
            return sb.ToString();
        }

        /// <summary>
        /// 拼接发票预警XML串
        /// </summary>
        /// <param name="lstModel"></param>
        /// <returns></returns>
        public static string PutTogetherFPYJ(List<Model.FP_YJInfo> lstModel)
        {
            // Builds one document: the header placeholders come from the first entry and from
            // today's date, followed by one fpyjjcyqkMxVOListlb per entry.
            string tmpXML = Properties.Resources.FpYjXml;
            // The header values come from the first entry only, so the list must not be empty, or
            // lstModel[0] throws. Every entry becomes one detail row.
            tmpXML = tmpXML.Replace("---swjg---", EscapeXml(lstModel[0].Zgswjgdm));
            // Unlike in the obsolete PutTogetherFpTypeCheck, the values are escaped before
            // replacement. A null value makes EscapeXml return null, and string.Replace with null
            // removes the placeholder.
            tmpXML = tmpXML.Replace("---djxh---", EscapeXml(lstModel[0].StrDjxh));
            tmpXML = tmpXML.Replace("---rq---", DateTime.Now.ToString("yyyy-MM-dd"));
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            // Parsing happens after all placeholders are replaced, so the text must be well formed
            // only once every value is in place.
            XElement element = XElement.Parse(tmpXML);
            foreach (Model.FP_YJInfo yjinfo in lstModel)
            {
                // kpqsrq and kpjzrq are KpQsRq and KpZzRq in yyyy-MM-dd form. ywuuid, fpcyuuid,
                // cyfpmxuuid and xgrDm are empty, and sjgsdq and lrrDm come from the shared
                // values.
                XElement sub = new XElement(ns + "fpyjjcyqkMxVOListlb",
                        new XElement(ns + "fpkjqkDm", yjinfo.StrFpkjqkdm),
                        new XElement(ns + "sjgsdq", PublicInfo.Sys_Comp.FxSjgsdq),
                        new XElement(ns + "fpzlDm", yjinfo.StrFpzldm),
                        new XElement(ns + "kpje", yjinfo.Kpje),
                        new XElement(ns + "se", yjinfo.Kpse),
                        new XElement(ns + "fpzzhm", yjinfo.StrFpzzhm),
                        new XElement(ns + "fpyjjgDm", yjinfo.StrFpyjjgdm),
                        new XElement(ns + "ywuuid", ""),
                        new XElement(ns + "fpqshm", yjinfo.StrFpQshm),
                        new XElement(ns + "fs", yjinfo.Fs),
                        new XElement(ns + "fpDm", yjinfo.StrFpdm),
                        new XElement(ns + "fpcyuuid", ""),
                        new XElement(ns + "lrrDm", FxParm.LrrDM),
                        new XElement(ns + "kpqsrq", yjinfo.KpQsRq.ToString("yyyy-MM-dd")),
                        new XElement(ns + "cyfpmxuuid", ""),
                        new XElement(ns + "xgrDm", ""),
                        new XElement(ns + "zfbz1", yjinfo.Zfbz),
                        new XElement(ns + "kpjzrq", yjinfo.KpZzRq.ToString("yyyy-MM-dd")));
                // Each entry is copied into every fpyjjcyqkMxVOList container.
                IEnumerable<XElement> containers = from p in element.Descendants(ns + "fpyjjcyqkMxVOList") select p;
                foreach (XElement container in containers)
                {
                    container.Add(sub);
                }
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<!--XMLSpy v2011 rel. 2 sp1 XML(http://www.altova.com) -->");
            sb.Append(element.ToString());
            return sb.ToString();
        }
        #endregion 



        #region 查询纳税人登记信息 
        /// <summary>
        /// 查询纳税人登记信息
        /// </summary>
        /// <param name="strNsrsbh"></param>
        /// <returns></returns>
        public static string PutTogetherNsrDJxx(string strNsrsbh)
        {
            // djxh is left empty and the lookup is by nsrsbh alone. gdslxDm is always 1.
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<taxML xsi:type=\"HXZGDJ00004Request\" xmlbh=\"String\" bbh=\"String\" xmlmc=\"String\" xsi:schemaLocation=\"http://www.chinatax.gov.cn/dataspec/ TaxMLBw_HXZG_DJ_00004_Request_V1.0.xsd\" xmlns=\"http://www.chinatax.gov.cn/dataspec/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
            sb.Append("<djxh></djxh>");
            sb.Append("<nsrsbh>" + EscapeXml(strNsrsbh) + "</nsrsbh>");
            sb.Append("<gdslxDm>1</gdslxDm>");
            sb.Append("</taxML>");
            return sb.ToString();
        }
        #endregion

        #region 查询是否认定增值税专用发票纳税人
        /// <summary>
        /// 查询是否认定增值税专用发票纳税人
        /// </summary>
        /// <param name="strDjxh"></param>
        /// <returns></returns>
        public static string PutTogetherSFRD(string strDjxh)
        {
            // Only djxh varies. zsxmDm is fixed at 10101, and the other filters are empty.
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<taxML xsi:type=\"HXZGRD00073Request\" xmlbh=\"String\" bbh=\"String\" xmlmc=\"String\" xsi:schemaLocation=\"http://www.chinatax.gov.cn/dataspec/ TaxMLBw_HXZG_RD_00073_Request_V1.0.xsd\" xmlns=\"http://www.chinatax.gov.cn/dataspec/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
            sb.Append("<djxh>" + EscapeXml(strDjxh) + "</djxh>");
            sb.Append("<skssqq></skssqq>");
            sb.Append("<skssqz></skssqz>");
            sb.Append("<zsxmDm>10101</zsxmDm>");
            sb.Append("<zspmDm></zspmDm>");
            sb.Append("<zgswskfjDm></zgswskfjDm>");
            sb.Append("</taxML>");

            return sb.ToString();
        }
        #endregion

        #region 增量退库主管审批结果查询
        public static string PutTogetherDKZG(string strDjxh)
        {
            // The query block TyslJkcxtjVO carries two fixed codes and the djxh, and zsxmDm is
            // empty.
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<taxML xsi:type=\"HXZGYSH00014Request\" xmlbh=\"String\" bbh=\"String\" xmlmc=\"String\" xsi:schemaLocation=\"http://www.chinatax.gov.cn/dataspec/ TaxMLBw_HXZG_YSH_00014_Request_V1.0.xsd\" xmlns=\"http://www.chinatax.gov.cn/dataspec/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
            sb.Append("<TyslJkcxtjVO>");
            sb.Append("<lcswsxDm>LCSXA021011001</lcswsxDm>");
            sb.Append("<slswsxDm>SLSXA021011006</slswsxDm>");
            sb.Append("<djxh>" + EscapeXml(strDjxh) + "</djxh>");
            sb.Append("<zsxmDm></zsxmDm>");
            sb.Append("</TyslJkcxtjVO>");
            sb.Append("</taxML>");
            return sb.ToString();
        }
        #endregion

        #region 三证合一
        public static string PutTogetherThree(string strDjxh)
        {
            // Only djxh varies; it is escaped, and null gives an empty element.
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<taxML xsi:type=\"HXZGZS00996Request\" xmlbh=\"String\" bbh=\"String\" xmlmc=\"String\" xsi:schemaLocation=\"http://www.chinatax.gov.cn/dataspec/ TaxMLBw_HXZG_ZS_00996_Request_V1.0.xsd\" xmlns=\"http://www.chinatax.gov.cn/dataspec/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
            sb.Append("<djxh>" + EscapeXml(strDjxh) + "</djxh>");
            sb.Append("</taxML>");
            return sb.ToString();
        }
        #endregion

        #region 增量退库(开具书)
        /// <summary>
        /// The three values are sent in the order djxh, dksquuid, sfxyh, each escaped.
        /// </summary>
        public static string PurTogetherDKKK(string strDjxh, string strUuid, string sfxyh)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            // This request carries no schemaLocation and no version attributes, unlike the others.
            sb.Append("<taxML xsi:type=\"HXZGZS10040Request\" xmlbh=\"String\" xmlns=\"http://www.chinatax.gov.cn/dataspec/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
            sb.Append("<djxh>" + EscapeXml(strDjxh) + "</djxh>");
            sb.Append("<dksquuid>" + EscapeXml(strUuid) + "</dksquuid>");
            sb.Append("<sfxyh>" + EscapeXml(sfxyh) + "</sfxyh>");
            sb.Append("</taxML>");
            return sb.ToString();
        }
        #endregion

        #region 发票代开提交信息
        /// <summary>
        /// Builds the submission document by hand in four blocks: the application in fpdkSqVO, one
        /// tax line per goods item, the invoice header in fpdkZzsfpVO with one line item per goods
        /// item, and the buyer block. fk decides whether jdxzDm and xzqhszDm are filled, and
        /// SailBankDm is used only for xhfkhyhDm.
        /// </summary>
        public static string PutTogetherDkCommit(Model.FP_ZZSDK_FPMainInfo fpDkxx, List<Model.FP_ZZSDK_GoodsDetail> lstfpGoods, Model.FP_NSRXX fpnsr, Model.EnumFpKind fk, string SailBankDm)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            // The xsi prefix is declared here because the xsi:nil attributes below depend on it.
            sb.Append("<taxML xsi:type=\"HXZGFP10026Request\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
            sb.Append("<fpzzszyfpdksbdVO>");
            sb.Append("<fpdkSqVO>");            
            // Fields from fpnsr are escaped. A null value gives an empty element, which differs
            // from the xsi:nil elements written for fields that are never sent.
            sb.Append("<zgswskfjDm>" + EscapeXml(fpnsr.ZGSWSFJDM) + "</zgswskfjDm>");
            sb.Append("<sjgsdq xsi:nil=\"true\"></sjgsdq>");
            sb.Append("<kjbz>N</kjbz>");
            sb.Append("<djxh>" + EscapeXml(fpnsr.DJXH) + "</djxh>");
            sb.Append("<hyDm>" + EscapeXml(fpnsr.HYDM) + "</hyDm>");
            // The street code and the region code are filled only for ptfp. Other kinds send them
            // as nil.
            if (fk == Model.EnumFpKind.ptfp)
                sb.Append("<jdxzDm>" + EscapeXml(fpnsr.JDXZDM) + "</jdxzDm>");
            else
                sb.Append("<jdxzDm xsi:nil=\"true\"></jdxzDm>");
            // pzxh is always -1, and dkfplbDm is always 01.
            sb.Append("<pzxh>-1</pzxh>");
            // Numeric amounts are written with the default ToString, which follows the current
            // culture.
            sb.Append("<kpje>" + fpDkxx.TaxAndAmount + "</kpje>");
            sb.Append("<jmyy xsi:nil=\"true\"></jmyy>");
            // In XML, <x xsi:nil="true"/> and <x xsi:nil="true"></x> are the same element; this
            // request uses both forms.
            sb.Append("<kplxDm xsi:nil=\"true\"/>");
            sb.Append("<zfrq1 xsi:nil=\"true\"/>");
            sb.Append("<sqrxm>" + EscapeXml(fpDkxx.Operator) + "</sqrxm>");
            // lcslid takes fpDkxx.ID rather than ApplyID, and sqdhm is left empty.
            sb.Append("<lcslid>" + EscapeXml(fpDkxx.ID) + "</lcslid>");
            sb.Append("<sqdhm></sqdhm>");
            // ApplyDate is written as given for both sqrq and slrq; it is not reformatted here.
            sb.Append("<sqrq>" + EscapeXml(fpDkxx.ApplyDate) + "</sqrq>");
            sb.Append("<dksquuid xsi:nil=\"true\"/>");
            sb.Append("<dkfplbDm>01</dkfplbDm>");
            sb.Append("<lrrDm xsi:nil=\"true\"/>");
            sb.Append("<slswjgDm xsi:nil=\"true\"/>");
            if (fk == Model.EnumFpKind.ptfp)
                sb.Append("<xzqhszDm>" + EscapeXml(fpnsr.SCJYQHSZDM) + "</xzqhszDm>");
            else
                sb.Append("<xzqhszDm xsi:nil=\"true\"/>");
            sb.Append("<xgrDm xsi:nil=\"true\"/>");
            sb.Append("<zfrDm xsi:nil=\"true\"/>");
            sb.Append("<jmsbz></jmsbz>");
            // kpje, ybsfe and dksqje take TaxAndAmount, TotalTax and TotalAmount respectively.
            sb.Append("<ybsfe>" + fpDkxx.TotalTax + "</ybsfe>"); 
            sb.Append("<dksqje>" + fpDkxx.TotalAmount + "</dksqje>"); 
            sb.Append("<zrrbz>N</zrrbz>");
            sb.Append("<zfbz1>N</zfbz1>");
            sb.Append("<slrq>" + EscapeXml(fpDkxx.ApplyDate) + "</slrq>");
            // slrDm takes fpnsr.SSGLYDM.
            sb.Append("<slrDm>" + EscapeXml(fpnsr.SSGLYDM) + "</slrDm>");
            sb.Append("<jmslxDm xsi:nil=\"true\"/>");
            sb.Append("</fpdkSqVO>");
            sb.Append("<fpdkSfmxGrid>");
            // lstfpGoods must not be null. An empty list leaves fpdkSfmxGrid with no rows.
            foreach (Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail goods in lstfpGoods)
            {
                sb.Append("<fpdkSfmxGridlb>");
                sb.Append("<sjgsdq xsi:nil=\"true\"/>");
                // jsfyj takes Amount. Further down, ybsfe and ynsfe both take TaxAmount, and srze
                // takes SaleAmount.
                sb.Append("<jsfyj>" + goods.Amount + "</jsfyj>");
                // The month is not zero-padded, so year 2015 month 2 gives "2015-2-28". The end
                // day comes from getLastDay for the current month.
                sb.Append("<skssqz>"+DateTime.Now.Year+"-"+DateTime.Now.Month+"-"+getLastDay(DateTime.Now.Year,DateTime.Now.Month)+"</skssqz>");
                sb.Append("<hyDm>" + EscapeXml(fpnsr.HYDM) + "</hyDm>");
                sb.Append("<zszspmDm xsi:nil=\"true\"/>");
                sb.Append("<zfrq1 xsi:nil=\"true\"/>");
                sb.Append("<gldksquuid xsi:nil=\"true\"/>");
                sb.Append("<zszszmDm xsi:nil=\"true\"/>");
                sb.Append("<zszsxmDm xsi:nil=\"true\"/>");
                // jmsfe and yjsfe are always 0.
                sb.Append("<jmsfe>0</jmsfe>");
                sb.Append("<yjsfe>0</yjsfe>");
                sb.Append("<zszmDm xsi:nil=\"true\" />");
                sb.Append("<jmspjguuid xsi:nil=\"true\"/>");
                // zsxmDm 10101 is the same fixed code that PutTogetherSFRD sends.
                sb.Append("<zsxmDm>10101</zsxmDm>");
                sb.Append("<dkfplbDm>01</dkfplbDm>");
                sb.Append("<dksquuid xsi:nil=\"true\"/>");
                sb.Append("<sfmxuuid xsi:nil=\"true\"/>");
                sb.Append("<lrrDm xsi:nil=\"true\"/>");
                sb.Append("<sskcs xsi:nil=\"true\"/>");
                sb.Append("<xgrDm xsi:nil=\"true\"/>");
                sb.Append("<zfrDm xsi:nil=\"true\"/>");
                sb.Append("<ybsfe>" + goods.TaxAmount + "</ybsfe>");
                sb.Append("<ynsfe>" + goods.TaxAmount + "</ynsfe>");
                sb.Append("<yxkcje>0.0</yxkcje>");
                sb.Append("<srze>" + goods.SaleAmount + "</srze>");
                // Only the first nine characters of ZSPMDMMC are sent. A shorter value throws
                // ArgumentOutOfRangeException.
                sb.Append("<zspmDm>" + EscapeXml(goods.ZSPMDMMC.Substring(0, 9)) + "</zspmDm>");
                sb.Append("<zfbz1 xsi:nil=\"true\"/>");
                if (fk == Model.EnumFpKind.zzsfp)
                    sb.Append("<sfl>0.03</sfl>");
                else
                    sb.Append("<sfl>0.03</sfl>");
                // The period always starts on the first day of the current month, again without
                // zero-padding.
                sb.Append("<skssqq>"+DateTime.Now.Year+"-"+DateTime.Now.Month+"-01</skssqq>");
                sb.Append("<jyxmDm xsi:nil=\"true\"/>");
                sb.Append("<nsqnyjse>0.0</nsqnyjse>");
                sb.Append("</fpdkSfmxGridlb>");
            }
            sb.Append("</fpdkSfmxGrid>");
            sb.Append("<fpdkZzsfpVO>");
            // The header repeats the seller djxh from fpnsr and the buyer fields from fpDkxx.
            sb.Append("<jshj>" + EscapeXml(fpDkxx.TaxAndAmount) + "</jshj>");
            sb.Append("<sjgsdq xsi:nil=\"true\"/>");
            sb.Append("<ghfnsrsbh>" + EscapeXml(fpDkxx.PurchaseNSRSBH) + "</ghfnsrsbh>");
            sb.Append("<ghfyhzh>" + EscapeXml(fpDkxx.PurchaseBankNumber) + "</ghfyhzh>");
            sb.Append("<xhflxdh>" + EscapeXml(fpDkxx.SalePhone) + "</xhflxdh>");
            sb.Append("<xhfdjxh>" + EscapeXml(fpnsr.DJXH) + "</xhfdjxh>");
            sb.Append("<xhfkhyhDm>" + EscapeXml(SailBankDm) + "</xhfkhyhDm>");
            sb.Append("<bz xsi:nil=\"true\"/>");
            sb.Append("<ghflxdh>" + EscapeXml(fpDkxx.PurchasePhone) + "</ghflxdh>");
            sb.Append("<xhfyhyywdmc>" + EscapeXml(fpDkxx.SaleBankNet) + "</xhfyhyywdmc>");
            sb.Append("<xhfdz>" + EscapeXml(fpDkxx.SaleAddress) + "</xhfdz>");
            // When IsRed is 1, the original invoice code and number are sent and sfdkhzfp is Y.
            // Otherwise both are nil and sfdkhzfp is N.
            if (fpDkxx.IsRed == 1)
                sb.Append("<lzfpdm>" + EscapeXml(fpDkxx.InvoiceCode) + "</lzfpdm>");
            else
                sb.Append("<lzfpdm xsi:nil=\"true\"/>");
            sb.Append("<yjse>0.0</yjse> ");
            sb.Append("<kjhzzzszyfptzdhm xsi:nil=\"true\"/> ");
            sb.Append("<dksquuid xsi:nil=\"true\"/> ");
            if (fpDkxx.IsRed == 1)
                sb.Append("<lzfphm>" + EscapeXml(fpDkxx.InvoiceNumber) + "</lzfphm>");
            else
                sb.Append("<lzfphm xsi:nil=\"true\"/>");
            // lrrDm comes from fpnsr.LRRDM.
            sb.Append("<lrrDm>" + EscapeXml(fpnsr.LRRDM) + "</lrrDm>");
            sb.Append("<xgrDm xsi:nil=\"true\"/>");
            if (fpDkxx.IsRed == 1)
                sb.Append("<sfdkhzfp>Y</sfdkhzfp>");
            else
                sb.Append("<sfdkhzfp>N</sfdkhzfp>");
            sb.Append("<ghfdz>" + EscapeXml(fpDkxx.PurchaserAddress) + "</ghfdz>");
            sb.Append("<ghfkhyhDm>" + EscapeXml(fpDkxx.PurchaseBankDm) + "</ghfkhyhDm>");
            sb.Append("<ghfdjxh xsi:nil=\"true\"/>");
            sb.Append("<zspmDm xsi:nil=\"true\"/>");
            sb.Append("<xhfyhzh>" + EscapeXml(fpDkxx.SaleBankNumber) + "</xhfyhzh>");
            sb.Append("<ghfnsrmc>" + EscapeXml(fpDkxx.PurchaseNSRName) + "</ghfnsrmc>");
            sb.Append("<zzsfpuuid xsi:nil=\"true\"/>");
            sb.Append("<ghfyhyywdmc>" + EscapeXml(fpDkxx.PurchaseBankNet) + "</ghfyhyywdmc>");
            sb.Append("</fpdkZzsfpVO>");
            // Each goods item gives one fpdkZzsfpHlmxGridlb carrying Quantity, TaxAmount,
            // Percentage, Amount, UnitPrice, SaleAmount, Name and GGXH.
            sb.Append("<fpdkZzsfpHlmxGrid>");
            // The goods list is walked a second time to write the line items. Both grids come out
            // in the same order.
            foreach (Pelbevio.eTax.Fpyy.Model.FP_ZZSDK_GoodsDetail goods in lstfpGoods)
            {
                sb.Append("<fpdkZzsfpHlmxGridlb>");
                sb.Append("<sjgsdq xsi:nil=\"true\"/>");
                sb.Append("<hlsl>" + goods.Quantity + "</hlsl>");
                sb.Append("<se>" + goods.TaxAmount + "</se>");
                sb.Append("<dwslDm xsi:nil=\"true\"/>");
                sb.Append("<zzsfpuuid xsi:nil=\"true\"/>");
                sb.Append("<slzsl>" + EscapeXml(goods.Percentage) + "</slzsl>");
                sb.Append("<je>" + goods.Amount + "</je>");
                // UnitPrice goes through EscapeXml as it is, without the f2 rounding used in
                // PutTogetherFpZzsDk.
                sb.Append("<dj>" + EscapeXml(goods.UnitPrice) + "</dj>");
                sb.Append("<lrrDm xsi:nil=\"true\"/>");
                sb.Append("<jsxj>" + goods.SaleAmount + "</jsxj>");
                sb.Append("<hwlwmc>" + EscapeXml(goods.Name) + "</hwlwmc>");
                sb.Append("<xgrDm xsi:nil=\"true\"/>");
                sb.Append("<ggxh>" + EscapeXml(goods.GGXH) + "</ggxh>");
                sb.Append("<zzsfpmxuuid xsi:nil=\"true\"/>");
                sb.Append("</fpdkZzsfpHlmxGridlb>");
            }
            sb.Append("</fpdkZzsfpHlmxGrid>");
            // The buyer block repeats the buyer fields already in fpdkZzsfpVO, except that
            // ghfyhyywdmc is sent as nil here.
            sb.Append("<fpdkZzsGhfnsrxxVO>");
            sb.Append("<sjgsdq xsi:nil=\"true\"/>");
            sb.Append("<ghfyhzh>" + EscapeXml(fpDkxx.PurchaseBankNumber) + "</ghfyhzh>");
            sb.Append("<ghfnsrsbh>" + EscapeXml(fpDkxx.PurchaseNSRSBH) + "</ghfnsrsbh>");
            sb.Append("<ghflxdh>" + EscapeXml(fpDkxx.PurchasePhone) + "</ghflxdh>");
            sb.Append("<lrrDm xsi:nil=\"true\"/>");
            sb.Append("<xgrDm xsi:nil=\"true\"/>");
            sb.Append("<ghfkhyhDm>" + EscapeXml(fpDkxx.PurchaseBankDm) + "</ghfkhyhDm>");
            sb.Append("<ghfdz>" + EscapeXml(fpDkxx.PurchaserAddress) + "</ghfdz>");
            sb.Append("<uuid xsi:nil=\"true\"/>");
            sb.Append("<ghfnsrmc>" + EscapeXml(fpDkxx.PurchaseNSRName) + "</ghfnsrmc>");
            sb.Append("<ghfyhyywdmc xsi:nil=\"true\"/>");
            sb.Append("</fpdkZzsGhfnsrxxVO>");
            sb.Append("</fpzzszyfpdksbdVO>");
            sb.Append("</taxML>");
            // Each block is closed in reverse order of opening, so the result is one taxML
            // element.
            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Returns the number of days in the month, taking leap years into account. Any month
        /// outside the 31-day and 30-day lists, including 2, 0 or 13, falls to the February rule,
        /// so month 2 of 2016 gives 29.
        /// </summary>
        public static int getLastDay(int year, int month)
        {
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12: return 31;

                case 4:
                case 6:
                case 9:
                case 11: return 30;

                // DateTime.IsLeapYear throws ArgumentOutOfRangeException for a year below 1 or
                // above 9999. Within that range, 2015 gives 28, 1900 gives 28 and 2000 gives 29.
                default: if (DateTime.IsLeapYear(year)) return 29; else return 28;
            }
        }

        #region 发票代开审批信息查询申请
        public static string PutToghtherFPLG_YLG(string strDjxh, string sssqq, string sssqz)
        {
            // The template paths djxh, sssqq and sssqz must exist at the root of taxML. The values
            // are set as InnerText, so XmlDocument escapes them.
            string tmpXML = Properties.Resources.Fp_YLG;
            // LoadXml parses the Fp_YLG resource and throws XmlException if the template is
            // malformed.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(tmpXML);
            XmlOpr.GetNodeByPath(doc, @"taxML/djxh").InnerText = strDjxh;
            XmlOpr.GetNodeByPath(doc, @"taxML/sssqq").InnerText = sssqq;
            XmlOpr.GetNodeByPath(doc, @"taxML/sssqz").InnerText = sssqz;
            // The three values are set as given; the dates are not checked or reformatted.
            return doc.InnerXml.ToString();
        }

        #endregion
    }
}
