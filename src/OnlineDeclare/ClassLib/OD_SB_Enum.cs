// The TaxService forms read EnumModuleType too; the alias gives every file this one.
global using EnumModuleType = Pelbevio.eTax.OnlineDeclare.ClassLib.EnumModuleType;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 企业类型
    /// </summary>
    public enum EnumCompType
    {
        /// <summary>
        /// Numbering starts at 1, so default(EnumCompType), the value of an unassigned field, is 0,
        /// matches none of the three members, and Enum.IsDefined returns false for it.
        /// </summary>
        Yiban = 1,
        Jinrong = 2,
        Shiye = 3
    }

    /// <summary>
    /// 模块类型
    /// </summary>
    public enum EnumModuleType
    {
        /// <summary>
        /// OnlineDeclare holds 0, so a field, array element or default(EnumModuleType) that is
        /// never assigned reads as OnlineDeclare, not as None (15) or Unknown (19).
        /// </summary>
        OnlineDeclare = 0,
        FinanceExchange = 1,
        // The modes the OnlineDeclare and TaxService forms set and compare (each form its own); every name keeps its own value.
        ST_CW = 2,
        Declare = 3,
        Normal = 4,
        Default = 5,
        TaxService = 6,
        Query = 7,
        SB = 8,
        Edit = 9,
        ExadminTax = 10,
        MT_CW_FZ_Chpl = 991, // the MT_CW_ members are the report numbers (BDH) frmOD_CW_XQY saves these sheets under
        MT_CW_FZ_Dqtzpl = 992,
        MT_CW_FZ_Gdzcpl = 993,
        /// <summary>
        /// Numbering resumes at 14 after the MT_CW_FZ members jump to 991–993, so 11 to 13 have no
        /// name; (EnumModuleType)12 still compiles, and its ToString() returns "12".
        /// </summary>
        ModuleTS = 14,
        None = 15,
        SBSBMK = 16,
        Single = 17,
        TSSBDataReport = 18,
        Unknown = 19,
        eNormal = 20,
        模块一 = 21,
        模拟申报 = 22,
        申报 = 23,
        税务申报 = 24,
        纳税申报 = 25,
        网上申报 = 26,
        AppOnLine = 27,
        BGCX = 28,
        BGLR = 29,
        B_GZZD_DZSB = 30,
        Batch = 31,
        Browse = 32,
        BusinessSel = 33,
        CheckTax = 34,
        Client = 35,
        Combobox = 36,
        Company = 37,
        Dec = 38,
        Declare28 = 39,
        DeclareModule = 40,
        Empty = 41,
        Enterprise = 42,
        EnterpriseAccount = 43,
        Extract = 44,
        FXReview = 45,
        FillReport = 46,
        FormMDI = 47,
        FormSingle = 48,
        GH = 49,
        General = 50,
        Guide = 51,
        ITS = 52,
        InfoMgr = 53,
        Input = 54,
        Ledger = 55,
        LookOnly = 56,
        MODULE_DEP = 57,
        /// <summary>
        /// The remaining MT_CW_FZ members take 994–997 right after MODULE_DEP (57), and numbering
        /// resumes at 65 on MT_NotSet, leaving 58 to 64 unnamed.
        /// </summary>
        MT_CW_FZ_Lrfpb = 994,
        MT_CW_FZ_Yfzgxcmxb = 995,
        MT_CW_FZ_Yjsfmxb = 996,
        MT_CW_FZ_Yszkazljgpl = 997,
        /// <summary>
        /// 911–913 are also the numbers of EnumOD_SB_PZZLDM.CW_XQY, CW_XQYFZ and CW_YB, but the
        /// types differ, so comparing members of the two needs explicit int casts.
        /// </summary>
        MT_CW_XQY_Lrb = 911,
        MT_CW_XQY_Xjllb = 912,
        MT_CW_XQY_Zcfzb = 913,
        MT_NotSet = 65,
        Main = 66,
        MainOperate = 67,
        ManageModule = 68,
        ModuleType_Self = 69,
        ModuleWBS = 70,
        NetDeclare = 71,
        NetMode = 72,
        NewDeclare = 73,
        OfflineMode = 74,
        OnlyRead = 75,
        POS = 76,
        QueryOperate = 77,
        QuickNetDeclare = 78,
        Report = 79,
        SBCX = 80,
        SB_SBMainWithChoose = 81,
        ST_NW = 82,
        SUBORDINATE = 83,
        Search = 84,
        Search28 = 85,
        SelfHelp = 86,
        SheBao = 87,
        ShenHe = 88,
        SkdjCamera = 89,
        TSForCW = 90,
        TSTaxationReport = 91,
        Tax = 92,
        TaxBar = 93,
        TaxBureau = 94,
        TaxDeclare = 95,
        TaxImited = 96,
        TaxperBizCapbility = 97,
        Third = 98,
        Venus = 99,
        View = 100,
        WJDCMK = 101,
        WSSB = 102,
        Web = 103,
        WebSB = 104,
        /// <summary>
        /// A C# identifier cannot begin with a digit, hence the leading underscore; the Chinese
        /// names around it are legal identifiers as written, and ToString() returns them unchanged.
        /// </summary>
        _01纳税申报 = 105,
        ad_Sb = 106,
        eBizDefault = 107,
        eFeedBack = 108,
        eTaxTypeSP = 109,
        enumOD_SB_XZ = 110,
        web纳税申报 = 111,
        一般申报 = 112,
        专业版 = 113,
        主界面 = 114,
        信息采集 = 115,
        反馈结果查询 = 116,
        变更 = 117,
        填报 = 118,
        报表填写模块 = 119,
        报表设计 = 120,
        查询统计 = 121,
        模块二 = 122,
        涉税事项反馈 = 123,
        申报模块 = 124,
        税务版 = 125,
        税费种申报 = 126,
        简便申报 = 127,
        网络版 = 128,
        货物运输业_一般纳税人 = 129,
        遍历单表 = 130,
        首次 = 131
    }

    /// <summary>
    /// 税种类型缩写枚举类型
    /// </summary>
    public enum EnumOD_SB_SZLB
    {
        /// <summary>
        /// Up to the alias block every value here is distinct; 150, 160, 200, 300, 400, 500, 600,
        /// 900, 7000 and 16–19 are also the numbers of members with the same or nearly the same
        /// names in EnumOD_SB_UISZDM and EnumOD_SB_PZZLDM, but most others are not (ZZS is 1 here,
        /// ZZS_YB is 10 and 106 there), so an int cast between these enums carries only those
        /// shared numbers across.
        /// </summary>
        ZZS = 1, //增值税
        ZZS_YJ = 101, //增值税预缴
        SDS = 2, // 企业所得税A表主表
        SDSNB =22,//企业所得税年度纳税申报表
        SDSNBB =23,//企业所得税年度汇总纳税申报基础信息表
        XFS_cpy = 33, //消费税成品油
        XFS_yl = 34,
        XFS_jypf = 35, //消费税卷烟批发
        XFS_xqc = 36, //消费税乘用车
        XFS_tl = 37, //消费税涂料
        XFS_jjjj = 38, //消费税贵重首饰及珠宝玉石
        XFS_dc = 39, //消费税电池
        XFS_qt = 40, //消费税其他
        CWBB = 4, //财务报表
        WHSY = 5, //文化事业建设费
        WHSYKJ = 6,//文化事业建设费（跨境）
        FQDZ = 7,//纳税人分期缴纳税款对账表
        XQYFZ=9,
        SDS_FZJG  = 10,//企业所得税A表总分机构
        SDS_GDZCJSZJ=21,//企业所得税A表总分机构固定资产加速折旧调整明细表
        HGWSPZ = 999,//海关完税凭证海关过录格式


        GL = 24,
        /// <summary>
        /// 800 here is OD_SB_ZDSY, but in EnumOD_SB_UISZDM it is GL, so
        /// (EnumOD_SB_UISZDM)(int)EnumOD_SB_SZLB.OD_SB_ZDSY yields GL rather than that enum's
        /// OD_SB_ZDSY (8001).
        /// </summary>
        OD_SB_ZDSY=800,
        OD_YBSB = 14,
        OD_SB_WTDZSK = 150, // 委托地矿署征收费
        SDS_KJQYSDS = 160,

        FJMQYSDS_JSSB_YJB = 200, // 非居征收申报月季报
        FJMQYSDS_JSSB_NB = 300, //非居征收申报年报
        FJMQYSDS_HDZS_YJB = 400, // 非居核定征月季报
        FJMQYSDS_HDZS_NB = 500,   //非居核定征年报
        FJMQYSDS_ZXSB = 900,   //非居注销申报

        JMQYQSSDS = 600,  /* 减免清算--6000-6003 1.减免税企业清算所得税申报表 2.支持创业投资企业股权转让清算时符合条件的投资额抵减清算所得统计表 
                                                            3.非公司制企业支持创业投资企业股权转让清算所得统计明细表 4.清算时合伙企业法人合伙人应分得的所得金额计算表*/
        SSQYDC = 7000,   //税收企业调查
        FSSRSB =16,     //非税收入申报
        OD_ZZ_XGMYBSB = 17,  //增值税小规模纳税人预缴税款申报
        OD_CXCKLXSD=18,  //出国出境旅行社税单
        OD_GZS_CLGZS=19, //车辆购置税
        // Spellings the forms use for the members above.
        OD_JMQYQSSDS = JMQYQSSDS,
        FSSRSBB = FSSRSB,
        CW_XQYFZ = XQYFZ,
        /// <summary>
        /// Unlike its neighbours this member has its own value, 161, one above SDS_KJQYSDS, so it
        /// never equals that member or any of its aliases.
        /// </summary>
        OD_SDS_KJQYSDSHTBAXX2 = 161, // 扣缴企业所得税合同备案信息表（EnumOD_SB_BDH.OD_SDS_KJQYSDSHTBAXX）
        增值税 = ZZS, EnumFxzsssb = ZZS, zzsxgmlsbb = ZZS, 申报_增值税_传递单 = ZZS,
        增值税预缴税款 = ZZS_YJ, 增值税预缴 = ZZS_YJ, ZZS_YBNSR = ZZS_YJ,
        /// <summary>
        /// SB and 申报 here equal SDS (2), while EnumModuleType has members with the same names at 8
        /// and 23; a shared name across these enums does not mean a shared number.
        /// </summary>
        所得税 = SDS, QYSDS = SDS, SB = SDS, 申报 = SDS,
        固定资产加速折旧 = SDS_GDZCJSZJ,
        企业年度申报 = SDS_FZJG, 分支机构经营情况 = SDS_FZJG, 分支机构年报 = SDS_FZJG, 年报 = SDS_FZJG,
        消费税成品油 = XFS_cpy, 消费税 = XFS_cpy,
        消费税烟类 = XFS_yl, 消费税烟 = XFS_yl,
        消费税卷烟批发 = XFS_jypf, 消费税_卷烟批发 = XFS_jypf,
        消费税小汽车 = XFS_xqc,
        消费税涂料 = XFS_tl,
        消费税酒及酒精 = XFS_jjjj,
        消费税电池 = XFS_dc, xfs = XFS_dc,
        消费税其他 = XFS_qt, SZ_XFS_QT = XFS_qt,
        财务报表 = CWBB, CW = CWBB, CaiWuBaoBiao = CWBB, eSBSZLB_CW = CWBB, FormCWTerm = CWBB, 银行类 = CWBB, SZWG_WSSB_CW = CWBB,
        分支机构的财务报表 = XQYFZ, 分支机构财务报表 = XQYFZ,
        文化事业 = WHSY, 文化事业建设费 = WHSY,
        文化扣缴 = WHSYKJ, 文化事业扣缴 = WHSYKJ,
        废弃电子 = FQDZ, 废弃电子产品回收 = FQDZ, 废弃电器电子回收处理应缴纳税金 = FQDZ,
        重点税源 = OD_SB_ZDSY, ZDSY = OD_SB_ZDSY,
        委托代征 = OD_SB_WTDZSK, WTDZBG = OD_SB_WTDZSK,
        关联业务往来报告表 = GL, enumOD_SB_SZLB_GL = GL,
        扣缴企业所得税报告表 = SDS_KJQYSDS, KJQYSDS = SDS_KJQYSDS, OD_SDS_KJQYSDSBGB = SDS_KJQYSDS, OD_SDS_YJJBB = SDS_KJQYSDS,
        非居民企业据实申报季度申报 = FJMQYSDS_JSSB_YJB, 非居民企业按据实申报_季度 = FJMQYSDS_JSSB_YJB,
        非居民企业据实申报年度申报 = FJMQYSDS_JSSB_NB, 非居民企业按据实申报_年度 = FJMQYSDS_JSSB_NB,
        非居民企业核定征收季度申报 = FJMQYSDS_HDZS_YJB, 非居民企业按核定征收_季度 = FJMQYSDS_HDZS_YJB, 非居民企业所得税 = FJMQYSDS_HDZS_YJB,
        非居民企业核定征收年度申报 = FJMQYSDS_HDZS_NB, 非居民企业按核定征收_年度 = FJMQYSDS_HDZS_NB, FJMQYSDS = FJMQYSDS_HDZS_NB,
        中华人民共和国企业清算所得税 = JMQYQSSDS,
        扣缴储蓄存款利息所得个人所得税 = OD_CXCKLXSD, 储蓄存款利息所得扣缴个人所得税报告表 = OD_CXCKLXSD,
        车辆购置税 = OD_GZS_CLGZS, 财务报表_保险类 = OD_GZS_CLGZS,
        海关发票稽核认证 = HGWSPZ,
        BB = FSSRSB, ZZSYBNSR = FSSRSB,
        WEB_SF_QYSDS_2013XSJ_SSQZXSB = SSQYDC
    }

    /// <summary>
    /// 页面显示税种代码
    /// </summary>
    public enum EnumOD_SB_UISZDM
    {
        /// <summary>
        /// DeclarePageSelectSheetUI, QYSDSFB and 月申报 below are aliases of this 10, so a comparison
        /// against any of them is true for ZZS_YB.
        /// </summary>
        ZZS_YB = 10, //增值税一般纳税人
        ZZS_XGM = 11, //增值税小规模纳税人
        ZZS_YJ = 13, //增值税预缴
        /// <summary>
        /// The XFS members run 301–308 here in a different order from EnumOD_SB_PZZLDM's 294–301,
        /// and 301 is XFS_CPY here but XFS_qt there.
        /// </summary>
        XFS_CPY = 301, //消费税成品油
        XFS_XQC = 302, //消费税乘用车
        XFS_YL = 303,
        XFS_JYPF = 304, //消费税卷烟批发
        XFS_JJJJ = 305, //消费税贵重首饰及珠宝玉石
        XFS_DC = 306, //消费税电池
        XFS_TL = 307, //消费税涂料
        XFS_QT = 308, //消费税其他

        SD_YJ_CZZS = 421,
	    SD_ZJG_YJ_FPB = 419,
        SD_FZJG_YJ_FPB=420,
        SD_YJ_HDZS = 422,
        SD_YJ_HDZS_GDZC = 424,

        SD_ND_FZJG = 423,
        SD_ND_CZZS = 40,
        /// <summary>
        /// Sub-cases are numbered parent×10+k: SD_ND_CZZS 40 gives 401–403, and OD_SD_A_N 1440
        /// below gives 14401–14403.
        /// </summary>
        SD_ND_CZZS_YB = 401,
        SD_ND_CZZS_JR = 402,
        SD_ND_CZZS_SY = 403,
        WH = 60,
        WHKJ=62,
        HG=991,
        FQ=61,

        /// <summary>
        /// The CW members here use 91–97 and 99, whereas CW_JTQY uses 919, the same number it has
        /// in EnumOD_SB_PZZLDM, where the other CW members take 911–918.
        /// </summary>
        CW_XQY = 91,
        CW_YBQY = 92,   
        CW_YH = 93,
        CW_BX = 94,
        CW_ZQ = 95,
        CW_DB = 96,
        CW_SY = 97,
        CW_FZ = 99,
        CW_JTQY = 919,
        /// <summary>
        /// Both members are written as 6001, so they are one value: either name equals the other
        /// under == or in a switch, and ToString() of 6001 may return either.
        /// </summary>
        OD_SB_SQ_ZZ = 6001,
        OD_SB_SQ_SD = 6001,

        OD_SB_ZZ_CDD = 1001,
        GL = 800,

        OD_SD_A_N=1440,
        OD_SD_A_N_YB = 14401,
        OD_SD_A_N_JR = 14402,
        OD_SD_A_N_SY = 14403,

        OD_SB_ZDSY = 8001,
        OD_SB_WQSJCX = 12,
        OD_ZZ_YBSB = 14,
	    OD_ZZ_XGMLSB = 110,
        OD_SB_WTDZSK = 150, // 委托地矿署征收费
        SDS_KJQYSDS = 160,

        FJMQYSDS_JSSB_YJB = 200, // 非居征收申报月季报
        FJMQYSDS_JSSB_NB = 300, //非居征收申报年报
        FJMQYSDS_HDZS_YJB = 400, // 非居核定征月季报
        FJMQYSDS_HDZS_NB = 500,   //非居核定征年报
        FJMQYSDS_ZXSB = 900,   //非居注销申报

        JMQYQSSDS = 600,   /* 减免清算--6000-6003 1.减免税企业清算所得税申报表 2.支持创业投资企业股权转让清算时符合条件的投资额抵减清算所得统计表
                                                            3.非公司制企业支持创业投资企业股权转让清算所得统计明细表 4.清算时合伙企业法人合伙人应分得的所得金额计算表*/
        SSQYDC = 7000,	  //税收企业调查
        FSSRSB = 16,     //非税收入申报
        OD_ZZ_XGMYBSB = 17, //增值税小规模纳税人预缴税款申报
        OD_CXCKLXSD = 18,  //出国出境旅行社税单
        OD_GZS_CLGZS = 19, //车辆购置税
        // Spellings the forms use for the members above.
        OD_JMQYQSSDS = JMQYQSSDS,
        DeclarePageSelectSheetUI = ZZS_YB, QYSDSFB = ZZS_YB, 月申报 = ZZS_YB,
        FrmZZS_XGM = ZZS_XGM,
        ZZS_YJSKB = ZZS_YJ,
        A_ZZS_YBNSR_YB_XXXX = OD_ZZ_YBSB,
        增值税_传递单 = OD_SB_ZZ_CDD,
        消费税小汽车 = XFS_XQC,
        减免税明细表 = XFS_YL,
        消费税_卷烟批发 = XFS_JYPF,
        消费税 = XFS_JJJJ,
        BDA0610732 = XFS_DC,
        兰州消费税 = XFS_TL,
        /// <summary>
        /// Normal is 308 here, through XFS_QT, while EnumModuleType.Normal is 4.
        /// </summary>
        Normal = XFS_QT,
        OD_SDS_YJSB_Excel = SD_YJ_CZZS, UISZDM_YBSQSJDZ_ZZSYBJSDJ = SD_YJ_CZZS,
        企业所得税月季报 = SD_YJ_HDZS,
        分支机构年报 = SD_ND_FZJG,
        OD_SB_UISZDM1440 = OD_SD_A_N,
        文化事业建设费 = WH,
        文化事业扣缴 = WHKJ,
        废弃电器电子 = FQ,
        增值税抵扣 = HG,
        CWBB = CW_XQY,
        财务报表年报一般企业 = CW_YBQY, 财务报表一般企业 = CW_YBQY,
        财务报表范类_一般企业 = CW_JTQY, 财务报表一般企业集团 = CW_JTQY,
        财务报表_银行类 = CW_YH,
        SZDM_2002_CWBB_ZQ = CW_ZQ,
        FormCWGuarantee = CW_DB,
        EnumOD_SB_UISZDM97 = CW_SY,
        CWBB_XQYFZ = CW_FZ,
        enumOD_SB_UISZDM_GLWLYWH_ALL = GL,
        EnumOUISZDM_8001 = OD_SB_ZDSY, 税种税源 = OD_SB_ZDSY,
        EnumOUISZDM_150 = OD_SB_WTDZSK, D150 = OD_SB_WTDZSK, 委托代征税款汇总申报 = OD_SB_WTDZSK,
        KJQYSDS = SDS_KJQYSDS, OD_SDS_KJQYSDSBGB = SDS_KJQYSDS, JMQYSDS_NIANDU = SDS_KJQYSDS,
        扣缴企业所得税合同备案信息 = SDS_KJQYSDS, 小型微利实际预缴企业所得税三级附表 = SDS_KJQYSDS,
        /// <summary>
        /// The (int) cast is required because an enum member initializer must be a constant of the
        /// underlying type; this member takes its number from EnumOD_SB_BDH, so renumbering that
        /// member changes this one.
        /// </summary>
        扣缴企业所得税合同备案 = (int)EnumOD_SB_BDH.OD_SDS_KJQYSDSHTBAXX,
        非居民企业所得税 = FJMQYSDS_HDZS_YJB,
        FJMQYSDS = FJMQYSDS_HDZS_NB,
        大型企业所得税年度纳税申报表_A类 = SSQYDC,
        BB = FSSRSB,
        储蓄存款利息所得扣缴个人所得税报告表 = OD_CXCKLXSD,
        财务报表_保险类 = OD_GZS_CLGZS,
        // Sheets (report numbers, EnumOD_SB_BDH) that the financial-statement and related-party forms
        // compare with a sheet's BDH under these names.
        财务报表年报一般企业负债表 = (int)EnumOD_SB_BDH.OD_CW_YBQY_Zcfzb,
        财务报表年报一般企业利润表 = (int)EnumOD_SB_BDH.OD_CW_YBQY_Lrb,
        财务报表年报一般企业现金流量表 = (int)EnumOD_SB_BDH.OD_CW_YBQY_Xjllb,
        财务报表年报一般企业股东权益变动表 = (int)EnumOD_SB_BDH.OD_CW_YBQY_Syzqybdb,
        财务报表年报一般企业负债表范类 = (int)EnumOD_SB_BDH.OD_CW_JTQY_Zcfzb,
        财务报表年报一般企业利润表范类 = (int)EnumOD_SB_BDH.OD_CW_JTQY_Lrb,
        财务报表年报一般企业现金流量表范类 = (int)EnumOD_SB_BDH.OD_CW_JTQY_Xjllb,
        财务报表年报一般企业股东权益变动表范类 = (int)EnumOD_SB_BDH.OD_CW_JTQY_Syzqybdb,
        财务报表_银行类_资产负债表 = (int)EnumOD_SB_BDH.OD_CW_YH_Zcfzb,
        财务报表_银行类_利润表 = (int)EnumOD_SB_BDH.OD_CW_YH_Lrb,
        财务报表_银行类_现金流量表 = (int)EnumOD_SB_BDH.OD_CW_YH_Xjllb,
        财务报表_银行类_所有者权益变动表 = (int)EnumOD_SB_BDH.OD_CW_YH_Syzqybdb,
        SZDM_2002_CWBB_ZQZCFZB = (int)EnumOD_SB_BDH.OD_CW_ZQ_Zcfzb,
        SZDM_2002_CWBB_ZQLRB = (int)EnumOD_SB_BDH.OD_CW_ZQ_Lrb,
        SZDM_2002_CWBB_ZQXJLLB = (int)EnumOD_SB_BDH.OD_CW_ZQ_Xjllb,
        SZDM_2002_CWBB_ZQQYBDB = (int)EnumOD_SB_BDH.OD_CW_ZQ_Syzqybdb,
        FormCWTermGuarantee1 = (int)EnumOD_SB_BDH.OD_CW_DB_Zcfzb,
        FormCWTermGuarantee2 = (int)EnumOD_SB_BDH.OD_CW_DB_Lrbjlrfpb,
        FormCWTermGuarantee4 = (int)EnumOD_SB_BDH.OD_CW_DB_Syzqybdb,
        /// <summary>
        /// The digits in these names do not set their values; each value is whatever the named
        /// EnumOD_SB_BDH member holds, and the series has no names for 8014, 8016, 8017 or 8020.
        /// </summary>
        eZBDM800 = (int)EnumOD_SB_BDH.OD_GL_Bgb,
        eZBDM860 = (int)EnumOD_SB_BDH.OD_GL_GX_Gxdxxx,
        eZBDM8002 = (int)EnumOD_SB_BDH.OD_GL_G000000,
        eZBDM8003 = (int)EnumOD_SB_BDH.OD_GL_G100000,
        eZBDM8004 = (int)EnumOD_SB_BDH.OD_GL_G101000,
        eZBDM8005 = (int)EnumOD_SB_BDH.OD_GL_G102000,
        eZBDM8006 = (int)EnumOD_SB_BDH.OD_GL_G103000,
        eZBDM8007 = (int)EnumOD_SB_BDH.OD_GL_G104000,
        eZBDM8008 = (int)EnumOD_SB_BDH.OD_GL_G105000,
        eZBDM8009 = (int)EnumOD_SB_BDH.OD_GL_G106000,
        eZBDM8010 = (int)EnumOD_SB_BDH.OD_GL_G107000,
        eZBDM8011 = (int)EnumOD_SB_BDH.OD_GL_G108000,
        eZBDM8012 = (int)EnumOD_SB_BDH.OD_GL_G109000,
        eZBDM8013 = (int)EnumOD_SB_BDH.OD_GL_G110000,
        eZBDM8015 = (int)EnumOD_SB_BDH.OD_GL_G112000,
        eZBDM8018 = (int)EnumOD_SB_BDH.OD_GL_G114010,
        eZBDM8019 = (int)EnumOD_SB_BDH.OD_GL_G114020,
        eZBDM8021 = (int)EnumOD_SB_BDH.OD_GL_G112000QD
    }

    /// <summary>
    /// No explicit values, so NoCA is 0 and CA is 1, while EnumOD_SB_JMFS.CA is 2;
    /// (EnumOD_SB_JMFS)(int)EnumOD_SB_EncryptType.CA therefore gives MiWen.
    /// </summary>
    public enum EnumOD_SB_EncryptType
    {
        NoCA,
        CA

    }

    /// <summary>
    /// 申报状态
    /// </summary>
    public enum EnumSBFlag
    {
        /// <summary>
        /// Declaration order is not value order: New (4) is listed first, default(EnumSBFlag) is
        /// Undeclared (0), and Enum.GetValues returns Undeclared, Success, Failed, Processing, New,
        /// sorted by number.
        /// </summary>
        New=4,//新建
        Undeclared = 0,//未申报
        Processing=3,//处理中
        Success =1,//成功
        Failed=2//失败
    }

    public enum EnumOD_SB_JMFS
    {
        /// <summary>
        /// Starts at 1, so 0, the value of an unassigned field, is neither MiWen nor CA.
        /// </summary>
        MiWen = 1,
        CA=2
    }

    /// <summary>
    /// 申报网络类型
    /// </summary>
    public enum EnumOD_SB_NetworkType
    {
        /// <summary>
        /// Both members share one line, at 1 and 2; 0 has no name here, nor in the two enums that
        /// follow.
        /// </summary>
        Dianxin=1,Liantong=2
    }

    public enum EnumOD_SB_Method
    {
        Online = 1, Media = 2
    }

    public enum EnumOD_SB_OnlineType
    {
        Direct = 1, Webpage = 2
    }
    /// <summary>
    /// 凭证种类代码
    /// </summary>
    public enum EnumOD_SB_PZZLDM
    {
        /// <summary>
        /// 增值税一般人
        /// </summary>
        ZZS_YB = 106,
        ZZS_XGM = 280,//增值税小规模
        ZZS_YJ =182,//增值税预缴
        XFS_cpy = 294,//消费税成品油
        XFS_yl = 295,
        XFS_jypf = 296,//消费税卷烟批发
        XFS_xqc = 297,//消费税乘用车
        XFS_tl = 298,//消费税涂料
        XFS_jjjj = 299,//消费税贵重首饰及珠宝玉石
        XFS_dc = 300,//消费税电池
        XFS_qt = 301,//消费税其他

        SDS_A_YJ = 262,//企业所得税月（季）度预缴纳税申报表
        SDS_A_N_Old = 303,//企业所得税年度纳税申报表（旧）
        
        SDS_A_N = 324,//企业所得税年度纳税申报表（A类）
		SDS_A_N_FZJG = 402, // 企业所得税A类申报_分支机构
		SDS_GDZCJSZJ = 405, //固定资产加速折旧
        
        SDS_B_YJ = 264,//企业预缴企业所得税申报表
        SDS_B_N =305,//企业所得税年度纳税申报表(B类)
        GL = 808,
        WHSY=396,
        WHSYKJ=397,

        /// <summary>
        /// CW_XQY to CW_JTQY fill 911–919 without a gap, but no fixed offset maps them to
        /// EnumOD_SB_UISZDM: CW_YH is 914 here and 93 there, CW_ZQ 917 here and 95 there.
        /// </summary>
        CW_XQY = 911,
        CW_XQYFZ = 912,
        CW_YB = 913,
        CW_YH = 914, 
        CW_BX = 915,
        CW_DB = 916,
        CW_ZQ = 917,
        CW_SY = 918,
        CW_JTQY = 919,

        FQDZ=394,

        /// <summary>
        /// ZDSY is 888 here, while OD_SB_ZDSY is 800 in EnumOD_SB_SZLB and 8001 in
        /// EnumOD_SB_UISZDM; GL likewise is 808 here, 24 and 800 there.
        /// </summary>
        ZDSY=888,//重点税源企业申报数据采集（省文）

        WTDZSK = 150,  // 委托地矿署征收
        SDS_KJQYSDS = 160,

        FJMQYSDS_JSSB_YJB = 200,  // 非居征收申报月季报
        /// <summary>
        /// 300 is also XFS_dc above, so within this enum FJMQYSDS_JSSB_NB and XFS_dc are one value:
        /// a switch cannot list both, and ToString() of 300 may return either.
        /// </summary>
        FJMQYSDS_JSSB_NB = 300,   //非居征收申报年报
        FJMQYSDS_HDZS_YJB = 400,  // 非居核定征月季报
        FJMQYSDS_HDZS_NB = 500,   //非居核定征年报
        FJMQYSDS_ZXSB = 900,      //非居注销申报

        JMQYQSSDS = 600,  /* 减免清算--6000-6003 1.减免税企业清算所得税申报表 2.支持创业投资企业股权转让清算时符合条件的投资额抵减清算所得统计表 
                                                            3.非公司制企业支持创业投资企业股权转让清算所得统计明细表 4.清算时合伙企业法人合伙人应分得的所得金额计算表*/
        SSQYDC = 7000,        //税收企业调查
        FSSRSB = 16,      //非税收入申报
        OD_ZZ_XGMYBSB = 17, //增值税小规模纳税人预缴税款申报
        OD_CXCKLXSD = 18, //出国出境旅行社税单
        OD_GZS_CLGZS = 19   //车辆购置税

    }

    /// <summary>
    /// 表名：增值税主表、附列资料一（按名称取 OD_BB_BXX）
    /// </summary>
    public enum EnumOD_ZZ_ZB
    {
        /// <summary>
        /// As the only member, OD_ZZ_ZB is 0 and is the type's default; its ToString() is the text
        /// "OD_ZZ_ZB", so renaming the member changes that text.
        /// </summary>
        OD_ZZ_ZB
    }

    public enum EnumOD_ZZ_FLZL1
    {
        /// <summary>
        /// Same shape as EnumOD_ZZ_ZB: one member at 0, whose name is the text that ToString() and
        /// nameof produce.
        /// </summary>
        OD_ZZ_FLZL1
    }
}
