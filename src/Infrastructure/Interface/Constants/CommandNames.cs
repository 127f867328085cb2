/*
 * Defines the text names of the application's menu and navigation commands as public const
 * strings, grouped by a prefix on each name. The doc comments tie prefixes to modules, for example
 * ODBootTreeCmd to 在线申报 and KTBootTreeCmd to 重点税源管理. Each member is implicitly static and is
 * copied into the code that references it when that code is compiled, so the class holds no shared
 * state and needs no initialization or call order. Nearly every value spells its field name
 * exactly, and no two members share a value. Many families pair a module entry with a BootTree
 * entry, such as KeyTaxCmd with KTBootTreeCmd, followed by that module's leaf commands.
 */
namespace Pelbevio.eTax.Infrastructure.Interface.Constants
{
    /// <summary>
    /// 菜单命令名称定义。
    /// </summary>
    public class CommandNames
    {
        /// <summary>
        /// 报盘树菜单命令。
        /// </summary>
        public const string BTBootTreeCmd = "BTBootTreeCmd";
        /// <summary>
        /// 报盘引导菜单命令。
        /// </summary>
        public const string BootCmd = "BootCmd";
        /// <summary>
        /// 报盘首页。
        /// </summary>
        public const string BTWelcomeCmd = "BTWelcomeCmd";

        /// <summary>
        /// 导入电子账本
        /// </summary>
        public const string BTDZZLCmd = "BTDZZLCmd";

        /// <summary>
        /// 银行信息导入导出管理
        /// </summary>
        public const string BTYhxxCmd = "BTYhxxCmd";

        /// <summary>
        /// 在线申报菜单命令
        /// </summary>
        public const string ODBootTreeCmd = "ODBootTreeCmd";
        /// <summary>
        /// 在线申报首页。
        /// </summary>
        public const string ODWelcomeCmd = "ODWelcomeCmd";
        /// <summary>
        /// 在线申报。
        /// </summary>
        public const string OnlineDeclareCmd = "OnlineDeclareCmd";

        /// <summary>
        /// 体改六表。
        /// </summary>
        public const string OD_SD_SSKJ = "OD_SD_SSKJ";

        #region 新基础信息申报
        /// <summary>
        /// First of the OD entries in the 新基础信息申报 region, which runs to OD_HG23_TZSQRCmd. The
        /// region markers only fold the editor view and change neither compilation nor the values.
        /// Like the documented OD constants above, the value repeats the identifier, so
        /// CommandNames.OD_ZZS_YBCmd == "OD_ZZS_YBCmd" is true. A string from elsewhere matches
        /// only if every character and its case agree, because == on strings is ordinal.
        /// </summary>
        public const string OD_ZZS_YBCmd = "OD_ZZS_YBCmd";

        /// <summary>
        /// Differs from OD_ZZS_YBCmd only in its middle segment. Under ordinal comparison
        /// "OD_ZZS_XGMCmd" and "OD_ZZS_YBCmd" never compare equal, even though both start with
        /// OD_ZZS_.
        /// </summary>
        public const string OD_ZZS_XGMCmd = "OD_ZZS_XGMCmd";

        /// <summary>
        /// Another OD_ZZS_ entry. The shared stem is part of the text only; nothing in this class
        /// groups or lists members by prefix.
        /// </summary>
        public const string OD_ZZS_YJCmd = "OD_ZZS_YJCmd";

        /// <summary>
        /// Shares the CDD ending with TW_OD_HZ_ZZ_CDDCmd further down, but the two values are
        /// different strings, so code keyed on one never matches the other.
        /// </summary>
        public const string OD_ZZS_CDDCmd = "OD_ZZS_CDDCmd";

        /// <summary>
        /// Opens a run of eight OD_Xfs_ entries that ends at OD_Xfs_QtCmd. The mixed-case Xfs
        /// segment is part of the value and must be reproduced exactly wherever the text is typed
        /// instead of referenced through the constant.
        /// </summary>
        public const string OD_Xfs_CpyCmd = "OD_Xfs_CpyCmd";

        /// <summary>
        /// Same OD_Xfs_ stem. As a const, the value is fixed at compile time and cannot change
        /// while the program runs.
        /// </summary>
        public const string OD_Xfs_XqcCmd = "OD_Xfs_XqcCmd";

        /// <summary>
        /// Part of the OD_Xfs_ run. Renaming the field while keeping the value leaves strings
        /// stored or compared elsewhere matching as before.
        /// </summary>
        public const string OD_Xfs_YlCmd = "OD_Xfs_YlCmd";

        /// <summary>
        /// Part of the OD_Xfs_ run; name and value agree letter for letter.
        /// </summary>
        public const string OD_Xfs_JyCmd = "OD_Xfs_JyCmd";

        /// <summary>
        /// Part of the OD_Xfs_ run. Code in another assembly sees an edited value only after that
        /// assembly is rebuilt, because the compiler copies const values into the referencing code.
        /// </summary>
        public const string OD_Xfs_JjjjCmd = "OD_Xfs_JjjjCmd";

        /// <summary>
        /// Part of the OD_Xfs_ run; DC is upper case here, unlike the Xfs segment before it.
        /// </summary>
        public const string OD_Xfs_DCCmd = "OD_Xfs_DCCmd";

        /// <summary>
        /// Part of the OD_Xfs_ run.
        /// </summary>
        public const string OD_Xfs_TLCmd = "OD_Xfs_TLCmd";

        /// <summary>
        /// Last of the eight OD_Xfs_ entries.
        /// </summary>
        public const string OD_Xfs_QtCmd = "OD_Xfs_QtCmd";

        /// <summary>
        /// Starts ten OD_SDS_/OD_SD_ entries, through OD_SDS_NA_FZJGCmd. Their suffixes recur one
        /// for one and in the same order in the TS_SDS_/TS_SD_ block near the end of the class.
        /// OD_SDS_YB_ACmd pairs by suffix with TS_SDS_YB_ACmd, but the values differ from the first
        /// letter, so they are separate commands.
        /// </summary>
        public const string OD_SDS_YB_ACmd = "OD_SDS_YB_ACmd";

        /// <summary>
        /// Suffix counterpart of TS_SD_A_Y_GDZCCmd. The only difference from OD_SD_A_J_GDZCCmd is
        /// the Y against the J segment.
        /// </summary>
        public const string OD_SD_A_Y_GDZCCmd = "OD_SD_A_Y_GDZCCmd";

        /// <summary>
        /// Suffix counterpart of TS_SDS_JB_ACmd.
        /// </summary>
        public const string OD_SDS_JB_ACmd = "OD_SDS_JB_ACmd";

        /// <summary>
        /// Suffix counterpart of TS_SD_A_J_GDZCCmd.
        /// </summary>
        public const string OD_SD_A_J_GDZCCmd = "OD_SD_A_J_GDZCCmd";

        /// <summary>
        /// Suffix counterpart of TS_SDS_NB_ACmd.
        /// </summary>
        public const string OD_SDS_NB_ACmd = "OD_SDS_NB_ACmd";

        /// <summary>
        /// Uses the SD stem rather than SDS, like OD_SD_SSKJ above; its TS_ counterpart is
        /// TS_SD_A_NCmd.
        /// </summary>
        public const string OD_SD_A_NCmd = "OD_SD_A_NCmd";

        /// <summary>
        /// Counterpart of TS_SDS_YB_BCmd. It differs from OD_SDS_YB_ACmd only in the final letter
        /// before Cmd.
        /// </summary>
        public const string OD_SDS_YB_BCmd = "OD_SDS_YB_BCmd";

        /// <summary>
        /// Counterpart of TS_SDS_JB_BCmd.
        /// </summary>
        public const string OD_SDS_JB_BCmd = "OD_SDS_JB_BCmd";

        /// <summary>
        /// Counterpart of TS_SDS_NB_BCmd.
        /// </summary>
        public const string OD_SDS_NB_BCmd = "OD_SDS_NB_BCmd";

        /// <summary>
        /// Last of the ten. Its TS_ counterpart TS_SDS_NA_FZJGCmd has a trailing space in its
        /// value, so that value is not simply this text with the prefix swapped.
        /// </summary>
        public const string OD_SDS_NA_FZJGCmd = "OD_SDS_NA_FZJGCmd";

        /// <summary>
        /// Starts four OD_FJMQYSDS_ entries that vary in two segments: JSSB or HDZS, then YJB or
        /// NB. OD_FJMQYSDS_KJQYSDSCmd, a few lines below, shares the stem.
        /// </summary>
        public const string OD_FJMQYSDS_JSSB_YJBCmd = "OD_FJMQYSDS_JSSB_YJBCmd";

        /// <summary>
        /// JSSB with NB; compare OD_FJMQYSDS_JSSB_YJBCmd just above.
        /// </summary>
        public const string OD_FJMQYSDS_JSSB_NBCmd = "OD_FJMQYSDS_JSSB_NBCmd";

        /// <summary>
        /// HDZS with YJB.
        /// </summary>
        public const string OD_FJMQYSDS_HDZS_YJBCmd = "OD_FJMQYSDS_HDZS_YJBCmd";

        /// <summary>
        /// HDZS with NB, the last of the four combinations.
        /// </summary>
        public const string OD_FJMQYSDS_HDZS_NBCmd = "OD_FJMQYSDS_HDZS_NBCmd";

        /// <summary>
        /// Undocumented OD_ entry. Its JMQYSQSDS segment appears in no other member.
        /// </summary>
        public const string OD_JMQYSQSDSCmd = "OD_JMQYSQSDSCmd";

        /// <summary>
        /// Stands alone within the region; no other member ends in SSQYDC.
        /// </summary>
        public const string OD_SSQYDCCmd = "OD_SSQYDCCmd";

        /// <summary>
        /// Distinct from OD_WQ_WQSJCXCmd outside the region and from the TM_WQCX_ entries near the
        /// end. Shared letters do not make the values equal.
        /// </summary>
        public const string OD_WQSJCXCmd = "OD_WQSJCXCmd";

        /// <summary>
        /// Shares FSSR with TS_SB_FSSRCmd, but the two values are different strings.
        /// </summary>
        public const string OD_FSSRSBCmd = "OD_FSSRSBCmd";

        /// <summary>
        /// Undocumented OD_ entry; the name and the value are identical.
        /// </summary>
        public const string OD_CXCKLXSDCmd = "OD_CXCKLXSDCmd";

        /// <summary>
        /// Shares the OD_FJMQYSDS_ stem with the four entries above, but has a different last
        /// segment.
        /// </summary>
        public const string OD_FJMQYSDS_KJQYSDSCmd = "OD_FJMQYSDS_KJQYSDSCmd";

        /// <summary>
        /// OD_WHSYCmd and the next entry differ only by the KJ segment. A lookup keyed on one does
        /// not return the other.
        /// </summary>
        public const string OD_WHSYCmd = "OD_WHSYCmd";

        /// <summary>
        /// Differs from OD_WHSYCmd by KJ. The WHSY letters also occur in TS_WHSYJSFCmd, a separate
        /// value.
        /// </summary>
        public const string OD_WHSYKJCmd = "OD_WHSYKJCmd";

        /// <summary>
        /// Undocumented OD_ entry.
        /// </summary>
        public const string OD_FQDZCmd = "OD_FQDZCmd";

        /// <summary>
        /// The shortest middle segment in the region; the value is still the full identifier.
        /// </summary>
        public const string OD_GLCmd = "OD_GLCmd";

        /// <summary>
        /// The mixed-case Result segment is part of the value, so comparisons must match its case
        /// exactly.
        /// </summary>
        public const string OD_SB_ResultCmd = "OD_SB_ResultCmd"; 

        /// <summary>
        /// OD_ZZS_ entry placed apart from the four at the top of the region. Order inside the
        /// class has no effect.
        /// </summary>
        public const string OD_ZZS_DQYCmd = "OD_ZZS_DQYCmd";
        
        /// <summary>
        /// Another OD_ZZS_ entry.
        /// </summary>
        public const string OD_ZZS_HZCmd = "OD_ZZS_HZCmd";
        
        /// <summary>
        /// Starts three OD_HG23_ entries; the digits are part of the text, not a number the code
        /// reads.
        /// </summary>
        public const string OD_HG23_DKQDCmd = "OD_HG23_DKQDCmd";
        
        /// <summary>
        /// Second OD_HG23_ entry.
        /// </summary>
        public const string OD_HG23_JHXZCmd = "OD_HG23_JHXZCmd";
        
        /// <summary>
        /// Last entry of the region. The #endregion that follows closes only the editor fold.
        /// </summary>
        public const string OD_HG23_TZSQRCmd = "OD_HG23_TZSQRCmd";
        
        #endregion
        
        #region 财务报表
        /// <summary>
        /// First of nine OD_CW_ entries in the 财务报表 region. Seven of their suffixes, YBQY through
        /// DB, also appear on FE_CW_ entries, and several on TS_CW_ entries, each as a separate
        /// string.
        /// </summary>
        public const string OD_CW_YBQYCmd = "OD_CW_YBQYCmd";

        /// <summary>
        /// Suffix shared with FE_CW_XQYCmd and TS_CW_XQYCmd; the three values differ.
        /// </summary>
        public const string OD_CW_XQYCmd = "OD_CW_XQYCmd";
        
        /// <summary>
        /// Suffix shared with FE_CW_FZCmd and TS_CW_FZCmd.
        /// </summary>
        public const string OD_CW_FZCmd = "OD_CW_FZCmd";
        
        /// <summary>
        /// Suffix shared with FE_CW_YHCmd and TS_CW_YHCmd.
        /// </summary>
        public const string OD_CW_YHCmd = "OD_CW_YHCmd";
        
        /// <summary>
        /// Suffix shared with FE_CW_ZQCmd and TS_CW_ZQCmd.
        /// </summary>
        public const string OD_CW_ZQCmd = "OD_CW_ZQCmd";
        
        /// <summary>
        /// Suffix shared with FE_CW_BXCmd and TS_CW_BXCmd.
        /// </summary>
        public const string OD_CW_BXCmd = "OD_CW_BXCmd";
        
        /// <summary>
        /// Suffix shared with FE_CW_DBCmd and TS_CW_DBCmd.
        /// </summary>
        public const string OD_CW_DBCmd = "OD_CW_DBCmd";
        
        /// <summary>
        /// Has a TS_CW_SYCmd counterpart but no FE_CW_ one.
        /// </summary>
        public const string OD_CW_SYCmd = "OD_CW_SYCmd";
        
        /// <summary>
        /// The ninth OD_CW_ entry. Neither FE_CW_ nor TS_CW_ has a JTQY suffix.
        /// </summary>
        public const string OD_CW_JTQYCmd = "OD_CW_JTQYCmd";
        #endregion
        
        #region 其他
        /// <summary>
        /// Opens the 其他 region of five entries. The QT_ prefix here has no underscore-free TM_ in
        /// front, so these values never equal the later TM_QT_ entries.
        /// </summary>
        public const string QT_ReqApplyCmd = "QT_ReqApplyCmd";

        /// <summary>
        /// QT_ entry with a mixed-case segment that the value keeps exactly.
        /// </summary>
        public const string QT_UnfinishedCmd = "QT_UnfinishedCmd";

        /// <summary>
        /// Last QT_ entry in the region.
        /// </summary>
        public const string QT_FpyjCmd = "QT_FpyjCmd";

        /// <summary>
        /// Sits in the 其他 region but shares the KT_ prefix with KTBootTreeCmd and the KT_GG_,
        /// KT_BB_ and KT_SH_ entries further down. Region placement does not change how it
        /// compiles.
        /// </summary>
        public const string KT_ZDSYCmd = "KT_ZDSYCmd";

        /// <summary>
        /// Shares the WTDZ ending with TS_WTDZCmd; the values are different strings.
        /// </summary>
        public const string KT_WTDZCmd = "KT_WTDZCmd";
        #endregion
        /// <summary>
        /// 申报前自查。
        /// </summary>
        public const string ODFxQingceCmd = "ODFxQingceCmd";
        /// <summary>
        /// Undocumented OD_ entry after ODFxQingceCmd. Its JK segment also appears in the TW_OD_JK_
        /// constants, whose comments describe tax-payment commands.
        /// </summary>
        public const string OD_JK_JkqqCmd = "OD_JK_JkqqCmd";
        /// <summary>
        /// Distinct from OD_WQSJCXCmd in the region above. The extra WQ_ segment makes a different
        /// string, so the two cannot replace each other.
        /// </summary>
        public const string OD_WQ_WQSJCXCmd = "OD_WQ_WQSJCXCmd";



        /// <summary>
        /// 在线校验菜单命令
        /// </summary>
        public const string OVBootTreeCmd = "OVBootTreeCmd";
        /// <summary>
        /// 在线校验。
        /// </summary>
        public const string OnlineVerifyCmd = "OnlineVerifyCmd";
        /// <summary>
        /// 扫描录入
        /// </summary>
        public const string OV_ZZ_InputByScanCmd = "OV_ZZ_InputByScanCmd";
        /// <summary>
        /// 手工录入
        /// </summary>
        public const string OV_ZZ_InputByHandCmd = "OV_ZZ_InputByHandCmd";
        /// <summary>
        /// 上级导出
        /// </summary>
        public const string OV_ZZ_ExportCmd = "OV_ZZ_ExportCmd";
        /// <summary>
        /// 上级专票接收
        /// </summary>
        public const string OV_ZZ_ReceiveCmd = "OV_ZZ_ReceiveCmd";
        /// <summary>
        /// 认证数据恢复
        /// </summary>
        public const string OV_ZZ_RecoverCmd = "OV_ZZ_RecoverCmd";
        /// <summary>
        /// 历史数据查询
        /// </summary>
        public const string OV_ZZ_SearchCmd = "OV_ZZ_SearchCmd";
        /// <summary>
        /// 远程认证查询
        /// </summary>
        public const string OV_ZZ_NetSearchCmd = "OV_ZZ_NetSearchCmd";
        /// <summary>
        /// 扫描录入
        /// </summary>
        public const string OV_YS_InputByScanCmd = "OV_YS_InputByScanCmd";
        /// <summary>
        /// 手工录入
        /// </summary>
        public const string OV_YS_InputByHandCmd = "OV_YS_InputByHandCmd";
        /// <summary>
        /// 运输发票认证
        /// </summary>
        public const string OV_YS_VerifyCmd = "OV_YS_VerifyCmd";
        /// <summary>
        /// 运输发票查询
        /// </summary>
        public const string OV_YS_SearchCmd = "OV_YS_SearchCmd";

        /// <summary>
        /// 在线开票菜单命令
        /// </summary>
        public const string OIBootTreeCmd = "OIBootTreeCmd";
        /// <summary>
        /// 在线开票。
        /// </summary>
        public const string OnlineInvoiceCmd = "OnlineInvoiceCmd";
        /// <summary>
        /// 开票网站
        /// </summary>
        public const string OI_WebCmd = "OI_WebCmd";
        /// <summary>
        /// 登录开票
        /// </summary>
        public const string OI_LoginCmd = "OI_LoginCmd";

        /// <summary>
        /// 发票开具列表
        /// </summary>
        public const string OI_FpkjlbCmd = "OI_FpkjlbCmd";
        /// <summary>
        /// 购买方信息导入
        /// </summary>
        public const string OI_Fpgl_GmfpdrCmd = "OI_Fpgl_GmfpdrCmd";
        /// <summary>
        /// 发票分配维护
        /// </summary>
        public const string OI_Fpgl_FpfpwhCmd = "OI_Fpgl_FpfpwhCmd";
        /// <summary>
        /// 发票回报维护
        /// </summary>
        public const string OI_Fpgl_FphbwhCmd = "OI_Fpgl_FphbwhCmd";
        /// <summary>
        /// 开票协议回传
        /// </summary>
        public const string OI_Fpgl_FpzfychCmd = "OI_Fpgl_FpzfychCmd";
        /// <summary>
        /// 发票信息补打
        /// </summary>
        public const string OI_Fpgl_FpbdCmd = "OI_Fpgl_FpbdCmd";
        /// <summary>
        /// 发票信息校准
        /// </summary>
        public const string OI_Fpgl_FpjzCmd = "OI_Fpgl_FpjzCmd";
        /// <summary>
        /// 开票清单上传
        /// </summary>
        public const string OI_Fpgl_JzqdcxyzfCmd = "OI_Fpgl_JzqdcxyzfCmd";

        /// <summary>
        /// 发票开具统计
        /// </summary>
        public const string OI_Cxtj_FpkjtjCmd = "OI_Cxtj_FpkjtjCmd";
        /// <summary>
        /// 发票开具通知
        /// </summary>
        public const string OI_Cxtj_FpkjtzCmd = "OI_Cxtj_FpkjtzCmd";

        /// <summary>
        /// 常用客户维护
        /// </summary>
        public const string OI_Xtwh_CykhwhCmd = "OI_Xtwh_CykhwhCmd";
        /// <summary>
        /// 经营项目维护
        /// </summary>
        public const string OI_Xtwh_JyxmwhCmd = "OI_Xtwh_JyxmwhCmd";
        /// <summary>
        /// 开票员维护
        /// </summary>
        public const string OI_Xtwh_KpywhCmd = "OI_Xtwh_KpywhCmd";
        /// <summary>
        /// 备注维护
        /// </summary>
        public const string OI_Xtwh_BzwhCmd = "OI_Xtwh_BzwhCmd";
        /// <summary>
        /// 打印机维护
        /// </summary>
        public const string OI_Xtwh_DywhCmd = "OI_Xtwh_DywhCmd";

        /// <summary>
        /// 纳税评估导出命令。
        /// </summary>
        public const string TaxDiscCmd = "TaxDiscCmd";

        /// <summary>
        /// 纳税评估菜单命令。
        /// </summary>
        public const string TDBootTreeCmd = "TDBootTreeCmd";
        /// <summary>
        /// 纳税评估首页。
        /// </summary>
        public const string TDWelcomeCmd = "TDWelcomeCmd";

        /// <summary>
        /// 风险分析菜单命令。
        /// </summary>
        public const string RABootTreeCmd = "RABootTreeCmd";
        /// <summary>
        /// 风险分析。
        /// </summary>
        public const string RiskAnalysisCmd = "RiskAnalysisCmd";
        /// <summary>
        /// 所得税报表分析。
        /// </summary>
        public const string RA_RP_SDCmd = "RA_RP_SDCmd";
        /// <summary>
        /// 增值税报表分析。
        /// </summary>
        public const string RA_RP_ZZCmd = "RA_RP_ZZCmd";
        /// <summary>
        /// 增值税抄报数据统计。
        /// </summary>
        public const string RA_TJ_ZZCmd = "RA_TJ_ZZCmd";
        /// <summary>
        /// 企业所得税统计（年报）。
        /// </summary>
        public const string RA_TJ_SD_YCmd = "RA_TJ_SD_YCmd";
        /// <summary>
        /// 企业所得税统计（季报）。
        /// </summary>
        public const string RA_TJ_SD_JCmd = "RA_TJ_SD_JCmd";
        /// <summary>
        /// 企业所得税统计（月报）。
        /// </summary>
        public const string RA_TJ_SD_NCmd = "RA_TJ_SD_NCmd";
        /// <summary>
        /// 企业所得税统计（ALL）。
        /// </summary>
        public const string RA_TJ_SD_AllCmd = "RA_TJ_SD_AllCmd";

        /// <summary>
        /// 财务数据报送菜单命令。
        /// </summary>
        public const string FEBootTreeCmd = "FEBootTreeCmd";
        /// <summary>
        /// 财务数据报送。
        /// </summary>
        public const string FinanceExchangeCmd = "FinanceExchangeCmd";
        /// <summary>
        /// 网上财报申报。
        /// </summary>
        public const string FEExchangeHXCmd = "FEExchangeHXCmd";
        /// <summary>
        /// 江东财报申报。
        /// </summary>
        public const string FEExchangeJDCmd = "FEExchangeJDCmd";
        /// <summary>
        /// 江苏金税盘——网上财报申报。
        /// </summary>
        public const string FEExchangeYYCmd = "FEExchangeYYCmd";
        //新基础信息报表
        //资产负债表
        public const string FE_CW_YBQYCmd =       "FE_CW_YBQYCmd";
        
        /// <summary>
        /// Second of seven FE_CW_ entries, which begin with FE_CW_YBQYCmd under the 资产负债表 comment.
        /// The extra spaces before the value are layout only and are not part of the string.
        /// </summary>
        public const string FE_CW_XQYCmd =        "FE_CW_XQYCmd";
        
        /// <summary>
        /// The FZ suffix matches OD_CW_FZCmd and TS_CW_FZCmd, but the FE_ prefix keeps this value
        /// separate from both.
        /// </summary>
        public const string FE_CW_FZCmd  =        "FE_CW_FZCmd";
        
        /// <summary>
        /// FE_ counterpart by suffix of OD_CW_YHCmd.
        /// </summary>
        public const string FE_CW_YHCmd  =        "FE_CW_YHCmd";
        
        /// <summary>
        /// FE_ counterpart by suffix of OD_CW_ZQCmd.
        /// </summary>
        public const string FE_CW_ZQCmd  =        "FE_CW_ZQCmd";
        
        /// <summary>
        /// FE_ counterpart by suffix of OD_CW_BXCmd.
        /// </summary>
        public const string FE_CW_BXCmd  =        "FE_CW_BXCmd";
        
        /// <summary>
        /// Last FE_CW_ entry. Unlike the OD_CW_ family, this one has no SY or JTQY suffix.
        /// </summary>
        public const string FE_CW_DBCmd =         "FE_CW_DBCmd";



        /// <summary>
        /// 电子报表菜单命令。
        /// </summary>
        public const string EDBootTreeCmd = "EDBootTreeCmd";
        /// <summary>
        /// 电子报表首页。
        /// </summary>
        public const string ElecDocumentCmd = "ElecDocumentCmd";

        /// <summary>
        /// 重点税源管理菜单命令。
        /// </summary>
        public const string KeyTaxCmd = "KeyTaxCmd";
        /// <summary>
        /// 重点税源管理菜单命令。
        /// </summary>
        public const string KTBootTreeCmd = "KTBootTreeCmd";
        /// <summary>
        /// 重点税源管理首页。
        /// </summary>
        public const string KTWelcomeCmd = "KTWelcomeCmd";
        /// <summary>
        /// 重点通知管理。
        /// </summary>
        public const string KT_GG_BullitinCmd = "KT_GG_BullitinCmd";
        /// <summary>
        /// 未提醒税源台帐
        /// </summary>
        public const string KT_BB_BBTXCmd = "KT_BB_BBTXCmd";
        /// <summary>
        /// 未上门税源档册
        /// </summary>
        public const string KT_BB_SSDCCmd = "KT_BB_SSDCCmd";
        /// <summary>
        /// 未上门税源申报
        /// </summary>
        public const string KT_SH_SBCmd = "KT_SH_SBCmd";

        /// <summary>
        /// 税收法规菜单命令。
        /// </summary>
        public const string LawRuleCmd = "LawRuleCmd";
        /// <summary>
        /// 税收法规菜单命令。
        /// </summary>
        public const string LRBootTreeCmd = "LRBootTreeCmd";
        /// <summary>
        /// 税收法规首页。
        /// </summary>
        public const string LRWelcomeCmd = "LRWelcomeCmd";
        /// <summary>
        /// 法规查询。
        /// </summary>
        public const string LR_ContentCmd = "LR_ContentCmd";
        /// <summary>
        /// 我的收藏。
        /// </summary>
        public const string LR_FavoriteCmd = "LR_FavoriteCmd";
        /// <summary>
        /// 修改文件。
        /// </summary>
        public const string LR_ReviseCmd = "LR_ReviseCmd";
        /// <summary>
        /// 链接网站。
        /// </summary>
        public const string LR_WebCmd = "LR_WebCmd";

        /// <summary>
        /// 委托代理菜单命令。
        /// </summary>
        public const string TaxAgentCmd = "TaxAgentCmd";
        /// <summary>
        /// 委托代理菜单命令。
        /// </summary>
        public const string TABootTreeCmd = "TABootTreeCmd";
        /// <summary>
        /// 委托代理首页。
        /// </summary>
        public const string TAWelcomeCmd = "TAWelcomeCmd";

        /// <summary>
        /// 纳税人切换。
        /// </summary>
        public const string TAChangeNSRCmd = "TAChangeNSRCmd";

        /// <summary>
        /// 委托代理——受托业务管理——代账企业管理（企业信息导入管理）。
        /// </summary>
        public const string TASys_CompCmd = "TASys_CompCmd";

        /// <summary>
        /// 委托代理——受托业务管理——代账企业管理（用户企业信息管理）。
        /// </summary>
        public const string TASys_UserCompCmd = "TASys_UserCompCmd";

        /// <summary>
        /// 委托代理——受托业务管理——代账企业管理（企业树管理）。
        /// </summary>
        public const string TASys_CompTreeCmd = "TASys_CompTreeCmd";

        /// <summary>
        /// 电子账本管理。
        /// </summary>
        public const string TA_DL_InfoCmd = "TA_DL_InfoCmd";

        /// <summary>
        /// 系统设置菜单命令。
        /// </summary>
        public const string SystemSettingCmd = "SystemSettingCmd";
        /// <summary>
        /// 系统设置菜单命令。
        /// </summary>
        public const string SSBootTreeCmd = "SSBootTreeCmd";
        /// <summary>
        /// 系统设置首页。
        /// </summary>
        public const string SSWelcomeCmd = "SSWelcomeCmd";

        /// <summary>
        /// 系统设置——录入员管理用户。
        /// </summary>
        public const string Sys_UserCmd = "Sys_UserCmd";

        /// <summary>
        /// 系统设置——数据管理——数据备份管理（数据库管理）。
        /// </summary>
        public const string Sys_DataBaseCmd = "Sys_DataBaseCmd";

        /// <summary>
        /// 系统设置——日志信息管理。
        /// </summary>
        public const string Sys_LogCmd = "Sys_LogCmd";

        /// <summary>
        /// 系统设置——系统——版本信息。
        /// </summary>
        public const string Sys_VersionCmd = "Sys_VersionCmd";

        /// <summary>
        /// 系统设置——系统升级。
        /// </summary>
        public const string Sys_UpdateCmd = "Sys_UpdateCmd";

        /// <summary>
        /// 帮助——说明。
        /// </summary>
        public const string Sys_HelpCmd = "Sys_HelpCmd";

        /// <summary>
        /// 帮助——关于。
        /// </summary>
        public const string Sys_AboutCmd = "Sys_AboutCmd";

        /// <summary>
        /// 协作申报菜单命令。
        /// </summary>
        public const string TeamWorkCmd = "TeamWorkCmd";
        /// <summary>
        /// 协作申报菜单命令。
        /// </summary>
        public const string TWBootTreeCmd = "TWBootTreeCmd";
        /// <summary>
        /// 协作申报首页。
        /// </summary>
        public const string TWWelcomeCmd = "TWWelcomeCmd";

        /// <summary>
        /// 税款缴款增值税。
        /// </summary>
        public const string TW_OD_JK_ZZCmd = "TW_OD_JK_ZZCmd";

        /// <summary>
        /// 税款缴款所得税。
        /// </summary>
        public const string TW_OD_JK_SDCmd = "TW_OD_JK_SDCmd";

        /// <summary>
        /// 税款缴款财务报表。
        /// </summary>
        public const string TW_OD_JK_CWCmd = "TW_OD_JK_CWCmd";

        /// <summary>
        /// 增值税抄报单户汇总。
        /// </summary>
        public const string TW_OD_HZ_ZZ_CDDCmd = "TW_OD_HZ_ZZ_CDDCmd";

        /// <summary>
        /// 增值税抄报单户汇算。
        /// </summary>
        public const string TW_OD_HZ_ZZ_HSCmd = "TW_OD_HZ_ZZ_HSCmd";

        /// <summary>
        /// 所得税批量抄报汇总。
        /// </summary>
        public const string TW_OD_HZ_SD_PBCmd = "TW_OD_HZ_SD_PBCmd";

        /// <summary>
        /// 报表联网数据查询。
        /// </summary>
        public const string TW_OD_BB_QueryCmd = "TW_OD_BB_QueryCmd";

        /// <summary>
        /// 发票认证总量统计。
        /// </summary>
        public const string TW_OV_ZZ_TotalSearchCmd = "TW_OV_ZZ_TotalSearchCmd";

        /// <summary>
        /// 运输发票总量统计。
        /// </summary>
        public const string TW_OV_YS_TotalSearchCmd = "TW_OV_YS_TotalSearchCmd";

        /// <summary>
        /// 发票认证高级查询。
        /// </summary>
        public const string TW_OV_ZZ_HighSearchCmd = "TW_OV_ZZ_HighSearchCmd";

        /// <summary>
        /// 协作申报——系统设置——纳税人切换
        /// </summary>
        public const string TeamSettingCmd = "TeamSettingCmd";
        /// <summary>
        /// Sits under the TeamSettingCmd doc comment that mentions 纳税人切换, and mirrors
        /// TAChangeNSRCmd in the 委托代理 group. The TS prefix is also used by the TSSys_ entries and
        /// by the separate TS_ block near the end, and all those values are distinct.
        /// </summary>
        public const string TSChangeNSRCmd = "TSChangeNSRCmd";

        /// <summary>
        /// 协作申报——系统设置——代账企业管理（企业信息导入管理）
        /// </summary>
        public const string TSSys_CompCmd = "TSSys_CompCmd";

        /// <summary>
        /// 协作申报——系统设置——代账企业管理（员工企业权限管理）
        /// </summary>
        public const string TSSys_AuthCmd = "TSSys_AuthCmd";

        /// <summary>
        /// 协作申报——系统设置——代账企业管理（企业树管理）
        /// </summary>
        public const string TSSys_CompTreeCmd = "TSSys_CompTreeCmd";

        /// <summary>
        /// 协作申报——系统设置——代账企业管理（企业权限管理）
        /// </summary>
        public const string TSSys_CompUserCmd = "TSSys_CompUserCmd";

        /// <summary>
        /// 电子影像菜单命令。
        /// </summary>
        public const string ElecImageCmd = "ElecImageCmd";
        /// <summary>
        /// 电子影像菜单。
        /// </summary>
        public const string EIBootTreeCmd = "EIBootTreeCmd";
        /// <summary>
        /// 电子影像首页。
        /// </summary>
        public const string EIWelcomeCmd = "EIWelcomeCmd";
        /// <summary>
        /// 发票影像。
        /// </summary>
        public const string EI_OVCmd = "EI_OVCmd";
        /// <summary>
        /// 普票影像。
        /// </summary>
        public const string EI_DocCmd = "EI_DocCmd";

        /// <summary>
        /// 票表衔接菜单命令。
        /// </summary>
        public const string TicketRectCmd = "TicketRectCmd";
        /// <summary>
        /// 票表衔接菜单。
        /// </summary>
        public const string TRBootTreeCmd = "TRBootTreeCmd";
        /// <summary>
        /// 票表首页。
        /// </summary>
        public const string TRWelcomeCmd = "TRWelcomeCmd";
        /// <summary>
        /// 票表打印。
        /// </summary>
        public const string TR_PrintCmd = "TR_PrintCmd";
        /// <summary>
        /// 票表查询。
        /// </summary>
        public const string TR_QueryCmd = "TR_QueryCmd";
        /// <summary>
        /// 报表模版。
        /// </summary>
        public const string TR_MouldCmd = "TR_MouldCmd";
        /// <summary>
        /// 票表打印文件夹。
        /// </summary>
        public const string TR_Mould_FolderCmd = "TR_Mould_FolderCmd";
        /// <summary>
        /// 票表打印方案。
        /// </summary>
        public const string TR_Sys_PrintSlnCmd = "TR_Sys_PrintSlnCmd";
        /// <summary>
        /// 票表账套。
        /// </summary>
        public const string TR_Sys_ZhangtaoCmd = "TR_Sys_ZhangtaoCmd";

        /// <summary>
        /// 金三帐套菜单命令。
        /// </summary>
        public const string TLBootTreeCmd = "TLBootTreeCmd";
        /// <summary>
        /// 金三记账菜单。
        /// </summary>
        public const string TLWelcomeCmd = "TLWelcomeCmd";
        /// <summary>
        /// 企业注册
        /// </summary>
        public const string TL_Pz_EntCmd = "TL_Pz_EntCmd";
        /// <summary>
        /// 跨月
        /// </summary>
        public const string TL_CloseTransCmd = "TL_CloseTransCmd";
        /// <summary>
        /// 结账
        /// </summary>
        public const string TL_CloseCmd = "TL_CloseCmd";
        /// <summary>
        /// 方案初始化
        /// </summary>
        public const string TL_Pz_SchCmd = "TL_Pz_SchCmd";
        /// <summary>
        /// 系统恢复
        /// </summary>
        public const string TL_Ldg_GenCmd = "TL_Ldg_GenCmd";
        /// <summary>
        /// Shares the TL_Ldg_ stem with TL_Ldg_GenCmd above, whose comment reads 系统恢复. The two
        /// values differ only in Gen against Sub.
        /// </summary>
        public const string TL_Ldg_SubCmd = "TL_Ldg_SubCmd";
        /// <summary>
        /// 系统备份
        /// </summary>
        public const string TL_Act_RemCmd = "TL_Act_RemCmd";
        /// <summary>
        /// 切换账套
        /// </summary>
        public const string TL_Set_ChangeCmd = "TL_Set_ChangeCmd";
        /// <summary>
        /// 创建账套
        /// </summary>
        public const string TL_Set_CreateCmd = "TL_Set_CreateCmd";
        /// <summary>
        /// 备份账套
        /// </summary>
        public const string TL_Set_BackupCmd = "TL_Set_BackupCmd";
        /// <summary>
        /// 恢复账套
        /// </summary>
        public const string TL_Set_RecoverCmd = "TL_Set_RecoverCmd";
        /// <summary>
        /// 现金日记
        /// </summary>
        public const string TL_ModInCmd = "TL_ModInCmd";
        /// <summary>
        /// 会计科目
        /// </summary>
        public const string TL_ActCmd = "TL_ActCmd";
        /// <summary>
        /// 系统初始化
        /// </summary>
        public const string TL_InitCmd = "TL_InitCmd";
        /// <summary>
        /// 更新调整
        /// </summary>
        public const string TL_OptionCmd = "TL_OptionCmd";
        /// <summary>
        /// 财务报表-小企业-资产负债表
        /// </summary>
        public const string TL_CW_Xqy_ZcfzCmd = "TL_CW_Xqy_ZcfzCmd";
        /// <summary>
        /// 财务报表-小企业-利润表
        /// </summary>
        public const string TL_CW_Xqy_LrCmd = "TL_CW_Xqy_LrCmd";
        /// <summary>
        /// 财务报表-小企业-现金流量表
        /// </summary>
        public const string TL_CW_Xqy_XjllCmd = "TL_CW_Xqy_XjllCmd";
        /// <summary>
        /// 智能录入
        /// </summary>
        public const string TL_Pz_ZnlrCmd = "TL_Pz_ZnlrCmd";
        /// <summary>
        /// 金税三期核心征管系统
        /// </summary>
        public const string TL_GoldTaxThreePeriod_Cmd = "TL_GoldTaxThreePeriod_Cmd";
        /// <summary>
        /// 学习中心
        /// </summary>
        public const string TL_LearningCenter_Cmd = "TL_LearningCenter_Cmd";
        /// <summary>
        /// 系统升级菜单命令。
        /// </summary>
        public const string SystemUpdateCmd = "SystemUpdateCmd";
        /// <summary>
        /// 系统升级菜单命令。
        /// </summary>
        public const string SUBootTreeCmd = "SUBootTreeCmd";

        /// <summary>
        /// 直接申报菜单命令。
        /// </summary>
        public const string DDBootTreeCmd = "DDBootTreeCmd";
        /// <summary>
        /// 直接申报菜单命令。
        /// </summary>
        public const string DirectDeclareCmd = "DirectDeclareCmd";

        /// <summary>
        /// 数据远程拷贝菜单命令。
        /// </summary>
        public const string RCBootTreeCmd = "RCBootTreeCmd";
        /// <summary>
        /// 数据远程拷贝菜单命令。
        /// </summary>
        public const string RemoteCopyCmd = "RemoteCopyCmd";


        /// <summary>
        /// 房间克安菜单命令。
        /// </summary>
        public const string DalnerenCmd = "DalnerenCmd";
        /// <summary>
        /// 房间克安菜单命令。
        /// </summary>
        public const string FJBootTreeCmd = "FJBootTreeCmd";
        /// <summary>
        /// 房间克安首页。
        /// </summary>
        public const string FJWelcomeCmd = "FJWelcomeCmd";
        /// <summary>
        /// 楼盘表登记。
        /// </summary>
        public const string FK_BuildingProjectRegisterCmd = "FK_BuildingProjectRegisterCmd";
        /// <summary>
        /// 楼盘表修改。
        /// </summary>
        public const string FK_BuildingProjectModifyCmd = "FK_BuildingProjectModifyCmd";
        /// <summary>
        /// 座落信息登记。
        /// </summary>
        public const string FK_HousingAndLandRegisterCmd = "FK_HousingAndLandRegisterCmd";
        /// <summary>
        /// 座落信息修改。
        /// </summary>
        public const string FK_HousingAndLandModifyCmd = "FK_HousingAndLandModifyCmd";
        /// <summary>
        /// 房源信息表
        /// </summary>
        public const string FK_HousesSourceInfoCmd = "FK_HousesSourceInfoCmd";
        /// <summary>
        /// 销售明细表
        /// </summary>
        public const string FK_SellDetailInfoCmd = "FK_SellDetailInfoCmd";
        /// <summary>
        /// 发证情况表（A表）
        /// </summary>
        public const string FK_GrantInfoCmd = "FK_GrantInfoCmd";
        /// <summary>
        /// 简案发证情况表（JA表）
        /// </summary>
        public const string FK_Grant_JAInfoCmd = "FK_Grant_JAInfoCmd";
        /// <summary>
        /// 收楼情况表
        /// </summary>
        public const string FK_GatherInfoCmd = "FK_GatherInfoCmd";
        /// <summary>
        /// 施工进度情况
        /// </summary>
        public const string FK_ConstructProgressCmd = "FK_ConstructProgressCmd";
        /// <summary>
        /// 销售明细查询。
        /// </summary>
        public const string FK_SellDetailTableCmd = "FK_SellDetailTableCmd";
        /// <summary>
        /// 房源信息查询。
        /// </summary>
        public const string FK_HousesSourceTableCmd = "FK_HousesSourceTableCmd";
        /// <summary>
        /// 发证情况查询。
        /// </summary>
        public const string FK_GrantInfoTableCmd = "FK_GrantInfoTableCmd";
        /// <summary>
        /// 收楼情况查询。
        /// </summary>
        public const string FK_GatherInfoTableCmd = "FK_GatherInfoTableCmd";
        /// <summary>
        /// 施工进度情况查询。
        /// </summary>
        public const string FK_ConstructProgressTableCmd = "FK_ConstructProgressTableCmd";

        /// <summary>
        /// 主信息查询。
        /// </summary>
        public const string FK_MainInfoQueryCmd = "FK_MainInfoQueryCmd";
        /// <summary>
        /// 销售明细查询。
        /// </summary>
        public const string FK_SellDetailQueryCmd = "FK_SellDetailQueryCmd";
        /// <summary>
        /// 房源信息查询。
        /// </summary>
        public const string FK_HousesSourceQueryCmd = "FK_HousesSourceQueryCmd";
        /// <summary>
        /// 发证情况查询。
        /// </summary>
        public const string FK_GrantInfoQueryCmd = "FK_GrantInfoQueryCmd";
        /// <summary>
        /// 收楼情况查询。
        /// </summary>
        public const string FK_GatherInfoQueryCmd = "FK_GatherInfoQueryCmd";
        /// <summary>
        /// 施工进度情况查询。
        /// </summary>
        public const string FK_ConstructProgressQueryCmd = "FK_ConstructProgressQueryCmd";

        /// <summary>
        /// 项目注销
        /// </summary>
        public const string FK_ProjectCancellationCmd = "FK_ProjectCancellationCmd";
        /// <summary>
        /// 第三方简案提取
        /// </summary>
        public const string FK_DsfJAProjectExtracttionCmd = "FK_DsfJAProjectExtracttionCmd";
        /// <summary>
        /// 简案项目注销
        /// </summary>
        public const string FK_JaProjectCancellationCmd = "FK_JaProjectCancellationCmd";
        /// <summary>
        /// 简案项目查询
        /// </summary>
        public const string FK_JAMainInfoQueryCmd = "FK_JAMainInfoQueryCmd";
        /// <summary>
        /// 变更项目查询
        /// </summary>
        public const string FK_MainBgInfoQueryCmd = "FK_MainBgInfoQueryCmd";
        /// <summary>
        /// 简案项目查询
        /// </summary>
        public const string FK_JAMainBgInfoQueryCmd = "FK_JAMainBgInfoQueryCmd";
        /// <summary> 
        /// 风险信息查询Cmd
        /// </summary>
        public const string FxXxcxCmd = "FxXxcxCmd";
        /// <summary>
        /// 发票预约Cmd
        /// </summary>
        public const string FpyyCmd = "FpyyCmd";

        /// <summary>
        /// 发票系统管理菜单命令。
        /// </summary>
        public const string FPBootTreeCmd = "FPBootTreeCmd";
        /// <summary>
        /// 发票管理初始界面。
        /// </summary>
        public const string FPWelcomeCmd = "FPWelcomeCmd";
        /// <summary>
        /// 发票综合查询。
        /// </summary>
        public const string FP_InfoCmd = "FP_InfoCmd";
        /// <summary>
        /// 发票结存查询菜单
        /// </summary>
        public const string FP_YJCmd = "FP_YJCmd";
        /// <summary>
        /// 发票结存。
        /// </summary>
        public const string FP_SKYJCmd = "FP_SKYJCmd";
        /// <summary>
        /// 发票结存查询
        /// </summary>
        public const string FP_JCCmd = "FP_JCCmd";
        /// <summary>
        /// 汇缴情况查询
        /// </summary>
        public const string FP_HJQueryCmd = "FP_HJQueryCmd";
        /// <summary>
        /// 发票购领。
        /// </summary>
        public const string FP_BuyCmd = "FP_BuyCmd";
        /// <summary>
        /// 开具增值税专用发票
        /// </summary>
        public const string FP_MakeOutCmd = "FP_MakeOutCmd";
        /// <summary>
        /// 开具增值税普通发票
        /// </summary>
        public const string FP_GeneralMakeOutCmd = "FP_GeneralMakeOutCmd";
        /// <summary>
        /// 开具外贸扣税类凭证
        /// </summary>
        public const string FP_MakeOutDeductCmd = "FP_MakeOutDeductCmd";
        /// <summary>
        /// 开具发票汇总表
        /// </summary>
        public const string FP_GeneralMakeOutDeductCmd = "FP_GeneralMakeOutDeductCmd";
        /// <summary>
        /// 票表比对审批申请
        /// </summary>
        public const string FP_BillCheckCmd = "FP_BillCheckCmd";
        /// <summary>
        /// 票表比对审批申请返回
        /// </summary>
        public const string FP_BillCheckReturnCmd = "FP_BillCheckReturnCmd";
        /// <summary>
        /// 数量上限申请
        /// </summary>
        public const string FP_NumericalCeilingApplyCmd = "FP_NumericalCeilingApplyCmd";
        /// <summary>
        /// 数量上限申请返回
        /// </summary>
        public const string FP_NumericalCeilingApplyReturnCmd = "FP_NumericalCeilingApplyReturnCmd";
        /// <summary>
        /// 增值税红字发票（专票）
        /// </summary>
        public const string FP_ZFKJHZFPCmd = "FP_ZFKJHZFPCmd";
        /// <summary>
        /// 代开流失企业删除
        /// </summary>
        public const string FP_DKLSJCJCmd = "FP_DKLSJCJCmd";
        /// <summary>
        /// 发票结余调整
        /// </summary>
        public const string FP_FPJXCmd = "FP_FPJXCmd";
        /// <summary>
        /// 代开增值税专用发票购票证明
        /// </summary>
        public const string FP_DSZZSZYFPYBXZMCmd = "FP_DSZZSZYFPYBXZMCmd";
        /// <summary>
        /// 代开发票作废
        /// </summary>
        public const string FP_DKFPZFCmd = "FP_DKFPZFCmd";
        /// <summary>
        /// 增值税普通发票代开数据采集
        /// </summary>
        public const string FP_ZZSPTFPDKSQCmd = "FP_ZZSPTFPDKSQCmd";
        /// <summary>
        /// 代开发票信息采集
        /// </summary>
        public const string FP_DKFPXXCJCmd = "FP_DKFPXXCJCmd";
        /// <summary>
        /// 增值税税控系统专用设备变更丢失报告
        /// </summary>
        public const string FP_ZZSSKXIZYSBBGFXCmd = "FP_ZZSSKXIZYSBBGFXCmd";

        /// <summary>
        /// 基础信息管理菜单命令
        /// </summary>
        public const string FoundationInfomationModuleCmd = "FoundationInfomationModuleCmd";
        /// <summary>
        /// 基础信息管理菜单命令。
        /// </summary>
        public const string FIBootTreeCmd = "FIBootTreeCmd";
        /// <summary>
        /// 登记信息综合查询
        /// </summary>
        public const string FI_DJXXCmd = "FI_DJXXCmd";
        /// <summary>
        /// 法人及其他证件类型信息综合查询。
        /// </summary>
        public const string FI_SFZRDCmd = "FI_SFZRDCmd";
        /// <summary>
        /// 减免税相关信息综合查询。
        /// </summary>
        public const string FI_JMInfoCmd = "FI_JMInfoCmd";
        /// <summary>
        /// 优惠信息综合查询。
        /// </summary>
        public const string FI_YJInfoCmd = "FI_YJInfoCmd";
        /// <summary>
        /// 发票领购库存报告表综合查询。
        /// </summary>
        public const string FI_FPStockCmd = "FI_FpStockCmd";
        /// <summary>
        /// 发票准购人定额核定综合查询。
        /// </summary>
        public const string FI_ZGRDCmd = "FI_ZGRDCmd";

        /// <summary>
        /// 登记类信息变更。
        /// </summary>
        public const string TM_TaxChangeCmd = "TM_TaxChangeCmd";
        /// <summary>
        /// 停业复业及外出经营。
        /// </summary>
        public const string TM_TaxStopCmd = "TM_TaxStopCmd";
        /// <summary>
        /// 生产经营恢复报告
        /// </summary>
        public const string TM_TaxResumeCmd = "TM_TaxResumeCmd";
        /// <summary>
        /// 减免税备案登记。
        /// </summary>
        public const string TM_LandZRCJCmd = "TM_LandZRCJCmd";
        /// <summary>
        /// 取消社会保险个人缴费计税（费）基数确认审批表。
        /// </summary>
        public const string TM_SYSBMXCmd = "TM_SYSBMXCmd";
        /// <summary>
        /// 增值税小规模纳税人优惠政策开票限额确认申请。
        /// </summary>
        public const string TM_ZLFXSCJCmd = "TM_ZLFXSCJCmd";
        /// <summary>
        /// 消费税小规模纳税人优惠政策开票限额确认申请。
        /// </summary>
        public const string TM_CLFXSCJCmd = "TM_CLFXSCJCmd";

        /// <summary>
        /// 合并纳税人认定申请表。
        /// </summary>
        public const string TM_TaxMergeReportCmd = "TM_TaxMergeReportCmd";

        /// <summary>
        /// 汇总纳税企业分支机构认定申请表。
        /// </summary>
        public const string TM_TaxSaveReportCmd = "TM_TaxSaveReportCmd";

        /// <summary>
        /// 财政异地分支机构财政缴纳税款证明申请表。
        /// </summary>
        public const string TM_YZYMHQSBCmd = "TM_YZYMHQSBCmd";

        /// <summary>
        /// 中国铁路总公司铁路局证明申请
        /// </summary>
        public const string TM_LZZHGTHQSSBCmd = "TM_LZZHGTHQSSBCmd";

        /// <summary>
        /// 车船税减免税证明申请。
        /// </summary>
        public const string TM_ZJYSBFCmd = "TM_ZJYSBFCmd";
        /// <summary>
        /// Undocumented entry after TM_ZJYSBFCmd. It belongs with the other TM_Tax names by
        /// spelling only; nothing in the class links them.
        /// </summary>
        public const string TM_TaxCultureCmd = "TM_TaxCultureCmd";
        /// <summary>
        /// 涉税专业服务机构变更
        /// </summary>
        public const string TM_ZLFYXXCmd = "TM_ZLFYXXCmd";

        /// <summary>
        /// 跨省、跨地市迁址未按照《国家税务总局关于跨省市迁移税务注销审核事宜的通知》（国税发〔2012〕17 号）规定， 提交税务注销审核申请，仍使用原《税务登记证》发票，税务处理后开具的证明。
        /// </summary>
        public const string TM_TaxDestroyCmd = "TM_TaxDestroyCmd";
        /// <summary>
        /// 企业基础数据设置及报表编制
        /// </summary>
        public const string TM_FinancialrecordCmd = "TM_FinancialrecordCmd";

        /// <summary>
        /// 非居民企业所得税汇总纳税分支机构所得税分配表
        /// </summary>
        public const string TM_QYSDSHZBACmd = "TM_QYSDSHZBACmd";

        /// <summary>
        /// 纳税状态变更（注销）
        /// </summary>
        public const string TM_TaxDestroy_JbCmd = "TM_TaxDestroy_JbCmd";

        /// <summary>
        /// 辅助账簿
        /// </summary>
        public const string TM_TaxDestroy_KjskdjCmd = "TM_TaxDestroy_KjskdjCmd";


        /// <summary>
        /// 生产、生活、科技企业增值税免抵退物资采购进项税额申报表（预留凭证存根联）
        /// </summary>
        public const string TM_TaxForBusinessCmd = "TM_TaxForBusinessCmd";
        /// <summary>
        /// 生产、生活、科技企业增值税免抵退物资采购进项税额申报表（记账凭证）
        /// </summary>
        public const string TM_TaxBusinessCancelCmd = "TM_TaxBusinessCancelCmd";
        /// <summary>
        /// 迁址未报送未处于清算期而被吊销营业执照纳税人税务登记注销审批表
        /// </summary>
        public const string TM_TaxQsrczbdcbg = "TM_TaxQsrczbdcbg";
        /// <summary>
        /// 纳税人申请不设账户报告表
        ///</summary>
        public const string TM_TaxAddressRecordCmd = "TM_TaxAddressRecordCmd";
        /// <summary>
        ///注销/延期缴税
        ///</summary>
        public const string TM_TaxCancellationCmd = "TM_TaxCancellationCmd";
        /// <summary>
        /// 简易申报
        /// </summary>
        public const string TM_TaxYBSimpleCmd = "TM_TaxYBSimpleCmd";
        /// <summary>
        /// 当前进度查询
        /// </summary>
        public const string TM_ProgressQueryCmd = "TM_ProgressQueryCmd";
        /// <summary>
        /// 历史进度查询
        /// </summary>
        public const string TM_LSBSCXCmd = "TM_LSBSCXCmd";
        /// <summary>
        /// 通知书查询
        /// </summary>
        public const string TM_NoticeQueryCmd = "TM_NoticeQueryCmd";
        /// <summary>
        /// 纳税人资格认定申请
        /// </summary>
        public const string TM_TaxTaxpayerCmd = "TM_TaxTaxpayerCmd";
        /// <summary>
        /// 税收减免批复通知书采集
        /// </summary>
        public const string TM_TaxreliefsCmd = "TM_TaxreliefsCmd";
        /// <summary>
        /// 小规模纳税人资格申请
        /// </summary>
        public const string TM_TaxordinarypayerCmd = "TM_TaxordinarypayerCmd";

        /// <summary>
        /// 纳税申报菜单命令。
        /// </summary>
        public const string TMBootTreeCmd = "TMBootTreeCmd";
        /// <summary>
        /// 税种税费申报信息管理菜单命令
        /// </summary>
        public const string TaxManagementModuleCmd = "TaxManagementModuleCmd";


        /// <summary>
        /// 纳税人延期申报申请表
        /// </summary>
        public const string TM_TaxYQSBSQCmd = "TM_TaxYQSBSQCmd";

        /// <summary>
        /// 纳税人延期缴纳税款申请表
        /// </summary>
        public const string TM_TaxYQJNSKSQCmd = "TM_TaxYQJNSKSQCmd";

        /// <summary>
        /// 企业所得税汇总纳税分支机构注销异地报告表
        /// </summary>
        public const string TM_TaxCrossregionaldelay = "TM_TaxCrossregionaldelay";

        /// <summary>
        /// 企业所得税汇总纳税分支机构资金外内移企业所得税分配三方协议
        /// </summary>
        public const string TM_TaxThreepartyagreement = "TM_TaxThreepartyagreement";
        /// <summary>
        /// 出口退税率文库
        /// </summary>
        public const string TM_TaxFpjx = "TM_TaxFpjx";
        /// <summary>
        /// 红字信息表电子序列号所属企业税务登记信息查询
        /// </summary>
        public const string TM_TaxFpgs = "TM_TaxFpgs";
        /// <summary>
        /// 非税收入增值税发票开具清单
        /// </summary>
        public const string TM_TaxVATinvoice = "TM_TaxVATinvoice";
        /// <summary>
        /// 外部人员扣缴增值税申报表
        /// </summary>
        public const string TM_TaxExternal_payment = "TM_TaxExternal_payment";

        /// <summary>
        /// 文化事业建设费申报-附表
        /// </summary>
        public const string TM_TaxWAQSBDKZZSCmd = "TM_TaxWAQSBDKZZSCmd";

        /// <summary>
        /// 企业所得税弥补亏损审批表
        /// </summary>
        public const string TM_TaxQYSDSQSBACmd = "TM_TaxQYSDSQSBACmd";

        /// <summary>
        /// 股权激励计划协议书
        /// </summary>
        public const string TM_TaxRKJMTDSCmd = "TM_TaxRKJMTDSCmd";

        /// <summary>
        /// 跨区经营税收缴库登记表
        /// </summary>
        public const string TM_TaxKJSKDJCmd = "TM_TaxKJSKDJCmd";
        
        #region 征管查询
        
        /// <summary>
        /// 税务登记信息
        /// </summary>
        public const string TM_CX_SWDJXXCmd = "TM_CX_SWDJXXCmd";
        /// <summary>
        /// 变更登记信息
        /// </summary>
        public const string TM_CX_BGDJXXCmd = "TM_CX_BGDJXXCmd";
        /// <summary>
        /// 税种核定信息
        /// </summary>
        public const string TM_CX_SZHDCmd = "TM_CX_SZHDCmd";
        /// <summary>
        /// 所得税核定信息
        /// </summary>
        public const string TM_CX_SDSHDCmd = "TM_CX_SDSHDCmd";
        /// <summary>
        /// 票种核定信息
        /// </summary>
        public const string TM_CX_PZHDCmd = "TM_CX_PZHDCmd";
        /// <summary>
        /// 申报信息
        /// </summary>
        public const string TM_CX_SBXXCmd = "TM_CX_SBXXCmd";
        /// <summary>
        /// 缴款信息
        /// </summary>
        public const string TM_CX_JKXXCmd = "TM_CX_JKXXCmd";
        /// <summary>
        /// 欠款信息
        /// </summary>
        public const string TM_CX_QKXXCmd = "TM_CX_QKXXCmd";
        /// <summary>
        /// 未可完税证明信息
        /// </summary>
        public const string TM_CX_WKWSZCmd = "TM_CX_WKWSZCmd";
        /// <summary>
        /// 完税证明信息查询
        /// </summary>
        public const string TM_CX_WKWSZCXCmd = "TM_CX_WKWSZCXCmd";
        /// <summary>
        /// 完税证明信息维护
        /// </summary>
        public const string TM_CX_WKWSZCYCmd = "TM_CX_WKWSZCYCmd";
        /// <summary>
        /// 跨区涉税信息查询
        /// </summary>
        public const string TM_CX_GTHHDXXCmd = "TM_CX_GTHHDXXCmd";
        /// <summary>
        /// 企业所得税信息查询
        /// </summary>
        public const string TM_CX_QYSDSXXCXCmd = "TM_CX_QYSDSXXCXCmd";

        #endregion

        /// <summary>
        /// Starts seven undocumented TM_ entries after the 征管查询 region. TM_Tax_KJHZFPCmd has an
        /// underscore after Tax, unlike TM_TaxKJSKDJCmd, and that underscore is part of the value.
        /// </summary>
        public const string TM_Tax_KJHZFPCmd = "TM_Tax_KJHZFPCmd";
        /// <summary>
        /// Compare TM_CX_SWSWSBGCmd three lines below. Both contain SWS but are separate strings.
        /// </summary>
        public const string TM_Tax_SWSSWSDJCmd = "TM_Tax_SWSSWSDJCmd";
        /// <summary>
        /// Uses the TM_CX_ stem of the region above although it lies after the #endregion; regions
        /// do not affect behaviour.
        /// </summary>
        public const string TM_CX_ZLXQGZCmd = "TM_CX_ZLXQGZCmd";
        /// <summary>
        /// Differs from TM_CX_ZLXQGZCmd only in its last two letters before Cmd.
        /// </summary>
        public const string TM_CX_ZLXQJNCmd = "TM_CX_ZLXQJNCmd";
        /// <summary>
        /// Another TM_CX_ entry outside the region.
        /// </summary>
        public const string TM_CX_SWSWSBGCmd = "TM_CX_SWSWSBGCmd";
        /// <summary>
        /// TM_CX_ entry; name and value are identical.
        /// </summary>
        public const string TM_CX_NSRXXZTCXCmd = "TM_CX_NSRXXZTCXCmd";
        /// <summary>
        /// Last of the seven undocumented TM_ entries.
        /// </summary>
        public const string TM_CX_NSZJXXMXCXCmd = "TM_CX_NSZJXXMXCXCmd";

        /// <summary>
        /// Together with ImposePayInteractiveModuleCmd, follows the class's pairing of a BootTree
        /// entry with a module entry, as FIBootTreeCmd does with FoundationInfomationModuleCmd and
        /// TMBootTreeCmd with TaxManagementModuleCmd.
        /// </summary>
        public const string IPIBootTreeCmd = "IPIBootTreeCmd";
        /// <summary>
        /// Module-level name for the IPI_ family. Fifteen more IPI_ entries start at
        /// IPI_XYHP_XYHPCmd near the end.
        /// </summary>
        public const string ImposePayInteractiveModuleCmd = "ImposePayInteractiveModuleCmd";
        /// <summary>
        /// First of five IPI_ entries. The mixed case in ConSult is part of the value and must be
        /// matched exactly.
        /// </summary>
        public const string IPI_ConSultCmd = "IPI_ConSultCmd";
        /// <summary>
        /// IPI_ entry in mixed case like its neighbours.
        /// </summary>
        public const string IPI_CalendarCmd = "IPI_CalendarCmd";
        /// <summary>
        /// IPI_ entry; the value repeats the identifier.
        /// </summary>
        public const string IPI_CalculatorCmd = "IPI_CalculatorCmd";
        /// <summary>
        /// The capital L in DownLoad is part of the value.
        /// </summary>
        public const string IPI_DownLoadCmd = "IPI_DownLoadCmd";
        /// <summary>
        /// Last IPI_ entry of this short run. It uses upper-case letters after the prefix, unlike
        /// the four before it.
        /// </summary>
        public const string IPI_ZZLSDJCmd = "IPI_ZZLSDJCmd";

        /// <summary>
        /// Begins the largest run of TS_ entries, from TS_YINGYSCmd to TS_SB_FSSRCmd. TSBootTreeCmd
        /// shares its first two letters with TSSys_CompCmd and TSChangeNSRCmd above, so a test on
        /// "TS" alone would match both groups.
        /// </summary>
        public const string TSBootTreeCmd = "TSBootTreeCmd";
        /// <summary>
        /// TS_YINGYSCmd and TS_YANYSCmd below differ in a single letter, which ordinal comparison
        /// still tells apart.
        /// </summary>
        public const string TS_YINGYSCmd = "TS_YINGYSCmd";
        /// <summary>
        /// Short TS_ entry; the value repeats the identifier.
        /// </summary>
        public const string TS_CJSCmd = "TS_CJSCmd";
        /// <summary>
        /// TS_ entry.
        /// </summary>
        public const string TS_YHSCmd = "TS_YHSCmd";
        /// <summary>
        /// TS_ entry.
        /// </summary>
        public const string TS_FCSCmd = "TS_FCSCmd";
        /// <summary>
        /// TS_ entry.
        /// </summary>
        public const string TS_TDSYSCmd = "TS_TDSYSCmd";
        /// <summary>
        /// TS_ entry; differs from TS_TDSYSCmd just above in its last letters.
        /// </summary>
        public const string TS_TDZZSCmd = "TS_TDZZSCmd";
        /// <summary>
        /// TS_CCSCmd is a prefix of TS_CCSDKDJCmd's text up to CCS, but the two values are unequal
        /// strings.
        /// </summary>
        public const string TS_CCSCmd = "TS_CCSCmd";
        /// <summary>
        /// Ends in DKDJ like TS_DKDJCmd a few lines below.
        /// </summary>
        public const string TS_CCSDKDJCmd = "TS_CCSDKDJCmd";
        /// <summary>
        /// TS_ entry.
        /// </summary>
        public const string TS_ZYSCmd = "TS_ZYSCmd";
        /// <summary>
        /// See TS_YINGYSCmd for the one-letter difference.
        /// </summary>
        public const string TS_YANYSCmd = "TS_YANYSCmd";
        /// <summary>
        /// TS_ entry.
        /// </summary>
        public const string TS_GDZYSCmd = "TS_GDZYSCmd";
        /// <summary>
        /// TS_ entry with a two-letter middle segment.
        /// </summary>
        public const string TS_QSCmd = "TS_QSCmd";
        /// <summary>
        /// Shares WHSY with OD_WHSYCmd; different values.
        /// </summary>
        public const string TS_WHSYJSFCmd = "TS_WHSYJSFCmd";
        /// <summary>
        /// TS_ entry.
        /// </summary>
        public const string TS_TYSBCmd = "TS_TYSBCmd";
        /// <summary>
        /// TS_ entry.
        /// </summary>
        public const string TS_CBJCmd = "TS_CBJCmd";
        /// <summary>
        /// Shares WTDZ with KT_WTDZCmd; different values.
        /// </summary>
        public const string TS_WTDZCmd = "TS_WTDZCmd";
        /// <summary>
        /// Ends like TS_CCSDKDJCmd without the CCS segment.
        /// </summary>
        public const string TS_DKDJCmd = "TS_DKDJCmd";
        /// <summary>
        /// Start of ten TS_SDS_/TS_SD_ entries that match the OD_ ones from OD_SDS_YB_ACmd by
        /// suffix, in the same order.
        /// </summary>
        public const string TS_SDS_YB_ACmd = "TS_SDS_YB_ACmd";
        /// <summary>
        /// Counterpart of OD_SD_A_Y_GDZCCmd.
        /// </summary>
        public const string TS_SD_A_Y_GDZCCmd = "TS_SD_A_Y_GDZCCmd";
        /// <summary>
        /// Counterpart of OD_SDS_JB_ACmd.
        /// </summary>
        public const string TS_SDS_JB_ACmd = "TS_SDS_JB_ACmd";
        /// <summary>
        /// Counterpart of OD_SD_A_J_GDZCCmd.
        /// </summary>
        public const string TS_SD_A_J_GDZCCmd = "TS_SD_A_J_GDZCCmd";
        /// <summary>
        /// Counterpart of OD_SDS_NB_ACmd.
        /// </summary>
        public const string TS_SDS_NB_ACmd = "TS_SDS_NB_ACmd";
        /// <summary>
        /// Counterpart of OD_SD_A_NCmd.
        /// </summary>
        public const string TS_SD_A_NCmd = "TS_SD_A_NCmd";
        /// <summary>
        /// Counterpart of OD_SDS_YB_BCmd.
        /// </summary>
        public const string TS_SDS_YB_BCmd = "TS_SDS_YB_BCmd";
        /// <summary>
        /// Counterpart of OD_SDS_JB_BCmd.
        /// </summary>
        public const string TS_SDS_JB_BCmd = "TS_SDS_JB_BCmd";
        /// <summary>
        /// Counterpart of OD_SDS_NB_BCmd.
        /// </summary>
        public const string TS_SDS_NB_BCmd = "TS_SDS_NB_BCmd";
        /// <summary>
        /// The value ends with a space after Cmd, so it equals neither the field name nor
        /// "TS_SDS_NA_FZJGCmd" without the space. Text that has been trimmed or typed by hand
        /// compares unequal. References through CommandNames.TS_SDS_NA_FZJGCmd carry the exact
        /// value.
        /// </summary>
        public const string TS_SDS_NA_FZJGCmd = "TS_SDS_NA_FZJGCmd ";
        /// <summary>
        /// First of thirty-five TS_CW_ entries, ending at TS_CW_KJZD_CPJGCmd. The first eight reuse
        /// OD_CW_ suffixes (XQY, YBQY, FZ, YH, ZQ, BX, SY, DB) in a different order.
        /// </summary>
        public const string TS_CW_XQYCmd = "TS_CW_XQYCmd";
        /// <summary>
        /// Counterpart by suffix of OD_CW_YBQYCmd and FE_CW_YBQYCmd.
        /// </summary>
        public const string TS_CW_YBQYCmd = "TS_CW_YBQYCmd";
        public const string TS_CW_FZCmd = "TS_CW_FZCmd";
        public const string TS_CW_YHCmd = "TS_CW_YHCmd";
        public const string TS_CW_ZQCmd = "TS_CW_ZQCmd";
        public const string TS_CW_BXCmd = "TS_CW_BXCmd";
        public const string TS_CW_SYCmd = "TS_CW_SYCmd";
        public const string TS_CW_DBCmd = "TS_CW_DBCmd";
        /// <summary>
        /// Starts the TS_CW_ entries with no OD_CW_ counterpart.
        /// </summary>
        public const string TS_CW_GTCmd = "TS_CW_GTCmd";
        public const string TS_CW_NMHZSCmd = "TS_CW_NMHZSCmd";
        public const string TS_CW_QYKJZDCmd = "TS_CW_QYKJZDCmd";
        /// <summary>
        /// First of five TS_CW_KJZZ_ entries. SY, ZQ, BX and DB repeat endings of plain TS_CW_
        /// entries, but the extra KJZZ segment makes each a separate value.
        /// </summary>
        public const string TS_CW_KJZZ_SYCmd = "TS_CW_KJZZ_SYCmd";
        public const string TS_CW_KJZZ_ZQCmd = "TS_CW_KJZZ_ZQCmd";
        public const string TS_CW_KJZZ_BXCmd = "TS_CW_KJZZ_BXCmd";
        /// <summary>
        /// DD is the only KJZZ_ suffix not also found on a plain TS_CW_ entry.
        /// </summary>
        public const string TS_CW_KJZZ_DDCmd = "TS_CW_KJZZ_DDCmd";
        public const string TS_CW_KJZZ_DBCmd = "TS_CW_KJZZ_DBCmd";
        /// <summary>
        /// TS_CW_QYKJZD_ entries sit here, on the next line, and after TS_CW_HYKJZD_YSCmd. Their
        /// order in the class has no effect.
        /// </summary>
        public const string TS_CW_QYKJZD_MHCmd = "TS_CW_QYKJZD_MHCmd";
        public const string TS_CW_QYKJZD_BXCmd = "TS_CW_QYKJZD_BXCmd";
        /// <summary>
        /// HYKJZD differs from QYKJZD in its first letters only.
        /// </summary>
        public const string TS_CW_HYKJZD_YSCmd = "TS_CW_HYKJZD_YSCmd";
        public const string TS_CW_QYKJZD_KCCmd = "TS_CW_QYKJZD_KCCmd";
        /// <summary>
        /// Single TS_CW_ entry with no shared sub-stem.
        /// </summary>
        public const string TS_CW_MJFYLCmd = "TS_CW_MJFYLCmd";
        public const string TS_CW_ZXXXCmd = "TS_CW_ZXXXCmd";
        public const string TS_CW_GDXXCmd = "TS_CW_GDXXCmd";
        /// <summary>
        /// One of three TS_CW_KJZD_ entries, with TS_CW_KJZD_NCJTCmd and TS_CW_KJZD_CPJGCmd below.
        /// </summary>
        public const string TS_CW_KJZD_YYCmd = "TS_CW_KJZD_YYCmd";
        /// <summary>
        /// First of seven TS_CW_SYDWKJZD_ entries, running to TS_CW_SYDWKJZD_RKJHCmd.
        /// </summary>
        public const string TS_CW_SYDWKJZD_KXCmd = "TS_CW_SYDWKJZD_KXCmd";
        public const string TS_CW_SYDWKJZD_CHCmd = "TS_CW_SYDWKJZD_CHCmd";
        public const string TS_CW_SYDWKJZD_WHCmd = "TS_CW_SYDWKJZD_WHCmd";
        public const string TS_CW_SYDWKJZD_GBCmd = "TS_CW_SYDWKJZD_GBCmd";
        public const string TS_CW_SYDWKJZD_TYCmd = "TS_CW_SYDWKJZD_TYCmd";
        public const string TS_CW_SYDWKJZD_WWCmd = "TS_CW_SYDWKJZD_WWCmd";
        /// <summary>
        /// Last SYDWKJZD_ entry, with a four-letter ending unlike the two-letter endings before it.
        /// </summary>
        public const string TS_CW_SYDWKJZD_RKJHCmd = "TS_CW_SYDWKJZD_RKJHCmd";
        public const string TS_CW_KJZD_NCJTCmd = "TS_CW_KJZD_NCJTCmd";
        /// <summary>
        /// One of two TS_CW_JRQYKJ_ entries.
        /// </summary>
        public const string TS_CW_JRQYKJ_ZCGLCmd = "TS_CW_JRQYKJ_ZCGLCmd";
        public const string TS_CW_JRQYKJ_KGJTCmd = "TS_CW_JRQYKJ_KGJTCmd";
        /// <summary>
        /// Last of the thirty-five TS_CW_ entries.
        /// </summary>
        public const string TS_CW_KJZD_CPJGCmd = "TS_CW_KJZD_CPJGCmd";
        /// <summary>
        /// TS_SBSBCmd and TS_QTSBSBCmd differ only by the QT segment.
        /// </summary>
        public const string TS_SBSBCmd = "TS_SBSBCmd";
        public const string TS_QTSBSBCmd = "TS_QTSBSBCmd";
        /// <summary>
        /// TS_SBJHCXCmd and TS_SBJDCXCmd differ in one letter.
        /// </summary>
        public const string TS_SBJHCXCmd = "TS_SBJHCXCmd";
        public const string TS_SBJDCXCmd = "TS_SBJDCXCmd";
        /// <summary>
        /// TS_ entry placed between the SBJ queries and the TS_SBF_ entry.
        /// </summary>
        public const string TS_QFSBCmd = "TS_QFSBCmd";
        public const string TS_SBF_QYZSCmd = "TS_SBF_QYZSCmd";
        /// <summary>
        /// Three TS_HBS entries; the plain one and the _A and _B variants are distinct strings.
        /// </summary>
        public const string TS_HBSCmd = "TS_HBSCmd";
        public const string TS_HBS_ACmd = "TS_HBS_ACmd";
        public const string TS_HBS_BCmd = "TS_HBS_BCmd";
        /// <summary>
        /// Two TS_QD_ entries.
        /// </summary>
        public const string TS_QD_YSBCmd = "TS_QD_YSBCmd";
        public const string TS_QD_SFZRDCmd = "TS_QD_SFZRDCmd";
        /// <summary>
        /// Four TS_SB_ entries run to TS_SB_FSSRCmd, with TS_ZS_CXCmd in between.
        /// </summary>
        public const string TS_SB_CXCmd = "TS_SB_CXCmd";
        public const string TS_SB_ZFCmd = "TS_SB_ZFCmd";
        public const string TS_SB_HKCmd = "TS_SB_HKCmd";
        public const string TS_ZS_CXCmd = "TS_ZS_CXCmd";
        public const string TS_SB_GZCmd = "TS_SB_GZCmd";
        /// <summary>
        /// Last entry of the TS_ run. It shares FSSR with OD_FSSRSBCmd.
        /// </summary>
        public const string TS_SB_FSSRCmd = "TS_SB_FSSRCmd";

        /// <summary>
        /// 实名认证Cmd
        /// </summary>
        public const string TM_SmrzCmd = "TM_SmrzCmd";

        /// <summary>
        /// 允许申报。
        /// </summary>
        public const string TS_YQSB_YQSBmd = "TS_YQSB_YQSBmd";

        /// <summary>
        /// 税务专业服务菜单命令
        /// </summary>
        public const string TaxProfessionalServiceCmd = "TaxProfessionalServiceCmd";

        /// <summary>
        /// 税务专业服务菜单命令。
        /// </summary>
        public const string TPS_BootTreeCmd = "TPS_BootTreeCmd";

        /// <summary>
        /// 税务专业服务首页。
        /// </summary>
        public const string TPS_WelcomeCmd = "TPS_WelcomeCmd";

        //社会保险基金征收
        //个人参保信息采集
        public const string TPS_InsPersonInfoGatherCmd = "TPS_InsPersonInfoGatherCmd";

        //特定行业专业发票缴销
        public const string TPS_PrtclEleInfoGatherCmd = "TPS_PrtclEleInfoGatherCmd";

        //民办非企业单位及基金会、社会团体年检
        public const string TPS_AnnualGeneralCmd = "TPS_AnnualGeneralCmd";

        //税收风险应对
        //特殊业务电子信息采集

        public const string TPS_SpecialBusEleInfoGatherCmd = "TPS_SpecialBusEleInfoGatherCmd";

        //个人参保信息变更
        public const string TPS_InsPersonInfoChangeCmd = "TPS_InsPersonInfoChangeCmd";

        //项目完结确认
        public const string TPS_ProChangeEndCmd = "TPS_ProChangeEndCmd";

        /// <summary>
        /// 税务公共服务平台菜单命令
        /// </summary>
        public const string PSPublicServerModuleCmd = "PSPublicServerModuleCmd";
        /// <summary>
        /// 个性化纳税服务菜单命令
        /// </summary>
        public const string IndividualizedTaxationModuleCmd = "IndividualizedTaxationModuleCmd";

        #region 征管
        /// <summary>
        /// 纳税人减免税备案信息
        /// </summary>
        public const string TM_TaxNSRJMSBAXXCmd = "TM_TaxNSRJMSBAXXCmd";


        /// <summary>
        /// 社会保险费减免税证明开具
        /// </summary>
        public const string TM_ZMKJ_SSJMSFZMCmd = "TM_ZMKJ_SSJMSFZMCmd";
        /// <summary>
        /// 非居民企业所得税源泉扣缴代理申报表
        /// </summary>
        public const string TM_ZMKJ_FJMQYSDSSPCmd = "TM_ZMKJ_FJMQYSDSSPCmd";
        /// <summary>
        /// 银行账号管理证明开具
        /// </summary>
        public const string TM_ZMKJ_ZYSGLZMCmd = "TM_ZMKJ_ZYSGLZMCmd";
        /// <summary>
        /// 企业优惠发票审批
        /// </summary>
        public const string TM_ZMKJ_QYYZFPSPCmd = "TM_ZMKJ_QYYZFPSPCmd";
        /// <summary>
        /// 中控一户四票采集
        /// </summary>
        public const string TM_ZMKJ_ZKYHSPXSPZCmd = "TM_ZMKJ_ZKYHSPXSPZCmd";
        /// <summary>
        /// 其他企业优惠发票审批
        /// </summary>
        public const string TM_ZMKJ_QTQYYJFSHDCmd = "TM_ZMKJ_QTQYYJFSHDCmd";
        /// <summary>
        /// 出口退税示（更正函）证明文书开具
        /// </summary>
        public const string TM_ZMKJ_CKTSXGZMCmd = "TM_ZMKJ_CKTSXGZMCmd";
        /// <summary>
        /// 非查账征收转查账征收审批
        /// </summary>
        public const string TM_ZMKJ_NSRBGNSHDCmd = "TM_ZMKJ_NSRBGNSHDCmd";

        #endregion

        #region 主业管理
        /// <summary>
        /// 税务行政许可信息管理
        /// </summary>
        public const string TM_SWXZXKCmd = "TM_SWXZXKCmd";
        /// <summary>
        /// 核定管理
        /// </summary>
        public const string TM_HDGLCmd = "TM_HDGLCmd";
        /// <summary>
        /// 一搬土地税信息管理
        /// </summary>
        public const string TM_YBTDSGLCmd = "TM_YBTDSGLCmd";
        /// <summary>
        /// 出口退税管理
        /// </summary>
        public const string TM_CKTSGLCmd = "TM_CKTSGLCmd";
        /// <summary>
        /// 增值税抵扣凭证管理
        /// </summary>
        public const string TM_ZZSDKPZGLCmd = "TM_ZZSDKPZGLCmd";
        #endregion

        /// <summary>
        /// Starts six undocumented TM_ entries. Several of their endings recur after TM_QT_ or as
        /// stems further down, such as TM_YYDJAPCmd beside TM_QT_YYDJAPCmd.
        /// </summary>
        public const string TM_SWDBGZJSQCmd = "TM_SWDBGZJSQCmd";
        /// <summary>
        /// Same ending as TM_QT_YYDJAPCmd; different string.
        /// </summary>
        public const string TM_YYDJAPCmd = "TM_YYDJAPCmd";
        /// <summary>
        /// Shares NSXY with TM_NSXY_NSXYBPCmd, TM_NSXY_NSXYFPCmd and the TM_QT_NSXY entries.
        /// </summary>
        public const string TM_NSXYCmd = "TM_NSXYCmd";
        /// <summary>
        /// Undocumented TM_ entry; no other member repeats its letters.
        /// </summary>
        public const string TM_SSZYFWJGGLCmd = "TM_SSZYFWJGGLCmd";
        /// <summary>
        /// Spelled as the stem of the twelve TM_QT_ entries that follow.
        /// </summary>
        public const string TM_QTCmd = "TM_QTCmd";
        /// <summary>
        /// Spelled as the stem of the six TM_FLZZYJJSX_ entries near the end.
        /// </summary>
        public const string TM_FLZZYJJSXCmd = "TM_FLZZYJJSXCmd";

        /// <summary>
        /// Twelve TM_QT_ entries. Several endings echo TM_FLZZYJJSX_ entries (PCSQS, TZSQS,
        /// SWXZFYSQS, NSDBSQ), yet no two values are equal.
        /// </summary>
        public const string TM_QT_PCSQSCmd = "TM_QT_PCSQSCmd";
        /// <summary>
        /// Echoes TM_FLZZYJJSX_XZJJTZSQSCmd's ending.
        /// </summary>
        public const string TM_QT_TZSQSCmd = "TM_QT_TZSQSCmd";
        /// <summary>
        /// Echoes TM_FLZZYJJSX_XZJJSWXZFYSQSCmd's ending.
        /// </summary>
        public const string TM_QT_SWXZFYSQSCmd = "TM_QT_SWXZFYSQSCmd";
        /// <summary>
        /// Ends like TM_FLZZYJJSX_NSDBSQCmd.
        /// </summary>
        public const string TM_QT_NSDBSQCmd = "TM_QT_NSDBSQCmd";
        /// <summary>
        /// Ends like TM_HDGL_DQDEHSQHDJTZDECmd.
        /// </summary>
        public const string TM_QT_SQHDJTZDECmd = "TM_QT_SQHDJTZDECmd";
        /// <summary>
        /// TM_QT_ entry.
        /// </summary>
        public const string TM_QT_ZZSJXSHDSQCmd = "TM_QT_ZZSJXSHDSQCmd";
        /// <summary>
        /// Compare TM_ZZSDKPZGL_YQZZSDKPZDKGLCmd, which has similar but not identical letters.
        /// </summary>
        public const string TM_QT_YQZZSKSPZDKCmd = "TM_QT_YQZZSKSPZDKCmd";
        /// <summary>
        /// WAQ letters also begin parts of TM_TaxWAQSBDKZZSCmd and
        /// TM_ZZSDKPZGL_WAQSBDKZZSKSPZDKCmd.
        /// </summary>
        public const string TM_QT_WAQDKSQCmd = "TM_QT_WAQDKSQCmd";
        /// <summary>
        /// Compare TM_SWDBGZJSQCmd above; the letters differ, so the values differ.
        /// </summary>
        public const string TM_QT_SWBGZJSQCmd = "TM_QT_SWBGZJSQCmd";
        /// <summary>
        /// Same ending as TM_YYDJAPCmd.
        /// </summary>
        public const string TM_QT_YYDJAPCmd = "TM_QT_YYDJAPCmd";
        /// <summary>
        /// Compare TM_NSXY_NSXYBPCmd.
        /// </summary>
        public const string TM_QT_NSXYBPSQCmd = "TM_QT_NSXYBPSQCmd";
        /// <summary>
        /// Last TM_QT_ entry; compare TM_NSXY_NSXYFPCmd.
        /// </summary>
        public const string TM_QT_NSXYFPSQCmd = "TM_QT_NSXYFPSQCmd";

        /// <summary>
        /// First of twenty-one TM_ZHXXBG_ entries, ending at TM_ZHXXBG_TSSDBABGCmd. Compare
        /// InTax_TSYW_YZYMHDJXXQRCmd, whose middle letters differ by one H.
        /// </summary>
        public const string TM_ZHXXBG_YZYMDJXXQRCmd = "TM_ZHXXBG_YZYMDJXXQRCmd";
        /// <summary>
        /// Compare InTax_TSYW_LZZHHDJXXQRCmd; different letters, different value.
        /// </summary>
        public const string TM_ZHXXBG_LZZHGTGSHDJXXQRCmd = "TM_ZHXXBG_LZZHGTGSHDJXXQRCmd";
        /// <summary>
        /// Compare TM_YZYMHQSBCmd, documented as 财政异地分支机构财政缴纳税款证明申请表.
        /// </summary>
        public const string TM_ZHXXBG_YZYMHXXBGCmd = "TM_ZHXXBG_YZYMHXXBGCmd";
        /// <summary>
        /// Compare TM_LZZHGTHQSSBCmd.
        /// </summary>
        public const string TM_ZHXXBG_LZZHGTGSHXXBGCmd = "TM_ZHXXBG_LZZHGTGSHXXBGCmd";
        /// <summary>
        /// Related by letters to InTax_TSYW_GTNSRDJCmd, but not equal.
        /// </summary>
        public const string TM_ZHXXBG_GTJYDJCmd = "TM_ZHXXBG_GTJYDJCmd";
        /// <summary>
        /// Compare InTax_TSYW_LSNSRDJCmd.
        /// </summary>
        public const string TM_ZHXXBG_LSSWDJCmd = "TM_ZHXXBG_LSSWDJCmd";
        /// <summary>
        /// Same DWNSRDJ ending as InTax_TSYW_DWNSRDJCmd; separate values.
        /// </summary>
        public const string TM_ZHXXBG_DWNSRDJCmd = "TM_ZHXXBG_DWNSRDJCmd";
        /// <summary>
        /// TM_ZHXXBG_ entry.
        /// </summary>
        public const string TM_ZHXXBG_BGSWDJCmd = "TM_ZHXXBG_BGSWDJCmd";
        /// <summary>
        /// TM_ZHXXBG_ entry.
        /// </summary>
        public const string TM_ZHXXBG_ZZSNSRLXBGCmd = "TM_ZHXXBG_ZZSNSRLXBGCmd";
        /// <summary>
        /// The longest ZHXXBG name; the value still repeats it in full.
        /// </summary>
        public const string TM_ZHXXBG_HWYSYXGMNSRYDDKZZSZYFPBACmd = "TM_ZHXXBG_HWYSYXGMNSRYDDKZZSZYFPBACmd";
        /// <summary>
        /// TM_ZHXXBG_ entry.
        /// </summary>
        public const string TM_ZHXXBG_CKTMSQYZGXXBGCmd = "TM_ZHXXBG_CKTMSQYZGXXBGCmd";
        /// <summary>
        /// TM_ZHXXBG_TSSDZGXXBGCmd, TM_ZHXXBG_TSSDBACmd and TM_ZHXXBG_TSSDBABGCmd all begin with
        /// TSSD after the stem.
        /// </summary>
        public const string TM_ZHXXBG_TSSDZGXXBGCmd = "TM_ZHXXBG_TSSDZGXXBGCmd";
        public const string TM_ZHXXBG_CKQYFQTMSQBGCmd = "TM_ZHXXBG_CKQYFQTMSQBGCmd";
        public const string TM_ZHXXBG_DKTSZGXXBGCmd = "TM_ZHXXBG_DKTSZGXXBGCmd";
        public const string TM_ZHXXBG_QTCKTMSBACmd = "TM_ZHXXBG_QTCKTMSBACmd";
        /// <summary>
        /// TM_ZHXXBG_ entry ending in BAGL, like the three after it.
        /// </summary>
        public const string TM_ZHXXBG_CKTMSBAGLCmd = "TM_ZHXXBG_CKTMSBAGLCmd";
        public const string TM_ZHXXBG_YFJGCGGCSBTSBAGLCmd = "TM_ZHXXBG_YFJGCGGCSBTSBAGLCmd";
        public const string TM_ZHXXBG_RZZLQYCKTSBAGLCmd = "TM_ZHXXBG_RZZLQYCKTSBAGLCmd";
        public const string TM_ZHXXBG_TSDLJGBAGLCmd = "TM_ZHXXBG_TSDLJGBAGLCmd";
        /// <summary>
        /// TSSDBA here and TSSDBABG on the next line differ only by the BG ending.
        /// </summary>
        public const string TM_ZHXXBG_TSSDBACmd = "TM_ZHXXBG_TSSDBACmd";
        /// <summary>
        /// Last TM_ZHXXBG_ entry.
        /// </summary>
        public const string TM_ZHXXBG_TSSDBABGCmd = "TM_ZHXXBG_TSSDBABGCmd";

        /// <summary>
        /// 社会保险费减免税证明开具
        /// </summary>
        public const string TM_ZMKJ_ZYSGLZMJCmd = "TM_ZMKJ_ZYSGLZMJCmd";
        /// <summary>
        /// One of six undocumented TM_ZMKJ_ entries after TM_ZMKJ_ZYSGLZMJCmd. The stem is shared
        /// with the documented entries in the 征管 region.
        /// </summary>
        public const string TM_ZMKJ_ZKSSWSZMCmd = "TM_ZMKJ_ZKSSWSZMCmd";
        /// <summary>
        /// TM_ZMKJ_ZYSGLZMYCmd, TM_ZMKJ_ZYSGLZMJCmd and TM_ZMKJ_ZYSGLZMCmd differ only in a final
        /// letter before Cmd, or its absence. They are three separate values.
        /// </summary>
        public const string TM_ZMKJ_ZYSGLZMYCmd = "TM_ZMKJ_ZYSGLZMYCmd";
        /// <summary>
        /// TM_ZMKJ_WSZMKJ is the stem of TM_ZMKJ_WSZMKJ_BGSCmd and TM_ZMKJ_WSZMKJCYCmd.
        /// </summary>
        public const string TM_ZMKJ_WSZMKJCmd = "TM_ZMKJ_WSZMKJCmd";
        /// <summary>
        /// Shares _BGS with the next entry; only the KJ and BK letters tell the two apart.
        /// </summary>
        public const string TM_ZMKJ_WSZMKJ_BGSCmd = "TM_ZMKJ_WSZMKJ_BGSCmd";
        /// <summary>
        /// See the previous entry for the KJ and BK difference.
        /// </summary>
        public const string TM_ZMKJ_WSZMBK_BGSCmd = "TM_ZMKJ_WSZMBK_BGSCmd";
        /// <summary>
        /// TM_ZMKJ_ entry.
        /// </summary>
        public const string TM_ZMKJ_WSZMKJCYCmd = "TM_ZMKJ_WSZMKJCYCmd";

        /// <summary>
        /// Three TM_SWXZXK_ entries share the stem of TM_SWXZXKCmd in the 主业管理 region.
        /// </summary>
        public const string TM_SWXZXK_DNSRBNSDEDHZCmd = "TM_SWXZXK_DNSRBNSDEDHZCmd";
        /// <summary>
        /// Long identifiers are valid C#; the value repeats this one in full.
        /// </summary>
        public const string TM_SWXZXK_CQSJLREYJYWDQTQYSDSYJFSDHDCmd = "TM_SWXZXK_CQSJLREYJYWDQTQYSDSYJFSDHDCmd";
        /// <summary>
        /// Last TM_SWXZXK_ entry.
        /// </summary>
        public const string TM_SWXZXK_FJMQYXZYQZYJGCSHZJNQYSDSDSPCmd = "TM_SWXZXK_FJMQYXZYQZYJGCSHZJNQYSDSDSPCmd";

        /// <summary>
        /// TM_HDGL_ entries share TM_HDGLCmd's stem. The SQHDJTZDE ending also appears in
        /// TM_QT_SQHDJTZDECmd.
        /// </summary>
        public const string TM_HDGL_DQDEHSQHDJTZDECmd = "TM_HDGL_DQDEHSQHDJTZDECmd";
        /// <summary>
        /// Second TM_HDGL_ entry.
        /// </summary>
        public const string TM_HDGL_ZZSJXSEKCBZHDSQCmd = "TM_HDGL_ZZSJXSEKCBZHDSQCmd";

        /// <summary>
        /// First of nine TM_YBTDSGL_ entries, with the stem of TM_YBTDSGLCmd.
        /// </summary>
        public const string TM_YBTDSGL_WSDJTDSCmd = "TM_YBTDSGL_WSDJTDSCmd";
        /// <summary>
        /// Ends like TM_TaxRKJMTDSCmd and TS_CW_SYDWKJZD_RKJHCmd shares RKJ, but all three values
        /// differ.
        /// </summary>
        public const string TM_YBTDSGL_RKJMTDSCmd = "TM_YBTDSGL_RKJMTDSCmd";
        /// <summary>
        /// TM_YBTDSGL_ entry.
        /// </summary>
        public const string TM_YBTDSGL_HSQJJSDJTDSCmd = "TM_YBTDSGL_HSQJJSDJTDSCmd";
        public const string TM_YBTDSGL_CLGZSTSCmd = "TM_YBTDSGL_CLGZSTSCmd";
        /// <summary>
        /// TM_YBTDSGL_ entry.
        /// </summary>
        public const string TM_YBTDSGL_CCSTDSCmd = "TM_YBTDSGL_CCSTDSCmd";
        public const string TM_YBTDSGL_ZZSQMLDSETSCmd = "TM_YBTDSGL_ZZSQMLDSETSCmd";
        /// <summary>
        /// The shortest ending in this group.
        /// </summary>
        public const string TM_YBTDSGL_SLYCmd = "TM_YBTDSGL_SLYCmd";
        public const string TM_YBTDSGL_RLYXFSTSCmd = "TM_YBTDSGL_RLYXFSTSCmd";
        /// <summary>
        /// Last TM_YBTDSGL_ entry.
        /// </summary>
        public const string TM_YBTDSGL_BYJSZNJSPCmd = "TM_YBTDSGL_BYJSZNJSPCmd";

        /// <summary>
        /// Two TM_ZZSDKPZGL_ entries share the stem of TM_ZZSDKPZGLCmd.
        /// </summary>
        public const string TM_ZZSDKPZGL_YQZZSDKPZDKGLCmd = "TM_ZZSDKPZGL_YQZZSDKPZDKGLCmd";
        /// <summary>
        /// WAQSBDKZZS also appears in TM_TaxWAQSBDKZZSCmd.
        /// </summary>
        public const string TM_ZZSDKPZGL_WAQSBDKZZSKSPZDKCmd = "TM_ZZSDKPZGL_WAQSBDKZZSKSPZDKCmd";

        /// <summary>
        /// Two TM_NSXY_ entries that differ only in B against F.
        /// </summary>
        public const string TM_NSXY_NSXYBPCmd = "TM_NSXY_NSXYBPCmd";
        /// <summary>
        /// Second TM_NSXY_ entry.
        /// </summary>
        public const string TM_NSXY_NSXYFPCmd = "TM_NSXY_NSXYFPCmd";

        /// <summary>
        /// First of six TM_FLZZYJJSX_ entries, with the stem of TM_FLZZYJJSXCmd.
        /// </summary>
        public const string TM_FLZZYJJSX_WFCZCmd = "TM_FLZZYJJSX_WFCZCmd";
        /// <summary>
        /// Ends like TM_QT_NSDBSQCmd.
        /// </summary>
        public const string TM_FLZZYJJSX_NSDBSQCmd = "TM_FLZZYJJSX_NSDBSQCmd";
        /// <summary>
        /// TM_FLZZYJJSX_XZJJ is the stem of the three entries after it.
        /// </summary>
        public const string TM_FLZZYJJSX_XZJJCmd = "TM_FLZZYJJSX_XZJJCmd";
        /// <summary>
        /// Ends like TM_QT_PCSQSCmd.
        /// </summary>
        public const string TM_FLZZYJJSX_XZJJPCSQSCmd = "TM_FLZZYJJSX_XZJJPCSQSCmd";
        /// <summary>
        /// Ends like TM_QT_SWXZFYSQSCmd.
        /// </summary>
        public const string TM_FLZZYJJSX_XZJJSWXZFYSQSCmd = "TM_FLZZYJJSX_XZJJSWXZFYSQSCmd";
        /// <summary>
        /// Ends like TM_QT_TZSQSCmd.
        /// </summary>
        public const string TM_FLZZYJJSX_XZJJTZSQSCmd = "TM_FLZZYJJSX_XZJJTZSQSCmd";

        /// <summary>
        /// Thirteen InTax_ entries in TCYW, TSYW and DZYW subgroups. No other member uses the
        /// InTax_ prefix.
        /// </summary>
        public const string InTax_TCYW_XBNSRYWCmd = "InTax_TCYW_XBNSRYWCmd";
        /// <summary>
        /// InTax_TCYW_ entry.
        /// </summary>
        public const string InTax_TCYW_ZDYTCYWCmd = "InTax_TCYW_ZDYTCYWCmd";
        /// <summary>
        /// Last of three InTax_TCYW_ entries.
        /// </summary>
        public const string InTax_TCYW_ZTTCYWCmd = "InTax_TCYW_ZTTCYWCmd";
        /// <summary>
        /// First of nine InTax_TSYW_ entries.
        /// </summary>
        public const string InTax_TSYW_SYHDCmd = "InTax_TSYW_SYHDCmd";
        public const string InTax_TSYW_YSFWSBSCmd = "InTax_TSYW_YSFWSBSCmd";
        public const string InTax_TSYW_CKTSFWPTCmd = "InTax_TSYW_CKTSFWPTCmd";
        /// <summary>
        /// Compare TM_ZHXXBG_GTJYDJCmd; different letters.
        /// </summary>
        public const string InTax_TSYW_GTNSRDJCmd = "InTax_TSYW_GTNSRDJCmd";
        /// <summary>
        /// Compare TM_ZHXXBG_DWNSRDJCmd; same ending, separate value.
        /// </summary>
        public const string InTax_TSYW_DWNSRDJCmd = "InTax_TSYW_DWNSRDJCmd";
        /// <summary>
        /// Compare TM_ZHXXBG_LSSWDJCmd.
        /// </summary>
        public const string InTax_TSYW_LSNSRDJCmd = "InTax_TSYW_LSNSRDJCmd";
        /// <summary>
        /// Compare TM_ZHXXBG_YZYMDJXXQRCmd.
        /// </summary>
        public const string InTax_TSYW_YZYMHDJXXQRCmd = "InTax_TSYW_YZYMHDJXXQRCmd";
        public const string InTax_TSYW_LZZHHDJXXQRCmd = "InTax_TSYW_LZZHHDJXXQRCmd";
        /// <summary>
        /// Last InTax_TSYW_ entry.
        /// </summary>
        public const string InTax_TSYW_SBFSBCmd = "InTax_TSYW_SBFSBCmd";
        /// <summary>
        /// The only InTax_DZYW_ entry; its middle segment repeats as the last segment.
        /// </summary>
        public const string InTax_DZYW_DZYWCmd = "InTax_DZYW_DZYWCmd";

        /// <summary>
        /// Sixteen PS_ entries: eight PS_GGCX_, then eight PS_ZXFD_. The PS letters also begin
        /// PSPublicServerModuleCmd, documented as the 税务公共服务平台 menu command.
        /// </summary>
        public const string PS_GGCX_ZZSFPCYPTCmd = "PS_GGCX_ZZSFPCYPTCmd";
        /// <summary>
        /// PS_GGCX_ entry.
        /// </summary>
        public const string PS_GGCX_PTFPCXCmd = "PS_GGCX_PTFPCXCmd";
        public const string PS_GGCX_TZGGCmd = "PS_GGCX_TZGGCmd";
        /// <summary>
        /// PS_GGCX_ entry.
        /// </summary>
        public const string PS_GGCX_ZDSSWFAJCmd = "PS_GGCX_ZDSSWFAJCmd";
        /// <summary>
        /// PS_GGCX_XYDJALCXCmd and PS_GGCX_XYDJALGGCmd differ only in CX against GG.
        /// </summary>
        public const string PS_GGCX_XYDJALCXCmd = "PS_GGCX_XYDJALCXCmd";
        public const string PS_GGCX_XYDJALGGCmd = "PS_GGCX_XYDJALGGCmd";
        /// <summary>
        /// The same CX against GG contrast separates this entry from the next.
        /// </summary>
        public const string PS_GGCX_QSCXCmd = "PS_GGCX_QSCXCmd";
        public const string PS_GGCX_QSGGCmd = "PS_GGCX_QSGGCmd";
        /// <summary>
        /// First of eight PS_ZXFD_ entries.
        /// </summary>
        public const string PS_ZXFD_NSRXTCmd = "PS_ZXFD_NSRXTCmd";
        public const string PS_ZXFD_BSZNCmd = "PS_ZXFD_BSZNCmd";
        public const string PS_ZXFD_SSZCJJDCmd = "PS_ZXFD_SSZCJJDCmd";
        /// <summary>
        /// PS_ZXFD_ entry.
        /// </summary>
        public const string PS_ZXFD_ZCFGTZGGCmd = "PS_ZXFD_ZCFGTZGGCmd";
        public const string PS_ZXFD_ZDZTCmd = "PS_ZXFD_ZDZTCmd";
        public const string PS_ZXFD_BSRLCmd = "PS_ZXFD_BSRLCmd";
        public const string PS_ZXFD_RDWTCmd = "PS_ZXFD_RDWTCmd";
        /// <summary>
        /// Last PS_ entry.
        /// </summary>
        public const string PS_ZXFD_CZGCCmd = "PS_ZXFD_CZGCCmd";

        /// <summary>
        /// Fifteen more IPI_ entries. Most repeat their middle segment before Cmd, as here;
        /// IPI_YYBS_YYJHCmd and the NFTS and WFJB entries under IPI_QYBH_ do not.
        /// </summary>
        public const string IPI_XYHP_XYHPCmd = "IPI_XYHP_XYHPCmd";
        public const string IPI_WDXX_WDXXCmd = "IPI_WDXX_WDXXCmd";
        /// <summary>
        /// IPI_YYBS_YYBSCmd and IPI_YYBS_YYJHCmd share the IPI_YYBS_ stem.
        /// </summary>
        public const string IPI_YYBS_YYBSCmd = "IPI_YYBS_YYBSCmd";
        public const string IPI_YYBS_YYJHCmd = "IPI_YYBS_YYJHCmd";
        public const string IPI_ZZCX_ZZCXCmd = "IPI_ZZCX_ZZCXCmd";
        public const string IPI_LYZX_LYZXCmd = "IPI_LYZX_LYZXCmd";
        /// <summary>
        /// IPI_ entry with a six-letter repeated segment.
        /// </summary>
        public const string IPI_RGZXJD_RGZXJDCmd = "IPI_RGZXJD_RGZXJDCmd";
        public const string IPI_NSRMYDDC_NSRMYDDCCmd = "IPI_NSRMYDDC_NSRMYDDCCmd";
        /// <summary>
        /// Three IPI_QYBH_ entries.
        /// </summary>
        public const string IPI_QYBH_QYBHCmd = "IPI_QYBH_QYBHCmd";
        public const string IPI_QYBH_NFTSCmd = "IPI_QYBH_NFTSCmd";
        public const string IPI_QYBH_WFJBCmd = "IPI_QYBH_WFJBCmd";
        public const string IPI_NSRFK_NSRFKCmd = "IPI_NSRFK_NSRFKCmd";
        /// <summary>
        /// IPI_XYBP_XYBPCmd and IPI_XYHP_XYHPCmd differ in one letter.
        /// </summary>
        public const string IPI_XYBP_XYBPCmd = "IPI_XYBP_XYBPCmd";
        public const string IPI_BSPJ_BSPJCmd = "IPI_BSPJ_BSPJCmd";
        /// <summary>
        /// Last IPI_ entry.
        /// </summary>
        public const string IPI_NSRXQ_NSRXQCmd = "IPI_NSRXQ_NSRXQCmd";

        /// <summary>
        /// Three TS_DZSWJ_ entries. The FCS, TDS and HBS letters also begin the endings of
        /// TS_FCSCmd, TS_TDSYSCmd and TS_HBSCmd, which are separate values.
        /// </summary>
        public const string TS_DZSWJ_FCSYCmd = "TS_DZSWJ_FCSYCmd";
        public const string TS_DZSWJ_TDSYCmd = "TS_DZSWJ_TDSYCmd";
        /// <summary>
        /// Last TS_DZSWJ_ entry.
        /// </summary>
        public const string TS_DZSWJ_HBSYCmd = "TS_DZSWJ_HBSYCmd";

        /// <summary>
        /// Writes "regional" in lower case, while the next two use "Regional". String == is
        /// case-sensitive, so the exact casing of each value matters.
        /// </summary>
        public const string TM_TaxCrossregionalCmd = "TM_TaxCrossregionalCmd";
        /// <summary>
        /// Lacks the Cmd ending carried by most members, like TM_TaxCrossregionaldelay and a few
        /// other TM_Tax entries. The value still repeats the identifier.
        /// </summary>
        public const string TM_TaxCrossRegionalInspection = "TM_TaxCrossRegionalInspection";
        /// <summary>
        /// Third Crossregional name; differs from the first in case and in the FK segment.
        /// </summary>
        public const string TM_TaxCrossRegionalFKCmd = "TM_TaxCrossRegionalFKCmd";

        /// <summary>
        /// Three TM_WQCX_ entries, each repeating a segment across an underscore. Compare
        /// OD_WQSJCXCmd and OD_WQ_WQSJCXCmd, which are separate values.
        /// </summary>
        public const string TM_WQCX_QSXXCX_QSXXMXCXCmd = "TM_WQCX_QSXXCX_QSXXMXCXCmd";
        public const string TM_WQCX_SSZJJGCX_SSZJJGMXCXCmd = "TM_WQCX_SSZJJGCX_SSZJJGMXCXCmd";
        /// <summary>
        /// Last TM_WQCX_ entry.
        /// </summary>
        public const string TM_WQCX_NSRXYZTCX_NSRXYZTCXCmd = "TM_WQCX_NSRXYZTCX_NSRXYZTCXCmd";

        /// <summary>
        /// The only TM_KQYSSSX_ entry; its segment repeats before Cmd.
        /// </summary>
        public const string TM_KQYSSSX_KQYSSSXCmd = "TM_KQYSSSX_KQYSSSXCmd";

        /// <summary>
        /// Spelled as the stem of the two TM_JCJC_ entries that close the class.
        /// </summary>
        public const string TM_JCJCCmd = "TM_JCJCCmd";
        public const string TM_JCJC_CSSBCmd = "TM_JCJC_CSSBCmd";
        /// <summary>
        /// Last constant in the class; its value repeats the identifier like its neighbours.
        /// </summary>
        public const string TM_JCJC_JCHJWSCmd = "TM_JCJC_JCHJWSCmd";
    }
}
