namespace Pelbevio.eTax.TaxServiceModule
{
    partial class TSBootTree2View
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("本月应申报清单");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("税费种认定清单");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("申报查询");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("城建、附加更正申报");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("申报作废");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("申报划款");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("征收信息查询");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("申报管理", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("营业税");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("附加税费");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("印花税");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("房产税");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("城镇土地使用税");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("土地增值税");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("车船税");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("车船税代扣代缴");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("资源税");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("烟叶税");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("耕地占用税");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("契税");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("文化事业建设费");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("通用申报");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("残疾人就业保障金");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("委托代征");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("通用代扣代缴申报");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("非税收入通用申报");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("地方税费申报", new System.Windows.Forms.TreeNode[] {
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
            treeNode22,
            treeNode23,
            treeNode24,
            treeNode25,
            treeNode26});
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("环保税采集");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("环境保护税纳税申报表(A类)");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("环境保护税纳税申报表(B类)");
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("环境保护税", new System.Windows.Forms.TreeNode[] {
            treeNode28,
            treeNode29,
            treeNode30});
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("所得税-月报(A类)");
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("所得税-季报(A类)");
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("所得税-年报(A类)");
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("所得税-月报(B类)");
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("所得税-季报(B类)");
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("所得税-年报(B类)");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("所得税-分支机构年度");
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("企业所得税", new System.Windows.Forms.TreeNode[] {
            treeNode32,
            treeNode33,
            treeNode34,
            treeNode35,
            treeNode36,
            treeNode37,
            treeNode38});
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("养老保险申报划款");
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("其他社保费申报划款");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("本月社保计划查询");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("局端社保计划查询");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("企业基本养老保险欠费申报");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("社会保险费", new System.Windows.Forms.TreeNode[] {
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43,
            treeNode44});
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("小企业");
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("一般企业");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("小企业附注");
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("银行类");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("证券类");
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("保险类");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("事业类");
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("担保类");
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("个体工商户");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("农民专业合作社");
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("企业会计制度");
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("企业会计准则_商业银行");
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("企业会计准则_证券公司");
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("企业会计准则_保险公司");
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode("企业会计准则_典当公司");
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode("企业会计准则_担保企业");
            System.Windows.Forms.TreeNode treeNode62 = new System.Windows.Forms.TreeNode("企业会计制度_民航企业");
            System.Windows.Forms.TreeNode treeNode63 = new System.Windows.Forms.TreeNode("企业会计制度_保险中介公司");
            System.Windows.Forms.TreeNode treeNode64 = new System.Windows.Forms.TreeNode("行业会计制度_运输(交通)");
            System.Windows.Forms.TreeNode treeNode65 = new System.Windows.Forms.TreeNode("企业会计制度_勘察设计");
            System.Windows.Forms.TreeNode treeNode66 = new System.Windows.Forms.TreeNode("民间非营利组织会计制度");
            System.Windows.Forms.TreeNode treeNode67 = new System.Windows.Forms.TreeNode("中小学校会计制度");
            System.Windows.Forms.TreeNode treeNode68 = new System.Windows.Forms.TreeNode("高等学校会计制度");
            System.Windows.Forms.TreeNode treeNode69 = new System.Windows.Forms.TreeNode("医院会计制度");
            System.Windows.Forms.TreeNode treeNode70 = new System.Windows.Forms.TreeNode("科学事业单位");
            System.Windows.Forms.TreeNode treeNode71 = new System.Windows.Forms.TreeNode("测绘事业单位");
            System.Windows.Forms.TreeNode treeNode72 = new System.Windows.Forms.TreeNode("文化事业单位");
            System.Windows.Forms.TreeNode treeNode73 = new System.Windows.Forms.TreeNode("广播事业单位");
            System.Windows.Forms.TreeNode treeNode74 = new System.Windows.Forms.TreeNode("体育事业单位");
            System.Windows.Forms.TreeNode treeNode75 = new System.Windows.Forms.TreeNode("文物事业单位");
            System.Windows.Forms.TreeNode treeNode76 = new System.Windows.Forms.TreeNode("人口计划事业单位");
            System.Windows.Forms.TreeNode treeNode77 = new System.Windows.Forms.TreeNode("村集体经济组织会计制度");
            System.Windows.Forms.TreeNode treeNode78 = new System.Windows.Forms.TreeNode("金融资产管理公司");
            System.Windows.Forms.TreeNode treeNode79 = new System.Windows.Forms.TreeNode("金融控股集团公司");
            System.Windows.Forms.TreeNode treeNode80 = new System.Windows.Forms.TreeNode("彩票机构会计制度");
            System.Windows.Forms.TreeNode treeNode81 = new System.Windows.Forms.TreeNode("财务报表", new System.Windows.Forms.TreeNode[] {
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
            treeNode68,
            treeNode69,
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
            treeNode80});
            System.Windows.Forms.TreeNode treeNode82 = new System.Windows.Forms.TreeNode("房源税源信息维护");
            System.Windows.Forms.TreeNode treeNode83 = new System.Windows.Forms.TreeNode("土地税源信息维护");
            System.Windows.Forms.TreeNode treeNode84 = new System.Windows.Forms.TreeNode("环保税源信息");
            System.Windows.Forms.TreeNode treeNode85 = new System.Windows.Forms.TreeNode("税源信息", new System.Windows.Forms.TreeNode[] {
            treeNode82,
            treeNode83,
            treeNode84});
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            treeNode1.Name = "TS_QD_YSBCmd";
            treeNode1.Tag = "TS_QD_YSBCmd";
            treeNode2.Name = "TS_QD_SFZRDCmd";
            treeNode2.Tag = "TS_QD_SFZRDCmd";
            treeNode3.Name = "TS_SB_CXCmd";
            treeNode3.Tag = "TS_SB_CXCmd";
            treeNode4.Name = "TS_SB_GZCmd";
            treeNode4.Tag = "TS_SB_GZCmd";
            treeNode5.Name = "TS_SB_ZFCmd";
            treeNode5.Tag = "TS_SB_ZFCmd";
            treeNode6.Name = "TS_SB_HKCmd";
            treeNode6.Tag = "TS_SB_HKCmd";
            treeNode7.Name = "TS_ZS_CXCmd";
            treeNode7.Tag = "TS_ZS_CXCmd";
            treeNode9.Name = "TS_YINGYSCmd";
            treeNode9.Tag = "TS_YINGYSCmd";
            treeNode10.Name = "TS_CJSCmd";
            treeNode10.Tag = "TS_CJSCmd";
            treeNode11.Name = "TS_YHSCmd";
            treeNode11.Tag = "TS_YHSCmd";
            treeNode12.Name = "TS_FCSCmd";
            treeNode12.Tag = "TS_FCSCmd";
            treeNode13.Name = "TS_TDSYSCmd";
            treeNode13.Tag = "TS_TDSYSCmd";
            treeNode14.Name = "TS_TDZZSCmd";
            treeNode14.Tag = "TS_TDZZSCmd";
            treeNode15.Name = "TS_CCSCmd";
            treeNode15.Tag = "TS_CCSCmd";
            treeNode16.Name = "TS_CCSDKDJCmd";
            treeNode16.Tag = "TS_CCSDKDJCmd";
            treeNode17.Name = "TS_ZYSCmd";
            treeNode17.Tag = "TS_ZYSCmd";
            treeNode18.Name = "TS_YANYSCmd";
            treeNode18.Tag = "TS_YANYSCmd";
            treeNode19.Name = "TS_GDZYSCmd";
            treeNode19.Tag = "TS_GDZYSCmd";
            treeNode20.Name = "TS_QSCmd";
            treeNode20.Tag = "TS_QSCmd";
            treeNode21.Name = "TS_WHSYJSFCmd";
            treeNode21.Tag = "TS_WHSYJSFCmd";
            treeNode22.Name = "TS_TYSBCmd";
            treeNode22.Tag = "TS_TYSBCmd";
            treeNode23.Name = "TS_CBJCmd";
            treeNode23.Tag = "TS_CBJCmd";
            treeNode24.Name = "TS_WTDZCmd";
            treeNode24.Tag = "TS_WTDZCmd";
            treeNode25.Name = "TS_DKDJCmd";
            treeNode25.Tag = "TS_DKDJCmd";
            treeNode26.Name = "TS_SB_FSSRCmd";
            treeNode26.Tag = "TS_SB_FSSRCmd";
            treeNode28.Name = "TS_HBSCmd";
            treeNode28.Tag = "TS_HBSCmd";
            treeNode29.Name = "TS_HBS_ACmd";
            treeNode29.Tag = "TS_HBS_ACmd";
            treeNode30.Name = "TS_HBS_BCmd";
            treeNode30.Tag = "TS_HBS_BCmd";
            treeNode32.Name = "TS_SDS_YB_ACmd";
            treeNode32.Tag = "TS_SDS_YB_ACmd";
            treeNode33.Name = "TS_SDS_JB_ACmd";
            treeNode33.Tag = "TS_SDS_JB_ACmd";
            treeNode34.Name = "TS_SD_A_NCmd";
            treeNode34.Tag = "TS_SD_A_NCmd";
            treeNode35.Name = "TS_SDS_YB_BCmd";
            treeNode35.Tag = "TS_SDS_YB_BCmd";
            treeNode36.Name = "TS_SDS_JB_BCmd";
            treeNode36.Tag = "TS_SDS_JB_BCmd";
            treeNode37.Name = "TS_SDS_NB_BCmd";
            treeNode37.Tag = "TS_SDS_NB_BCmd";
            treeNode38.Name = "TS_SDS_NA_FZJGCmd";
            treeNode38.Tag = "TS_SDS_NA_FZJGCmd ";
            treeNode40.Name = "TS_SBSBCmd";
            treeNode40.Tag = "TS_SBSBCmd";
            treeNode41.Name = "TS_QTSBSBCmd";
            treeNode41.Tag = "TS_QTSBSBCmd";
            treeNode42.Name = "TS_SBJHCXCmd";
            treeNode42.Tag = "TS_SBJHCXCmd";
            treeNode43.Name = "TS_SBJDCXCmd";
            treeNode43.Tag = "TS_SBJDCXCmd";
            treeNode44.Name = "TS_QFSBCmd";
            treeNode44.Tag = "TS_QFSBCmd";
            treeNode46.Name = "TS_CW_XQYCmd";
            treeNode46.Tag = "TS_CW_XQYCmd";
            treeNode47.Name = "TS_CW_YBQYCmd";
            treeNode47.Tag = "TS_CW_YBQYCmd";
            treeNode48.Name = "TS_CW_FZCmd";
            treeNode48.Tag = "TS_CW_FZCmd";
            treeNode49.Name = "TS_CW_YHCmd";
            treeNode49.Tag = "TS_CW_YHCmd";
            treeNode50.Name = "TS_CW_ZQCmd";
            treeNode50.Tag = "TS_CW_ZQCmd";
            treeNode51.Name = "TS_CW_BXCmd";
            treeNode51.Tag = "TS_CW_BXCmd";
            treeNode52.Name = "TS_CW_SYCmd";
            treeNode52.Tag = "TS_CW_SYCmd";
            treeNode53.Name = "TS_CW_DBCmd";
            treeNode53.Tag = "TS_CW_DBCmd";
            treeNode54.Name = "TS_CW_GTCmd";
            treeNode54.Tag = "TS_CW_GTCmd";
            treeNode55.Name = "TS_CW_NMHZSCmd";
            treeNode55.Tag = "TS_CW_NMHZSCmd";
            treeNode56.Name = "TS_CW_QYKJZDCmd";
            treeNode56.Tag = "TS_CW_QYKJZDCmd";
            treeNode57.Name = "TS_CW_KJZZ_SYCmd";
            treeNode57.Tag = "TS_CW_KJZZ_SYCmd";
            treeNode58.Name = "TS_CW_KJZZ_ZQCmd";
            treeNode58.Tag = "TS_CW_KJZZ_ZQCmd";
            treeNode59.Name = "TS_CW_KJZZ_BXCmd";
            treeNode59.Tag = "TS_CW_KJZZ_BXCmd";
            treeNode60.Name = "TS_CW_KJZZ_DDCmd";
            treeNode60.Tag = "TS_CW_KJZZ_DDCmd";
            treeNode61.Name = "TS_CW_KJZZ_DBCmd";
            treeNode61.Tag = "TS_CW_KJZZ_DBCmd";
            treeNode62.Name = "TS_CW_QYKJZD_MHCmd";
            treeNode62.Tag = "TS_CW_QYKJZD_MHCmd";
            treeNode63.Name = "TS_CW_QYKJZD_BXCmd";
            treeNode63.Tag = "TS_CW_QYKJZD_BXCmd";
            treeNode64.Name = "TS_CW_HYKJZD_YSCmd";
            treeNode64.Tag = "TS_CW_HYKJZD_YSCmd";
            treeNode65.Name = "TS_CW_QYKJZD_KCCmd";
            treeNode65.Tag = "TS_CW_QYKJZD_KCCmd";
            treeNode66.Name = "TS_CW_MJFYLCmd";
            treeNode66.Tag = "TS_CW_MJFYLCmd";
            treeNode67.Name = "TS_CW_ZXXXCmd";
            treeNode67.Tag = "TS_CW_ZXXXCmd";
            treeNode68.Name = "TS_CW_GDXXCmd";
            treeNode68.Tag = "TS_CW_GDXXCmd";
            treeNode69.Name = "TS_CW_KJZD_YYCmd";
            treeNode69.Tag = "TS_CW_KJZD_YYCmd";
            treeNode70.Name = "TS_CW_SYDWKJZD_KXCmd";
            treeNode70.Tag = "TS_CW_SYDWKJZD_KXCmd";
            treeNode71.Name = "TS_CW_SYDWKJZD_CHCmd";
            treeNode71.Tag = "TS_CW_SYDWKJZD_CHCmd";
            treeNode72.Name = "TS_CW_SYDWKJZD_WHCmd";
            treeNode72.Tag = "TS_CW_SYDWKJZD_WHCmd";
            treeNode73.Name = "TS_CW_SYDWKJZD_GBCmd";
            treeNode73.Tag = "TS_CW_SYDWKJZD_GBCmd";
            treeNode74.Name = "TS_CW_SYDWKJZD_TYCmd";
            treeNode74.Tag = "TS_CW_SYDWKJZD_TYCmd";
            treeNode75.Name = "TS_CW_SYDWKJZD_WWCmd";
            treeNode75.Tag = "TS_CW_SYDWKJZD_WWCmd";
            treeNode76.Name = "TS_CW_SYDWKJZD_RKJHCmd";
            treeNode76.Tag = "TS_CW_SYDWKJZD_RKJHCmd";
            treeNode77.Name = "TS_CW_KJZD_NCJTCmd";
            treeNode77.Tag = "TS_CW_KJZD_NCJTCmd";
            treeNode78.Name = "TS_CW_JRQYKJ_ZCGLCmd";
            treeNode78.Tag = "TS_CW_JRQYKJ_ZCGLCmd";
            treeNode79.Name = "TS_CW_JRQYKJ_KGJTCmd";
            treeNode79.Tag = "TS_CW_JRQYKJ_KGJTCmd";
            treeNode80.Name = "TS_CW_KJZD_CPJGCmd";
            treeNode80.Tag = "TS_CW_KJZD_CPJGCmd";
            treeNode82.Name = "TS_DZSWJ_FCSYCmd";
            treeNode82.Tag = "TS_DZSWJ_FCSYCmd";
            treeNode83.Name = "TS_DZSWJ_TDSYCmd";
            treeNode83.Tag = "TS_DZSWJ_TDSYCmd";
            treeNode84.Name = "TS_DZSWJ_HBSYCmd";
            treeNode84.Tag = "TS_DZSWJ_HBSYCmd";
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.White;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.treeView1.ItemHeight = 24;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode27,
            treeNode31,
            treeNode39,
            treeNode45,
            treeNode81,
            treeNode85});
            this.treeView1.Size = new System.Drawing.Size(220, 600);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // TSBootTree2View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Name = "TSBootTree2View";
            this.Size = new System.Drawing.Size(220, 600);
            this.Load += new System.EventHandler(this.TSBootTree2View_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
    }
}
