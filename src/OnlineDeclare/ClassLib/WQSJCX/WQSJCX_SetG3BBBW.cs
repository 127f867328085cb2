/*
 * Builds header descriptions for report queries. Each description has 26 slots, named aa through
 * zz, and each slot pairs a display label with a database field name. The static builders first
 * call CreateJdRows to make 26 numbered rows that carry the form number and slot name. SetJd, or
 * one of the per-form SetJdFor helpers, then writes the labels by zero-based row index, so the
 * rows must exist before any labelling call. The older single-object builder fills the same label
 * and field pairs directly into WQSJCX_BBBW_MOD properties. The instance properties hold query
 * context and a single or list model, and none of the static builders in this class reads or
 * writes them.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.Model.WQSJCX;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib.WQSJCX
{
    public class WQSJCX_SetG3BBBW
    {
        #region 标准20字段 不选明细列 非九行集合 非增值税附表一辅东和财务附表的表单
        /// <summary>
        /// Plain holder for the single-object model with its aaZWMC/aaG3SJKZDMC-style pairs;
        /// callers set and read it, and nothing in this class assigns it.
        /// </summary>
        private WQSJCX_BBBW_MOD wqsjcxbbbw;

        public WQSJCX_BBBW_MOD Wqsjcxbbbw
        {
            get { return wqsjcxbbbw; }
            set { wqsjcxbbbw = value; }
        }

        /// <summary>
        /// List form of the single-object model; it starts as null until a caller assigns it.
        /// </summary>
        private List<WQSJCX_BBBW_MOD> wqsjcxbbbwList;

        public List<WQSJCX_BBBW_MOD> WqsjcxbbbwList
        {
            get { return wqsjcxbbbwList; }
            set { wqsjcxbbbwList = value; }
        }
        #endregion

        #region 26字段增加全部选择的明细列 包含非增值税附表一辅东和财务附表的表单
        #region 无ColumnBZ表头数据
        /// <summary>
        /// 针对增加26字段报表 wqsjcxbbbw2
        /// </summary>
        private WQSJCX_BBBW_MOD2 wqsjcxbbbw2;
  
        /// <summary>
        /// Holder for one 26-field row model; the static builders return new lists and never store
        /// into this property or its list counterpart.
        /// </summary>
        public WQSJCX_BBBW_MOD2 Wqsjcxbbbw2
        {
            get { return wqsjcxbbbw2; }
            set { wqsjcxbbbw2 = value; }
        }
                 
        private List<WQSJCX_BBBW_MOD2> wqsjcxbbbwList2;
        
        public List<WQSJCX_BBBW_MOD2> WqsjcxbbbwList2
        {
            get { return wqsjcxbbbwList2; }
            set { wqsjcxbbbwList2 = value; }
        }
        #endregion

        #region 有ColumnBZ表头数据
        /// <summary>
        /// 按表单号和查询标志初始化26字段报文信息
        /// </summary>
        /// <param name="inBDH">表单号</param>
        /// <param name="G3chaxunBZ">查询标志</param>
        /// <returns>List&lt;WQSJCX_BBBW_MOD2&gt;.</returns>
        public static List<WQSJCX_BBBW_MOD2> ChushihuaWqsjcxbbbw3WithColumnBZ(int inBDH, string G3chaxunBZ)
        {
            // Each form-number check below is a separate if, but the values are distinct, so at
            // most one branch runs; a form number matching none of them returns this list still
            // empty.
            List<WQSJCX_BBBW_MOD2> newList = new List<WQSJCX_BBBW_MOD2>();
            // For form 510 the 26 rows always carry the query flag, but labels are written only
            // for "bq" or "lj"; any other flag returns 26 rows whose JDZWMC and JDG3SJKZDMC were
            // never set here.
            if (inBDH == 510)
            {
                newList.AddRange(CreateJdRows(inBDH, G3chaxunBZ));
                if (G3chaxunBZ == "bq")
                {
                    // Index k labels the row whose XH is k+1; for example, index 7 lands on XH
                    // "8", slot "hh", with field "sjlre_bq".
                    SetJd(newList, 0, "营业收入", "yysr_bq");
                    SetJd(newList, 1, "营业成本", "yycb_bq");
                    SetJd(newList, 2, "利润总额", "lrze_bq");
                    SetJd(newList, 3, "加：特定业务计算的应纳税所得额", "tdywjsdynssde_bq");
                    SetJd(newList, 4, "减:不征税收入和税基减免应纳税所得额（请填附表1）", "bzssr_bq");
                    SetJd(newList, 5, "固定资产加速折旧（扣除）调减额（请填附表2）", "gdzcjszjkctje_bq");
                    SetJd(newList, 6, "弥补以前年度亏损", "mbyqndks_bq");
                    SetJd(newList, 7, "实际利润额（4行+5行-6行-7行-8行）", "sjlre_bq");
                    SetJd(newList, 8, "应纳所得税额（9行×10行）", "ynsdse_bq");
                    SetJd(newList, 9, "减:减免所得税额（请填附表3）", "xxwlqyjmsdse_bq");
                    SetJd(newList, 10, "特定业务预缴（征）所得税额", "tdywyjzsdse_bq");
                    SetJd(newList, 11, "减：以前年度多缴在本期抵缴所得税额", "yqnddjzbqdjsdse_bq");
                    SetJd(newList, 12, "本月（季）应纳税所得额（19行×1/4或1/12）", "byjynssde_bq");
                    SetJd(newList, 13, "本月（季）应纳所得税额（20行×21行）", "byjynsdse_bq");
                    SetJd(newList, 14, "减：减免所得税额(请填附表3）", "asnpje_xxwlqyjmsdse_bq");
                    SetJd(newList, 15, "本月（季）实际应纳所得税额（22行-23行）", "byjsjynsdse_bq");
                    SetJd(newList, 16, "本月（季）税务机关确定的预缴所得税额", "byjswjgqdyjsdse_bq");
                    SetJd(newList, 17, "总机构分摊所得税额(15行或24行或26行×总机构分摊预缴比例)", "zjgyftsdse_bq");
                    SetJd(newList, 18, "财政集中分配所得税额", "czjzfpsdse_bq");
                    SetJd(newList, 19, "分支机构分摊所得税额(15行或24行或26行×分支机构分摊比例)", "fzjgyftsdse_bq");
                    SetJd(newList, 20, "其中：总机构独立生产经营部门应分摊所得税额", "zjgdlscjybmyftsdse_bq");
                    SetJd(newList, 21, "分配比例", "fpbl");
                    SetJd(newList, 22, "分配所得税额", "fzjgfpsdse_bq");
                    SetJd(newList, 23, "是否属于小型微利企业：", "sfsyxxwlqy");
                    SetJd(newList, 24, "UUID", "uuid");
                    SetJd(newList, 25, "申报UUID", "sbuuid");
                }
                else if (G3chaxunBZ == "lj")
                {
                    // The "lj" layout diverges from "bq" at index 10, which holds "sjyyjsdse_lj"
                    // here but "tdywyjzsdse_bq" there; the same slot therefore names a different
                    // field depending on the flag.
                    SetJd(newList, 0, "营业收入", "yysr_lj");
                    SetJd(newList, 1, "营业成本", "yycb_lj");
                    SetJd(newList, 2, "利润总额", "lrze_lj");
                    SetJd(newList, 3, "加：特定业务计算的应纳税所得额", "tdywjsdynssde_lj");
                    SetJd(newList, 4, "减:不征税收入和税基减免应纳税所得额（请填附表1）", "bzssr_lj");
                    SetJd(newList, 5, "固定资产加速折旧（扣除）调减额（请填附表2）", "gdzcjszjkctje_lj");
                    SetJd(newList, 6, "弥补以前年度亏损", "mbyqndks_lj");
                    SetJd(newList, 7, "实际利润额（4行+5行-6行-7行-8行）", "sjlre_lj");
                    SetJd(newList, 8, "应纳所得税额（9行×10行）", "ynsdse_lj");
                    SetJd(newList, 9, "减:减免所得税额（请填附表3）", "xxwlqyjmsdse_lj");
                    SetJd(newList, 10, "实际已预缴所得税额", "sjyyjsdse_lj");
                    SetJd(newList, 11, "特定业务预缴（征）所得税额", "tdywyjzsdse_lj");
                    SetJd(newList, 12, "应补（退）所得税额（11行-12行-13行-14行）", "ybtsdse_lj");
                    SetJd(newList, 13, "减：以前年度多缴在本期抵缴所得税额", "yqnddjzbqdjsdse_lj");
                    SetJd(newList, 14, "本月（季）实际应补（退）所得税额", "byjsjybtsdse_lj");
                    SetJd(newList, 15, "上一纳税年度应纳税所得额", "synsndynssde_lj");
                    SetJd(newList, 16, "本月（季）应纳税所得额（19行×1/4或1/12）", "byjynssde_lj");
                    SetJd(newList, 17, "本月（季）应纳所得税额（20行×21行）", "byjynsdse_lj");
                    SetJd(newList, 18, "减：减免所得税额(请填附表3）", "asnpje_xxwlqyjmsdse_lj");
                    SetJd(newList, 19, "本月（季）实际应纳所得税额（22行-23行）", "byjsjynsdse_lj");
                    SetJd(newList, 20, "本月（季）税务机关确定的预缴所得税额", "byjswjgqdyjsdse_lj");
                    SetJd(newList, 21, "总机构分摊所得税额(15行或24行或26行×总机构分摊预缴比例)", "zjgljyftdsdse");
                    SetJd(newList, 22, "财政集中分配所得税额", "czjzfpsdse_lj");
                    SetJd(newList, 23, "分支机构分摊所得税额(15行或24行或26行×分支机构分摊比例)", "fzjgyftsdse_lj");
                    SetJd(newList, 24, "其中：总机构独立生产经营部门应分摊所得税额", "zjgdlscjybmyftsdse_lj");
                    // The "lj" layout ends with index 25 as "fzjgfpsdse_lj" and has no UUID rows,
                    // while "bq" ends with "uuid" and "sbuuid".
                    SetJd(newList, 25, "分配所得税额", "fzjgfpsdse_lj");
                }
            }
            // Form 516 uses the shared 516 labels regardless of the flag; the flag is still
            // stamped on every row by CreateJdRows.
            if (inBDH == 516)
            {
                newList.AddRange(CreateJdRows(inBDH, G3chaxunBZ));
                // SetJdFor516 writes indices 0 to 25 only, matching the 26 rows just added to the
                // empty list.
                SetJdFor516(newList);
            }
            // Form 580 labels are written inline; each SetJd overwrites the row at that index and
            // leaves the XH, BDH and slot name from CreateJdRows untouched.
            if (inBDH == 580)
            {
                newList.AddRange(CreateJdRows(inBDH, G3chaxunBZ));
                SetJd(newList, 0, "收入总额", "asrze_srze");
                SetJd(newList, 1, "减：不征税收入", "asrze_bzssr");
                SetJd(newList, 2, "免税收入", "asrze_mssr");
                SetJd(newList, 3, "其中:国债利息收入", "gzlxsrmssr");
                SetJd(newList, 4, "地方政府债券利息收入", "dfzfzqlxsr");
                SetJd(newList, 5, "符合条件居民企业之间股息红利等权益性收益", "fhtjjmqyzjgxhldqyxsy");
                SetJd(newList, 6, "符合条件的非营利组织收入", "fhtjdfylzzsr");
                SetJd(newList, 7, "其他免税收入: ", "qtmssr");
                SetJd(newList, 8, "应税收入额（1行-2行-3行）", "asrze_yssre");
                SetJd(newList, 9, "税务机关核定的应税所得率（%）", "asrze_yssdl");
                SetJd(newList, 10, "应纳税所得额（9行×10行）", "asrze_ynssde");
                SetJd(newList, 11, "成本费用总额", "acbfy_cbfyze");
                SetJd(newList, 12, "税务机关核定的应税所得率（%）", "acbfy_yssdl");
                SetJd(newList, 13, "应纳税所得额[12行÷(100%－13行)×13行]", "acbfy_ynssde");
                SetJd(newList, 14, "应纳所得税额（11行×15行或14行×15行）", "ynsdse");
                SetJd(newList, 15, "减：符合条件的小型微利企业减免所得税额", "fhtjdxxwlqyjmsdse");
                SetJd(newList, 16, "其中：减半征税", "jbzs");
                SetJd(newList, 17, "已预缴所得税额", "yyjsdse");
                SetJd(newList, 18, "应补（退）所得税额（16行-17行-19行）", "ybtsdse");
                SetJd(newList, 19, "税务机关核定应纳所得税额", "swjghdynsdse");
                SetJd(newList, 20, "是否属于小型微利企业：", "sfsyxxwlqy");
                SetJd(newList, 21, "所属行业：", "hy_dm");
                SetJd(newList, 22, "从业人数：", "qycyrs_qnpjrs");
                SetJd(newList, 23, "资产总额（万元）：", "zcze_qnpjs");
                SetJd(newList, 24, "国家限制和禁止行业:", "gjxzhjzhy");
                SetJd(newList, 25, "UUID", "uuid");
            }
            // Form 581 reuses the same label set that ChushihuaWqsjcxbbbw2 applies, but these rows
            // also carry the query flag.
            if (inBDH == 581)
            {
                newList.AddRange(CreateJdRows(inBDH, G3chaxunBZ));
                SetJdFor581(newList);
            }
            if (inBDH == 1208)
            {
                // Form 1208 rows also get a column number or formula in ByColumnXh through the
                // five-argument SetJd.
                newList.AddRange(CreateJdRows(inBDH, G3chaxunBZ));
                SetJdFor1208(newList);
            }
            return newList;
        }

        /// <summary>
        /// 按查询条件集合初始化附加税费报文信息，每个查询条件一组26字段
        /// </summary>
        /// <param name="inBDH">表单号</param>
        /// <param name="G3chaxunBZ">查询标志</param>
        /// <param name="cxtjList">查询条件集合</param>
        /// <returns>List&lt;WQSJCX_BBBW_MOD2&gt;.</returns>
        public static List<WQSJCX_BBBW_MOD2> ChushihuaWqsjcxbbbw3WithChaxunTiaojianList(int inBDH, string G3chaxunBZ, List<string> cxtjList)
        {
            // Builds one 26-row group per query condition, in list order, and labels them as form
            // 1208 whatever form number is passed; the form number only goes into each row's BDH.
            List<WQSJCX_BBBW_MOD2> newList = new List<WQSJCX_BBBW_MOD2>();
            // A null or empty condition list returns an empty list without calling any labelling
            // step.
            if (cxtjList != null && cxtjList.Count > 0)
            {
                for (int i = 0; i < cxtjList.Count; i++)
                {
                    // Fresh rows are created on each pass so every group holds its own objects;
                    // tagging one group's BylineBJ never changes another group.
                    List<WQSJCX_BBBW_MOD2> rows = CreateJdRows(inBDH, G3chaxunBZ);
                    foreach (WQSJCX_BBBW_MOD2 row in rows)
                    {
                        row.BylineBJ = cxtjList[i].ToString();
                    }
                    newList.AddRange(rows);
                }
                // SetJdFor1208 labels only indices 0 to 25, the first group; at least one group
                // exists here, so those indices are present.
                SetJdFor1208(newList);
                // 第二、三组沿用第一组的表头
                for (int index = 26; index < newList.Count && index <= 77; index++)
                {
                    // Row index modulo 26 picks the matching slot in the first group; for example,
                    // with two conditions the list has 52 rows, and row 30 copies from row 4,
                    // which gives "免抵税额", "zzsmdse" and ByColumnXh "2". The loop stops at the list
                    // end or at index 77, whichever comes first.
                    WQSJCX_BBBW_MOD2 source = newList[index % 26];
                    newList[index].JDZWMC = source.JDZWMC;
                    newList[index].JDG3SJKZDMC = source.JDG3SJKZDMC;
                    newList[index].ByColumnXh = source.ByColumnXh;
                }
            }
            return newList;
        }

        /// <summary>
        /// 按表单号、查询标志和报文初始化26字段报文信息
        /// </summary>
        /// <param name="inBDH">表单号</param>
        /// <param name="G3chaxunBZ">查询标志</param>
        /// <param name="xmlString">报文</param>
        /// <param name="cxtjList">查询条件集合</param>
        /// <returns>List&lt;WQSJCX_BBBW_MOD2&gt;.</returns>
        public static List<WQSJCX_BBBW_MOD2> ChushihuaWqsjcxbbbw4WithColumnBZandXML(int inBDH, string G3chaxunBZ, string xmlString, List<string> cxtjList)
        {
            return new List<WQSJCX_BBBW_MOD2>();
        }
        #endregion
        #endregion
        #region 定义基础基本变量
        /// <summary>
        /// 登记序号
        /// </summary>
        private string _djxh;
        /// <summary>
        /// The context values from here down (registration number, period start and end, levy item,
        /// name, form numbers, flags) are plain get/set storage; no logic in this class validates
        /// or reads them.
        /// </summary>
        public string djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }
        /// <summary>
        /// 税款所属期起
        /// </summary>
        private string _skssqq;
        public string skssqq
        {
            get { return _skssqq; }
            set { _skssqq = value; }
        }
        /// <summary>
        /// 税款所属期至
        /// </summary>
        private string _skssqz;
        public string skssqz
        {
            get { return _skssqz; }
            set { _skssqz = value; }
        }
        /// <summary>
        /// 征收项目代码
        /// </summary>
        private string _zsxmDm;
        public string ZSXM_DM
        {
            get { return _zsxmDm; }
            set { _zsxmDm = value; }
        }
        /// <summary>
        /// 申报名称
        /// </summary>
        private string _szmc;
        public string SZMC
        {
            get { return _szmc; }
            set { _szmc = value; }
        }
        /// <summary>
        /// 表单号集合
        /// </summary>
        private List<int> _bdhList;
        /// <summary>
        /// The list of form numbers is stored as assigned, so it may be null; entries are not
        /// checked against the numbers the builders recognise.
        /// </summary>
        public List<int> BDHList
        {
            get { return _bdhList; }
            set { _bdhList = value; }
        }
        /// <summary>
        /// 表单号
        /// </summary>
        private int _inBDH;
        public int inBDH
        {
            get { return _inBDH; }
            set { _inBDH = value; }
        }
        /// <summary>
        /// 审核标志位是grbj 还是sbzt
        /// </summary>
        private string _szbz;
        public string SZBZ
        {
            get { return _szbz; }
            set { _szbz = value; }
        }
        /// <summary>
        /// 月季年bj
        /// </summary>
        private string _yjnBiaozi;
        public string YJNbiaozi
        {
            get { return _yjnBiaozi; }
            set { _yjnBiaozi = value; }
        }
        #endregion

        #region 刚开软件 做成26
        #region 初始化一个周期报文的信息 不带明细列
        public static WQSJCX_BBBW_MOD ChushihuaWqsjcxbbbw(int inBDH)
        {
            // Returns a new model for any form number; only 581 gets its label and field pairs
            // filled, and every other number yields an object with all properties left at their
            // defaults.
            WQSJCX_BBBW_MOD newWqsjcxbbbw = new WQSJCX_BBBW_MOD();
            if (inBDH == 581)//事业单位企业
            {
                // This is a second reference to the same object, not a copy, so every assignment
                // below lands on the instance that is returned.
                WQSJCX_BBBW_MOD zwqsjcxbbbw2 = newWqsjcxbbbw;
                // Slots aa through zz carry the same field names, in the same order, that
                // SetJdFor581 writes to indices 0 through 25; keep the two in step when changing
                // either.
                zwqsjcxbbbw2.aaZWMC = "核定征收方式";
                zwqsjcxbbbw2.aaG3SJKZDMC = "zsfs_dm";
                zwqsjcxbbbw2.bbZWMC = "收入总额";
                zwqsjcxbbbw2.bbG3SJKZDMC = "srze_lj";
                zwqsjcxbbbw2.ccZWMC = "减：不征税收入";
                zwqsjcxbbbw2.ccG3SJKZDMC = "bzssr_lj";
                zwqsjcxbbbw2.ddZWMC = "减：免税收入（4+5+8+9）";
                zwqsjcxbbbw2.ddG3SJKZDMC = "mssr_lj";
                zwqsjcxbbbw2.eeZWMC = "国债利息收入免征企业所得税";
                zwqsjcxbbbw2.eeG3SJKZDMC = "gzlxsr_lj";

                zwqsjcxbbbw2.ffZWMC = "符合条件的居民企业之间的股息、红利等权益性投资收益免征企业所得税";
                zwqsjcxbbbw2.ffG3SJKZDMC = "jmqyzjgxhlqysy_lj";
                zwqsjcxbbbw2.ggZWMC = "其中：通过沪港通投资且连续持有H股满12个月取得的股息红利所得免征企业所得税";
                zwqsjcxbbbw2.ggG3SJKZDMC = "hgttzgxhlsdmzqysds_lj";
                zwqsjcxbbbw2.hhZWMC = "通过深港通投资且连续持有H股满12个月取得的股息红利所得免征企业所得税";
                zwqsjcxbbbw2.hhG3SJKZDMC = "sgttzgxhlsdmzqysds_lj";

                zwqsjcxbbbw2.iiZWMC = "投资者从证券投资基金分配中取得的收入免征企业所得税";
                zwqsjcxbbbw2.iiG3SJKZDMC = "zqjjzqddsymzqysds_lj";
                zwqsjcxbbbw2.jjZWMC = "取得的地方政府债券利息收入免征企业所得税";
                zwqsjcxbbbw2.jjG3SJKZDMC = "dfzfzqlxsr_lj";

                zwqsjcxbbbw2.kkZWMC = "应税收入额（1-2-3） \\\\ 成本费用总额";
                zwqsjcxbbbw2.kkG3SJKZDMC = "yssrehcbfyze_lj";
                zwqsjcxbbbw2.llZWMC = "税务机关核定的应税所得率（%）";
                zwqsjcxbbbw2.llG3SJKZDMC = "swjghdyssdl";
                zwqsjcxbbbw2.mmZWMC = "应纳税所得额（第10×11行） \\\\ [第10行÷（1-第11行）×第11行]";
                zwqsjcxbbbw2.mmG3SJKZDMC = "ynssde_lj";
                zwqsjcxbbbw2.nnZWMC = "税率（25%）";
                zwqsjcxbbbw2.nnG3SJKZDMC = "sl_1";

                zwqsjcxbbbw2.ooZWMC = "应纳所得税额（12×13）";
                zwqsjcxbbbw2.ooG3SJKZDMC = "ynsdse_lj";
                zwqsjcxbbbw2.ppZWMC = "减：符合条件的小型微利企业减免企业所得税";
                zwqsjcxbbbw2.ppG3SJKZDMC = "fhtjxxwlqyjmsdse_lj";
                zwqsjcxbbbw2.qqZWMC = "减：实际已缴纳所得税额";
                zwqsjcxbbbw2.qqG3SJKZDMC = "yyjsdse_lj";
                zwqsjcxbbbw2.rrZWMC = "本期应补（退）所得税额（14-15-16） \\ 税务机关核定本期应纳所得税额";
                zwqsjcxbbbw2.rrG3SJKZDMC = "ybtsdse_lj";

                zwqsjcxbbbw2.ssZWMC = "小型微利企业";
                zwqsjcxbbbw2.ssG3SJKZDMC = "sfsyxxwlqy";
                zwqsjcxbbbw2.ttZWMC = "期末从业人数";
                zwqsjcxbbbw2.ttG3SJKZDMC = "qmcyrs";
                zwqsjcxbbbw2.uuZWMC = "所属行业明细代码";
                zwqsjcxbbbw2.uuG3SJKZDMC = "hy_dm";
                zwqsjcxbbbw2.vvZWMC = "国家限制或禁止行业";
                zwqsjcxbbbw2.vvG3SJKZDMC = "gjxzhjzhy";
                zwqsjcxbbbw2.wwZWMC = "从业人数";
                zwqsjcxbbbw2.wwG3SJKZDMC = "qycyrs_qnpjrs";
                zwqsjcxbbbw2.xxZWMC = "资产总额（万元）";
                zwqsjcxbbbw2.xxG3SJKZDMC = "zcze_qnpjs";
                // The last two slots hold the voucher sequence number and the
                // monthly/quarterly/annual declaration mark, so all 26 slots are used.
                zwqsjcxbbbw2.yyZWMC = "凭证序号";
                zwqsjcxbbbw2.yyG3SJKZDMC = "pzxh";
                zwqsjcxbbbw2.zzZWMC = "月季度年度申报标记";
                zwqsjcxbbbw2.zzG3SJKZDMC = "yjdndsbbj";
            }
            return newWqsjcxbbbw;
        }
        #endregion
        #region 初始化一个周期报文的信息 26字段无凭证序号和月季度年度申报标记
        /// <summary>
        /// 20160322 核定这里凭证序号和月季度年度申报标记 纠正成26字段
        /// </summary>
        /// <param name="inBDH">The in BDH.</param>
        /// <returns>List&lt;WQSJCX_BBBW_MOD2&gt;.</returns>
        public static List<WQSJCX_BBBW_MOD2> ChushihuaWqsjcxbbbw2(int inBDH)
        {
            // Unlike the query-flag builders, these rows never get G3ChaxunBZ; forms other than
            // 516, 580 and 581, including 510 and 1208, return an empty list.
            List<WQSJCX_BBBW_MOD2> newList = new List<WQSJCX_BBBW_MOD2>();
            if (inBDH == 516)
            {
                newList.AddRange(CreateJdRows(inBDH));
                SetJdFor516(newList);
            }
            if (inBDH == 580)
            {
                newList.AddRange(CreateJdRows(inBDH));
                SetJd(newList, 0, "", "");
                SetJd(newList, 1, "", "");
                SetJd(newList, 2, "", "");
                SetJd(newList, 3, "", "");
                SetJd(newList, 4, "", "");
                SetJd(newList, 5, "", "");
                SetJd(newList, 6, "", "");
                SetJd(newList, 7, "", "");
                SetJd(newList, 8, "", "");
                SetJd(newList, 9, "", "");
                SetJd(newList, 10, "", "");
                SetJd(newList, 11, "", "");
                SetJd(newList, 12, "", "");
                SetJd(newList, 13, "", "");
                SetJd(newList, 14, "", "");
                SetJd(newList, 15, "", "");
                SetJd(newList, 16, "", "");
                SetJd(newList, 17, "", "");
                SetJd(newList, 18, "", "");
                SetJd(newList, 19, "", "");
                SetJd(newList, 20, "", "");
                SetJd(newList, 21, "", "");
                SetJd(newList, 22, "", "");
                SetJd(newList, 23, "", "");
                SetJd(newList, 24, "", "");
                SetJd(newList, 25, "", "");
            }
            if (inBDH == 581)
            {
                // The same 581 labels as the query-flag builder, so the two differ only in whether
                // the query flag is set.
                newList.AddRange(CreateJdRows(inBDH));
                SetJdFor581(newList);
            }
            return newList;
        }
        #endregion
        #endregion

        #region 26字段公共方法
        /// <summary>
        /// 26个节点名称
        /// </summary>
        private static readonly string[] JdNames = new string[]
        {
            "aa", "bb", "cc", "dd", "ee", "ff", "gg", "hh", "ii", "jj", "kk", "ll", "mm",
            "nn", "oo", "pp", "qq", "rr", "ss", "tt", "uu", "vv", "ww", "xx", "yy", "zz"
        };

        /// <summary>
        /// 生成一组26个字段，带序号、表单号和节点名称
        /// </summary>
        private static List<WQSJCX_BBBW_MOD2> CreateJdRows(int inBDH)
        {
            // Creates exactly one row per entry in the 26-name slot array, so every caller can
            // rely on indices 0 to 25 existing for its labelling calls.
            List<WQSJCX_BBBW_MOD2> rows = new List<WQSJCX_BBBW_MOD2>();
            // XH runs from 1 to 26 and the slot name comes from position xh-1; for example, XH "1"
            // gets "aa" and XH "26" gets "zz".
            for (int xh = 1; xh <= JdNames.Length; xh++)
            {
                WQSJCX_BBBW_MOD2 row = new WQSJCX_BBBW_MOD2();
                // XH is stored as text, so code that sorts or compares it as a string sees "10"
                // before "2".
                row.XH = xh.ToString();
                row.BDH = inBDH;
                row.JdName = JdNames[xh - 1];
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// 生成一组26个字段，并带上查询标志
        /// </summary>
        private static List<WQSJCX_BBBW_MOD2> CreateJdRows(int inBDH, string G3chaxunBZ)
        {
            // Reuses the base overload, then stamps the same query flag on all 26 rows; a null
            // flag is stored as null.
            List<WQSJCX_BBBW_MOD2> rows = CreateJdRows(inBDH);
            foreach (WQSJCX_BBBW_MOD2 row in rows)
            {
                row.G3ChaxunBZ = G3chaxunBZ;
            }
            return rows;
        }

        private static void SetJd(List<WQSJCX_BBBW_MOD2> rows, int index, string zwmc, string g3sjkzdmc)
        {
            // Overwrites both the label and field name of an existing row; an index at or beyond
            // the list count throws ArgumentOutOfRangeException, so rows must be created first.
            rows[index].JDZWMC = zwmc;
            rows[index].JDG3SJKZDMC = g3sjkzdmc;
        }

        private static void SetJd(List<WQSJCX_BBBW_MOD2> rows, int index, string zwmc, string g3sjkzdmc, string byColumnXh)
        {
            // Sets the label and field through the four-argument overload, then records the column
            // number or formula text shown for that field.
            SetJd(rows, index, zwmc, g3sjkzdmc);
            rows[index].ByColumnXh = byColumnXh;
        }

        /// <summary>
        /// 516 表头
        /// </summary>
        private static void SetJdFor516(List<WQSJCX_BBBW_MOD2> rows)
        {
            // Always writes the fixed indices 0 to 25, so when a list holds several groups, only
            // the first group is labelled.
            SetJd(rows, 0, "跨省总机构行政区域", "xzqhsz_dm");
            SetJd(rows, 1, "预缴方式", "yjfs");
            SetJd(rows, 2, "企业类型", "sbqylx");
            SetJd(rows, 3, "营业收入", "yysr_lj");
            SetJd(rows, 4, "营业成本", "yycb_lj");
            SetJd(rows, 5, "利润总额", "lrze_lj");
            SetJd(rows, 6, "加：特定业务计算的应纳税所得额", "tdywjsdynssde_lj");
            SetJd(rows, 7, "减：不征税收入", "bzssr_lj");
            SetJd(rows, 8, "减：免税收入、减计收入、所得减免等优惠金额（填写A201010）", "mssr_lj");
            SetJd(rows, 9, "减：固定资产加速折旧（扣除）调减额（填写A201020）", "gdzcjszjkctje_lj");
            SetJd(rows, 10, "减：弥补以前年度亏损", "mbyqndks_lj");
            SetJd(rows, 11, "实际利润额（3+4-5-6-7-8） \\ 按照上一纳税年度应纳税所得额平均额确定的应纳税所得额", "sjlre_lj");
            SetJd(rows, 12, "应纳所得税额（9×10）", "ynsdse_lj");
            SetJd(rows, 13, "减：减免所得税额（填写A201030）", "jmsdse_lj");
            SetJd(rows, 14, "减：实际已缴纳所得税额", "sjyyjsdse_lj");
            SetJd(rows, 15, "减：特定业务预缴（征）所得税额", "tdywyjzsdse_lj");
            SetJd(rows, 16, "本期应补（退）所得税额（11-12-13-14） \\ 税务机关确定的本期应纳所得税额", "ybtsdse_lj");
            SetJd(rows, 17, "总机构本期分摊应补（退）所得税额（17+18+19）", "zjgybtsdse_bq");
            SetJd(rows, 18, "其中：总机构分摊应补（退）所得税额（15×总机构分摊比例__%）", "zjgyftsdse_bq");
            SetJd(rows, 19, "财政集中分配应补（退）所得税额（15×财政集中分配比例__%）", "czjzfpsdse_bq");
            SetJd(rows, 20, "总机构具有主体生产经营职能的部门分摊所得税额（15×全部分支机构分摊比例__%）", "zjgdlscjybmyftsdse_bq");
            SetJd(rows, 21, "分支机构本期分摊比例 ", "fpbl");
            SetJd(rows, 22, "分支机构本期分摊应补（退）所得税额", "fzjgfpsdse_bq");
            SetJd(rows, 23, "小型微利企业", "sfsyxxwlqy");
            SetJd(rows, 24, "科技型中小企业", "sfkjxzxqy");
            SetJd(rows, 25, "期末从业人数", "qmcyrs");
        }

        /// <summary>
        /// 581 表头
        /// </summary>
        private static void SetJdFor581(List<WQSJCX_BBBW_MOD2> rows)
        {
            // Index 10 and index 12 labels each combine two alternative descriptions separated by
            // a backslash, because one field serves both calculation methods.
            SetJd(rows, 0, "核定征收方式", "zsfs_dm");
            SetJd(rows, 1, "收入总额", "srze_lj");
            SetJd(rows, 2, "减：不征税收入", "bzssr_lj");
            SetJd(rows, 3, "减：免税收入（4+5+8+9）", "mssr_lj");
            SetJd(rows, 4, "国债利息收入免征企业所得税", "gzlxsr_lj");
            SetJd(rows, 5, "符合条件的居民企业之间的股息、红利等权益性投资收益免征企业所得税", "jmqyzjgxhlqysy_lj");
            SetJd(rows, 6, "其中：通过沪港通投资且连续持有H股满12个月取得的股息红利所得免征企业所得税", "hgttzgxhlsdmzqysds_lj");
            SetJd(rows, 7, "通过深港通投资且连续持有H股满12个月取得的股息红利所得免征企业所得税", "sgttzgxhlsdmzqysds_lj");
            SetJd(rows, 8, "投资者从证券投资基金分配中取得的收入免征企业所得税", "zqjjzqddsymzqysds_lj");
            SetJd(rows, 9, "取得的地方政府债券利息收入免征企业所得税", "dfzfzqlxsr_lj");
            SetJd(rows, 10, "应税收入额（1-2-3） \\ 成本费用总额", "yssrehcbfyze_lj");
            SetJd(rows, 11, "税务机关核定的应税所得率（%）", "swjghdyssdl");
            SetJd(rows, 12, "应纳税所得额（第10×11行） \\ [第10行÷（1-第11行）×第11行]", "ynssde_lj");
            SetJd(rows, 13, "税率（25%）", "sl_1");
            SetJd(rows, 14, "应纳所得税额（12×13）", "ynsdse_lj");
            SetJd(rows, 15, "减：符合条件的小型微利企业减免企业所得税", "fhtjxxwlqyjmsdse_lj");
            SetJd(rows, 16, "减：实际已缴纳所得税额", "yyjsdse_lj");
            SetJd(rows, 17, "本期应补（退）所得税额（14-15-16） \\ 税务机关核定本期应纳所得税额", "ybtsdse_lj");
            SetJd(rows, 18, "小型微利企业", "sfsyxxwlqy");
            SetJd(rows, 19, "期末从业人数", "qmcyrs");
            SetJd(rows, 20, "所属行业明细代码", "hy_dm");
            SetJd(rows, 21, "国家限制或禁止行业", "gjxzhjzhy");
            SetJd(rows, 22, "从业人数", "qycyrs_qnpjrs");
            SetJd(rows, 23, "资产总额（万元）", "zcze_qnpjs");
            SetJd(rows, 24, "凭证序号", "pzxh");
            SetJd(rows, 25, "月季度年度申报标记", "yjdndsbbj");
        }

        /// <summary>
        /// 1208 附加税费表头
        /// </summary>
        private static void SetJdFor1208(List<WQSJCX_BBBW_MOD2> rows)
        {
            // The third value is the column number or formula shown in the header, for example
            // "7=5×6" for the payable amount; fields that are not numbered columns get an empty
            // string.
            SetJd(rows, 0, "税（费）种", "zsxm_dm", "0");
            SetJd(rows, 1, "征收品目代码", "zspm_dm", "");
            SetJd(rows, 2, "一般增值税", "ybzzs", "1");
            SetJd(rows, 3, "免抵税额", "zzsmdse", "2");
            SetJd(rows, 4, "消费税", "xfs", "3");
            SetJd(rows, 5, "营业税", "yys", "4");
            SetJd(rows, 6, "合计", "hj", "5=1+2+3+4");
            SetJd(rows, 7, "税率（征收率）", "sl_1", "6");
            SetJd(rows, 8, "本期应纳税（费）额", "bqynsfe", "7=5×6");
            SetJd(rows, 9, "减免性质代码", "ssjmxz_dm", "8");
            SetJd(rows, 10, "减免额", "jme", "9");
            SetJd(rows, 11, "本期已缴税（费）额", "bqyjse", "10");
            SetJd(rows, 12, "本期应补（退）税（费）额", "bqybtse", "11=7-9-10");
            SetJd(rows, 13, "认定凭证UUID", "rdpzuuid", "");
            // Indices 13 to 25 are record-keeping fields such as entry and change operators, dates
            // and UUIDs, and none of them carries a column number.
            SetJd(rows, 14, "录入人代码", "lrr_dm", "");
            SetJd(rows, 15, "录入日期", "lrrq", "");
            SetJd(rows, 16, "修改人代码", "xgr_dm", "");
            SetJd(rows, 17, "修改日期", "xgrq", "");
            SetJd(rows, 18, "数据归属地区", "sjgsdq", "");
            SetJd(rows, 19, "数据同步时间", "sjtb_sj", "");
            SetJd(rows, 20, "零申报标志", "lsbbz", "");
            SetJd(rows, 21, "主税征收项目代码", "zszsxm_dm", "");
            SetJd(rows, 22, "销售收入", "xssr", "");
            SetJd(rows, 23, "数据剥离标志||仅限于数据剥离时使用", "sjblbz", "");
            SetJd(rows, 24, "凭证序号", "pzxh", "");
            SetJd(rows, 25, "申报UUID", "sbuuid", "");
        }
        #endregion
    }
}
