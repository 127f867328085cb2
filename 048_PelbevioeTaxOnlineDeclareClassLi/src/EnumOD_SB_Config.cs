namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// Members up to OD_SB_ParamSync take implicit values 0 through 6; explicit codes resume at
    /// 15012002, so inserting an unnumbered member before OD_SB_ParamSync shifts every later
    /// implicit value.
    /// </summary>
    public enum EnumOD_SB_Config
    {
        YgzFlag,
        YgzsfqybbBz,
        Ygz_IfCa,
        ZZ_SfFlag,
        ZZ_ZB_YZL,
        ZZ_FB1_SFSH,
        OD_SB_ParamSync,			//纳税人系统参数同步

        /// <summary>
        /// From here every member has an explicit value, grouped by prefix (1501xxxx, 1511xxxx,
        /// 991xxx); a new key must not reuse one of these numbers.
        /// </summary>
        SFZZSFBCZ=15012002,   //是否增值税小规模纳税人申报查账征收
        DLHSFZJG_WZCZB = 15012003,

        SD_YJ_Gdzc_Kxhydm = 15112401,	//企业所得税月（季）度预缴纳税申报（据实预缴方法）（A类）固定资产投资抵免等税收优惠-高新技术企业
        SD_YJ_Gdzc_Xwqylx = 15112402,	//企业所得税月（季）度预缴纳税申报（据实预缴方法）（A类）固定资产投资抵免等税收优惠-小微企业

        SD_ND_Gdzc_Kxhydm = 15112501,		//A108000第5项高新技术企业
        SD_ND_Gdzc_Xwqylx = 15112502,		//A108000第12-15项小型微利企业

        /// <summary>
        /// The 991xxx keys run without gaps from 991001 to 991035; adding the next key as 991036
        /// keeps the sequence unique.
        /// </summary>
        OD_Comp_HZDJRQ=991001, //纳税人合作登记日期
        ZZ_XGM_SZLBDM = 991002, //纳税人小规模纳税人类别代码
        ZZ_YB_SQBZ = 991003,
        XF_YJBZ=991004, //消费税预缴标志
        G3TSDJXH = 991005,//金三特殊登记序号
        G3TSSBBZ = 991006,//金三特殊申报标志
        G3TSDFJYFJ = 991007,
        G3TSJYFJ = 991008,
        G3TSCWS= 991009,
        G3ZGSWJG= 991010,
        cjzzs= 991011,
        cjxfs= 991012,
        G3TSCWSZZS = 991013,
        G3TSCWSZXFS = 991014,
        G3TSJYFJZZS = 991015,
        G3TSJYFJXFS = 991016,
        G3TSDFJYFJZZS = 991017,
        G3TSDFJYFJXFS = 991018,
        SFBDBZ = 991019,
        G3HDZXBZ = 991020,

        G3SFGZSB = 991021,      //是否是工作日申报标志
        SDSYJAQYLX=991022,      //企业所得税预缴A表企业类型

        G3SFSDSKJ = 991023,
        G3FSSFSQ = 991024,
        JMQYQSSDS_SSQQ=991025,// 减免清算起始时间
        JMQYQSSDS_SSQZ = 991026,// 减免清算终止时间
        FJMQYSDS_HDZSLX = 991027,      //非居征收类型
        OD_ZZ_YJSSSQQ = 991028,// 增值税预缴所属期起
        OD_ZZ_YJSSSQZ = 991029,// 增值税预缴所属期止
        OD_XFS_DPM = 991030,
	    OD_XFS_SBZL=991031,
        G3DSFJSFBZ=991032,
        QYSDSFZJG = 991033, //企业所得税分支机构

        OD_ZZS_YB_JJDJIgnore=991034,//是否忽略一般纳税人基金登记
        OD_ZZS_YB_jjdjBz = 991035   //基金登记标志
    }
}
