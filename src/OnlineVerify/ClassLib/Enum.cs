/*
 * Defines enums for invoice kinds, verification result codes, report kinds and scan types, along
 * with structs whose fields are fixed-width and laid out in order for marshaling invoice data to
 * native code. Several enums carry alias names that reuse an existing value, so the aliases add no
 * new numbers. The marshaled structs hold strings as ByValTStr fields, which reserve one unit for
 * the terminator. A string that is too long is cut to SizeConst minus one characters.
 */
using System;
using System.Runtime.InteropServices;


namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 发票类型
    /// </summary>
    public enum OV_Enum_Invoice
    {
        /// <summary>
        /// Auto-numbered from 0, so ZZSZ is 0, HWYS 1 and PlatTaxData 2.
        /// </summary>
        ZZSZ,               // 增值税专用发票
        HWYS,               // 货物运输发票
        PlatTaxData,        // 网上认证平台下载的增值税认证结果
        /// <summary>
        /// ZZengZhiShui is 0, and both Ov_TaxDataYs and QUERYINVOICE are 1. ToString on the value 1
        /// may therefore return any one of the three names that share it.
        /// </summary>
        ZZengZhiShui = ZZSZ, Ov_TaxDataYs = HWYS, QUERYINVOICE = HWYS
    }

    /// <summary>
    /// 增值税专用发票类型
    /// </summary>
    public enum OV_Enum_ZZType
    {
        UnTwoDimension,     // 无二维码发票
        TwoDimension        // 二维码发票
    }

    /// <summary>
    /// 货物运输发票验证结果
    /// </summary>
    public enum OV_Enum_YSResult
    {
        /// <summary>
        /// The named values are 0 to 5, 9, 11 to 14, and -1 to -9. Casting an unlisted int such as
        /// 6 or 10 still succeeds, but the result matches no name and Enum.IsDefined returns false
        /// for it.
        /// </summary>
        NOMATCH = 0,
        MATCH = 1,
        REVERIFIED = 2,
        WRONGCRYPTOGRAPH = 3,
        NOTVERIFIED = 4,
        MULTIPLETVERIFY = 5,
        WAITTINGVERIFY = 9,
        PACKAGED = 11,
        INVALID = 12,
        NOSTORAGE = 13,
        STORAGE = 14,
        FAILSTORAGE = (-1),
        VERIFIEDCURRENTMONTH = (-2),
        REVERIFEDFAIL = (-3),
        UNAUTHORIZATION = (-4),
        MULTIPLEVERIFIEDFAIL = (-5),
        SURPASSVERIFYMAXNUM = (-6),
        VERIFYTIMEMORE180DAY = (-7),
        CODEANDMONEYINCONSISTENT = (-8),
        WAITFORVERIFIEDFAIL = (-9)
    }

    /// <summary>
    /// 增值税专用发票验证结果
    /// </summary>
    public enum OV_Enum_ZZResult
    {
        /// <summary>
        /// Values run from 0 to 4 and then jump to 10, so 5 to 9 have no name. Packaged 11 and
        /// Invalid 12 have the same numbers as PACKAGED and INVALID in OV_Enum_YSResult, but the
        /// two types still need a cast to compare.
        /// </summary>
        AutomaticPass = 0x00,   // 自动通过
        CorrectPass = 0x01,     // 人工纠正通过
        FailedPass = 0x02,      // 判定为伪票
        CertifiedInMonth = 0x03,// 本月已认证
        GeneralStatusBefore = 0x04, // 该票为一般状态，且小于本企业增额版的开票时间
        UnVerify = 10,	        // 发票待审
        Packaged = 11,          // 已打包
        Invalid = 12            // 作废状态
    }

    /// <summary>
    /// 报表类型
    /// </summary>
    public enum OV_Enum_TableType
    {
        /// <summary>
        /// Auto-numbered 0 to 2, and each of the six aliases on the next line reuses one of these
        /// three values.
        /// </summary>
        STATISTICALTABLE,       // 统计表
        DETAILLIST,             // 明细清单
        PROBLEMINVOICE,         // 问题发票报告表
        OV_Enum_TransStatistical = STATISTICALTABLE, ClassCountTable_Info = STATISTICALTABLE, OV_Enum_TransInvoiceDetails = DETAILLIST, BasicTable_Info = DETAILLIST, OV_Enum_TransInvoiceQuestion = PROBLEMINVOICE, NormalTable_Info = PROBLEMINVOICE
    }

    /// <summary>
    /// 发票货物结构
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable]
    public struct tagGOODSDATA
    {
        //品名单元个数：128(GBK) 256(UTF-8)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public ushort[] szGoodsName;
        //计量单位单元个数：32(GBK) 64(UTF-8)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public ushort[] szGoodsUnit;
        //数量单元个数：24
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szGoodsNum;
    }

    /// <summary>
    /// Under the Unicode char set each SizeConst counts UTF-16 units. The fields add up to 1598
    /// units, or 3196 bytes with no padding. Reordering or resizing any field changes the layout
    /// the native side reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable]
    public struct tagINVOICEDATA
    {
        //发票影像路径：258 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 258)]
        public string szFpImage;
        //发票代码：20 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string szFpCode;
        //发票号码/序列代码：20 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string szFpSeriaoNo;
        //发票代码：20 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string szFpCode1;
        //发票号码/序列代码：20 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string szFpSeriaoNo1;
        //发票密文版：10单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string szFpEnVersion;
        //开票日期：20 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string szFpDate;
        //税率：10 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string szFpTaxRate;
        //购方纳税人识别号：30 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string szFpBuyerTaxNo;
        //销方纳税人识别号：30 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string szFpSellerTaxNo;
        //合计金额：40 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string szFpTotal;
        //价税合计：40 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string szFpSum;
        //合计税额：40 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string szFpTax;
        //密文： 1024
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string szFpCryptograph;
        //税控盘号：16 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szFpTaxDiskNo;
    }

    /// <summary>
    /// 扩展发票结构体，发票文字，xml解析用
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable]
    public struct tagINVOICEEXTDATA
    {
        //购方名称：最多128单元
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public ushort[] szFpBuyerName;
        //销方名称：最多128单元
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public ushort[] szFpSellerName;
        //货物行数
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string szGoodsRows;
        //票面货物信息.  共8行
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public tagGOODSDATA[] szGoodsData;
    }

    /// <summary>
    /// Explicit values are 1 to 6, then 8 and 9, so 7 has no name.
    /// </summary>
    public enum OV_Enum_YSType
    {
        ZKTRANSINVOICE = 1,
        DKTRANSINVOICE = 2,
        LYTRANSINVOICE = 3,
        JDCTRANSINVOICE = 4,
        HGTRANSINVOICE = 5,
        ZZSTRANSINVOICE = 6,
        HYZZSFPZKTRANSINVOICE = 8,
        HYZZSFPDKTRANSINVOICE = 9
    }

    /// <summary>
    /// No CharSet is given, so the default Ansi applies and each SizeConst counts bytes, unlike the
    /// Unicode structs above. The fields add up to 200, plus four fields of 16, then 24, 16, three
    /// of 24, two of 32, 8, two of 256 and 8. That makes 968 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Serializable]
    public struct tagYSINVOICEDATA
    {
        //税控信息：200 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
        public string szFpTaxCtl;
        //发票代码：16 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szFpCode;
        //发票号码/序列代码：16 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szFpSeriaoNo;
        //发票机打号码：16 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szFpMachineNo;
        //开票日期：16 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szFpDate;
        //运输发票承运人识别号：24 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szFpCarrierID;
        //税务机关代码：16 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szFpTaxDepCode;
        //收货人纳税人识别号：24 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szFpReceicerID;
        //发货人纳税人识别号：24 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szFpSenderID;
        //经办人识别号：24 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szFpAgentCode;
        //运费小写：32 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szFpCarriageSum;
        //合计税额：32 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szFpTax;
        //发票种类：8 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string szFpKind;
        //发票影像路径：256 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szFpImage;
        //工作目录：256 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szFpWorkDir;
        //发票类型：8 单元
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string szFpType;
    }

    /// <summary>
    /// Holds only managed strings and has no layout attributes, so it is not set up for fixed-size
    /// marshaling. In a default instance every field is null.
    /// </summary>
    public struct TaxHead
    {
        public string strCode;
        public string strTitle;
        public string strNSR;
        public string strQYMC;
        public string strYF;
        public string strSCRQ;
        public string strRows;
    }
}
