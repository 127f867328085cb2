/*
 * Holds the service identifiers of the online declaration as public static string fields, most of
 * them shaped SJJZ.SB.segment.form. The segment separates calls on the same form: sbInit and
 * sbFormInit ids sit beside sbSubmit ids for many of the same forms, so each form's ids live in
 * separate fields. The fields are neither const nor readonly, so their values are read at run time
 * and an assignment anywhere changes them for every later reader. A few values break the pattern,
 * with another prefix or a Commom ending.
 */
namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 服务名
    /// </summary>
    public static class FxServiceID
    {
        /// <summary>
        /// Each SB_ field here holds a sbSubmit id. The form part after the last dot pairs it with
        /// an Init_ field below; for example, SB_SD_A_YJ and Init_SD_A_YJ both end in
        /// Qysds2018YjdA.
        /// </summary>
        public static string SB_SD_B_YJ = "SJJZ.SB.sbSubmit.Qysds2018YJNdB";
        public static string SB_SD_A_YJ = "SJJZ.SB.sbSubmit.Qysds2018YjdA";
        public static string SB_SD_B_N = "SJJZ.SB.sbSubmit.Qysds2008NdB";
        public static string SB_SD_A_N = "SJJZ.SB.sbSubmit.Qysds2014NdA";
        public static string SB_SDFJM_A_YJ = "SJJZ.SB.sbSubmit.QysdsFjm2008JdA";
        public static string SB_SDFJM_A_N = "SJJZ.SB.sbSubmit.QysdsFjm2008NdA";
        public static string SB_SDFJM_B_YJ = "SJJZ.SB.sbSubmit.QysdsFjm2008JdB";
        public static string SB_SDFJM_B_N = "SJJZ.SB.sbSubmit.QysdsFjm2008NdB";
        public static string SB_GL_N = "SJJZ.SB.sbSubmit.Qyndglywwlbg";
        public static string SB_ZZ_XGM = "SJJZ.SB.sbSubmit.Zzsxgmnsr";
        public static string SB_ZZ_YJ = "SJJZ.SB.sbSubmit.ZzsSbyj";
        public static string SB_ZZ_YB = "SJJZ.SB.sbSubmit.Zzsybnsr";
        /// <summary>
        /// Differs from SB_ZZ_YB only in the segment, sbSubmit2 instead of sbSubmit, and keeps the
        /// same form name Zzsybnsr.
        /// </summary>
        public static string SB_ZZ_YB2 = "SJJZ.SB.sbSubmit2.Zzsybnsr";
        public static string SB_XF_CPY = "SJJZ.SB.sbSubmit.XfsCpy";
        public static string SB_XF_JJJJ = "SJJZ.SB.sbSubmit.XfsJjjj";
        public static string SB_XF_QT = "SJJZ.SB.sbSubmit.XfsQt";
        public static string SB_XF_XQC = "SJJZ.SB.sbSubmit.XfsXqc";
        public static string SB_XF_JY = "SJJZ.SB.sbSubmit.XfsYl";
        public static string SB_XF_YLPF = "SJJZ.SB.sbSubmit.XfsYlpf";
        public static string SB_WH = "SJJZ.SB.sbSubmit.WhsyjsfYgz";
        public static string SB_FZJG_N = "SJJZ.SB.sbSubmit.Qysds2018fzjg";
        public static string SB_CW_YBQY = "SJJZ.SB.sbSubmit.YbqyCwbb";
        public static string SB_CW_DBL = "SJJZ.SB.sbSubmit.DblJrqyCwbb";
        public static string SB_CW_YHL = "SJJZ.SB.sbSubmit.YhlJrqyCwbb";
        public static string SB_CW_ZQL = "SJJZ.SB.sbSubmit.ZqlJrqyCwbb";
        public static string SB_CW_BXL = "SJJZ.SB.sbSubmit.BxlJrqyCwbb";
        //企业会计制度备案表
        public static string SB_CW_QY = "SJJZ.SB.sbSubmit.SyzxqykjzdCwbb";
        //会计制度的企业会计制度保险行业
        public static string SB_CW_HY = "SJJZ.SB.sbSubmit.SyzxqykjzzdbxCwbb";
        public static string SB_CW_SHYH = "SJJZ.SB.sbSubmit.SyzxqykjzzdsyyhCwbb";
        public static string SB_CW_XQY = "SJJZ.SB.sbSubmit.XqykjzzlCwbb";
        //农民合作社财务会计制度备案表
        public static string SB_CW_NMHZY = "SJJZ.SB.SbSubmit.NmzyhzscwkjzdCwbb";
        //民间非营利组织会计制度备案
        public static string SB_CW_MJFYLZZ = "SJJZ.SB.SbSubmit.MjfylzzkjzdCwbb";
        public static string SB_CW_SY = "SJJZ.SB.SbSubmit.SydwkjzdCwbb";
        //金融控股公司备案表
        public static string SB_CW_JRKG = "SJJZ.SB.SbSubmit.JrkgjtgsljrqyCwbb";
        //金融资产管理公司备案表
        public static string SB_CW_JRZC = "SJJZ.SB.SbSubmit.JrzcglgsljrqyCwbb";
        //村级财务会计制度备案表
        public static string SB_CW_CJT = "SJJZ.SB.SbSubmit.CjtjjzzCwbb";
        public static string SB_CW_GTGSH = "SJJZ.SB.SbSubmit.GtgshCwbb";
        public static string SB_XF_DC = "SJJZ.SB.sbSubmit.XfsDc";
        public static string SB_XF_TL = "SJJZ.SB.sbSubmit.XfsTl";

        public static string SB_FQ = "SJJZ.SB.sbSubmit.Fqdqdzcljj";

        /// <summary>
        /// The Init_ fields from here hold sbInit ids, whereas hdzx_ZZ_XGM holds an id of another
        /// shape ending in Commom.
        /// </summary>
        public static string Init_ZZ_XGM = "SJJZ.SB.sbInit.Zzsxgmnsr";
        public static string hdzx_ZZ_XGM = "SJJZ.SB.XGMSDHHD.Commom";
        public static string Init_ZZ_YB = "SJJZ.SB.sbInit.Zzsybnsr";
        public static string Init_SD_A_YJ = "SJJZ.SB.sbInit.Qysds2018YjdA";
        public static string Init_SD_B_YJ = "SJJZ.SB.sbInit.Qysds2018YJNdB";
        public static string Init_XF_CPY = "SJJZ.SB.sbInit.XfsCpy";
        public static string Init_XF_JJJJ = "SJJZ.SB.sbInit.XfsJjjj";
        public static string Init_XF_QT = "SJJZ.SB.sbInit.XfsQt";
        public static string Init_XF_XQC = "SJJZ.SB.sbInit.XfsXqc";
        public static string Init_XF_YL = "SJJZ.SB.sbInit.XfsYl";
        //xfdc
        public static string Init_XF_DC = "SJJZ.SB.sbInit.XfsDc";
        public static string Init_XF_TL = "SJJZ.SB.sbInit.XfsTl";
        public static string Init_XF_YLPF = "SJJZ.SB.sbInit.XfsYlpf";

        /// <summary>
        /// These Init_CW ids use the sbFormInit segment rather than sbInit. They share their form
        /// names with SB_CW_YBQY through SB_CW_BXL above, for example YbqyCwbb.
        /// </summary>
        public static string Init_CW_YBQY = "SJJZ.SB.sbFormInit.YbqyCwbb";
        public static string Init_CW_XQY = "SJJZ.SB.sbFormInit.XqykjzzlCwbb";
        public static string Init_CW_YH = "SJJZ.SB.sbFormInit.YhlJrqyCwbb";
        public static string Init_CW_BX = "SJJZ.SB.sbFormInit.BxlJrqyCwbb";
        public static string Init_CW_ZQ = "SJJZ.SB.sbFormInit.ZqlJrqyCwbb";
        public static string Init_CW_DB = "SJJZ.SB.sbFormInit.DblJrqyCwbb";
        public static string Init_CW = "SJJZ.SB.sbFormInit.CjXmlCxCwbb";//财务会计制度备案查询信息

        /// <summary>
        /// Several ids here name the same form, Qysds2014NdA, under different segments. SB_SD_A_NSB
        /// holds the same string as SB_SD_A_N, and SB_SD_A_NQ the same as SB_Sb_HXZGSB10067Request,
        /// so the two names in each pair yield identical values.
        /// </summary>
        public static string SB_SD_A_NQ = "SJJZ.SB.sbJcxxBc.Qysds2014NdA";
        public static string SB_SD_A_NSB = "SJJZ.SB.sbSubmit.Qysds2014NdA";
        public static string SB_SD_A_N_QCS = "SJJZ.SB.sbInit.Qysds2014NdA";
        public static string SB_SD_A_N_QyFxpg = "SJJZ.SB.sbInit.QyFxpg";
        public static string SB_SD_A_N_QcsCx = "SJJZ.SB.sbQcsCx.Qysds2014NdA";
        public static string SB_ZdsyBdtj = "SJJZ.SB.sbSubmit.ZdsyBdtj";
        public static string PD_Zdsy = "SJJZ.SB.sbInit.ZdsyBdsj";
        /// <summary>
        /// SQ_Zdsy and SQ_Zdsycw spell the segment SbFormInit with a capital S, unlike the
        /// lowercase sbFormInit of the Init_CW fields.
        /// </summary>
        public static string SQ_Zdsy = "SJJZ.SB.SbFormInit.Zdsysqyb";
        public static string SQ_Zdsycw = "SJJZ.SB.SbFormInit.Zdsysqjb";
        //委托代征申报查询
        public static string SB_WTDZSBH_qy = "SJJZ.SB.sbCommom.Tywtdz";
        /// <summary>
        /// Unlike SB_WTDZSBH_qy, which uses the sbCommom segment, this value ends in Commom and has
        /// no sb segment.
        /// </summary>
        public static string SB_WTDZSBH_zrr = "SJJZ.SB.CXZRRDJXXWBXT.Commom";
        //委托代征申报
        public static string SB_WTDZ = "SJJZ.SB.sbSubmit.Tywtdz";
        //委托代征数据读取
        public static string PD_WTDZ = "SJJZ.SB.sbInit.WtdzsbSqjk";

        public static string ZHCS_AllJcxx = "C00.TY.ZHCS.qyjcxx";
        //一表通增值税一般纳税人
        public static string SB_sbInit_yb = "SJJZ.SB.sbInit.GzZzsybnsr";
        public static string SB_sbSubmit_yb = "SJJZ.SB.sbSubmit.GzZzsybnsr";
        //增值税一般纳税人uudi读取
        public static string SB_Sbuuidcx = "SJJZ.SB.sbInit.Sbuuidcx";
        //增值税小规模纳税人读取
        public static string SB_sbInit_gzxgm = "SJJZ.SB.sbInit.GzZzsxgmnsr";
        
        //企业所得税月(季)度预缴和年度纳税申报表(B类)-2018年
        public static string GzQysds2018YJNdB = "SJJZ.SB.sbInit.GzQysds2018YJNdB";
        //企业所得税月 (季)度预缴和年度纳税申报(A类)-2018年版
        public static string GzQysds2018YjdA = "SJJZ.SB.sbInit.GzQysds2018YjdA";

        /// <summary>
        /// The field names carry request codes that do not appear in the values; the values are
        /// ordinary dotted service ids.
        /// </summary>
        public static string SB_Sb_HXZGSB10069Request = "SJJZ.SB.sbTbbBc.Qysds2017NdA";
        public static string SB_Sb_HXZGSB10067Request = "SJJZ.SB.sbJcxxBc.Qysds2014NdA";
        //消费税纳税申报表(4.0版)对账
        public static string SB_Sb_HXZGSB10059Request = "SJJZ.BD.XFSCPYBD";
        public static string HXZGSB01671Request = "SJJZ.SB.sbInit.Kjqysds";
        public static string HXZGSB01670Request = "SJJZ.SB.sbSubmit.Kjqysds";
        public static string HXZGSB00525Request = "SJJZ.SB.KJQYSDSSBHTBAXX.Commom";
        /// <summary>
        /// Each of these three lines declares two fields: the first holds the sbInit id and the
        /// second the sbSubmit id of the same form, even though both names start with Init_.
        /// </summary>
        public static string Init_FJM_HD_JDSQ = "SJJZ.SB.sbInit.FjmQysds2018JdHdsb"; public static string Init_FJM_HD_JDSB = "SJJZ.SB.sbSubmit.FjmQysds2018JdHdsb";
        public static string Init_FJM_JS_JDSQ = "SJJZ.SB.sbInit.FjmQysds2018JdJssb"; public static string Init_FJM_JS_JDSB = "SJJZ.SB.sbSubmit.FjmQysds2018JdJssb";
        public static string Init_FJM_JS_NDSQ = "SJJZ.SB.sbInit.FjmQysds2018NdJssb"; public static string Init_FJM_JS_NDSB = "SJJZ.SB.sbSubmit.FjmQysds2018NdJssb";

        public static string Init_QSSQSJ = "SJJZ.SB.sbInit.JmqsQysdsSbjcsj";
        public static string Init_QSSQSB = "SJJZ.SB.sbSubmit.JmqsQysdsSbbc";
        public static string Init_Qyssdc = "SJJZ.SB.sbInit.Qyssdcqybjcsj";
        


        public static string Init_zzsyj = "SJJZ.SB.sbInit.ZzsSbyj";
        public static string SB_HXZGSB00473Request = "SJJZ.SB.sbSubmit.Kjcxcklxsdgrsdssb";
        public static string SB_HXZGSB00084Request = "SJJZ.SB.sbSubmit.BcClgzssb";

        /// <summary>
        /// Fzjgndsq holds the sbInit id and Fzjgndsb the sbSubmit id of Qysds2018fzjgNd, a form
        /// distinct from the Qysds2018fzjg used by SB_FZJG_N.
        /// </summary>
        public static string Fzjgndsq = "SJJZ.SB.sbInit.Qysds2018fzjgNd";
        public static string Fzjgndsb = "SJJZ.SB.sbSubmit.Qysds2018fzjgNd";
    }
}
