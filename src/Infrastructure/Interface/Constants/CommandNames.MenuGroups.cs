namespace Pelbevio.eTax.Infrastructure.Interface.Constants
{
    /// <summary>
    /// 命令名称
    /// </summary>
    public class CommandNames
    {
        #region 在线服务

        #region 在线申报
        /// <summary>
        /// 在线申报根节点
        /// </summary>
        public const string BTBootTreeCmd = "BTBootTreeCmd";
        /// <summary>
        /// 报表
        /// </summary>
        public const string BootCmd = "BootCmd";
        /// <summary>
        /// 初始化判断用的字段
        /// </summary>
        public const string BTWelcomeCmd = "BTWelcomeCmd";

        /// <summary>
        /// 在线业务
        /// </summary>
        public const string ODBootTreeCmd = "ODBootTreeCmd";

        /// <summary>
        /// 在线申报启动页面
        /// </summary>
        public const string ODWelcomeCmd = "ODWelcomeCmd";
        /// <summary>
        /// 在线申报
        /// </summary>
        public const string OnlineDeclareCmd = "OnlineDeclareCmd";

        /// <summary>
        /// 增值税_一般纳税人
        /// </summary>
        public const string OD_ZZS_YBCmd = "OD_ZZS_YBCmd";
        /// <summary>
        /// 增值税_小规模
        /// </summary>
        public const string OD_ZZS_XGMCmd = "OD_ZZS_XGMCmd";
        /// <summary>
        /// 增值税_预缴
        /// </summary>
        public const string OD_ZZS_YJCmd = "OD_ZZS_YJCmd";
        /// <summary>
        /// 成品油
        /// </summary>
        public const string OD_ZZS_CDDCmd = "OD_ZZS_CDDCmd";

        /// <summary>
        /// 消费税_成品油
        /// </summary>
        public const string OD_Xfs_CpyCmd = "OD_Xfs_CpyCmd";
        /// <summary>
        /// 消费税_小汽车
        /// </summary>
        public const string OD_Xfs_XqcCmd = "OD_Xfs_XqcCmd";
        /// <summary>
        /// 消费税_游轮
        /// </summary>
        public const string OD_Xfs_YlCmd = "OD_Xfs_YlCmd";
        /// <summary>
        /// 消费税_酒
        /// </summary>
        public const string OD_Xfs_JyCmd = "OD_Xfs_JyCmd";
        /// <summary>
        /// 消费税_酒精及酒精饮料
        /// </summary>
        public const string OD_Xfs_JjjjCmd = "OD_Xfs_JjjjCmd";
        /// <summary>
        /// 消费税_低挡
        /// </summary>
        public const string OD_Xfs_DCCmd = "OD_Xfs_DCCmd";
        /// <summary>
        /// 消费税_摩托
        /// </summary>
        public const string OD_Xfs_TLCmd = "OD_Xfs_TLCmd";
        /// <summary>
        /// 消费税_其他
        /// </summary>
        public const string OD_Xfs_QtCmd = "OD_Xfs_QtCmd";


        /// <summary>
        /// 所得税(A类)_月报
        /// </summary>
        public const string OD_SDS_YB_ACmd = "OD_SDS_YB_ACmd";
        /// <summary>
        /// 所得税(A类)_月报_固定资产加速折旧明细
        /// </summary>
        public const string OD_SD_A_Y_GDZCCmd = "OD_SD_A_Y_GDZCCmd";
        /// <summary>
        /// 所得税(A类)_季报
        /// </summary>
        public const string OD_SDS_JB_ACmd = "OD_SDS_JB_ACmd";
        /// <summary>
        /// 所得税(A类)_季报_固定资产加速折旧明细表
        /// </summary>
        public const string OD_SD_A_J_GDZCCmd = "OD_SD_A_J_GDZCCmd";
        /// <summary>
        /// 所得税(A类)_年报
        /// </summary>
        public const string OD_SDS_NB_ACmd = "OD_SDS_NB_ACmd";
        /// <summary>
        /// 所得税(A类)_年报附表
        /// </summary>
        public const string OD_SD_A_NCmd = "OD_SD_A_NCmd";

        /// <summary>
        /// 所得税(B类)_月报
        /// </summary>
        public const string OD_SDS_YB_BCmd = "OD_SDS_YB_BCmd";
        /// <summary>
        /// 所得税(B类)_季报
        /// </summary>
        public const string OD_SDS_JB_BCmd = "OD_SDS_JB_BCmd";
        /// <summary>
        /// 所得税(B类)_年报
        /// </summary>
        public const string OD_SDS_NB_BCmd = "OD_SDS_NB_BCmd";

        /// <summary>
        /// 所得税(B类)_附送(国家重点扶持的公共基础设施项目企业所得税优惠事项报告表)
        /// </summary>
        public const string OD_SDS_NA_FZJGCmd = "OD_SDS_NA_FZJGCmd";

        /// <summary>
        /// 文化事业建设费
        /// </summary>
        public const string OD_WHSYCmd = "OD_WHSYCmd";

        /// <summary>
        /// 文化事业建设费(快速申报)
        /// </summary>
        public const string OD_WHSYKJCmd = "OD_WHSYKJCmd";

        /// <summary>
        /// 附加税、地方税(费)
        /// <para>城市维护建设税、教育费附加、地方教育费附加、堤围防护费、残疾人就业保障金、河道管理费、国际发展基金、水利工程建设基金、地方水利建设基金、水土保持补偿费、海域使用金(按比例计征)、城镇土地使用税、财产税、环境保护税、车船税</para>
        /// </summary>
        public const string OD_FQDZCmd = "OD_FQDZCmd";

        /// <summary>
        /// 印花税
        /// </summary>
        public const string OD_GLCmd = "OD_GLCmd";

        /// <summary>
        /// 在线申报_查看状态
        /// </summary>
        public const string OD_SB_ResultCmd = "OD_SB_ResultCmd";

        /// <summary>
        /// 增值税_抵扣
        /// </summary>
        public const string OD_ZZS_DQYCmd = "OD_ZZS_DQYCmd";

        /// <summary>
        /// 增值税_红字
        /// </summary>
        public const string OD_ZZS_HZCmd = "OD_ZZS_HZCmd";

        /// <summary>
        /// 信息类_代扣清单
        /// </summary>
        public const string OD_HG23_DKQDCmd = "OD_HG23_DKQDCmd";

        /// <summary>
        /// 信息类_集中修正
        /// </summary>
        public const string OD_HG23_JHXZCmd = "OD_HG23_JHXZCmd";

        /// <summary>
        /// 信息类_投资收取方
        /// </summary>
        public const string OD_HG23_TZSQRCmd = "OD_HG23_TZSQRCmd";

        /// <summary>
        /// 财务类_一般企业财务报表
        /// </summary>
        public const string OD_CW_YBQYCmd = "OD_CW_YBQYCmd";

        /// <summary>
        /// 财务类_小企业财务报表
        /// </summary>
        public const string OD_CW_XQYCmd = "OD_CW_XQYCmd";

        /// <summary>
        /// 财务类_非盈利组织财务报表
        /// </summary>
        public const string OD_CW_FZCmd = "OD_CW_FZCmd";

        /// <summary>
        /// 财务类_银行财务报表
        /// </summary>
        public const string OD_CW_YHCmd = "OD_CW_YHCmd";

        /// <summary>
        /// 财务类_证券公司财务报表
        /// </summary>
        public const string OD_CW_ZQCmd = "OD_CW_ZQCmd";

        /// <summary>
        /// 财务类_保险公司财务报表
        /// </summary>
        public const string OD_CW_BXCmd = "OD_CW_BXCmd";

        /// <summary>
        /// 财务类_担保企业财务报表
        /// </summary>
        public const string OD_CW_DBCmd = "OD_CW_DBCmd";

        /// <summary>
        /// 财务类_商业银行资本充足率情况表
        /// </summary>
        public const string OD_CW_SYCmd = "OD_CW_SYCmd";

        /// <summary>
        /// 清册申报
        /// </summary>
        public const string ODFxQingceCmd = "ODFxQingceCmd";


        /// <summary>
        /// 基金缓缴
        /// </summary>
        public const string OD_JK_JkqqCmd = "OD_JK_JkqqCmd";
        /// <summary>
        /// 无欠申报
        /// </summary>
        public const string OD_WQ_WQSJCXCmd = "OD_WQ_WQSJCXCmd";

        #endregion

        #region 发票预约
        /// <summary>
        /// 申请
        /// </summary>
        public const string QT_ReqApplyCmd = "QT_ReqApplyCmd";

        /// <summary>
        /// 已预约未审核查询
        /// </summary>
        public const string QT_UnfinishedCmd = "QT_UnfinishedCmd";

        /// <summary>
        /// 发票预约流程性文字
        /// </summary>
        public const string QT_FpyjCmd = "QT_FpyjCmd";

        /// <summary>
        /// 快捷受理
        /// </summary>
        public const string KT_ZDSYCmd = "KT_ZDSYCmd";

        /// <summary>
        /// 委托代征预约
        /// </summary>
        public const string KT_WTDZCmd = "KT_WTDZCmd";

        #endregion

        #endregion

        #region 在线审核
        /// <summary>
        /// 在线审核上级节点
        /// </summary>
        public const string OVBootTreeCmd = "OVBootTreeCmd";
        /// <summary>
        /// 在线审核程序集路径
        /// </summary>
        public const string OnlineVerifyCmd = "OnlineVerifyCmd";
        /// <summary>
        /// 增值税 _扫描录入
        /// </summary>
        public const string OV_ZZ_InputByScanCmd = "OV_ZZ_InputByScanCmd";
        /// <summary>
        /// 增值税_手工录入
        /// </summary>
        public const string OV_ZZ_InputByHandCmd = "OV_ZZ_InputByHandCmd";
        /// <summary>
        /// 增值税_导出
        /// </summary>
        public const string OV_ZZ_ExportCmd = "OV_ZZ_ExportCmd";
        /// <summary>
        /// 增值税_接收
        /// </summary>
        public const string OV_ZZ_ReceiveCmd = "OV_ZZ_ReceiveCmd";
        /// <summary>
        /// 增值税_恢复
        /// </summary>
        public const string OV_ZZ_RecoverCmd = "OV_ZZ_RecoverCmd";
        /// <summary>
        /// 增值税_历史查询
        /// </summary>
        public const string OV_ZZ_SearchCmd = "OV_ZZ_SearchCmd";
        /// <summary>
        /// 增值税_网络历史查询
        /// </summary>
        public const string OV_ZZ_NetSearchCmd = "OV_ZZ_NetSearchCmd";
        /// <summary>
        /// 预算管理 _扫描录入
        /// </summary>
        public const string OV_YS_InputByScanCmd = "OV_YS_InputByScanCmd";
        /// <summary>
        /// 预算管理 _手工录入
        /// </summary>
        public const string OV_YS_InputByHandCmd = "OV_YS_InputByHandCmd";
        /// <summary>
        /// 预算管理 _审批
        /// </summary>
        public const string OV_YS_VerifyCmd = "OV_YS_VerifyCmd";
        /// <summary>
        /// 预算管理 _查询
        /// </summary>
        public const string OV_YS_SearchCmd = "OV_YS_SearchCmd";
        #endregion

        #region 发票开具
        /// <summary>
        /// OIBootTreeCmd
        /// </summary>
        public const string OIBootTreeCmd = "OIBootTreeCmd";
        /// <summary>
        /// OnlineInvoiceCmd
        /// </summary>
        public const string OnlineInvoiceCmd = "OnlineInvoiceCmd";
        /// <summary>
        /// 增票申请_Web
        /// </summary>
        public const string OI_WebCmd = "OI_WebCmd";
        /// <summary>
        ///增票登录
        /// </summary>
        public const string OI_LoginCmd = "OI_LoginCmd";
        /// <summary>
        /// 增票开具列表
        /// </summary>
        public const string OI_FpkjlbCmd = "OI_FpkjlbCmd";
        /// <summary>
        /// 增票购买_导入
        /// </summary>
        public const string OI_Fpgl_GmfpdrCmd = "OI_Fpgl_GmfpdrCmd";
        /// <summary>
        /// 增票管理_发票维护
        /// </summary>
        public const string OI_Fpgl_FpfpwhCmd = "OI_Fpgl_FpfpwhCmd";
        /// <summary>
        /// 增票管理_发票缓存维护
        /// </summary>
        public const string OI_Fpgl_FphbwhCmd = "OI_Fpgl_FphbwhCmd";
        /// <summary>
        /// 发票走失与拥残
        /// </summary>
        public const string OI_Fpgl_FpzfychCmd = "OI_Fpgl_FpzfychCmd";
        /// <summary>
        /// 增票管理_发票比对
        /// </summary>
        public const string OI_Fpgl_FpbdCmd = "OI_Fpgl_FpbdCmd";
        /// <summary>
        /// 增票管理_发票校准
        /// </summary>
        public const string OI_Fpgl_FpjzCmd = "OI_Fpgl_FpjzCmd";
        /// <summary>
        /// 增票管理_进账清单查询与作废
        /// </summary>
        public const string OI_Fpgl_JzqdcxyzfCmd = "OI_Fpgl_JzqdcxyzfCmd";
        /// <summary>
        /// 增票查询统计_统计查询
        /// </summary>
        public const string OI_Cxtj_FpkjtjCmd = "OI_Cxtj_FpkjtjCmd";
        /// <summary>
        /// 增票查询统计_统计通知
        /// </summary>
        public const string OI_Cxtj_FpkjtzCmd = "OI_Cxtj_FpkjtzCmd";
        /// <summary>
        /// 系统维护_差异客户维护
        /// </summary>
        public const string OI_Xtwh_CykhwhCmd = "OI_Xtwh_CykhwhCmd";
        /// <summary>
        /// 系统维护_交易项目维护
        /// </summary>
        public const string OI_Xtwh_JyxmwhCmd = "OI_Xtwh_JyxmwhCmd";
        /// <summary>
        /// 系统维护_开票员维护
        /// </summary>
        public const string OI_Xtwh_KpywhCmd = "OI_Xtwh_KpywhCmd";
        /// <summary>
        /// 系统维护_编制维护
        /// </summary>
        public const string OI_Xtwh_BzwhCmd = "OI_Xtwh_BzwhCmd";
        /// <summary>
        /// 系统维护_打印序列维护
        /// </summary>
        public const string OI_Xtwh_DywhCmd = "OI_Xtwh_DywhCmd";

        #endregion

        #region 风险分析
        /// <summary>
        /// TD
        /// </summary>
        public const string TaxDiscCmd = "TaxDiscCmd";
        /// <summary>
        /// TD根
        /// </summary>
        public const string TDBootTreeCmd = "TDBootTreeCmd";
        /// <summary>
        /// TD初始
        /// </summary>
        public const string TDWelcomeCmd = "TDWelcomeCmd";



        /// <summary>
        /// RA根
        /// </summary>
        public const string RABootTreeCmd = "RABootTreeCmd";
        /// <summary>
        /// RA加载子模块
        /// </summary>
        public const string RiskAnalysisCmd = "RiskAnalysisCmd";
        /// <summary>
        /// 所得税预警
        /// </summary>
        public const string RA_RP_SDCmd = "RA_RP_SDCmd";
        /// <summary>
        /// 增值税预警
        /// </summary>
        public const string RA_RP_ZZCmd = "RA_RP_ZZCmd";
        /// <summary>
        /// 增值税统计
        /// </summary>
        public const string RA_TJ_ZZCmd = "RA_TJ_ZZCmd";
        /// <summary>
        /// 所得税（月）
        /// </summary>
        public const string RA_TJ_SD_YCmd = "RA_TJ_SD_YCmd";
        /// <summary>
        /// 所得税（季）
        /// </summary>
        public const string RA_TJ_SD_JCmd = "RA_TJ_SD_JCmd";
        /// <summary>
        /// 所得税（年）
        /// </summary>
        public const string RA_TJ_SD_NCmd = "RA_TJ_SD_NCmd";
        /// <summary>
        /// 所得税（全部）
        /// </summary>
        public const string RA_TJ_SD_AllCmd = "RA_TJ_SD_AllCmd";
        #endregion

        #region 财务往来

        /// <summary>
        /// 根节点
        /// </summary>
        public const string FEBootTreeCmd = "FEBootTreeCmd";
        /// <summary>
        /// 核心命令
        /// </summary>
        public const string FinanceExchangeCmd = "FinanceExchangeCmd";


        /// <summary>
        /// 核心
        /// </summary>
        public const string FEExchangeHXCmd = "FEExchangeHXCmd";
        /// <summary>
        /// 金蝶
        /// </summary>
        public const string FEExchangeJDCmd = "FEExchangeJDCmd";
        /// <summary>
        /// 用友
        /// </summary>
        public const string FEExchangeYYCmd = "FEExchangeYYCmd";
        /// <summary>
        /// 一般企业财务报表
        /// </summary>
        public const string FE_CW_YBQYCmd = "FE_CW_YBQYCmd";
        /// <summary>
        /// 小企业财务报表
        /// </summary>
        public const string FE_CW_XQYCmd = "FE_CW_XQYCmd";
        /// <summary>
        /// 非盈利组织财务报表
        /// </summary>
        public const string FE_CW_FZCmd = "FE_CW_FZCmd";
        /// <summary>
        /// 银行财务报表
        /// </summary>
        public const string FE_CW_YHCmd = "FE_CW_YHCmd";
        /// <summary>
        /// 证券公司财务报表
        /// </summary>
        public const string FE_CW_ZQCmd = "FE_CW_ZQCmd";
        /// <summary>
        /// 保险公司财务报表
        /// </summary>
        public const string FE_CW_BXCmd = "FE_CW_BXCmd";
        /// <summary>
        /// 担保企业财务报表
        /// </summary>
        public const string FE_CW_DBCmd = "FE_CW_DBCmd";
        #endregion

        #region 电子文档

        /// <summary>
        /// 根节点
        /// </summary>
        public const string EDBootTreeCmd = "EDBootTreeCmd";
        /// <summary>
        /// 电子文档加载子模块
        /// </summary>
        public const string ElecDocumentCmd = "ElecDocumentCmd";
        #endregion

        #region 快捷缴款
        /// <summary>
        /// 快捷申报加载子模块
        /// </summary>
        public const string KeyTaxCmd = "KeyTaxCmd";
        /// <summary>
        /// 快捷申报根节点
        /// </summary>
        public const string KTBootTreeCmd = "KTBootTreeCmd";
        /// <summary>
        /// 快捷申报初始
        /// </summary>
        public const string KTWelcomeCmd = "KTWelcomeCmd";
        #endregion

        #region 信息公告



        /// <summary>
        /// 根节点
        /// </summary>
        public const string LRBootTreeCmd = "LRBootTreeCmd";
        /// <summary>
        /// 公告__税务公告
        /// </summary>
        public const string KT_GG_BullitinCmd = "KT_GG_BullitinCmd";
        /// <summary>
        /// 版本_版本提醒
        /// </summary>
        public const string KT_BB_BBTXCmd = "KT_BB_BBTXCmd";
        /// <summary>
        /// 版本_税收大厂
        /// </summary>
        public const string KT_BB_SSDCCmd = "KT_BB_SSDCCmd";
        /// <summary>
        /// 审核_申报
        /// </summary>
        public const string KT_SH_SBCmd = "KT_SH_SBCmd";
        #endregion

        #region 法律法规
        /// <summary>
        /// 加载子模块
        /// </summary>
        public const string LawRuleCmd = "LawRuleCmd";

        /// <summary>
        /// 初始
        /// </summary>
        public const string LRWelcomeCmd = "LRWelcomeCmd";
        /// <summary>
        /// 法律法规内容
        /// </summary>
        public const string LR_ContentCmd = "LR_ContentCmd";
        /// <summary>
        /// 法律法规收藏夹
        /// </summary>
        public const string LR_FavoriteCmd = "LR_FavoriteCmd";
        /// <summary>
        /// 法律法规修订
        /// </summary>
        public const string LR_ReviseCmd = "LR_ReviseCmd";
        /// <summary>
        /// 法律法规web
        /// </summary>
        public const string LR_WebCmd = "LR_WebCmd";
        #endregion

        #region 三方协议

        /// <summary>
        /// 三方协议加载子模块
        /// </summary>
        public const string TaxAgentCmd = "TaxAgentCmd";
        /// <summary>
        /// 根节点
        /// </summary>
        public const string TABootTreeCmd = "TABootTreeCmd";
        /// <summary>
        /// 初始
        /// </summary>
        public const string TAWelcomeCmd = "TAWelcomeCmd";
        /// <summary>
        /// 纳税人变更
        /// </summary>
        public const string TAChangeNSRCmd = "TAChangeNSRCmd";
        /// <summary>
        /// 机构设置
        /// </summary>
        public const string TASys_CompCmd = "TASys_CompCmd";
        /// <summary>
        /// 用户机构设置
        /// </summary>
        public const string TASys_UserCompCmd = "TASys_UserCompCmd";
        /// <summary>
        /// 机构树
        /// </summary>
        public const string TASys_CompTreeCmd = "TASys_CompTreeCmd";
        /// <summary>
        /// 代理信息
        /// </summary>
        public const string TA_DL_InfoCmd = "TA_DL_InfoCmd";
        #endregion

        #region 系统设置

        /// <summary>
        /// 系统设置加载子模块
        /// </summary>
        public const string SystemSettingCmd = "SystemSettingCmd";
        /// <summary>
        /// 根节点
        /// </summary>
        public const string SSBootTreeCmd = "SSBootTreeCmd";
        /// <summary>
        /// 初始
        /// </summary>
        public const string SSWelcomeCmd = "SSWelcomeCmd";

        #endregion

        #region 系统

        /// <summary>
        /// 用户管理
        /// </summary>
        public const string Sys_UserCmd = "Sys_UserCmd";
        /// <summary>
        /// 数据管理
        /// </summary>
        public const string Sys_DataBaseCmd = "Sys_DataBaseCmd";
        /// <summary>
        /// 日志管理
        /// </summary>
        public const string Sys_LogCmd = "Sys_LogCmd";
        /// <summary>
        /// 版本管理
        /// </summary>
        public const string Sys_VersionCmd = "Sys_VersionCmd";
        /// <summary>
        /// 升级管理
        /// </summary>
        public const string Sys_UpdateCmd = "Sys_UpdateCmd";
        /// <summary>
        /// 帮助
        /// </summary>
        public const string Sys_HelpCmd = "Sys_HelpCmd";
        /// <summary>
        /// 关于
        /// </summary>
        public const string Sys_AboutCmd = "Sys_AboutCmd";
        #endregion

        #region 团队协作

        /// <summary>
        /// 加载子模块
        /// </summary>
        public const string TeamWorkCmd = "TeamWorkCmd";

        /// <summary>
        /// 根节点
        /// </summary>
        public const string TWBootTreeCmd = "TWBootTreeCmd";

        /// <summary>
        /// 初始
        /// </summary>
        public const string TWWelcomeCmd = "TWWelcomeCmd";
        /// <summary>
        /// 增值税集控
        /// </summary>
        public const string TW_OD_JK_ZZCmd = "TW_OD_JK_ZZCmd";
        /// <summary>
        /// 所得税集控
        /// </summary>
        public const string TW_OD_JK_SDCmd = "TW_OD_JK_SDCmd";
        /// <summary>
        /// 财务集控
        /// </summary>
        public const string TW_OD_JK_CWCmd = "TW_OD_JK_CWCmd";
        /// <summary>
        /// 增值税_红字_成品油调岀
        /// </summary>
        public const string TW_OD_HZ_ZZ_CDDCmd = "TW_OD_HZ_ZZ_CDDCmd";
        /// <summary>
        /// 增值税_红字_汇总上传
        /// </summary>
        public const string TW_OD_HZ_ZZ_HSCmd = "TW_OD_HZ_ZZ_HSCmd";
        /// <summary>
        /// 所得税_合伙企业_对外投资收益分配表
        /// </summary>
        public const string TW_OD_HZ_SD_PBCmd = "TW_OD_HZ_SD_PBCmd";
        /// <summary>
        /// 报表_查询
        /// </summary>
        public const string TW_OD_BB_QueryCmd = "TW_OD_BB_QueryCmd";
        /// <summary>
        /// 增值税_总局客户审核_查询
        /// </summary>
        public const string TW_OV_ZZ_TotalSearchCmd = "TW_OV_ZZ_TotalSearchCmd";
        /// <summary>
        /// 印花税_总局客户审核_查询
        /// </summary>
        public const string TW_OV_YS_TotalSearchCmd = "TW_OV_YS_TotalSearchCmd";
        /// <summary>
        /// 增值税_总局客户审核_点击查询
        /// </summary>
        public const string TW_OV_ZZ_HighSearchCmd = "TW_OV_ZZ_HighSearchCmd";
        #endregion

        #region 团队设置

        /// <summary>
        /// 加载子模块
        /// </summary>
        public const string TeamSettingCmd = "TeamSettingCmd";
        /// <summary>
        /// 纳税人变更
        /// </summary>
        public const string TSChangeNSRCmd = "TSChangeNSRCmd";
        /// <summary>
        /// 登录设置
        /// </summary>
        public const string TSSys_CompCmd = "TSSys_CompCmd";
        /// <summary>
        /// 模块控制
        /// </summary>
        public const string TSSys_AuthCmd = "TSSys_AuthCmd";
        /// <summary>
        /// 机构树
        /// </summary>
        public const string TSSys_CompTreeCmd = "TSSys_CompTreeCmd";
        /// <summary>
        /// 模块权限设置
        /// </summary>
        public const string TSSys_CompUserCmd = "TSSys_CompUserCmd";
        #endregion

        #region 电子影像

        /// <summary>
        /// 根节点
        /// </summary>
        public const string EIBootTreeCmd = "EIBootTreeCmd";

        /// <summary>
        /// 初始
        /// </summary>
        public const string EIWelcomeCmd = "EIWelcomeCmd";
        /// <summary>
        /// 加载影像管理模块
        /// </summary>
        public const string ElecImageCmd = "ElecImageCmd";
        /// <summary>
        /// 影像文件管理
        /// </summary>
        public const string EI_OVCmd = "EI_OVCmd";
        /// <summary>
        /// 影像文档缓存
        /// </summary>
        public const string EI_DocCmd = "EI_DocCmd";
        #endregion

        /// <summary>
        /// 票据考核
        /// </summary>
        public const string TicketRectCmd = "TicketRectCmd";

        #region 票据考核

        /// <summary>
        /// 根节点
        /// </summary>
        public const string TRBootTreeCmd = "TRBootTreeCmd";

        /// <summary>
        /// 初始
        /// </summary>
        public const string TRWelcomeCmd = "TRWelcomeCmd";
        /// <summary>
        /// 打印
        /// </summary>
        public const string TR_PrintCmd = "TR_PrintCmd";
        /// <summary>
        /// 查询
        /// </summary>
        public const string TR_QueryCmd = "TR_QueryCmd";
        /// <summary>
        /// 套打_查看
        /// </summary>
        public const string TR_MouldCmd = "TR_MouldCmd";
        /// <summary>
        /// 套打_文件夹
        /// </summary>
        public const string TR_Mould_FolderCmd = "TR_Mould_FolderCmd";

        /// <summary>
        /// 系统_打印方案
        /// </summary>
        public const string TR_Sys_PrintSlnCmd = "TR_Sys_PrintSlnCmd";

        /// <summary>
        /// 系统_增加票台
        /// </summary>
        public const string TR_Sys_ZhangtaoCmd = "TR_Sys_ZhangtaoCmd";
        #endregion

        #region 会计核算
        /// <summary>
        /// 根节点
        /// </summary>
        public const string TLBootTreeCmd = "TLBootTreeCmd";

        /// <summary>
        /// 初始
        /// </summary>
        public const string TLWelcomeCmd = "TLWelcomeCmd";

        #region 账务处理

        /// <summary>
        /// 录入
        /// </summary>
        public const string TL_Pz_EntCmd = "TL_Pz_EntCmd";
        /// <summary>
        /// 过渡凭证_结转
        /// </summary>
        public const string TL_CloseTransCmd = "TL_CloseTransCmd";
        /// <summary>
        /// 结账
        /// </summary>
        public const string TL_CloseCmd = "TL_CloseCmd";
        /// <summary>
        /// 审批_查看
        /// </summary>
        public const string TL_Pz_SchCmd = "TL_Pz_SchCmd";
        /// <summary>
        /// 总账
        /// </summary>
        public const string TL_Ldg_GenCmd = "TL_Ldg_GenCmd";
        /// <summary>
        /// 明细账
        /// </summary>
        public const string TL_Ldg_SubCmd = "TL_Ldg_SubCmd";
        /// <summary>
        /// 纳税申报
        /// </summary>
        public const string TL_Act_RemCmd = "TL_Act_RemCmd";

        #endregion

        #region 系统维护
        /// <summary>
        /// 账号_本企变更
        /// </summary>
        public const string TL_Set_ChangeCmd = "TL_Set_ChangeCmd";

        /// <summary>
        /// 新建_科目设置
        /// </summary>
        public const string TL_Set_CreateCmd = "TL_Set_CreateCmd";
        /// <summary>
        /// 导入_备份恢复
        /// </summary>
        public const string TL_Set_BackupCmd = "TL_Set_BackupCmd";
        /// <summary>
        /// 导入_数据恢复
        /// </summary>
        public const string TL_Set_RecoverCmd = "TL_Set_RecoverCmd";

        /// <summary>
        /// 数据导入
        /// </summary>
        public const string TL_ModInCmd = "TL_ModInCmd";
        /// <summary>
        /// 账户激活
        /// </summary>
        public const string TL_ActCmd = "TL_ActCmd";
        /// <summary>
        /// 欢迎界面
        /// </summary>
        public const string TL_InitCmd = "TL_InitCmd";
        /// <summary>
        /// 账套选项
        /// </summary>
        public const string TL_OptionCmd = "TL_OptionCmd";
        #endregion

        #region 报表分析

        /// <summary>
        /// 资产负债表
        /// </summary>
        public const string TL_CW_Xqy_ZcfzCmd = "TL_CW_Xqy_ZcfzCmd";
        /// <summary>
        /// 利润表
        /// </summary>
        public const string TL_CW_Xqy_LrCmd = "TL_CW_Xqy_LrCmd";
        /// <summary>
        /// 现金流量表
        /// </summary>
        public const string TL_CW_Xqy_XjllCmd = "TL_CW_Xqy_XjllCmd";

        #endregion

        #region 智能录入

        /// <summary>
        /// 账务处理
        /// </summary>
        public const string TL_Pz_ZnlrCmd = "TL_Pz_ZnlrCmd";

        #endregion

        #region 金税工程三期

        /// <summary>
        /// 金三申报信息查询
        /// </summary>
        public const string TL_GoldTaxThreePeriod_Cmd = "TL_GoldTaxThreePeriod_Cmd";
        /// <summary>
        /// 金税工程=三期学习中心
        /// </summary>
        public const string TL_LearningCenter_Cmd = "TL_LearningCenter_Cmd";
        #endregion

        #endregion

        #region 升级服务
        /// <summary>
        /// 地方升级
        /// </summary>
        public const string SystemUpdateCmd = "SystemUpdateCmd";
        /// <summary>
        /// 根节点
        /// </summary>
        public const string SUBootTreeCmd = "SUBootTreeCmd";
        #endregion

        #region 直报集控

        /// <summary>
        /// 根节点
        /// </summary>
        public const string DDBootTreeCmd = "DDBootTreeCmd";

        /// <summary>
        /// 直报集控加载子模块
        /// </summary>
        public const string DirectDeclareCmd = "DirectDeclareCmd";
        #endregion

        #region 集控

        /// <summary>
        /// 根节点
        /// </summary>
        public const string RCBootTreeCmd = "RCBootTreeCmd";

        /// <summary>
        /// 加载集控模块
        /// </summary>
        public const string RemoteCopyCmd = "RemoteCopyCmd";
        /// <summary>
        /// 反馈结果
        /// </summary>
        public const string DalnerenCmd = "DalnerenCmd";
        #endregion

        #region 房管办

        /// <summary>
        /// 根节点
        /// </summary>
        public const string FJBootTreeCmd = "FJBootTreeCmd";

        /// <summary>
        /// 初始
        /// </summary>
        public const string FJWelcomeCmd = "FJWelcomeCmd";
        /// <summary>
        /// 基础信息登记
        /// </summary>
        public const string FK_BuildingProjectRegisterCmd = "FK_BuildingProjectRegisterCmd";
        /// <summary>
        /// 基础信息修改
        /// </summary>
        public const string FK_BuildingProjectModifyCmd = "FK_BuildingProjectModifyCmd";
        /// <summary>
        /// 廉租房、公租房与经济适用房
        /// </summary>
        public const string FK_HousingAndLandRegisterCmd = "FK_HousingAndLandRegisterCmd";
        /// <summary>
        /// 修改
        /// </summary>
        public const string FK_HousingAndLandModifyCmd = "FK_HousingAndLandModifyCmd";

        /// <summary>
        /// 房源信息
        /// </summary>
        public const string FK_HousesSourceInfoCmd = "FK_HousesSourceInfoCmd";
        /// <summary>
        /// 销售明细信息
        /// </summary>
        public const string FK_SellDetailInfoCmd = "FK_SellDetailInfoCmd";
        /// <summary>
        /// 土地款发放信息
        /// </summary>
        public const string FK_GrantInfoCmd = "FK_GrantInfoCmd";
        /// <summary>
        /// 收取物业维修金/土地价款信息
        /// </summary>
        public const string FK_GatherInfoCmd = "FK_GatherInfoCmd";
        /// <summary>
        /// 工程形象进度
        /// </summary>
        public const string FK_ConstructProgressCmd = "FK_ConstructProgressCmd";

        /// <summary>
        /// 销售明细表
        /// </summary>
        public const string FK_SellDetailTableCmd = "FK_SellDetailTableCmd";
        /// <summary>
        /// 房源信息表
        /// </summary>
        public const string FK_HousesSourceTableCmd = "FK_HousesSourceTableCmd";
        /// <summary>
        /// 土地款发放表
        /// </summary>
        public const string FK_GrantInfoTableCmd = "FK_GrantInfoTableCmd";
        /// <summary>
        /// 收取物业维修款表
        /// </summary>
        public const string FK_GatherInfoTableCmd = "FK_GatherInfoTableCmd";
        /// <summary>
        /// 工程形象进度
        /// </summary>
        public const string FK_ConstructProgressTableCmd = "FK_ConstructProgressTableCmd";

        /// <summary>
        /// 保障性住房试点项目基础信息
        /// </summary>
        public const string FK_MainInfoQueryCmd = "FK_MainInfoQueryCmd";
        /// <summary>
        /// 商品房销售业务
        /// </summary>
        public const string FK_SellDetailQueryCmd = "FK_SellDetailQueryCmd";
        /// <summary>
        /// 房源信息
        /// </summary>
        public const string FK_HousesSourceQueryCmd = "FK_HousesSourceQueryCmd";
        /// <summary>
        /// 土地款发放信息
        /// </summary>
        public const string FK_GrantInfoQueryCmd = "FK_GrantInfoQueryCmd";
        /// <summary>
        /// 收取物业维修款
        /// </summary>
        public const string FK_GatherInfoQueryCmd = "FK_GatherInfoQueryCmd";
        /// <summary>
        /// 工程形象进度
        /// </summary>
        public const string FK_ConstructProgressQueryCmd = "FK_ConstructProgressQueryCmd";
        /// <summary>
        /// 项目缴款登记作废
        /// </summary>
        public const string FK_ProjectCancellationCmd = "FK_ProjectCancellationCmd";
        /// <summary>
        /// 收取归集手续费
        /// </summary>
        public const string FK_DsfJAProjectExtracttionCmd = "FK_DsfJAProjectExtracttionCmd";
        /// <summary>
        /// 经济适用房缴款登记作废
        /// </summary>
        public const string FK_JaProjectCancellationCmd = "FK_JaProjectCancellationCmd";
        /// <summary>
        /// 经济适用房试点项目基础信息
        /// </summary>
        public const string FK_JAMainInfoQueryCmd = "FK_JAMainInfoQueryCmd";
        /// <summary>
        /// 保障房项目变更查询
        /// </summary>
        public const string FK_MainBgInfoQueryCmd = "FK_MainBgInfoQueryCmd";
        /// <summary>
        /// 经适房项目变更查询
        /// </summary>
        public const string FK_JAMainBgInfoQueryCmd = "FK_JAMainBgInfoQueryCmd";
        #endregion

        #region 增值税发票管理

        /// <summary>
        /// 发票预约
        /// </summary>
        public const string FpyyCmd = "FpyyCmd";

        /// <summary>
        /// 根节点
        /// </summary>
        public const string FPBootTreeCmd = "FPBootTreeCmd";

        /// <summary>
        /// 初始
        /// </summary>
        public const string FPWelcomeCmd = "FPWelcomeCmd";
        /// <summary>
        /// 领购用票_发票信息
        /// </summary>
        public const string FP_InfoCmd = "FP_InfoCmd";
        /// <summary>
        /// 领购用票_印鉴卡
        /// </summary>
        public const string FP_YJCmd = "FP_YJCmd";
        /// <summary>
        /// 领购用票_丢失发票证明
        /// </summary>
        public const string FP_SKYJCmd = "FP_SKYJCmd";
        /// <summary>
        /// 领购用票_临时停用发票统计表
        /// </summary>
        public const string FP_JCCmd = "FP_JCCmd";
        /// <summary>
        /// 领购用票_票库账户互查
        /// </summary>
        public const string FP_HJQueryCmd = "FP_HJQueryCmd";
        /// <summary>
        /// 领购用票_购票
        /// </summary>
        public const string FP_BuyCmd = "FP_BuyCmd";
        /// <summary>
        /// 领购用票_日常开票
        /// </summary>
        public const string FP_MakeOutCmd = "FP_MakeOutCmd";
        /// <summary>
        /// 领购用票_日常开票(通用发票)
        /// </summary>
        public const string FP_GeneralMakeOutCmd = "FP_GeneralMakeOutCmd";
        /// <summary>
        /// 领购用票_冲红发票
        /// </summary>
        public const string FP_MakeOutDeductCmd = "FP_MakeOutDeductCmd";
        /// <summary>
        /// 领购用票_冲红发票(通用发票)
        /// </summary>
        public const string FP_GeneralMakeOutDeductCmd = "FP_GeneralMakeOutDeductCmd";
        /// <summary>
        /// 领购用票_章证单
        /// </summary>
        public const string FP_BillCheckCmd = "FP_BillCheckCmd";
        /// <summary>
        /// 领购用票_章证单_退回
        /// </summary>
        public const string FP_BillCheckReturnCmd = "FP_BillCheckReturnCmd";
        /// <summary>
        /// 领购用票_临时提高单次请领数量限额
        /// </summary>
        public const string FP_NumericalCeilingApplyCmd = "FP_NumericalCeilingApplyCmd";
        /// <summary>
        /// 查询统计_退回
        /// </summary>
        public const string FP_NumericalCeilingApplyReturnCmd = "FP_NumericalCeilingApplyReturnCmd";
        #endregion

        /// <summary>
        /// 基础信息模块
        /// </summary>
        public const string FoundationInfomationModuleCmd = "FoundationInfomationModuleCmd";

        #region 基础信息

        /// <summary>
        /// 根节点
        /// </summary>
        public const string FIBootTreeCmd = "FIBootTreeCmd";
        /// <summary>
        /// 登记信息
        /// </summary>
        public const string FI_DJXXCmd = "FI_DJXXCmd";
        /// <summary>
        /// 委托代征人信息
        /// </summary>
        public const string FI_SFZRDCmd = "FI_SFZRDCmd";
        /// <summary>
        /// 减免信息登记
        /// </summary>
        public const string FI_JMInfoCmd = "FI_JMInfoCmd";
        /// <summary>
        /// 印鉴卡片
        /// </summary>
        public const string FI_YJInfoCmd = "FI_YJInfoCmd";
        /// <summary>
        /// 发票库存信息
        /// </summary>
        public const string FI_FPStockCmd = "FI_FpStockCmd";
        /// <summary>
        /// 增值税专票认定
        /// </summary>
        public const string FI_ZGRDCmd = "FI_ZGRDCmd";
        #endregion

        /// <summary>
        /// 税源管理模块
        /// </summary>
        public const string TaxManagementModuleCmd = "TaxManagementModuleCmd";

        #region 税源管理

        /// <summary>
        /// 根节点
        /// </summary>
        public const string TMBootTreeCmd = "TMBootTreeCmd";
        /// <summary>
        /// 税源管理_变更信息
        /// </summary>
        public const string TM_TaxChangeCmd = "TM_TaxChangeCmd";
        /// <summary>
        /// 税源管理_停业
        /// </summary>
        public const string TM_TaxStopCmd = "TM_TaxStopCmd";
        /// <summary>
        /// 税源管理_复业
        /// </summary>
        public const string TM_TaxResumeCmd = "TM_TaxResumeCmd";
        /// <summary>
        /// 税源管理_注销
        /// </summary>
        public const string TM_TaxDestroyCmd = "TM_TaxDestroyCmd";
        /// <summary>
        /// 税源管理_存款账户
        /// </summary>
        public const string TM_TaxSaveReportCmd = "TM_TaxSaveReportCmd";
        /// <summary>
        /// 税源管理_外出报验
        /// </summary>
        public const string TM_TaxMergeReportCmd = "TM_TaxMergeReportCmd";
        /// <summary>
        /// 税源管理_分支机构登记
        /// </summary>
        public const string TM_TaxForBusinessCmd = "TM_TaxForBusinessCmd";
        /// <summary>
        /// 税源管理_分支机构注销
        /// </summary>
        public const string TM_TaxBusinessCancelCmd = "TM_TaxBusinessCancelCmd";
        /// <summary>
        /// 税源管理_经营地点报验
        /// </summary>
        public const string TM_TaxAddressRecordCmd = "TM_TaxAddressRecordCmd";
        /// <summary>
        /// 税源管理_联系信息
        /// </summary>
        public const string TM_TaxCultureCmd = "TM_TaxCultureCmd";
        /// <summary>
        /// 税源管理_一般缴款书打印
        /// </summary>
        public const string TM_TaxCrossregionalCmd = "TM_TaxCrossregionalCmd";
        /// <summary>
        /// 生成缴款书
        /// </summary>
        public const string TM_TaxCancellationCmd = "TM_TaxCancellationCmd";
        /// <summary>
        /// 已征入库缴款书
        /// </summary>
        public const string TM_TaxYBSimpleCmd = "TM_TaxYBSimpleCmd";
        /// <summary>
        /// 办理进度查询
        /// </summary>
        public const string TM_ProgressQueryCmd = "TM_ProgressQueryCmd";
        /// <summary>
        /// 通知书打印及状态查询
        /// </summary>
        public const string TM_NoticeQueryCmd = "TM_NoticeQueryCmd";
        /// <summary>
        /// 纳税人资料（增值税一般纳税人、增值税小规模纳税人、印花税）
        /// </summary>
        public const string TM_TaxTaxpayerCmd = "TM_TaxTaxpayerCmd";
        /// <summary>
        /// 纳税人资料
        /// </summary>
        public const string TM_TaxreliefsCmd = "TM_TaxreliefsCmd";
        /// <summary>
        /// 一般纳税人
        /// </summary>
        public const string TM_TaxordinarypayerCmd = "TM_TaxordinarypayerCmd";
        /// <summary>
        /// '增值税、消费税免抵调残留费用转出申请表
        /// </summary>
        public const string TM_TaxYQSBSQCmd = "TM_TaxYQSBSQCmd";
        /// <summary>
        /// 外商投资企业和外国企业延期清算所得税申报表
        /// </summary>
        public const string TM_TaxYQJNSKSQCmd = "TM_TaxYQJNSKSQCmd";

        /// <summary>
        /// 财务人员
        /// </summary>
        public const string TM_FinancialrecordCmd = "TM_FinancialrecordCmd";
        /// <summary>
        /// 跨区域经营税源转移情况报告表
        /// </summary>
        public const string TM_TaxCrossRegionalInspection = "TM_TaxCrossRegionalInspection";
        /// <summary>
        /// 跨区域经营延期
        /// </summary>
        public const string TM_TaxCrossregionaldelay = "TM_TaxCrossregionaldelay";
        /// <summary>
        /// 三方协议
        /// </summary>
        public const string TM_TaxThreepartyagreement = "TM_TaxThreepartyagreement";
        /// <summary>
        /// 税务登记证信息
        /// </summary>
        public const string TM_CX_SWDJXXCmd = "TM_CX_SWDJXXCmd";
        /// <summary>
        /// 变更信息
        /// </summary>
        public const string TM_CX_BGDJXXCmd = "TM_CX_BGDJXXCmd";
        /// <summary>
        /// 开票限额核定情况
        /// </summary>
        public const string TM_CX_SZHDCmd = "TM_CX_SZHDCmd";
        /// <summary>
        /// 所得税核定情况
        /// </summary>
        public const string TM_CX_SDSHDCmd = "TM_CX_SDSHDCmd";
        /// <summary>
        /// 票种核定情况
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
        /// 文书送达信息_已送达
        /// </summary>
        public const string TM_CX_WKWSZCmd = "TM_CX_WKWSZCmd";
        /// <summary>
        /// 文书送达信息_送达查询
        /// </summary>
        public const string TM_CX_WKWSZCXCmd = "TM_CX_WKWSZCXCmd";
        /// <summary>
        /// 送达文书维护
        /// </summary>
        public const string TM_CX_WKWSZCYCmd = "TM_CX_WKWSZCYCmd";

        #endregion

        #region 纳税人个性化服务

        /// <summary>
        /// 根节点
        /// </summary>
        public const string IPIBootTreeCmd = "IPIBootTreeCmd";
        /// <summary>
        /// 纳税人个性化服务模块
        /// </summary>
        public const string ImposePayInteractiveModuleCmd = "ImposePayInteractiveModuleCmd";
        /// <summary>
        /// 纳税咨询
        /// </summary>
        public const string IPI_ConSultCmd = "IPI_ConSultCmd";
        /// <summary>
        /// 税费申报日历
        /// </summary>
        public const string IPI_CalendarCmd = "IPI_CalendarCmd";
        /// <summary>
        /// 计算器
        /// </summary>
        public const string IPI_CalculatorCmd = "IPI_CalculatorCmd";
        /// <summary>
        /// 下载中心
        /// </summary>
        public const string IPI_DownLoadCmd = "IPI_DownLoadCmd";
        #endregion

        #region 税源监控

        /// <summary>
        /// 根节点
        /// </summary>
        public const string TSBootTreeCmd = "TSBootTreeCmd";

        /// <summary>
        /// 营业税数据
        /// </summary>
        public const string TS_YINGYSCmd = "TS_YINGYSCmd";
        /// <summary>
        /// 城建税数据
        /// </summary>
        public const string TS_CJSCmd = "TS_CJSCmd";

        /// <summary>
        /// 印花税数据
        /// </summary>
        public const string TS_YHSCmd = "TS_YHSCmd";
        /// <summary>
        /// 房产税数据
        /// </summary>
        public const string TS_FCSCmd = "TS_FCSCmd";
        /// <summary>
        /// 土地使用税数据
        /// </summary>
        public const string TS_TDSYSCmd = "TS_TDSYSCmd";
        /// <summary>
        /// 土地增值税数据
        /// </summary>
        public const string TS_TDZZSCmd = "TS_TDZZSCmd";
        /// <summary>
        /// 车船税数据
        /// </summary>
        public const string TS_CCSCmd = "TS_CCSCmd";
        /// <summary>
        /// 车船税代库待征数据
        /// </summary>
        public const string TS_CCSDKDJCmd = "TS_CCSDKDJCmd";
        /// <summary>
        /// 资源税数据
        /// </summary>
        public const string TS_ZYSCmd = "TS_ZYSCmd";
        /// <summary>
        /// 烟叶税数据
        /// </summary>
        public const string TS_YANYSCmd = "TS_YANYSCmd";
        /// <summary>
        /// 耕地占用税数据
        /// </summary>
        public const string TS_GDZYSCmd = "TS_GDZYSCmd";
        /// <summary>
        /// 契税数据
        /// </summary>
        public const string TS_QSCmd = "TS_QSCmd";
        /// <summary>
        /// 文化事业建设费数据
        /// </summary>
        public const string TS_WHSYJSFCmd = "TS_WHSYJSFCmd";
        /// <summary>
        /// 体育事业费数据
        /// </summary>
        public const string TS_TYSBCmd = "TS_TYSBCmd";
        /// <summary>
        /// 残疾人保障金数据
        /// </summary>
        public const string TS_CBJCmd = "TS_CBJCmd";
        /// <summary>
        /// 委托代征预约数据
        /// </summary>
        public const string TS_WTDZCmd = "TS_WTDZCmd";
        /// <summary>
        /// 登记信息
        /// </summary>
        public const string TS_DKDJCmd = "TS_DKDJCmd";
        /// <summary>
        /// 所得税_企业所得税A类_月报
        /// </summary>
        public const string TS_SDS_YB_ACmd = "TS_SDS_YB_ACmd";
        /// <summary>
        /// 所得税_企业所得税A类_月报_固定资产加速折旧明细
        /// </summary>
        public const string TS_SD_A_Y_GDZCCmd = "TS_SD_A_Y_GDZCCmd";
        /// <summary>
        /// 所得税_企业所得税A类_季报
        /// </summary>
        public const string TS_SDS_JB_ACmd = "TS_SDS_JB_ACmd";
        /// <summary>
        /// 所得税_企业所得税A类_季报_固定资产加速折旧明细表
        /// </summary>
        public const string TS_SD_A_J_GDZCCmd = "TS_SD_A_J_GDZCCmd";
        /// <summary>
        /// 所得税_企业所得税A类_年报
        /// </summary>
        public const string TS_SDS_NB_ACmd = "TS_SDS_NB_ACmd";
        /// <summary>
        /// 所得税_所得税企业所得税A类_年报附表
        /// </summary>
        public const string TS_SD_A_NCmd = "TS_SD_A_NCmd";
        /// <summary>
        /// 所得税_企业所得税B类_月报
        /// </summary>
        public const string TS_SDS_YB_BCmd = "TS_SDS_YB_BCmd";
        /// <summary>
        /// 所得税_企业所得税B类_季报
        /// </summary>
        public const string TS_SDS_JB_BCmd = "TS_SDS_JB_BCmd";
        /// <summary>
        /// 所得税_企业所得税B类_年报
        /// </summary>
        public const string TS_SDS_NB_BCmd = "TS_SDS_NB_BCmd";
        /// <summary>
        /// 所得税_企业所得税B类_附送(国家重点扶持的公共基础设施项目企业所得税优惠事项报告表)
        /// </summary>
        public const string TS_SDS_NA_FZJGCmd = "TS_SDS_NA_FZJGCmd ";
        /// <summary>
        /// 财务_小企业财务报表（企会小03表）
        /// </summary>
        public const string TS_CW_XQYCmd = "TS_CW_XQYCmd";
        /// <summary>
        /// 财务_一般企业财务报表
        /// </summary>
        public const string TS_CW_YBQYCmd = "TS_CW_YBQYCmd";
        /// <summary>
        /// 财务_非盈利组织财务报表
        /// </summary>
        public const string TS_CW_FZCmd = "TS_CW_FZCmd";
        /// <summary>
        /// 财务_银行财务报表
        /// </summary>
        public const string TS_CW_YHCmd = "TS_CW_YHCmd";
        /// <summary>
        /// 财务_证券公司财务报表
        /// </summary>
        public const string TS_CW_ZQCmd = "TS_CW_ZQCmd";
        /// <summary>
        /// 财务_保险公司财务报表
        /// </summary>
        public const string TS_CW_BXCmd = "TS_CW_BXCmd";
        /// <summary>
        /// 财务_商业银行资本充足率情况表
        /// </summary>
        public const string TS_CW_SYCmd = "TS_CW_SYCmd";
        /// <summary>
        /// 财务_担保企业财务报表
        /// </summary>
        public const string TS_CW_DBCmd = "TS_CW_DBCmd";
        /// <summary>
        /// 财务_其他企业
        /// </summary>
        public const string TS_CW_GTCmd = "TS_CW_GTCmd";
        /// <summary>
        /// 财务_农民合作社财务报表
        /// </summary>
        public const string TS_CW_NMHZSCmd = "TS_CW_NMHZSCmd";
        /// <summary>
        /// 财务_企业会计制度_资产负债表
        /// </summary>
        public const string TS_CW_QYKJZDCmd = "TS_CW_QYKJZDCmd";
        /// <summary>
        /// 财务_科技企业会计制度_商业、工业
        /// </summary>
        public const string TS_CW_KJZZ_SYCmd = "TS_CW_KJZZ_SYCmd";
        /// <summary>
        /// 财务_科技企业会计制度_证券行业
        /// </summary>
        public const string TS_CW_KJZZ_ZQCmd = "TS_CW_KJZZ_ZQCmd";
        /// <summary>
        /// 财务_科技企业会计制度_保险行业
        /// </summary>
        public const string TS_CW_KJZZ_BXCmd = "TS_CW_KJZZ_BXCmd";
        /// <summary>
        /// 财务_科技企业会计制度_登记行业
        /// </summary>
        public const string TS_CW_KJZZ_DDCmd = "TS_CW_KJZZ_DDCmd";
        /// <summary>
        /// 财务_科技企业会计制度_担保行业
        /// </summary>
        public const string TS_CW_KJZZ_DBCmd = "TS_CW_KJZZ_DBCmd";
        /// <summary>
        /// 财务_小企业会计准则_资产负债表
        /// </summary>
        public const string TS_CW_QYKJZD_MHCmd = "TS_CW_QYKJZD_MHCmd";
        /// <summary>
        /// 财务_小企业会计准则_保险企业
        /// </summary>
        public const string TS_CW_QYKJZD_BXCmd = "TS_CW_QYKJZD_BXCmd";
        /// <summary>
        /// 财务_金融企业会计准则_银监会
        /// </summary>
        public const string TS_CW_HYKJZD_YSCmd = "TS_CW_HYKJZD_YSCmd";
        /// <summary>
        /// 财务_小企业会计准则_保监会
        /// </summary>
        public const string TS_CW_QYKJZD_KCCmd = "TS_CW_QYKJZD_KCCmd";
        /// <summary>
        /// 财务_管理费用\制造费用\营业费用报表(联动)
        /// </summary>
        public const string TS_CW_MJFYLCmd = "TS_CW_MJFYLCmd";
        /// <summary>
        /// 财务_纳税人企码账目信息
        /// </summary>
        public const string TS_CW_ZXXXCmd = "TS_CW_ZXXXCmd";
        /// <summary>
        /// 财务_纳税人企业股东账目信息
        /// </summary>
        public const string TS_CW_GDXXCmd = "TS_CW_GDXXCmd";
        /// <summary>
        /// 财务_会计科目对应信息
        /// </summary>
        public const string TS_CW_KJZD_YYCmd = "TS_CW_KJZD_YYCmd";
        /// <summary>
        /// 财务_事业单位会计制度_科研事业单位资产负债表
        /// </summary>
        public const string TS_CW_SYDWKJZD_KXCmd = "TS_CW_SYDWKJZD_KXCmd";
        /// <summary>
        /// 财务_事业单位会计制度_除高校外的事业单位资产负债表
        /// </summary>
        public const string TS_CW_SYDWKJZD_CHCmd = "TS_CW_SYDWKJZD_CHCmd";
        /// <summary>
        /// 财务_事业单位会计制度_高校
        /// </summary>
        public const string TS_CW_SYDWKJZD_GBCmd = "TS_CW_SYDWKJZD_GBCmd";
        /// <summary>
        /// 财务_事业单位会计制度_医院
        /// </summary>
        public const string TS_CW_SYDWKJZD_TYCmd = "TS_CW_SYDWKJZD_TYCmd";
        /// <summary>
        /// 财务_事业单位会计制度_文物
        /// </summary>
        public const string TS_CW_SYDWKJZD_WWCmd = "TS_CW_SYDWKJZD_WWCmd";
        /// <summary>
        /// 财务_事业单位会计制度_人口计划生育
        /// </summary>
        public const string TS_CW_SYDWKJZD_RKJHCmd = "TS_CW_SYDWKJZD_RKJHCmd";
        /// <summary>
        /// 财务_事业单位会计制度_基础教育
        /// </summary>
        public const string TS_CW_SYDWKJZD_WHCmd = "TS_CW_SYDWKJZD_WHCmd";
        /// <summary>
        /// 财务_农村集体经济组织会计制度
        /// </summary>
        public const string TS_CW_KJZD_NCJTCmd = "TS_CW_KJZD_NCJTCmd";
        /// <summary>
        /// 财务_农民专业合作社会计报表_资产负债表(民合资产负债表)
        /// </summary>
        public const string TS_CW_JRQYKJ_ZCGLCmd = "TS_CW_JRQYKJ_ZCGLCmd";
        /// <summary>
        /// 财务_供热企业会计报表
        /// </summary>
        public const string TS_CW_JRQYKJ_KGJTCmd = "TS_CW_JRQYKJ_KGJTCmd";
        /// <summary>
        /// 财务_存本基金会计报表
        /// </summary>
        public const string TS_CW_KJZD_CPJGCmd = "TS_CW_KJZD_CPJGCmd";
        /// <summary>
        /// 申报信息查询
        /// </summary>
        public const string TS_SBSBCmd = "TS_SBSBCmd";
        /// <summary>
        /// 其他申报信息查询
        /// </summary>
        public const string TS_QTSBSBCmd = "TS_QTSBSBCmd";
        /// <summary>
        /// 征期计划查询
        /// </summary>
        public const string TS_SBJHCXCmd = "TS_SBJHCXCmd";
        /// <summary>
        /// 申报缺报漏报跳转到基础应用
        /// </summary>
        public const string TS_SBJDCXCmd = "TS_SBJDCXCmd";
        /// <summary>
        /// 耗电数
        /// </summary>
        public const string TS_HBSCmd = "TS_HBSCmd";
        /// <summary>
        /// 耗电数A
        /// </summary>
        public const string TS_HBS_ACmd = "TS_HBS_ACmd";
        /// <summary>
        /// 耗电数B
        /// </summary>
        public const string TS_HBS_BCmd = "TS_HBS_BCmd";
        /// <summary>
        /// 清点_已申报
        /// </summary>
        public const string TS_QD_YSBCmd = "TS_QD_YSBCmd";
        /// <summary>
        /// 清点_税收入库
        /// </summary>
        public const string TS_QD_SFZRDCmd = "TS_QD_SFZRDCmd";
        /// <summary>
        /// 申报查询
        /// </summary>
        public const string TS_SB_CXCmd = "TS_SB_CXCmd";
        /// <summary>
        /// 征收作废
        /// </summary>
        public const string TS_SB_ZFCmd = "TS_SB_ZFCmd";
        /// <summary>
        /// 退税扣抵
        /// </summary>
        public const string TS_SB_HKCmd = "TS_SB_HKCmd";
        /// <summary>
        /// 征收查询
        /// </summary>
        public const string TS_ZS_CXCmd = "TS_ZS_CXCmd";
        /// <summary>
        /// 申报更正
        /// </summary>
        public const string TS_SB_GZCmd = "TS_SB_GZCmd";
        /// <summary>
        /// 房产税和营业税_系统配置_接口设置
        /// </summary>
        public const string TS_DZSWJ_FCSYCmd = "TS_DZSWJ_FCSYCmd";
        /// <summary>
        /// 土地使用税和营业税_系统配置_接口设置
        /// </summary>
        public const string TS_DZSWJ_TDSYCmd = "TS_DZSWJ_TDSYCmd";
        /// <summary>
        /// 土地使用税和营业税
        /// </summary>
        public const string TS_DZSWJ_HBSYCmd = "TS_DZSWJ_HBSYCmd";
        #endregion

        /// <summary>
        /// 实名认证_财务及票证管理
        /// </summary>
        public const string TM_SmrzCmd = "TM_SmrzCmd";

        #region 个人所得税
        /// <summary>
        ///个人所得税
        /// </summary>
        public const string TaxProfessionalServiceCmd = "TaxProfessionalServiceCmd";

        /// <summary>
        /// 根节点
        /// </summary>
        public const string TPS_BootTreeCmd = "TPS_BootTreeCmd";

        /// <summary>
        /// 个人所得税初始页面
        /// </summary>
        public const string TPS_WelcomeCmd = "TPS_WelcomeCmd";




        /// <summary>
        /// 年度申报_纳税人信息采集表
        /// </summary>
        public const string TPS_InsPersonInfoGatherCmd = "TPS_InsPersonInfoGatherCmd";

        /// <summary>
        /// 年度申报_专项附加扣除采集表
        /// </summary>
        public const string TPS_PrtclEleInfoGatherCmd = "TPS_PrtclEleInfoGatherCmd";
        /// <summary>
        /// 年度申报_申报表
        /// </summary>
        public const string TPS_AnnualGeneralCmd = "TPS_AnnualGeneralCmd";

        /// <summary>
        /// 年度申报_专项附加扣除变更报告表
        /// </summary>
        public const string TPS_SpecialBusEleInfoGatherCmd = "TPS_SpecialBusEleInfoGatherCmd";

        /// <summary>
        /// 年度申报_纳税人信息变更报告表
        /// </summary>
        public const string TPS_InsPersonInfoChangeCmd = "TPS_InsPersonInfoChangeCmd";

        /// <summary>
        /// 年度申报_申请信息状态变更
        /// </summary>
        public const string TPS_ProChangeEndCmd = "TPS_ProChangeEndCmd";
        #endregion

    }
}
