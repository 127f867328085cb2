namespace Pelbevio.eTax.TaxManagementModule
{
    partial class TMBootTree2View
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("变更信息");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("停业信息");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("复业信息");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("存款账户报告");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("合并报告");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("外出经营申请");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("外部涉税人员信息登记");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("外出经营活动报验注销");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("税务登记证件缴销、校验欠税核销");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("文化事业建设费报告");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("预报简易征收申请书");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("一般纳税人迁移外部管理");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("跨区域预遗迁报告");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("新管户纳税人递交资料");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("延期申报申请");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("延期缴纳税款申请");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("简并注销");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("跨界税款登记");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("跨区域涉税事项报告");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("跨区域涉税事项报验注销");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("实名认证");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("增值税临时登记");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("基础信息", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22});
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("三方协议");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("清算人持证变动报告");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("减免税备案");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("一般纳税人资格登记");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("财务会计制度备案");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("发票挂失");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("跨境投资非货币性资产交易递延纳税备案表");
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("外商投资企业和外国企业所得税延长");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("代开增值税发票");
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("委托付款备案");
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("未按期申报抵扣增值税");
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("企业所得税汇总纳税备案");
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("出口退(抵)税");
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("跨界税款登记");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("其他涉税事宜", new System.Windows.Forms.TreeNode[] {
            treeNode24,
            treeNode25,
            treeNode26,
            treeNode27,
            treeNode28,
            treeNode29,
            treeNode30,
            treeNode31,
            treeNode32,
            treeNode33,
            treeNode34,
            treeNode35,
            treeNode36,
            treeNode37});
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("一照一码登记信息确认");
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("两证整合个体工商户登记信息确认");
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("一照一码户信息变更");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("两证整合个体工商户信息变更");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("个体经营登记");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("临时税务登记");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("单位纳税人登记");
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("税务登记信息变更");
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("增值税纳税人类型变更");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("货物运输业小规模纳税人异地代开增值税专用发票备案");
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("出口退（免）税企业资格信息报告");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("退税商店资格信息报告");
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("出口企业放弃退（免）税权报告");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("代开退税资格信息报告");
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("其他出口退（免）税备案");
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("出口退（免）税备案管理");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("研发机构采购国产设备退税备案管理");
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("融资租赁企业出口退税备案管理");
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("退税代理机构备案管理");
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("退税商店备案");
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("退税商店备案变更");
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode("土地出（转）让信息采集");
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode("税源申报明细报告");
            System.Windows.Forms.TreeNode treeNode62 = new System.Windows.Forms.TreeNode("增量房销售信息采集");
            System.Windows.Forms.TreeNode treeNode63 = new System.Windows.Forms.TreeNode("存量房销售信息采集");
            System.Windows.Forms.TreeNode treeNode64 = new System.Windows.Forms.TreeNode("一照一码户清税申报");
            System.Windows.Forms.TreeNode treeNode65 = new System.Windows.Forms.TreeNode("两证整合个体工商户清税申报");
            System.Windows.Forms.TreeNode treeNode66 = new System.Windows.Forms.TreeNode("证件遗失、损毁管理和证件增补发");
            System.Windows.Forms.TreeNode treeNode67 = new System.Windows.Forms.TreeNode("增量房房源信息报告");
            System.Windows.Forms.TreeNode treeNode68 = new System.Windows.Forms.TreeNode("企业所得税汇总纳税企业总分支机构信息备案");
            System.Windows.Forms.TreeNode treeNode69 = new System.Windows.Forms.TreeNode("综合信息报告", new System.Windows.Forms.TreeNode[] {
            treeNode39,
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43,
            treeNode44,
            treeNode45,
            treeNode46,
            treeNode47,
            treeNode48,
            treeNode49,
            treeNode50,
            treeNode51,
            treeNode52,
            treeNode53,
            treeNode54,
            treeNode55,
            treeNode56,
            treeNode57,
            treeNode58,
            treeNode59,
            treeNode60,
            treeNode61,
            treeNode62,
            treeNode63,
            treeNode64,
            treeNode65,
            treeNode66,
            treeNode67,
            treeNode68});
            System.Windows.Forms.TreeNode treeNode70 = new System.Windows.Forms.TreeNode("中国税收居民身份证明");
            System.Windows.Forms.TreeNode treeNode71 = new System.Windows.Forms.TreeNode("非居民企业所得税审批");
            System.Windows.Forms.TreeNode treeNode72 = new System.Windows.Forms.TreeNode("资源管理证明");
            System.Windows.Forms.TreeNode treeNode73 = new System.Windows.Forms.TreeNode("税务许可-企业印制发票审批");
            System.Windows.Forms.TreeNode treeNode74 = new System.Windows.Forms.TreeNode("转开印花税票销售凭证");
            System.Windows.Forms.TreeNode treeNode75 = new System.Windows.Forms.TreeNode("对采取实际利润额预缴以外的其他企业所得税预缴方式的核定");
            System.Windows.Forms.TreeNode treeNode76 = new System.Windows.Forms.TreeNode("出口退（免）税相关证明开具");
            System.Windows.Forms.TreeNode treeNode77 = new System.Windows.Forms.TreeNode("纳税人变更纳税定额核准");
            System.Windows.Forms.TreeNode treeNode78 = new System.Windows.Forms.TreeNode("资源税管理证明甲");
            System.Windows.Forms.TreeNode treeNode79 = new System.Windows.Forms.TreeNode("资源税管理证明乙");
            System.Windows.Forms.TreeNode treeNode80 = new System.Windows.Forms.TreeNode("文书证明开具");
            System.Windows.Forms.TreeNode treeNode81 = new System.Windows.Forms.TreeNode("文书证明开具");
            System.Windows.Forms.TreeNode treeNode82 = new System.Windows.Forms.TreeNode("文书、证件补开");
            System.Windows.Forms.TreeNode treeNode83 = new System.Windows.Forms.TreeNode("文书证明开具   表格");
            System.Windows.Forms.TreeNode treeNode84 = new System.Windows.Forms.TreeNode("涉税证明开具", new System.Windows.Forms.TreeNode[] {
            treeNode70,
            treeNode71,
            treeNode72,
            treeNode73,
            treeNode74,
            treeNode75,
            treeNode76,
            treeNode77,
            treeNode78,
            treeNode79,
            treeNode81,
            treeNode82,
            treeNode83});
            System.Windows.Forms.TreeNode treeNode85 = new System.Windows.Forms.TreeNode("对纳税人变更纳税定额的核准");
            System.Windows.Forms.TreeNode treeNode86 = new System.Windows.Forms.TreeNode("采取实际利润额预缴以外的其他企业所得税预缴方式的核定");
            System.Windows.Forms.TreeNode treeNode87 = new System.Windows.Forms.TreeNode("非居民企业选择由其主要机构场所汇总缴纳企业所得税的审批");
            System.Windows.Forms.TreeNode treeNode88 = new System.Windows.Forms.TreeNode("税务行政许可", new System.Windows.Forms.TreeNode[] {
            treeNode85,
            treeNode86,
            treeNode87});
            System.Windows.Forms.TreeNode treeNode89 = new System.Windows.Forms.TreeNode("定期定额户申请核定及调整定额");
            System.Windows.Forms.TreeNode treeNode90 = new System.Windows.Forms.TreeNode("增值税进项税额扣除标准核定申请");
            System.Windows.Forms.TreeNode treeNode91 = new System.Windows.Forms.TreeNode("核定管理", new System.Windows.Forms.TreeNode[] {
            treeNode89,
            treeNode90});
            System.Windows.Forms.TreeNode treeNode92 = new System.Windows.Forms.TreeNode("误收多缴退抵税");
            System.Windows.Forms.TreeNode treeNode93 = new System.Windows.Forms.TreeNode("进出口退（抵）税");
            System.Windows.Forms.TreeNode treeNode94 = new System.Windows.Forms.TreeNode("汇算清缴结算多缴退抵税");
            System.Windows.Forms.TreeNode treeNode95 = new System.Windows.Forms.TreeNode("车辆购置税退税");
            System.Windows.Forms.TreeNode treeNode96 = new System.Windows.Forms.TreeNode("车船税退抵税");
            System.Windows.Forms.TreeNode treeNode97 = new System.Windows.Forms.TreeNode("增值税期末留抵税额退税");
            System.Windows.Forms.TreeNode treeNode98 = new System.Windows.Forms.TreeNode("石脑油");
            System.Windows.Forms.TreeNode treeNode99 = new System.Windows.Forms.TreeNode("石脑油、燃料油消费税应退税额计算表");
            System.Windows.Forms.TreeNode treeNode100 = new System.Windows.Forms.TreeNode("不予加收滞纳金审批");
            System.Windows.Forms.TreeNode treeNode101 = new System.Windows.Forms.TreeNode("一般退（抵）税管理", new System.Windows.Forms.TreeNode[] {
            treeNode92,
            treeNode93,
            treeNode94,
            treeNode95,
            treeNode96,
            treeNode97,
            treeNode98,
            treeNode99,
            treeNode100});
            System.Windows.Forms.TreeNode treeNode102 = new System.Windows.Forms.TreeNode("逾期增值税抵扣凭证抵扣管理");
            System.Windows.Forms.TreeNode treeNode103 = new System.Windows.Forms.TreeNode("未按期申报抵扣增值税扣税凭证抵扣");
            System.Windows.Forms.TreeNode treeNode104 = new System.Windows.Forms.TreeNode("增值税抵扣凭证管理", new System.Windows.Forms.TreeNode[] {
            treeNode102,
            treeNode103});
            System.Windows.Forms.TreeNode treeNode105 = new System.Windows.Forms.TreeNode("纳税信用补评");
            System.Windows.Forms.TreeNode treeNode106 = new System.Windows.Forms.TreeNode("纳税信用复评");
            System.Windows.Forms.TreeNode treeNode107 = new System.Windows.Forms.TreeNode("纳税信用", new System.Windows.Forms.TreeNode[] {
            treeNode105,
            treeNode106});
            System.Windows.Forms.TreeNode treeNode108 = new System.Windows.Forms.TreeNode("违法处罚");
            System.Windows.Forms.TreeNode treeNode109 = new System.Windows.Forms.TreeNode("纳税担保申请");
            System.Windows.Forms.TreeNode treeNode110 = new System.Windows.Forms.TreeNode("行政救济赔偿申请书");
            System.Windows.Forms.TreeNode treeNode111 = new System.Windows.Forms.TreeNode("行政救济税务行政复议申请书");
            System.Windows.Forms.TreeNode treeNode112 = new System.Windows.Forms.TreeNode("行政救济听证申请书");
            System.Windows.Forms.TreeNode treeNode113 = new System.Windows.Forms.TreeNode("法律责任与救济事项", new System.Windows.Forms.TreeNode[] {
            treeNode108,
            treeNode109,
            treeNode110,
            treeNode111,
            treeNode112});
            System.Windows.Forms.TreeNode treeNode114 = new System.Windows.Forms.TreeNode("行政救济赔偿申请书");
            System.Windows.Forms.TreeNode treeNode115 = new System.Windows.Forms.TreeNode("行政救济听证申请书");
            System.Windows.Forms.TreeNode treeNode116 = new System.Windows.Forms.TreeNode("行政救济行政复议申请书");
            System.Windows.Forms.TreeNode treeNode117 = new System.Windows.Forms.TreeNode("纳税担保申请");
            System.Windows.Forms.TreeNode treeNode118 = new System.Windows.Forms.TreeNode("定期定额户申请核定及调整定额");
            System.Windows.Forms.TreeNode treeNode119 = new System.Windows.Forms.TreeNode("增值税进项税额扣除标准核定申请");
            System.Windows.Forms.TreeNode treeNode120 = new System.Windows.Forms.TreeNode("逾期增值税扣税凭证抵扣申请");
            System.Windows.Forms.TreeNode treeNode121 = new System.Windows.Forms.TreeNode("未按期申报抵扣增值税扣税凭证抵扣申请");
            System.Windows.Forms.TreeNode treeNode122 = new System.Windows.Forms.TreeNode("税务代保管资金收取");
            System.Windows.Forms.TreeNode treeNode123 = new System.Windows.Forms.TreeNode("预约定价安排");
            System.Windows.Forms.TreeNode treeNode124 = new System.Windows.Forms.TreeNode("纳税信用补评申请");
            System.Windows.Forms.TreeNode treeNode125 = new System.Windows.Forms.TreeNode("纳税信用复评申请");
            System.Windows.Forms.TreeNode treeNode126 = new System.Windows.Forms.TreeNode("其他", new System.Windows.Forms.TreeNode[] {
            treeNode114,
            treeNode115,
            treeNode116,
            treeNode117,
            treeNode118,
            treeNode119,
            treeNode120,
            treeNode121,
            treeNode122,
            treeNode123,
            treeNode124,
            treeNode125});
            System.Windows.Forms.TreeNode treeNode127 = new System.Windows.Forms.TreeNode("发布通知");
            System.Windows.Forms.TreeNode treeNode128 = new System.Windows.Forms.TreeNode("推送通知");
            System.Windows.Forms.TreeNode treeNode129 = new System.Windows.Forms.TreeNode("回避申报");
            System.Windows.Forms.TreeNode treeNode130 = new System.Windows.Forms.TreeNode("服务中心", new System.Windows.Forms.TreeNode[] {
            treeNode127,
            treeNode128,
            treeNode129});
            System.Windows.Forms.TreeNode treeNode131 = new System.Windows.Forms.TreeNode("税务事项费用办理");
            System.Windows.Forms.TreeNode treeNode132 = new System.Windows.Forms.TreeNode("税收减免核准");
            System.Windows.Forms.TreeNode treeNode133 = new System.Windows.Forms.TreeNode("出口退税管理");
            System.Windows.Forms.TreeNode treeNode134 = new System.Windows.Forms.TreeNode("税务代保管资金收取");
            System.Windows.Forms.TreeNode treeNode135 = new System.Windows.Forms.TreeNode("预约定价安排");
            System.Windows.Forms.TreeNode treeNode136 = new System.Windows.Forms.TreeNode("纠错检查");
            System.Windows.Forms.TreeNode treeNode137 = new System.Windows.Forms.TreeNode("税收专用发票管理");
            System.Windows.Forms.TreeNode treeNode138 = new System.Windows.Forms.TreeNode("数值限额申请");
            treeNode1.Name = "TM_TaxChangeCmd";
            treeNode1.Tag = "TM_TaxChangeCmd";
            treeNode1.Text = "变更信息";
            treeNode2.Name = "TM_TaxStopCmd";
            treeNode2.Tag = "TM_TaxStopCmd";
            treeNode2.Text = "停业信息";
            treeNode3.Name = "TM_TaxResumeCmd";
            treeNode3.Tag = "TM_TaxResumeCmd";
            treeNode3.Text = "复业信息";
            treeNode4.Name = "TM_TaxSaveReportCmd";
            treeNode4.Tag = "TM_TaxSaveReportCmd";
            treeNode4.Text = "存款账户报告";
            treeNode5.Name = "TM_TaxMergeReportCmd";
            treeNode5.Tag = "TM_TaxMergeReportCmd";
            treeNode5.Text = "合并报告";
            treeNode6.Name = "TM_TaxForBusinessCmd";
            treeNode6.Tag = "TM_TaxForBusinessCmd";
            treeNode6.Text = "外出经营申请";
            treeNode7.Name = "TM_TaxAddressRecordCmd";
            treeNode7.Tag = "TM_TaxAddressRecordCmd";
            treeNode7.Text = "外埠纳税人经营地报验登记";
            treeNode8.Name = "TM_TaxBusinessCancelCmd";
            treeNode8.Tag = "TM_TaxBusinessCancelCmd";
            treeNode8.Text = "外出经营活动证明缴销";
            treeNode9.Name = "TM_TaxDestroyCmd";
            treeNode9.Tag = "TM_TaxDestroyCmd";
            treeNode9.Text = "税务登记证件缴销、校验欠税核销";
            treeNode10.Name = "TM_TaxCultureCmd";
            treeNode10.Tag = "TM_TaxCultureCmd";
            treeNode10.Text = "文化事业建设费报告";
            treeNode11.Name = "TM_TaxYBSimpleCmd";
            treeNode11.Tag = "TM_TaxYBSimpleCmd";
            treeNode11.Text = "一般纳税人选择简易办法征收备案";
            treeNode12.Name = "TM_TaxCrossRegionalInspection";
            treeNode12.Tag = "TM_TaxCrossRegionalInspection";
            treeNode12.Text = "跨区域涉税事项报验登记";
            treeNode13.Name = "TM_TaxCrossregionaldelay";
            treeNode13.Tag = "TM_TaxCrossregionaldelay";
            treeNode13.Text = "跨区域涉税事项延期报告";
            treeNode14.Name = "TM_TaxTaxpayerCmd";
            treeNode14.Tag = "TM_TaxTaxpayerCmd";
            treeNode14.Text = "新管户纳税人递交资料";
            treeNode15.Name = "TM_TaxYQSBSQCmd";
            treeNode15.Tag = "TM_TaxYQSBSQCmd";
            treeNode15.Text = "延期申报申请";
            treeNode16.Name = "TM_TaxYQJNSKSQCmd";
            treeNode16.Tag = "TM_TaxYQJNSKSQCmd";
            treeNode16.Text = "延期缴纳税款申请";
            treeNode17.Name = "TM_TaxDestroy_JbCmd";
            treeNode17.Tag = "TM_TaxDestroy_JbCmd";
            treeNode17.Text = "简并注销";
            treeNode18.Name = "TM_TaxDestroy_KjskdjCmd";
            treeNode18.Tag = "TM_TaxDestroy_KjskdjCmd";
            treeNode18.Text = "注销扣缴税款登记";
            treeNode19.Name = "TM_TaxCrossregionalCmd";
            treeNode19.Tag = "TM_TaxCrossregionalCmd";
            treeNode19.Text = "跨区域涉税事项报告";
            treeNode20.Name = "TM_TaxCancellationCmd";
            treeNode20.Tag = "TM_TaxCancellationCmd";
            treeNode20.Text = "跨区域涉税事项报验注销";
            treeNode21.Name = "TM_SmrzCmd";
            treeNode21.Tag = "TM_SmrzCmd";
            treeNode21.Text = "实名认证";
            treeNode22.Name = "IPI_ZZLSDJCmd";
            treeNode22.Tag = "IPI_ZZLSDJCmd";
            treeNode22.Text = "增值税临时登记";
            treeNode23.Name = "基础信息";
            treeNode23.Text = "基础信息";
            treeNode24.Name = "TM_TaxThreepartyagreement";
            treeNode24.Tag = "TM_TaxThreepartyagreement";
            treeNode24.Text = "三方协议";
            treeNode25.Name = "TM_TaxQsrczbdcbg";
            treeNode25.Tag = "TM_TaxQsrczbdcbg";
            treeNode25.Text = "欠税纳税人处置不动产或者大额资产报告";
            treeNode26.Name = "TM_TaxreliefsCmd";
            treeNode26.Tag = "TM_TaxreliefsCmd";
            treeNode26.Text = "减免税备案";
            treeNode27.Name = "TM_TaxordinarypayerCmd";
            treeNode27.Tag = "TM_TaxordinarypayerCmd";
            treeNode27.Text = "一般纳税人资格登记";
            treeNode28.Name = "TM_FinancialrecordCmd";
            treeNode28.Tag = "TM_FinancialrecordCmd";
            treeNode28.Text = "财务会计制度备案";
            treeNode29.Name = "TM_TaxFpgs";
            treeNode29.Tag = "TM_TaxFpgs";
            treeNode29.Text = "发票挂失";
            treeNode30.Name = "TM_Tax_KJHZFPCmd";
            treeNode30.Tag = "TM_Tax_KJHZFPCmd";
            treeNode30.Text = "开具红字增值税专用发票申请单";
            treeNode31.Name = "TM_Tax_SWSSWSDJCmd";
            treeNode31.Tag = "TM_Tax_SWSSWSDJCmd";
            treeNode31.Text = "税务师事务所行政登记";
            treeNode32.Name = "TM_TaxVATinvoice";
            treeNode32.Tag = "TM_TaxVATinvoice";
            treeNode32.Text = "代开增值税发票";
            treeNode33.Name = "TM_TaxExternal_payment";
            treeNode33.Tag = "TM_TaxExternal_payment";
            treeNode33.Text = "服务贸易等项目对外支付税务备案";
            treeNode34.Name = "TM_TaxWAQSBDKZZSCmd";
            treeNode34.Tag = "TM_TaxWAQSBDKZZSCmd";
            treeNode34.Text = "未按期申报抵扣增值税";
            treeNode35.Name = "TM_TaxQYSDSQSBACmd";
            treeNode35.Tag = "TM_TaxQYSDSQSBACmd";
            treeNode35.Text = "企业所得税汇总纳税备案";
            treeNode36.Name = "TM_TaxRKJMTDSCmd";
            treeNode36.Tag = "TM_TaxRKJMTDSCmd";
            treeNode36.Text = "入库减免退抵税申请";
            treeNode37.Name = "TM_TaxKJSKDJCmd";
            treeNode37.Tag = "TM_TaxKJSKDJCmd";
            treeNode37.Text = "扣缴税款登记";
            treeNode38.Name = "其他涉税事宜";
            treeNode38.Text = "其他涉税事宜";
            treeNode39.Name = "TM_ZHXXBG_YZYMDJXXQRCmd";
            treeNode39.Tag = "TM_ZHXXBG_YZYMDJXXQRCmd";
            treeNode39.Text = "一照一码登记信息确认";
            treeNode40.Name = "TM_ZHXXBG_LZZHGTGSHDJXXQRCmd";
            treeNode40.Tag = "TM_ZHXXBG_LZZHGTGSHDJXXQRCmd";
            treeNode40.Text = "两证整合个体工商户登记信息确认";
            treeNode41.Name = "TM_ZHXXBG_YZYMHXXBGCmd";
            treeNode41.Tag = "TM_ZHXXBG_YZYMHXXBGCmd";
            treeNode41.Text = "一照一码户信息变更";
            treeNode42.Name = "TM_ZHXXBG_LZZHGTGSHXXBGCmd";
            treeNode42.Tag = "TM_ZHXXBG_LZZHGTGSHXXBGCmd";
            treeNode42.Text = "两证整合个体工商户信息变更";
            treeNode43.Name = "TM_ZHXXBG_GTJYDJCmd";
            treeNode43.Tag = "TM_ZHXXBG_GTJYDJCmd";
            treeNode43.Text = "个体经营登记";
            treeNode44.Name = "TM_ZHXXBG_LSSWDJCmd";
            treeNode44.Tag = "TM_ZHXXBG_LSSWDJCmd";
            treeNode44.Text = "临时税务登记";
            treeNode45.Name = "TM_ZHXXBG_DWNSRDJCmd";
            treeNode45.Tag = "TM_ZHXXBG_DWNSRDJCmd";
            treeNode45.Text = "单位纳税人登记";
            treeNode46.Name = "TM_ZHXXBG_BGSWDJCmd";
            treeNode46.Tag = "TM_ZHXXBG_BGSWDJCmd";
            treeNode46.Text = "税务登记信息变更";
            treeNode47.Name = "TM_ZHXXBG_ZZSNSRLXBGCmd";
            treeNode47.Tag = "TM_ZHXXBG_ZZSNSRLXBGCmd";
            treeNode47.Text = "增值税纳税人类型变更";
            treeNode48.Name = "TM_ZHXXBG_HWYSYXGMNSRYDDKZZSZYFPBACmd";
            treeNode48.Tag = "TM_ZHXXBG_HWYSYXGMNSRYDDKZZSZYFPBACmd";
            treeNode48.Text = "货物运输业小规模纳税人异地代开增值税专用发票备案";
            treeNode49.Name = "TM_ZHXXBG_CKTMSQYZGXXBGCmd";
            treeNode49.Tag = "TM_ZHXXBG_CKTMSQYZGXXBGCmd";
            treeNode49.Text = "出口退（免）税企业资格信息报告";
            treeNode50.Name = "TM_ZHXXBG_TSSDZGXXBGCmd";
            treeNode50.Tag = "TM_ZHXXBG_TSSDZGXXBGCmd";
            treeNode50.Text = "退税商店资格信息报告";
            treeNode51.Name = "TM_ZHXXBG_CKQYFQTMSQBGCmd";
            treeNode51.Tag = "TM_ZHXXBG_CKQYFQTMSQBGCmd";
            treeNode51.Text = "出口企业放弃退（免）税权报告";
            treeNode52.Name = "TM_ZHXXBG_DKTSZGXXBGCmd";
            treeNode52.Tag = "TM_ZHXXBG_DKTSZGXXBGCmd";
            treeNode52.Text = "代开退税资格信息报告";
            treeNode53.Name = "TM_ZHXXBG_QTCKTMSBACmd";
            treeNode53.Tag = "TM_ZHXXBG_QTCKTMSBACmd";
            treeNode53.Text = "其他出口退（免）税备案";
            treeNode54.Name = "TM_ZHXXBG_CKTMSBAGLCmd";
            treeNode54.Tag = "TM_ZHXXBG_CKTMSBAGLCmd";
            treeNode54.Text = "出口退（免）税备案管理";
            treeNode55.Name = "TM_ZHXXBG_YFJGCGGCSBTSBAGLCmd";
            treeNode55.Tag = "TM_ZHXXBG_YFJGCGGCSBTSBAGLCmd";
            treeNode55.Text = "研发机构采购国产设备退税备案管理";
            treeNode56.Name = "TM_ZHXXBG_RZZLQYCKTSBAGLCmd";
            treeNode56.Tag = "TM_ZHXXBG_RZZLQYCKTSBAGLCmd";
            treeNode56.Text = "融资租赁企业出口退税备案管理";
            treeNode57.Name = "TM_ZHXXBG_TSDLJGBAGLCmd";
            treeNode57.Tag = "TM_ZHXXBG_TSDLJGBAGLCmd";
            treeNode57.Text = "退税代理机构备案管理";
            treeNode58.Name = "TM_ZHXXBG_TSSDBACmd";
            treeNode58.Tag = "TM_ZHXXBG_TSSDBACmd";
            treeNode58.Text = "退税商店备案";
            treeNode59.Name = "TM_ZHXXBG_TSSDBABGCmd";
            treeNode59.Tag = "TM_ZHXXBG_TSSDBABGCmd";
            treeNode59.Text = "退税商店备案变更";
            treeNode60.Name = "TM_LandZRCJCmd";
            treeNode60.Tag = "TM_LandZRCJCmd";
            treeNode60.Text = "土地出（转）让信息采集";
            treeNode61.Name = "TM_SYSBMXCmd";
            treeNode61.Tag = "TM_SYSBMXCmd";
            treeNode61.Text = "税源申报明细报告";
            treeNode62.Name = "TM_ZLFXSCJCmd";
            treeNode62.Tag = "TM_ZLFXSCJCmd";
            treeNode62.Text = "增量房销售信息采集";
            treeNode63.Name = "TM_CLFXSCJCmd";
            treeNode63.Tag = "TM_CLFXSCJCmd";
            treeNode63.Text = "存量房销售信息采集";
            treeNode64.Name = "TM_YZYMHQSBCmd";
            treeNode64.Tag = "TM_YZYMHQSBCmd";
            treeNode64.Text = "一照一码户清税申报";
            treeNode65.Name = "TM_LZZHGTHQSSBCmd";
            treeNode65.Tag = "TM_LZZHGTHQSSBCmd";
            treeNode65.Text = "两证整合个体工商户清税申报";
            treeNode66.Name = "TM_ZJYSBFCmd";
            treeNode66.Tag = "TM_ZJYSBFCmd";
            treeNode66.Text = "证件遗失、损毁管理和证件增补发";
            treeNode67.Name = "TM_ZLFYXXCmd";
            treeNode67.Tag = "TM_ZLFYXXCmd";
            treeNode67.Text = "增量房房源信息报告";
            treeNode68.Name = "TM_QYSDSHZBACmd";
            treeNode68.Tag = "TM_QYSDSHZBACmd";
            treeNode68.Text = "企业所得税汇总纳税企业总分支机构信息备案";
            treeNode69.Name = "综合信息报告";
            treeNode69.Text = "综合信息报告";
            treeNode70.Name = "TM_ZMKJ_SSJMSFZMCmd";
            treeNode70.Tag = "TM_ZMKJ_SSJMSFZMCmd";
            treeNode70.Text = "中国税收居民身份证明";
            treeNode71.Name = "TM_ZMKJ_FJMQYSDSSPCmd";
            treeNode71.Tag = "TM_ZMKJ_FJMQYSDSSPCmd";
            treeNode71.Text = "非居民企业所得税审批";
            treeNode72.Name = "TM_ZMKJ_ZYSGLZMCmd";
            treeNode72.Tag = "TM_ZMKJ_ZYSGLZMCmd";
            treeNode72.Text = "资源管理证明";
            treeNode73.Name = "TM_ZMKJ_QYYZFPSPCmd";
            treeNode73.Tag = "TM_ZMKJ_QYYZFPSPCmd";
            treeNode73.Text = "税务许可-企业印制发票审批";
            treeNode74.Name = "TM_ZMKJ_ZKYHSPXSPZCmd";
            treeNode74.Tag = "TM_ZMKJ_ZKYHSPXSPZCmd";
            treeNode74.Text = "转开印花税票销售凭证";
            treeNode75.Name = "TM_ZMKJ_QTQYYJFSHDCmd";
            treeNode75.Tag = "TM_ZMKJ_QTQYYJFSHDCmd";
            treeNode75.Text = "对采取实际利润额预缴以外的其他企业所得税预缴方式的核定";
            treeNode76.Name = "TM_ZMKJ_CKTSXGZMCmd";
            treeNode76.Tag = "TM_ZMKJ_CKTSXGZMCmd";
            treeNode76.Text = "出口退（免）税相关证明开具";
            treeNode77.Name = "TM_ZMKJ_NSRBGNSHDCmd";
            treeNode77.Tag = "TM_ZMKJ_NSRBGNSHDCmd";
            treeNode77.Text = "纳税人变更纳税定额核准";
            treeNode78.Name = "TM_ZMKJ_ZYSGLZMJCmd";
            treeNode78.Tag = "TM_ZMKJ_ZYSGLZMJCmd";
            treeNode78.Text = "资源税管理证明甲";
            treeNode79.Name = "TM_ZMKJ_ZYSGLZMYCmd";
            treeNode79.Tag = "TM_ZMKJ_ZYSGLZMYCmd";
            treeNode79.Text = "资源税管理证明乙";
            treeNode80.Name = "TM_ZMKJ_WSZMKJCmd";
            treeNode80.Tag = "TM_ZMKJ_WSZMKJCmd";
            treeNode80.Text = "文书证明开具";
            treeNode81.Name = "TM_ZMKJ_WSZMKJ_BGSCmd";
            treeNode81.Tag = "TM_ZMKJ_WSZMKJ_BGSCmd";
            treeNode81.Text = "完税证明开具";
            treeNode82.Name = "TM_ZMKJ_WSZMBK_BGSCmd";
            treeNode82.Tag = "TM_ZMKJ_WSZMBK_BGSCmd";
            treeNode82.Text = "文书、证件补开";
            treeNode83.Name = "TM_ZMKJ_WSZMKJCYCmd";
            treeNode83.Tag = "TM_ZMKJ_WSZMKJCYCmd";
            treeNode83.Text = "完税证明信息";
            treeNode84.Name = "涉税证明开具";
            treeNode84.Text = "涉税证明开具";
            treeNode85.Name = "TM_SWXZXK_DNSRBNSDEDHZCmd";
            treeNode85.Tag = "TM_SWXZXK_DNSRBNSDEDHZCmd";
            treeNode85.Text = "对纳税人变更纳税定额的核准";
            treeNode86.Name = "TM_SWXZXK_CQSJLREYJYWDQTQYSDSYJFSDHDCmd";
            treeNode86.Tag = "TM_SWXZXK_CQSJLREYJYWDQTQYSDSYJFSDHDCmd";
            treeNode86.Text = "采取实际利润额预缴以外的其他企业所得税预缴方式的核定";
            treeNode87.Name = "TM_SWXZXK_FJMQYXZYQZYJGCSHZJNQYSDSDSPCmd";
            treeNode87.Tag = "TM_SWXZXK_FJMQYXZYQZYJGCSHZJNQYSDSDSPCmd";
            treeNode87.Text = "非居民企业选择由其主要机构场所汇总缴纳企业所得税的审批";
            treeNode88.Name = "TM_SWXZXKCmd";
            treeNode88.Tag = "TM_SWXZXKCmd";
            treeNode88.Text = "税务行政许可";
            treeNode89.Name = "TM_HDGL_DQDEHSQHDJTZDECmd";
            treeNode89.Tag = "TM_HDGL_DQDEHSQHDJTZDECmd";
            treeNode89.Text = "定期定额户申请核定及调整定额";
            treeNode90.Name = "TM_HDGL_ZZSJXSEKCBZHDSQCmd";
            treeNode90.Tag = "TM_HDGL_ZZSJXSEKCBZHDSQCmd";
            treeNode90.Text = "增值税进项税额扣除标准核定申请";
            treeNode91.Name = "TM_HDGLCmd";
            treeNode91.Tag = "TM_HDGLCmd";
            treeNode91.Text = "核定管理";
            treeNode92.Name = "TM_YBTDSGL_WSDJTDSCmd";
            treeNode92.Tag = "TM_YBTDSGL_WSDJTDSCmd";
            treeNode92.Text = "误收多缴退抵税";
            treeNode93.Name = "TM_YBTDSGL_RKJMTDSCmd";
            treeNode93.Tag = "TM_YBTDSGL_RKJMTDSCmd";
            treeNode93.Text = "入库减免退抵税申请";
            treeNode94.Name = "TM_YBTDSGL_HSQJJSDJTDSCmd";
            treeNode94.Tag = "TM_YBTDSGL_HSQJJSDJTDSCmd";
            treeNode94.Text = "汇算清缴结算多缴退抵税";
            treeNode95.Name = "TM_YBTDSGL_CLGZSTSCmd";
            treeNode95.Tag = "TM_YBTDSGL_CLGZSTSCmd";
            treeNode95.Text = "车辆购置税退税";
            treeNode96.Name = "TM_YBTDSGL_CCSTDSCmd";
            treeNode96.Tag = "TM_YBTDSGL_CCSTDSCmd";
            treeNode96.Text = "车船税退抵税";
            treeNode97.Name = "TM_YBTDSGL_ZZSQMLDSETSCmd";
            treeNode97.Tag = "TM_YBTDSGL_ZZSQMLDSETSCmd";
            treeNode97.Text = "增值税期末留抵税额退税";
            treeNode98.Name = "TM_YBTDSGL_SLYCmd";
            treeNode98.Tag = "TM_YBTDSGL_SLYCmd";
            treeNode98.Text = "石脑油";
            treeNode99.Name = "TM_YBTDSGL_RLYXFSTSCmd";
            treeNode99.Tag = "TM_YBTDSGL_RLYXFSTSCmd";
            treeNode99.Text = "石脑油、燃料油消费税应退税额计算表";
            treeNode100.Name = "TM_YBTDSGL_BYJSZNJSPCmd";
            treeNode100.Tag = "TM_YBTDSGL_BYJSZNJSPCmd";
            treeNode100.Text = "不予加收滞纳金审批";
            treeNode101.Name = "TM_YBTDSGLCmd";
            treeNode101.Tag = "TM_YBTDSGLCmd";
            treeNode101.Text = "一般退（抵）税管理";
            treeNode102.Name = "TM_ZZSDKPZGL_YQZZSDKPZDKGLCmd";
            treeNode102.Tag = "TM_ZZSDKPZGL_YQZZSDKPZDKGLCmd";
            treeNode102.Text = "逾期增值税抵扣凭证抵扣管理";
            treeNode103.Name = "TM_ZZSDKPZGL_WAQSBDKZZSKSPZDKCmd";
            treeNode103.Tag = "TM_ZZSDKPZGL_WAQSBDKZZSKSPZDKCmd";
            treeNode103.Text = "未按期申报抵扣增值税扣税凭证抵扣";
            treeNode104.Name = "TM_ZZSDKPZGLCmd";
            treeNode104.Tag = "TM_ZZSDKPZGLCmd";
            treeNode104.Text = "增值税抵扣凭证管理";
            treeNode105.Name = "TM_NSXY_NSXYBPCmd";
            treeNode105.Tag = "TM_NSXY_NSXYBPCmd";
            treeNode105.Text = "纳税信用补评";
            treeNode106.Name = "TM_NSXY_NSXYFPCmd";
            treeNode106.Tag = "TM_NSXY_NSXYFPCmd";
            treeNode106.Text = "纳税信用复评";
            treeNode107.Name = "TM_NSXYCmd";
            treeNode107.Tag = "TM_NSXYCmd";
            treeNode107.Text = "纳税信用";
            treeNode108.Name = "TM_FLZZYJJSX_WFCZCmd";
            treeNode108.Tag = "TM_FLZZYJJSX_WFCZCmd";
            treeNode108.Text = "违法处罚";
            treeNode109.Name = "TM_FLZZYJJSX_NSDBSQCmd";
            treeNode109.Tag = "TM_FLZZYJJSX_NSDBSQCmd";
            treeNode109.Text = "纳税担保申请";
            treeNode110.Name = "TM_FLZZYJJSX_XZJJPCSQSCmd";
            treeNode110.Tag = "TM_FLZZYJJSX_XZJJPCSQSCmd";
            treeNode110.Text = "行政救济赔偿申请书";
            treeNode111.Name = "TM_FLZZYJJSX_XZJJSWXZFYSQSCmd";
            treeNode111.Tag = "TM_FLZZYJJSX_XZJJSWXZFYSQSCmd";
            treeNode111.Text = "行政救济税务行政复议申请书";
            treeNode112.Name = "TM_FLZZYJJSX_XZJJTZSQSCmd";
            treeNode112.Tag = "TM_FLZZYJJSX_XZJJTZSQSCmd";
            treeNode112.Text = "行政救济听证申请书";
            treeNode113.Name = "TM_FLZZYJJSXCmd";
            treeNode113.Tag = "TM_FLZZYJJSXCmd";
            treeNode113.Text = "法律责任与救济事项";
            treeNode114.Name = "TM_QT_PCSQSCmd";
            treeNode114.Tag = "TM_QT_PCSQSCmd";
            treeNode114.Text = "行政救济赔偿申请书";
            treeNode115.Name = "TM_QT_TZSQSCmd";
            treeNode115.Tag = "TM_QT_TZSQSCmd";
            treeNode115.Text = "行政救济听证申请书";
            treeNode116.Name = "TM_QT_SWXZFYSQSCmd";
            treeNode116.Tag = "TM_QT_SWXZFYSQSCmd";
            treeNode116.Text = "行政救济行政复议申请书";
            treeNode117.Name = "TM_QT_NSDBSQCmd";
            treeNode117.Tag = "TM_QT_NSDBSQCmd";
            treeNode117.Text = "纳税担保申请";
            treeNode118.Name = "TM_QT_SQHDJTZDECmd";
            treeNode118.Tag = "TM_QT_SQHDJTZDECmd";
            treeNode118.Text = "定期定额户申请核定及调整定额";
            treeNode119.Name = "TM_QT_ZZSJXSHDSQCmd";
            treeNode119.Tag = "TM_QT_ZZSJXSHDSQCmd";
            treeNode119.Text = "增值税进项税额扣除标准核定申请";
            treeNode120.Name = "TM_QT_YQZZSKSPZDKCmd";
            treeNode120.Tag = "TM_QT_YQZZSKSPZDKCmd";
            treeNode120.Text = "逾期增值税扣税凭证抵扣申请";
            treeNode121.Name = "TM_QT_WAQDKSQCmd";
            treeNode121.Tag = "TM_QT_WAQDKSQCmd";
            treeNode121.Text = "未按期申报抵扣增值税扣税凭证抵扣申请";
            treeNode122.Name = "TM_QT_SWBGZJSQCmd";
            treeNode122.Tag = "TM_QT_SWBGZJSQCmd";
            treeNode122.Text = "税务代保管资金收取";
            treeNode123.Name = "TM_QT_YYDJAPCmd";
            treeNode123.Tag = "TM_QT_YYDJAPCmd";
            treeNode123.Text = "预约定价安排";
            treeNode124.Name = "TM_QT_NSXYBPSQCmd";
            treeNode124.Tag = "TM_QT_NSXYBPSQCmd";
            treeNode124.Text = "纳税信用补评申请";
            treeNode125.Name = "TM_QT_NSXYFPSQCmd";
            treeNode125.Tag = "TM_QT_NSXYFPSQCmd";
            treeNode125.Text = "纳税信用复评申请";
            treeNode126.Name = "TM_QTCmd";
            treeNode126.Tag = "TM_QTCmd";
            treeNode126.Text = "其他";
            treeNode127.Name = "TS_DZSWJ_FCSYCmd";
            treeNode127.Tag = "TS_DZSWJ_FCSYCmd";
            treeNode127.Text = "房源税源信息维护";
            treeNode128.Name = "TS_DZSWJ_TDSYCmd";
            treeNode128.Tag = "TS_DZSWJ_TDSYCmd";
            treeNode128.Text = "土地税源信息维护";
            treeNode129.Name = "TS_DZSWJ_HBSYCmd";
            treeNode129.Tag = "TS_DZSWJ_HBSYCmd";
            treeNode129.Text = "环保税采集";
            treeNode130.Name = "服务中心";
            treeNode130.Text = "服务中心";
            treeNode131.Name = "TM_CX_SWSWSBGCmd";
            treeNode131.Tag = "TM_CX_SWSWSBGCmd";
            treeNode131.Text = "税务师事务所变更登记";
            treeNode132.Name = "TM_TaxNSRJMSBAXXCmd";
            treeNode132.Tag = "TM_TaxNSRJMSBAXXCmd";
            treeNode132.Text = "税收减免核准";
            treeNode133.Name = "TM_CKTSGLCmd";
            treeNode133.Tag = "TM_CKTSGLCmd";
            treeNode133.Text = "出口退税管理";
            treeNode134.Name = "TM_SWDBGZJSQCmd";
            treeNode134.Tag = "TM_SWDBGZJSQCmd";
            treeNode134.Text = "税务代保管资金收取";
            treeNode135.Name = "TM_YYDJAPCmd";
            treeNode135.Tag = "TM_YYDJAPCmd";
            treeNode135.Text = "预约定价安排";
            treeNode136.Name = "TM_JCJCCmd";
            treeNode136.Tag = "TM_JCJCCmd";
            treeNode136.Text = "纠错检查";
            treeNode137.Name = "TM_SSZYFWJGGLCmd";
            treeNode137.Tag = "TM_SSZYFWJGGLCmd";
            treeNode137.Text = "涉税专业服务机构管理";
            treeNode138.Name = "FP_NumericalCeilingApplyCmd";
            treeNode138.Tag = "FP_NumericalCeilingApplyCmd";
            treeNode138.Text = "数值限额申请";
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.White;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Indent = 12;
            this.treeView1.ItemHeight = 18;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode23,
            treeNode38,
            treeNode69,
            treeNode84,
            treeNode88,
            treeNode91,
            treeNode101,
            treeNode104,
            treeNode107,
            treeNode113,
            treeNode126,
            treeNode130,
            treeNode131,
            treeNode132,
            treeNode133,
            treeNode134,
            treeNode135,
            treeNode136,
            treeNode137,
            treeNode138});
            this.treeView1.Size = new System.Drawing.Size(300, 500);
            this.treeView1.TabIndex = 10;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // TMBootTree2View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.treeView1);
            this.Name = "TMBootTree2View";
            this.Size = new System.Drawing.Size(300, 500);
            this.Load += new System.EventHandler(this.TMBootTree2View_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
    }
}
