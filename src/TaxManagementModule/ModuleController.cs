/*
 * Connects the tax-matters module to the shell. Run adds one toolbar button, and a single command
 * handler, ShowFPBootTreeViews, serves every command name listed in its attributes. For each
 * command it first refreshes the shared taxpayer fields in SxParm through chuli, clears the
 * attachment fields, and then switches on the command name to open a view. Many cases also write
 * the static PublicModel.swsxmc and sxsxdm first, because views such as LandUseTaxRegistrationView
 * build their form from those two values and title the workspace from swsxmc. chuli is also an
 * event subscriber, so SxParm can be refreshed without any command.
 */
using System;
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using System.Windows.Forms;
using CUIC = Pelbevio.eTax.Infrastructure.Interface.Constants;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Fpyy.Forms;
using Pelbevio.eTax.Common.Model;
using Model = Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxServiceModule;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// Module entry point for the tax-matters area. Run wires the toolbar button.
    /// ShowFPBootTreeViews maps each command name to a form. chuli copies the current taxpayer's
    /// identity into SxParm before forms read it.
    /// </summary>
    public class ModuleController : WorkItemController
    {
        #region Run方法中组织的子方法
        /// <summary>
        /// 显示模块启动初始界面和应用程序主界面
        /// </summary>
        public override void Run()
        {
            // Called in order: services, then menu, toolbar and default views. Only
            // ExtendToolStrip does work. The others are kept as empty extension points.
            AddServices();            //在目标工作项中增加系统服务
            ExtendMenu();             //向平台菜单中增加本模块的相关菜单项
            ExtendToolStrip();        //向平台工具栏中增加本模块的相关快捷图标
            // AddViews opens nothing, so after Run no module view is shown until the toolbar
            // button or another listed command reaches ShowFPBootTreeViews.
            AddViews();               //初始化模块所需的缺省视图
        }

        /// <summary>
        /// 在目标工作区增加系统服务
        /// </summary>
        private void AddServices()
        {
            //本模块无需要向平台增加的服务项
        }

        /// <summary>
        /// 向平台菜单中增加本模块相关菜单项
        /// </summary>
        private void ExtendMenu()
        {
            //本模块中所有的菜单项均体现在树状菜单中，因此不需要向平台菜单中增加
        }

        /// <summary>
        /// 向平台工具栏增加本模块相关快捷图标
        /// </summary>
        private void ExtendToolStrip()
        {
            // The button is held only in this local. Once it is added to the MainToolbar site, the
            // controller keeps no field for it, so later code here cannot reach it to change or
            // remove it.
            System.Windows.Forms.ToolStripButton tsb_TaxManagement = new System.Windows.Forms.ToolStripButton();
            // Both branches assign the same image, so the version type does not currently change
            // the button's appearance.
            if (Model.PublicInfo.VersionType == Model.EnumVersionType.FI || Model.PublicInfo.VersionType == Model.EnumVersionType.FISimple)
            {
                tsb_TaxManagement.Image = CUIC.ModuleImages.TaxManagementImg1;
            }
            else
            {
                tsb_TaxManagement.Image = CUIC.ModuleImages.TaxManagementImg1;
            }
            // Name identifies the item within the toolbar. The Tag set after the site Add carries
            // the string TaxManagementModuleCmd, the same name that appears as a CommandHandler
            // attribute and as the first switch case. This class attaches no Click handler, so
            // that string is the only link from the button to the handler.
            tsb_TaxManagement.Name = "TaxManagementToolStripButton";
            tsb_TaxManagement.Text = "涉税办理";
            tsb_TaxManagement.ForeColor = System.Drawing.Color.White;
            tsb_TaxManagement.TextImageRelation = TextImageRelation.ImageAboveText;
            // The "MainToolbar" site must already be registered by the shell before Run. Otherwise
            // the indexer lookup fails.
            WorkItem.UIExtensionSites["MainToolbar"].Add(tsb_TaxManagement);
            //设置工具按钮和菜单项的Click事件要执行的命令

            tsb_TaxManagement.Tag = "TaxManagementModuleCmd";
        }

        /// <summary>
        /// 显示模块启动初始界面
        /// </summary>
        private void AddViews()
        {
            //本模块无需要在工作区缺省显示的视图
        }
        #endregion

        /// <summary>
        /// 显示平台上方工具栏上各菜单项和快捷图标调用的功能的视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("TM_CX_SWDJXXCmd")]     //查询-->税务登记信息
        [CommandHandler("TM_YBTDSGL_WSDJTDSCmd")]     //一般退（抵）税管理-->误征多缴退抵税
        [CommandHandler("TM_YBTDSGL_RKJMTDSCmd")]     //一般退（抵）税管理-->进出口退（抵）税
        [CommandHandler("TM_YBTDSGL_HSQJJSDJTDSCmd")]     //一般退（抵）税管理-->汇算清缴结算多缴退抵税
        [CommandHandler("TM_YBTDSGL_CLGZSTSCmd")]     //一般退（抵）税管理-->车辆购置税退税
        [CommandHandler("TM_YBTDSGL_CCSTDSCmd")]     //一般退（抵）税管理-->车船税退抵税
        [CommandHandler("TM_YBTDSGL_ZZSQMLDSETSCmd")]     //一般退（抵）税管理-->增值税期末留抵税额退税
        [CommandHandler("TM_YBTDSGL_SLYCmd")]     //一般退（抵）税管理-->石脑油
        [CommandHandler("TM_YBTDSGL_RLYXFSTSCmd")]     //一般退（抵）税管理-->燃料油消费税退税
        [CommandHandler("TM_YBTDSGL_BYJSZNJSPCmd")]     //一般退（抵）税管理-->不予加收滞纳金审批
        [CommandHandler("TM_ZZSDKPZGL_YQZZSDKPZDKGLCmd")]     //增值税抵扣凭证管理-->逾期增值税抵扣凭证抵扣管理
        [CommandHandler("TM_ZZSDKPZGL_WAQSBDKZZSKSPZDKCmd")]     //增值税抵扣凭证管理-->未按期申报抵扣增值税扣税凭证抵扣
        [CommandHandler("TM_NSXY_NSXYBPCmd")]     //纳税信用-->纳税信用补评
        [CommandHandler("TM_NSXY_NSXYFPCmd")]     //纳税信用-->纳税信用复评
        [CommandHandler("TM_FLZZYJJSX_WFCZCmd")]     //法律责任与救济事项-->违法处罚
        [CommandHandler("TM_FLZZYJJSX_NSDBSQCmd")]     //法律责任与救济事项-->纳税担保申请
        [CommandHandler("TM_FLZZYJJSX_XZJJCmd")]     //法律责任与救济事项-->行政救济
        [CommandHandler("TM_FLZZYJJSX_XZJJPCSQSCmd")]     //法律责任与救济事项-->行政救济->行政救济赔偿申请书
        [CommandHandler("TM_FLZZYJJSX_XZJJSWXZFYSQSCmd")]     //法律责任与救济事项-->行政救济->行政救济税务行政复议申请书
        [CommandHandler("TM_FLZZYJJSX_XZJJTZSQSCmd")]     //法律责任与救济事项-->行政救济->行政救济听证申请书      
        [CommandHandler("FP_NumericalCeilingApplyCmd")]    //数值限额申请
        [CommandHandler("TM_ZMKJ_WSZMKJ_BGSCmd")]     //文书证明开具-->文书证明开具
        [CommandHandler("TM_ZMKJ_WSZMBK_BGSCmd")]     //文书、证件补开-->文书、证件补开
        [CommandHandler("TM_ZMKJ_QTQYYJFSHDCmd")]     //企业所得税书面预缴-->纳税人申请其他方式预缴的审批
        [CommandHandler("TM_HDGL_ZZSJXSEKCBZHDSQCmd")]     //核定管理-->增值税进项税额扣除标准核定申请
        [CommandHandler("BTWelcomeCmd")]
        [CommandHandler("TM_TaxChangeCmd")]            //基础信息的Click:变更信息
        [CommandHandler("TM_TaxStopCmd")]              //基础信息的Click:停业信息
        [CommandHandler("TM_TaxResumeCmd")]            //基础信息的Click:复业信息
        [CommandHandler("TM_TaxDestroy_JbCmd")]        //基础信息的Click:注销登记--简并注销
        [CommandHandler("TM_TaxDestroy_KjskdjCmd")]     //基础信息的Click:注销登记--跨界税款登记
        [CommandHandler("TM_TaxForBusinessCmd")]       //基础信息的Click:外出经营申请
        [CommandHandler("TM_TaxAddressRecordCmd")]     //基础信息的Click:外部涉税人员信息登记
        [CommandHandler("TM_TaxBusinessCancelCmd")]    //基础信息的Click:外出经营活动报验注销
        [CommandHandler("TM_TaxCrossregionalCmd")]     //基础信息的Click:跨区域涉税事项报告
        [CommandHandler("TM_TaxCancellationCmd")]      //基础信息的Click:跨区域涉税事项报告--跨区域涉税事项报验注销
        [CommandHandler("TM_TaxYBSimpleCmd")]          //基础信息的Click:预报简易征收申请书
        [CommandHandler("TM_ProgressQueryCmd")]        //基础信息的Click:查询进度
        [CommandHandler("TM_NoticeQueryCmd")]          //基础信息的Click:查询通知
        [CommandHandler("TM_TaxTaxpayerCmd")]          //基础信息的Click:新管户纳税人递交资料
        [CommandHandler("TM_TaxYQSBSQCmd")]            //基础信息的Click:延期申报申请
        [CommandHandler("TM_TaxYQJNSKSQCmd")]          //基础信息的Click:延期缴纳税款申请
        [CommandHandler("TM_TaxCrossregionaldelay")]   //基础信息的Click:跨区域预遗迁报告
        [CommandHandler("TMBootTreeCmd")]              //平台左侧涉税办理树状菜单
        [CommandHandler("TM_CX_BGDJXXCmd")]            //查询——》变更登记信息
        [CommandHandler("TM_CX_SZHDCmd")]              //查询——》税种核定
        [CommandHandler("TM_CX_SDSHDCmd")]             //查询——》所得税核定
        [CommandHandler("TM_CX_PZHDCmd")]              //查询——》凭证核定
        [CommandHandler("TM_CX_SBXXCmd")]              //查询——》申报信息
        [CommandHandler("TM_CX_JKXXCmd")]              //查询——》缴款信息
        [CommandHandler("TM_CX_WKWSZCmd")]             //查询——》完结卷宗
        [CommandHandler("TM_TaxThreepartyagreement")]  //其他涉税事宜——》三方协议
        [CommandHandler("TM_TaxordinarypayerCmd")]      //其他涉税事宜——》一般纳税人资格登记
        [CommandHandler("TM_TaxreliefsCmd")]           //其他涉税事宜——》减免税备案
        [CommandHandler("TM_TaxVATinvoice")]           //其他涉税事宜——》代开增值税发票
        [CommandHandler("TM_TaxExternal_payment")]     //其他涉税事宜——》委托付款备案
        [CommandHandler("TM_TaxQsrczbdcbg")]           //其他涉税事宜——》清算人持证变动报告
        [CommandHandler("TM_TaxWAQSBDKZZSCmd")]        //其他涉税事宜——》未按期申报抵扣增值税
        [CommandHandler("TM_TaxQYSDSQSBACmd")]         //其他涉税事宜——》企业所得税汇总纳税备案
        [CommandHandler("TM_TaxRKJMTDSCmd")]           //其他涉税事宜——》出口退(抵)税
        [CommandHandler("TM_TaxKJSKDJCmd")]            //其他涉税事宜——》跨界税款登记
        [CommandHandler("TM_CX_SWSWSBGCmd")]           //查询——》税务事项费用办理
        [CommandHandler("TM_TaxFpgs")]                 //其他涉税事宜——》发票挂失  
        [CommandHandler("TM_Tax_KJHZFPCmd")]           //其他涉税事宜-- 》跨境投资非货币性资产交易递延纳税备案表
        [CommandHandler("TM_Tax_SWSSWSDJCmd")]         //其他涉税事宜--》外商投资企业和外国企业所得税延长
        [CommandHandler("TS_DZSWJ_FCSYCmd")]           //服务中心--》发布通知
        [CommandHandler("TS_DZSWJ_TDSYCmd")]           //服务中心--》推送通知
        [CommandHandler("TS_DZSWJ_HBSYCmd")]           //服务中心--》回避申报
        [CommandHandler("TM_SmrzCmd")]                 //基础信息的Click:实名认证
        [CommandHandler("IPI_ZZLSDJCmd")]                 //涉税办理-->纳税人一户式申报-->增值税临时登记
        [CommandHandler("TM_TaxMergeReportCmd")]       //基础信息的Click:合并报告
        [CommandHandler("TM_TaxSaveReportCmd")]        //基础信息的Click:存款账户报告
        [CommandHandler("TM_TaxCrossRegionalInspection")]  //基础信息的Click:一般纳税人迁移外部管理
        [CommandHandler("TM_TaxCultureCmd")]               //基础信息的Click:文化事业建设费报告
        [CommandHandler("TM_TaxDestroyCmd")]               //基础信息的Click:税务登记证件缴销、校验欠税核销                         
        [CommandHandler("TM_FinancialrecordCmd")]          //其他涉税事宜的Click:财务会计制度备案
        [CommandHandler("TaxProfessionalServiceCmd")]       //税费服务页签-->信息采集
        [CommandHandler("TPS_WelcomeCmd")]                //信息采集欢迎界面    
        [CommandHandler("TPS_BootTreeCmd")]                //信息采集左侧树状菜单
        [CommandHandler("TPS_InsPersonInfoGatherCmd")]     //险种就业人员信息采集、账户信息采集
        [CommandHandler("TPS_PrtclEleInfoGatherCmd")]      //协议信息采集
        [CommandHandler("TPS_AnnualGeneralCmd")]           //年度综合情况
        [CommandHandler("TPS_SpecialBusEleInfoGatherCmd")] //特种作业单位信息采集
        [CommandHandler("TPS_InsPersonInfoChangeCmd")]        //采集信息变更
        [CommandHandler("TPS_InsPersonInfoChangeCmd")]        //采集信息变更
        [CommandHandler("TPS_ProChangeEndCmd")]               //三方协议项目变更
        [CommandHandler("TM_TaxNSRJMSBAXXCmd")]              //减免税备案
        [CommandHandler("TM_ZMKJ_SSJMSFZMCmd")]                 //文书证明
        [CommandHandler("TM_ZMKJ_FJMQYSDSSPCmd")]               //非居民企业所得税审批
        [CommandHandler("TM_ZMKJ_ZYSGLZMCmd")]                  //资源管理证明
        [CommandHandler("TM_ZMKJ_QYYZFPSPCmd")]                 //企业印制发票审批
        [CommandHandler("TM_ZMKJ_ZKYHSPXSPZCmd")]               //印花税票销售凭证
        [CommandHandler("TaxManagementModuleCmd")]           //平台工具栏涉税办理按钮
        [CommandHandler("TM_ZMKJ_CKTSXGZMCmd")]                 //出口退税相关证明 
        [CommandHandler("TM_ZMKJ_NSRBGNSHDCmd")]                //纳税人变更纳税定额核定
        [CommandHandler("TM_SWXZXKCmd")]                        //税务行政许可
        [CommandHandler("TM_HDGLCmd")]                          //核定管理
        [CommandHandler("TM_YBTDSGLCmd")]                       //一般退（抵）税管理
        [CommandHandler("TM_CKTSGLCmd")]                        //出口退税管理
        [CommandHandler("TM_ZZSDKPZGLCmd")]                     //增值税抵扣凭证管理
        [CommandHandler("TM_SWDBGZJSQCmd")]                     //税务代保管资金收取
        [CommandHandler("TM_YYDJAPCmd")]                        //预约定价安排
        [CommandHandler("TM_NSXYCmd")]                          //纳税信用
        [CommandHandler("TM_JCJCCmd")]                          //纠错检查
        [CommandHandler("TM_SSZYFWJGGLCmd")]                    //税收专用发票管理
        [CommandHandler("TM_QTCmd")]                            //其他
        [CommandHandler("TM_FLZZYJJSXCmd")]                     //法律责任与救济事项
        [CommandHandler("TM_QT_PCSQSCmd")]                      //其他——》纳税人提交的申请》行政救济赔偿申请书(代码为:0127)
        [CommandHandler("TM_QT_TZSQSCmd")]                      //其他——》纳税人提交的申请》行政救济听证申请书(代码为:0129)
        [CommandHandler("TM_QT_SWXZFYSQSCmd")]                  //其他——》纳税人提交的申请》行政救济行政复议申请书(代码为:0128)
        [CommandHandler("TM_QT_NSDBSQCmd")]                     //其他——》纳税人提交的申请》纳税担保申请(代码为:0131)
        [CommandHandler("TM_QT_SQHDJTZDECmd")]                  //其他——》纳税人提交的申请》定期定额户申请核定及调整定额(代码为:0143)
        [CommandHandler("TM_QT_ZZSJXSHDSQCmd")]                 //其他——》纳税人提交的申请》增值税进项税额扣除标准核定申请(代码为:0164)
        [CommandHandler("TM_QT_YQZZSKSPZDKCmd")]                //其他——》纳税人提交的申请》 逾期增值税扣税凭证抵扣申请(代码为:0115)
        [CommandHandler("TM_QT_WAQDKSQCmd")]                    //其他——》纳税人提交的申请》 未按期申报抵扣增值税扣税凭证抵扣申请(代码为:0134)
        [CommandHandler("TM_QT_SWBGZJSQCmd")]                   //其他——》纳税人提交的申请》税务代保管资金收取(代码为:0172)
        [CommandHandler("TM_QT_YYDJAPCmd")]                     //其他——》纳税人提交的申请》预约定价安排(代码为:0126)
        [CommandHandler("TM_QT_NSXYBPSQCmd")]                   //其他——》纳税人提交的申请》纳税信用补评申请(代码为:0136)
        [CommandHandler("TM_QT_NSXYFPSQCmd")]                   //其他——》纳税人提交的申请》纳税信用复评申请(代码为:0121)              
        [CommandHandler("TM_ZHXXBG_YZYMDJXXQRCmd")]             //综合信息报告-一照一码登记信息确认
        [CommandHandler("TM_ZHXXBG_LZZHGTGSHDJXXQRCmd")]        //综合信息报告-两征整合个体工商户登记信息确认
        [CommandHandler("TM_ZHXXBG_YZYMHXXBGCmd")]              //综合信息报告-一照一码户信息报告
        [CommandHandler("TM_ZHXXBG_LZZHGTGSHXXBGCmd")]          //综合信息报告-两征整合个体工商户信息报告
        [CommandHandler("TM_ZHXXBG_GTJYDJCmd")]                 //综合信息报告-增加-》个体经营登记
        [CommandHandler("TM_ZHXXBG_LSSWDJCmd")]                 //综合信息报告-增加-》临时税务登记
        [CommandHandler("TM_ZHXXBG_DWNSRDJCmd")]                //综合信息报告-增加-》单位纳税人登记
        [CommandHandler("TM_ZHXXBG_BGSWDJCmd")]                 //综合信息报告-变更-》税务登记信息变更
        [CommandHandler("TM_ZHXXBG_ZZSNSRLXBGCmd")]             //综合信息报告-变更-》增值税纳税人类型变更     
        [CommandHandler("TM_ZHXXBG_HWYSYXGMNSRYDDKZZSZYFPBACmd")] //综合信息报告-变更-》 货物运输业小规模纳税人异地代开增值税专用发票备案
        [CommandHandler("TM_ZHXXBG_CKTMSQYZGXXBGCmd")]           //综合信息报告-变更-》出口退（免）税企业资格信息报告
        [CommandHandler("TM_ZHXXBG_TSSDZGXXBGCmd")]              //综合信息报告-变更-》退税商店资格信息报告
        [CommandHandler("TM_ZHXXBG_CKQYFQTMSQBGCmd")]            //综合信息报告-变更-》出口企业放弃退（免）税权报告
        [CommandHandler("TM_ZHXXBG_DKTSZGXXBGCmd")]              //综合信息报告-变更-》代开退税资格信息报告
        [CommandHandler("TM_ZHXXBG_QTCKTMSBACmd")]               //综合信息报告-变更-》其他出口退（免）税备案
        [CommandHandler("TM_ZHXXBG_CKTMSBAGLCmd")]               //综合信息报告-变更-》出口退（免）税备案管理
        [CommandHandler("TM_ZHXXBG_YFJGCGGCSBTSBAGLCmd")]        //综合信息报告-变更-》研发机构采购国产设备退税备案管理
        [CommandHandler("TM_ZHXXBG_RZZLQYCKTSBAGLCmd")]          //综合信息报告-变更-》 融资租赁企业出口退税备案管理
        [CommandHandler("TM_ZHXXBG_TSDLJGBAGLCmd")]              //综合信息报告-变更-》 退税代理机构备案管理
        [CommandHandler("TM_ZHXXBG_TSSDBACmd")]                  //综合信息报告-变更-》 退税商店备案
        [CommandHandler("TM_ZHXXBG_TSSDBABGCmd")]                //综合信息报告-变更-》 退税商店备案变更
        [CommandHandler("TM_LandZRCJCmd")]                       //综合信息报告-不动产项目报告-》 土地出（转）让信息采集   代码是[(0120)
        [CommandHandler("TM_SYSBMXCmd")]                         //综合信息报告-不动产项目报告-》   税源申报明细报告（0119）      
        [CommandHandler("TM_ZLFXSCJCmd")]                        //综合信息报告-不动产项目报告-》  房地产开发项目-》 增量房销售信息采集  （0117） 
        [CommandHandler("TM_CLFXSCJCmd")]                        //综合信息报告-不动产项目报告-》  房地产开发项目-》存量房销售信息采集（0118）   
        [CommandHandler("TM_TaxCrossRegionalFKCmd")]
        [CommandHandler("TM_YZYMHQSBCmd")]                       //综合信息报告-不动产项目报告-》  一照一码户清税申报（0140）          
        [CommandHandler("TM_LZZHGTHQSSBCmd")]                    //综合信息报告-不动产项目报告-》  两证整合个体工商户清税申报（0139） 
        [CommandHandler("TM_ZJYSBFCmd")]                         //综合信息报告-其他报告-》            证件遗失、损毁管理和证件增补发（0135）(文书类别:A08)
        [CommandHandler("TM_ZLFYXXCmd")]                         //综合信息报告-不动产项目报告-》  房地产开发项目-》  增量房房源信息报告  （0180）  
        [CommandHandler("TM_QYSDSHZBACmd")]                      //综合信息报告-其他报告-》            企业所得税汇总纳税企业总分支机构信息备案（0154）     
        [CommandHandler("TM_ZMKJ_ZYSGLZMJCmd")]                  //涉税证明开具-》 资源税管理证明甲  （0132）（文书类别:A07）
        [CommandHandler("TM_ZMKJ_ZYSGLZMYCmd")]                  //涉税证明开具-》资源税管理证明乙   （0133）(文书类别:A07)
        [CommandHandler("TM_ZMKJ_WSZMKJCmd")]                    //涉税证明开具-》文书类-》文书证明开具
        [CommandHandler("TM_ZMKJ_WSZMKJCYCmd")]                  //涉税证明开具-》文书类-》文书证明开具   表格
        [CommandHandler("TM_SWXZXK_DNSRBNSDEDHZCmd")]            //税务行政许可-》 对纳税人变更纳税定额的核准(代码:0151)
        [CommandHandler("TM_SWXZXK_CQSJLREYJYWDQTQYSDSYJFSDHDCmd")]   //税务行政许可-》 采取实际利润额预缴以外的其他企业所得税预缴方式的核定(代码:0150)
        [CommandHandler("TM_SWXZXK_FJMQYXZYQZYJGCSHZJNQYSDSDSPCmd")]        //税务行政许可-》 非居民企业选择由其主要机构场所汇总缴纳企业所得税的审批(代码:0147)
        [CommandHandler("TM_HDGL_DQDEHSQHDJTZDECmd")]                      //核定管理-》 定期定额户申请核定及调整定额(代码:0143)
        public void ShowFPBootTreeViews(object sender, EventArgs e)
        {
            // The sender is cast directly to Command, so this handler only works when invoked
            // through the CAB command system. Any other sender type throws InvalidCastException.
            Command sendCommand = (Command)sender;
            // 每个命令先按当前企业取纳税人参数（不论从哪棵树进入，切换纳税人之后也是）
            if (PublicInfo.Sys_Comp != null)
            {
                // chuli reads PublicInfo.Sys_Comp without checking it for null, so this test is
                // what lets a command run before any taxpayer is selected. In that case SxParm
                // keeps whatever it held before, and the view below still opens.
                chuli(sender, e);
            }
            // 每个事项打开时没有附件：附件编号与明细只随上传它们的事项提交
            SxParm.wjbh = SxParm.wjmx = string.Empty;
            // The switch keys on the command name. Each name must appear both as a CommandHandler
            // attribute above and as a case label here. A name with an attribute but no case falls
            // to default and does nothing. A case with no matching attribute is never reached
            // through this handler.
            switch (sendCommand.Name)
            {
                // Matching uses the exact, case-sensitive comparison of a C# switch on string, so
                // a command name that differs only in letter case falls to default and opens
                // nothing.
                case "TaxManagementModuleCmd":
                    // The toolbar button and the tree command both load the navigation tree into
                    // "LeftWorkspace". The other cases use the default workspace of
                    // ShowViewInWorkspace.
                    ShowViewInWorkspace<TMBootTree2View>("LeftWorkspace");
                    break;
                // This is a second name for the same action: the toolbar command and the tree
                // command load the same TMBootTree2View into LeftWorkspace, so either one reopens
                // the navigation tree.
                case "TMBootTreeCmd":
                    ShowViewInWorkspace<TMBootTree2View>("LeftWorkspace");
                    break;
                // None of the cases from here through the TM_CX_SWSWSBGCmd case writes
                // PublicModel. Any view among them that reads swsxmc or sxsxdm sees the pair left
                // by the most recent case that wrote it, not a value tied to its own matter.
                case "TM_TaxChangeCmd":                //基础信息--》变更信息
                    ShowViewInWorkspace<SX_BGDJView>();
                    break;
                case "TM_TaxStopCmd":                  //基础信息--》停业信息
                    ShowViewInWorkspace<SX_TYDJView>();
                    break;
                case "TM_TaxResumeCmd":                //基础信息--》复业信息
                    // Routing lives only in these case labels, and the view type does not follow
                    // from the command name; the resume command, for example, opens
                    // ExpenseRegistrationView. To point a command at another view, change its case
                    // here. The attribute list only decides which names reach this method.
                    ShowViewInWorkspace<ExpenseRegistrationView>();
                    break;
                case "TM_TaxSaveReportCmd":                 //基础信息--》存款账户报告
                    ShowViewInWorkspace<SX_CKZHBView>();
                    break;
                case "TM_TaxThreepartyagreement":            //其他涉税事宜--》三方协议
                    ShowViewInWorkspace<ConsentFormView>();
                    break;
                case "TM_TaxMergeReportCmd":               //基础信息--》合并报告视图
                    ShowViewInWorkspace<SX_NSRHBFLView>();
                    break;
                case "TM_TaxForBusinessCmd":             //基础信息--》外出经营申请
                    ShowViewInWorkspace<SX_WCJYSQView>();
                    break;
                case "TM_TaxAddressRecordCmd":         //基础信息--》外部涉税信息登记表
                    ShowViewInWorkspace<SX_WBBYDJView>();
                    break;
                case "TM_TaxBusinessCancelCmd":         //基础信息--》外出经营活动注销
                    ShowViewInWorkspace<TaxReportHostView>();
                    break;
                case "TM_TaxQsrczbdcbg":                //基础信息--》清算人持证变动报告
                    ShowViewInWorkspace<SX_QSRCZBDCDEZCBGView>();
                    break;
                case "TM_TaxDestroyCmd":                //基础信息--》证件缴销、校验欠税核销
                    ShowViewInWorkspace<SX_ZXDJView>();
                    break;
                case "TM_TaxCultureCmd":               //基础信息--》文化事业建设费报告
                    ShowViewInWorkspace<ComplianceCalcView>();
                    break;
                case "TM_TaxYBSimpleCmd":               //基础信息--》预报简易征收申请书
                    ShowViewInWorkspace<SX_YBSimpleView>();
                    break;
                case "TM_TaxCrossRegionalInspection":     //基础信息--》一般纳税人迁移外部管理
                    ShowViewInWorkspace<SX_KQYBYDJView>();
                    break;
                case "TM_TaxCrossregionaldelay":           //基础信息--》跨区域预遗迁报告
                    ShowViewInWorkspace<SX_KQYYQBGView>();
                    break;
                case "TM_TaxTaxpayerCmd":                //基础信息--》新管户纳税人递交资料
                    ShowViewInWorkspace<SX_XGMNSRDJView>();
                    break;
                case "TM_TaxreliefsCmd":                 //其他涉税事宜--》减免税备案
                    ShowViewInWorkspace<SX_JMSBNView>();
                    break;
                case "TM_TaxYQSBSQCmd":                  //基础信息--》延期申报申请
                    ShowViewInWorkspace<OverdueDeclarationRequestView>();
                    break;
                case "TM_TaxYQJNSKSQCmd":               //基础信息--》延期缴纳税款申请
                    ShowViewInWorkspace<SX_YQJNSKSQView>();
                    break;
                case "TM_TaxordinarypayerCmd":         //其他涉税事宜--》一般纳税人资格登记
                    ShowViewInWorkspace<SX_YBNSRZGDJView>();
                    break;

                case "TM_FinancialrecordCmd":           //其他涉税事宜--》财务会计制度备案
                    ShowViewInWorkspace<AccountingRecordView>();
                    break;
                // No CommandHandler attribute above lists this name, so this case is not reached
                // through this handler.
                case "TM_TaxFpjx":                     //其他涉税事宜--》发票缴销
                    ShowViewInWorkspace<SX_FPJXView>();
                    break;
                case "TM_TaxFpgs":                     //其他涉税事宜--》发票挂失
                    ShowViewInWorkspace<SX_FPGSView>();
                    break;
                case "TM_TaxDestroy_JbCmd":             //基础信息--》注销登记-->简并注销
                    ShowViewInWorkspace<SX_ZXDJ_JBView>();
                    break;
                case "TM_TaxDestroy_KjskdjCmd":         //基础信息--》注销登记-->跨界税款登记
                    ShowViewInWorkspace<SX_ZXDJ_KJSKDJView>();
                    break;
                case "TM_Tax_KJHZFPCmd":             //其他涉税事宜-- 》跨境投资非货币性资产交易递延纳税备案表
                    ShowViewInWorkspace<SX_KJHZFPView>();
                    break;
                case "TM_Tax_SWSSWSDJCmd":         //其他涉税事宜--》外商投资企业和外国企业所得税延长
                    ShowViewInWorkspace<SX_SWSWSDJView>();
                    break;
                // The prefix does not affect routing. TS_, IPI_ and FP_ names are handled in this
                // same switch as the TM_ names, as long as each has both an attribute and a case.
                case "TS_DZSWJ_FCSYCmd":             //服务中心-->发布通知
                    ShowViewInWorkspace<TS_FCSYView>();
                    break;
                case "TS_DZSWJ_TDSYCmd":            //服务中心-->推送通知
                    ShowViewInWorkspace<TS_TDSYView>();
                    break;
                case "TS_DZSWJ_HBSYCmd":            //服务中心-->回避申报
                    ShowViewInWorkspace<TS_HBSView>();
                    break;
                case "TM_TaxCrossregionalCmd":        //基础信息--》跨区域涉税事项报告
                    ShowViewInWorkspace<SX_KQYView>();
                    break;
                case "TM_TaxCancellationCmd":         //基础信息--》跨区域涉税事项报验注销
                    ShowViewInWorkspace<SX_KQYHXView>();
                    break;
                case "TM_SmrzCmd":                //基础信息--》实名认证
                    ShowViewInWorkspace<SX_SMRZView>();
                    break;
                case "TM_TaxVATinvoice":            //其他涉税事宜--》代开增值税发票
                    ShowViewInWorkspace<ApplicationFormView>();
                    break;
                case "TM_TaxExternal_payment":      //其他涉税事宜--》委托付款备案
                    ShowViewInWorkspace<SX_DWZFBAView>();
                    break;
                case "TM_TaxWAQSBDKZZSCmd":          //其他涉税事宜--》未按期申报抵扣增值税
                    ShowViewInWorkspace<SX_WAQSBDKZZSView>();
                    break;
                case "TM_TaxQYSDSQSBACmd":          //其他涉税事宜--》企业所得税汇总纳税备案
                    ShowViewInWorkspace<SX_QYSDSQSBAView>();
                    break;
                case "TM_TaxRKJMTDSCmd":           //其他涉税事宜--》出口退(抵)税
                    ShowViewInWorkspace<SX_RKJMTDSView>();
                    break;
                case "TM_TaxKJSKDJCmd":             //其他涉税事宜--》跨界税款登记
                    ShowViewInWorkspace<SX_KJSKDJView>();
                    break;
                case "TM_CX_SWSWSBGCmd":                  //查询--》税务事项费用办理
                    ShowViewInWorkspace<ReportFormView>();
                    break;
                case "IPI_ZZLSDJCmd":
                    // swsxmc and sxsxdm are static shared state that the opened form reads. They
                    // must be set before ShowViewInWorkspace so the new view sees this matter's
                    // name and code.
                    PublicModel.sxsxdm = "0002";
                    PublicModel.swsxmc = "增值税临时登记";
                    // Code 0002 is written by this case only.
                    ShowViewInWorkspace<OC_ZZLSDJCmdView>();
                    break;
                // Here the name is written before the code, while the IPI_ case above writes them
                // the other way round. The order between the two writes does not matter, only that
                // both finish before ShowViewInWorkspace.
                case "TM_TaxNSRJMSBAXXCmd"://税收减免核准
                    PublicModel.swsxmc = "税收减免核准";
                    PublicModel.sxsxdm = "0142";
                    ShowViewInWorkspace<SX_JMSJMHZView>();
                    break;
                // Code 0111 is written by this case alone, so a view opened here can be told apart
                // by sxsxdm.
                case "TM_ZMKJ_SSJMSFZMCmd":                 //文书证明
                    PublicModel.swsxmc = "中国税收居民身份证明";
                    PublicModel.sxsxdm = "0111";
                    ShowViewInWorkspace<ZMKJ_SSJMSFZMView>();
                    break;
                // Code 0147 is also written by TM_SWXZXK_FJMQYXZYQZYJGCSHZJNQYSDSDSPCmd, which
                // opens LedgerPanelView with a longer name. The two matters share sxsxdm but
                // differ in swsxmc and in view type.
                case "TM_ZMKJ_FJMQYSDSSPCmd":                 //非居民企业所得税审批
                    PublicModel.swsxmc = "非居民企业所得税审批";
                    PublicModel.sxsxdm = "0147";
                    ShowViewInWorkspace<AnnualReturnApprovalView>();
                    break;
                case "TM_ZMKJ_ZYSGLZMCmd":                 //文书证明
                    // No name or code is set here, so the view sees whatever values the last
                    // command left in PublicModel.
                    ShowViewInWorkspace<CertificateManagementView>();
                    break;
                // The name written here starts with a licensing prefix and a hyphen that no other
                // case uses, so the opened view receives the full string with the prefix included.
                case "TM_ZMKJ_QYYZFPSPCmd":                 //企业印制发票审批
                    PublicModel.swsxmc = "税务许可-企业印制发票审批";
                    PublicModel.sxsxdm = "0146";
                    ShowViewInWorkspace<ZMKJ_QYYZFPSPView>();
                    break;
                case "TM_ZMKJ_ZKYHSPXSPZCmd":                 //转开印花税票销售凭证
                    PublicModel.swsxmc = "转开印花税票销售凭证";
                    PublicModel.sxsxdm = "0123";
                    ShowViewInWorkspace<ApprovalRecordView>();
                    break;
                // Code 0150 is also written by TM_SWXZXK_CQSJLREYJYWDQTQYSDSYJFSDHDCmd. That
                // case's name is this text without its first character, and it opens
                // OverseasIncomeFilingView instead of OpinionReviewView.
                case "TM_ZMKJ_QTQYYJFSHDCmd":                   //文书证明-企业所得税书面预缴
                    PublicModel.swsxmc = "对采取实际利润额预缴以外的其他企业所得税预缴方式的核定";
                    PublicModel.sxsxdm = "0150";
                    ShowViewInWorkspace<OpinionReviewView>();
                    break;
                // This case writes 0182 as well. Together with TM_CKTSGLCmd and the eleven
                // consecutive TM_ZHXXBG_ export and refund-shop cases, thirteen cases share that
                // code.
                case "TM_ZMKJ_CKTSXGZMCmd":                 //涉税证明--出口退税
                    PublicModel.swsxmc = "出口退（免）税相关证明开具";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<ZMKJ_CKTSXGZMView>();
                    break;
                // Code 0151 is also written by TM_SWXZXK_DNSRBNSDEDHZCmd, with a slightly
                // different name and LedgerFormView as the view.
                case "TM_ZMKJ_NSRBGNSHDCmd":                   //涉税证明--纳税人变更纳税定额核准
                    PublicModel.swsxmc = "纳税人变更纳税定额核准";
                    PublicModel.sxsxdm = "0151";
                    ShowViewInWorkspace<ZMKJ_NSRBGNSHDView>();
                    break;
                // This case and the next two open category views for licensing, assessment and
                // general refunds without writing PublicModel. Most of the specific matters under
                // them, further down, write their own name and code before opening.
                case "TM_SWXZXKCmd":                    //税务行政许可
                    ShowViewInWorkspace<SWXZXKView>();
                    break;
                case "TM_HDGLCmd":                       //核定管理
                    ShowViewInWorkspace<HDGLView>();
                    break;
                case "TM_YBTDSGLCmd":                    //一般退（抵）税管理
                    ShowViewInWorkspace<YBTDSGLView>();
                    break;
                case "TM_CKTSGLCmd":                     //出口退税管理
                    // Code 0182 is shared by this case and by the export refund and
                    // tax-refund-shop cases below. A view cannot tell these matters apart by
                    // sxsxdm alone. Only swsxmc differs.
                    PublicModel.swsxmc = "出口退税管理";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<CKTSGLView>();
                    break;
                // Like the category cases above, the VAT deduction-voucher category opens its view
                // without writing PublicModel. Its two child cases below write 0115 and 0134.
                case "TM_ZZSDKPZGLCmd":                  //增值税抵扣凭证管理
                    ShowViewInWorkspace<ZZSDKPZGLView>();
                    break;
                // TM_QT_SWBGZJSQCmd writes the same code 0172 and this exact name but opens
                // QT_SWBGZJSQView. The two entry points give their views identical PublicModel
                // values and differ only in view type.
                case "TM_SWDBGZJSQCmd":                  //税务代保管资金收取
                    PublicModel.swsxmc = "税务代保管资金收取";
                    PublicModel.sxsxdm = "0172";
                    ShowViewInWorkspace<SWDBGZJSQView>();
                    break;
                // TM_QT_YYDJAPCmd likewise writes this same name and code 0126 but opens
                // OperatingRegistrationView.
                case "TM_YYDJAPCmd":                     //预约定价安排
                    PublicModel.swsxmc = "预约定价安排";
                    PublicModel.sxsxdm = "0126";
                    ShowViewInWorkspace<YYDJAPView>();
                    break;
                // The credit, inspection, service-agency and legal-relief category cases that
                // follow write nothing to PublicModel either.
                case "TM_NSXYCmd":
                    ShowViewInWorkspace<NSXYView>();
                    break;
                case "TM_JCJCCmd":
                    ShowViewInWorkspace<InspectionView>();
                    break;
                case "TM_SSZYFWJGGLCmd":
                    ShowViewInWorkspace<SSZYFWJGGLView>();
                    break;
                case "TM_FLZZYJJSXCmd":
                    ShowViewInWorkspace<ReliefApplicationView>();
                    break;
                // This command is registered but deliberately opens nothing. It only serves as a
                // tree node for its child commands.
                case "TM_QTCmd":
                    break;
                // TM_FLZZYJJSX_XZJJPCSQSCmd also writes code 0127 with this same name, and opens
                // FLZZYJJSX_XZJJPCSQSView. Codes 0129 and 0131 below likewise each pair a TM_QT_
                // case with a TM_FLZZYJJSX_ case of the same name.
                case "TM_QT_PCSQSCmd":              //其他--》纳税人提交的申请--》行政救济赔偿申请书
                    PublicModel.swsxmc = "行政救济赔偿申请书";
                    PublicModel.sxsxdm = "0127";
                    ShowViewInWorkspace<ApprovalApplicationView>();
                    break;
                case "TM_QT_TZSQSCmd":              //其他--》纳税人提交的申请--》行政救济听证申请书
                    PublicModel.swsxmc = "行政救济听证申请书";
                    PublicModel.sxsxdm = "0129";
                    ShowViewInWorkspace<QT_TZSQSView>();
                    break;
                // Code 0128 is shared with TM_FLZZYJJSX_XZJJSWXZFYSQSCmd. Unlike 0127 and 0129,
                // the names differ, because that case inserts two extra characters, so only swsxmc
                // tells the two apart.
                case "TM_QT_SWXZFYSQSCmd":          //其他--》纳税人提交的申请--》行政救济行政复议申请书
                    PublicModel.swsxmc = "行政救济行政复议申请书";
                    PublicModel.sxsxdm = "0128";
                    ShowViewInWorkspace<SecondFormPanelView>();
                    break;
                case "TM_QT_NSDBSQCmd":            //其他--》纳税人提交的申请--》纳税担保申请
                    PublicModel.swsxmc = "纳税担保申请";
                    PublicModel.sxsxdm = "0131";
                    ShowViewInWorkspace<QT_NSDBSQView>();
                    break;
                // TM_HDGL_DQDEHSQHDJTZDECmd also writes code 0143 and this name, and opens
                // FormHostView. Code 0164 in the next case is likewise shared with
                // TM_HDGL_ZZSJXSEKCBZHDSQCmd, name included.
                case "TM_QT_SQHDJTZDECmd":           //其他--》纳税人提交的申请--》 定期定额户申请核定及调整定额
                    PublicModel.swsxmc = "定期定额户申请核定及调整定额";
                    PublicModel.sxsxdm = "0143";
                    ShowViewInWorkspace<QT_SQHDJTZDEView>();
                    break;
                case "TM_QT_ZZSJXSHDSQCmd":           //其他--》纳税人提交的申请--》 增值税进项税额扣除标准核定申请
                    PublicModel.swsxmc = "增值税进项税额扣除标准核定申请";
                    PublicModel.sxsxdm = "0164";
                    ShowViewInWorkspace<QT_ZZSJXSHDSQView>();
                    break;
                // LsdjFormPanelView builds its embedded form from sxsxdm and swsxmc when it is
                // constructed, and its presenter titles the workspace from swsxmc, so 0115 and
                // this name reach both. TM_ZZSDKPZGL_YQZZSDKPZDKGLCmd also writes 0115, under a
                // different name.
                case "TM_QT_YQZZSKSPZDKCmd":          //其他--》纳税人提交的申请--》 逾期增值税扣税凭证抵扣申请
                    PublicModel.swsxmc = "逾期增值税扣税凭证抵扣申请";
                    PublicModel.sxsxdm = "0115";
                    ShowViewInWorkspace<LsdjFormPanelView>();
                    break;
                // Code 0134 is shared with TM_ZZSDKPZGL_WAQSBDKZZSKSPZDKCmd, whose name drops the
                // last two characters of this one.
                case "TM_QT_WAQDKSQCmd":             //其他--》纳税人提交的申请--》 未按期申报抵扣增值税扣税凭证抵扣申请
                    PublicModel.swsxmc = "未按期申报抵扣增值税扣税凭证抵扣申请";
                    PublicModel.sxsxdm = "0134";
                    ShowViewInWorkspace<QT_WAQDKSQView>();
                    break;
                case "TM_QT_SWBGZJSQCmd":           //其他--》纳税人提交的申请--》税务代保管资金收取
                    PublicModel.swsxmc = "税务代保管资金收取";
                    PublicModel.sxsxdm = "0172";
                    ShowViewInWorkspace<QT_SWBGZJSQView>();
                    break;
                case "TM_QT_YYDJAPCmd":             //其他--》纳税人提交的申请--》预约定价安排
                    PublicModel.swsxmc = "预约定价安排";
                    PublicModel.sxsxdm = "0126";
                    ShowViewInWorkspace<OperatingRegistrationView>();
                    break;
                // Codes 0136 here and 0121 in the next case are shared with TM_NSXY_NSXYBPCmd and
                // TM_NSXY_NSXYFPCmd. Those names drop the trailing two characters, and each pair
                // opens different views.
                case "TM_QT_NSXYBPSQCmd":         //其他--》纳税人提交的申请--》纳税信用补评申请
                    PublicModel.swsxmc = "纳税信用补评申请";
                    PublicModel.sxsxdm = "0136";
                    ShowViewInWorkspace<QT_NSXYBPSQView>();
                    break;
                case "TM_QT_NSXYFPSQCmd":              //其他--》纳税人提交的申请--》纳税信用复评申请
                    PublicModel.swsxmc = "纳税信用复评申请";
                    PublicModel.sxsxdm = "0121";
                    ShowViewInWorkspace<QT_NSXYFPSQView>();
                    break;
                // The two confirmation cases use codes 0184 and 0185, and no other case writes
                // either code.
                case "TM_ZHXXBG_YZYMDJXXQRCmd":             //综合信息报告-一照一码登记信息确认
                    PublicModel.swsxmc = "一照一码登记信息确认";
                    PublicModel.sxsxdm = "0184";
                    ShowViewInWorkspace<ZHXXBG_YZYMDJXXQRView>();
                    break;
                case "TM_ZHXXBG_LZZHGTGSHDJXXQRCmd":             //综合信息报告-两证整合个体工商户登记信息确认
                    PublicModel.swsxmc = "两证整合个体工商户登记信息确认";
                    PublicModel.sxsxdm = "0185";
                    ShowViewInWorkspace<RegistrationConfirmView>();
                    break;
                case "TM_ZHXXBG_YZYMHXXBGCmd":                //综合信息报告-一照一码户信息报告
                    // This case sets only the name. sxsxdm keeps the code left by the previously
                    // opened matter, whatever that was.
                    PublicModel.swsxmc = "一照一码户信息变更";
                    ShowViewInWorkspace<ZHXXBG_YZYMHXXBGView>();
                    break;
                case "TM_ZHXXBG_LZZHGTGSHXXBGCmd":            //综合信息报告-两征整合个体工商户信息报告
                    // Like the case above, only the name is updated. The code from the previous
                    // command stays in sxsxdm.
                    PublicModel.swsxmc = "两证整合个体工商户信息变更";
                    ShowViewInWorkspace<ChangeRegistrationView>();
                    break;
                // The three registration cases write 0159, 0160 and 0158, each used by no other
                // case, so a view opened from them can be identified by sxsxdm.
                case "TM_ZHXXBG_GTJYDJCmd":                   //综合信息报告-增加-》个体经营登记
                    PublicModel.swsxmc = "个体经营登记";
                    PublicModel.sxsxdm = "0159";
                    ShowViewInWorkspace<ZHXXBG_GTJYDJView>();
                    break;
                case "TM_ZHXXBG_LSSWDJCmd":                   //综合信息报告-增加-》临时税务登记
                    PublicModel.swsxmc = "临时税务登记";
                    PublicModel.sxsxdm = "0160";
                    ShowViewInWorkspace<ZHXXBG_LSSWDJView>();
                    break;
                case "TM_ZHXXBG_DWNSRDJCmd":                 //综合信息报告-增加-》单位纳税人登记
                    PublicModel.swsxmc = "单位纳税人登记";
                    PublicModel.sxsxdm = "0158";
                    ShowViewInWorkspace<EntityRegistrationChangeView>();
                    break;
                case "TM_ZHXXBG_BGSWDJCmd":                   //综合信息报告-变更-》税务登记信息变更
                    // This reuses the same view as TM_TaxChangeCmd. Two menu paths open the
                    // identical registration-change form.
                    ShowViewInWorkspace<SX_BGDJView>();
                    break;
                // Nothing is written to PublicModel here, so ZHXXBG_ZZSNSRLXBGView sees the
                // previous command's values. For example, opening TM_ZHXXBG_LSSWDJCmd and then
                // this command leaves sxsxdm at 0160.
                case "TM_ZHXXBG_ZZSNSRLXBGCmd":            //综合信息报告-变更-》增值税纳税人类型变更
                    ShowViewInWorkspace<ZHXXBG_ZZSNSRLXBGView>();
                    break;
                // Code 0144 is written only here.
                case "TM_ZHXXBG_HWYSYXGMNSRYDDKZZSZYFPBACmd":       //综合信息报告-变更-》 货物运输业小规模纳税人异地代开增值税专用发票备案
                    PublicModel.swsxmc = "货物运输业小规模纳税人异地代开增值税专用发票备案";
                    PublicModel.sxsxdm = "0144";
                    ShowViewInWorkspace<ZHXXBG_HWYSYXGMNSRYDDKZZSZYFPBAView>();
                    break;
                case "TM_ZHXXBG_CKTMSQYZGXXBGCmd":                    //综合信息报告-变更-》出口退（免）税企业资格信息报告
                    PublicModel.swsxmc = "出口退（免）税企业资格信息报告";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<ZHXXBG_CKTMSQYZGXXBGView>();
                    break;
                case "TM_ZHXXBG_TSSDZGXXBGCmd":                         //综合信息报告-变更-》退税商店资格信息报告
                    PublicModel.swsxmc = "退税商店资格信息报告";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<ZHXXBG_TSSDZGXXBGView>();
                    break;
                case "TM_ZHXXBG_CKQYFQTMSQBGCmd":                       //综合信息报告-变更-》出口企业放弃退（免）税权报告
                    PublicModel.swsxmc = "出口企业放弃退（免）税权报告";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<ExitApplicationHostView>();
                    break;
                // LoanInfoHostView reads both values once when it builds its form and reads swsxmc
                // again when its presenter sets the title. Because both are written just above,
                // the form and the title agree.
                case "TM_ZHXXBG_DKTSZGXXBGCmd":                         //综合信息报告-变更-》代开退税资格信息报告
                    PublicModel.swsxmc = "代开退税资格信息报告";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<LoanInfoHostView>();
                    break;
                case "TM_ZHXXBG_QTCKTMSBACmd":                           //综合信息报告-变更-》 其他出口退（免）税备案
                    PublicModel.swsxmc = "其他出口退（免）税备案";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<ExportRecordView>();
                    break;
                case "TM_ZHXXBG_CKTMSBAGLCmd":                           //综合信息报告-变更-》 出口退（免）税备案管理
                    PublicModel.swsxmc = "出口退（免）税备案管理";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<ZHXXBG_CKTMSBAGLView>();
                    break;
                case "TM_ZHXXBG_YFJGCGGCSBTSBAGLCmd":                    //综合信息报告-变更-》 研发机构采购国产设备退税备案管理
                    PublicModel.swsxmc = "研发机构采购国产设备退税备案管理";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<ProductionEquipmentRecordView>();
                    break;
                case "TM_ZHXXBG_RZZLQYCKTSBAGLCmd":                      //综合信息报告-变更-》 融资租赁企业出口退税备案管理
                    PublicModel.swsxmc = "融资租赁企业出口退税备案管理";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<ExportRecordHostView>();
                    break;
                case "TM_ZHXXBG_TSDLJGBAGLCmd":                          //综合信息报告-变更-》 退税代理机构备案管理
                    PublicModel.swsxmc = "退税代理机构备案管理";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<ZHXXBG_TSDLJGBAGLView>();
                    break;
                case "TM_ZHXXBG_TSSDBACmd":                              //综合信息报告-变更-》 退税商店备案
                    PublicModel.swsxmc = "退税商店备案";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<ZHXXBG_TSSDBAView>();
                    break;
                case "TM_ZHXXBG_TSSDBABGCmd":                            //综合信息报告-变更-》 退税商店备案变更
                    PublicModel.swsxmc = "退税商店备案变更";
                    PublicModel.sxsxdm = "0182";
                    ShowViewInWorkspace<ZHXXBG_TSSDBABGView>();
                    break;
                // From here through the resource-tax certificate cases, each code written (0120,
                // 0119, 0117, 0118, 0140, 0139, 0135, 0180, 0154, 0132, 0133) appears in no other
                // case.
                case "TM_LandZRCJCmd":                                  //综合信息报告-不动产项目报告-》 土地出（转）让信息采集   代码是[(0120)
                    PublicModel.swsxmc = "土地出（转）让信息采集";
                    PublicModel.sxsxdm = "0120";
                    ShowViewInWorkspace<SX_TDCZRXXCJView>();
                    break;
                case "TM_SYSBMXCmd":                                        //综合信息报告-不动产项目报告-》   税源申报明细报告（0119）
                    PublicModel.swsxmc = "税源申报明细报告";
                    PublicModel.sxsxdm = "0119";
                    ShowViewInWorkspace<ProjectDataChangeView>();
                    break;
                case "TM_ZLFXSCJCmd":                                       //综合信息报告-不动产项目报告-》  房地产开发项目-》 增量房销售信息采集  （0117）
                    PublicModel.swsxmc = "增量房销售信息采集";
                    PublicModel.sxsxdm = "0117";
                    ShowViewInWorkspace<SX_ZLFXSXXCJView>();
                    break;
                case "TM_CLFXSCJCmd":                                       //综合信息报告-不动产项目报告-》  房地产开发项目-》存量房销售信息采集（0118）
                    PublicModel.swsxmc = "存量房销售信息采集";
                    PublicModel.sxsxdm = "0118";
                    ShowViewInWorkspace<SX_CLFXSXXCJView>();
                    break;
                case "TM_YZYMHQSBCmd":                                       //综合信息报告-不动产项目报告-》  一照一码户清税申报（0140）
                    PublicModel.swsxmc = "一照一码户清税申报";
                    PublicModel.sxsxdm = "0140";
                    ShowViewInWorkspace<SX_YZYMHQSSBView>();
                    break;
                case "TM_LZZHGTHQSSBCmd":                                       //综合信息报告-不动产项目报告-》  两证整合个体工商户清税申报（0139）
                    PublicModel.swsxmc = "两证整合个体工商户清税申报";
                    PublicModel.sxsxdm = "0139";
                    ShowViewInWorkspace<ReturnHostView>();
                    break;
                case "TM_ZJYSBFCmd":                                              //综合信息报告-其他报告-》            证件遗失、损毁管理和证件增补发（0135）(文书类别:A08)
                    PublicModel.swsxmc = "证件遗失、损毁管理和证件增补发";
                    PublicModel.sxsxdm = "0135";
                    ShowViewInWorkspace<ShareholderRefundView>();
                    break;
                case "TM_ZLFYXXCmd":                                          //综合信息报告-不动产项目报告-》  房地产开发项目-》  增量房房源信息报告  （0180）
                    PublicModel.swsxmc = "增量房房源信息报告";
                    PublicModel.sxsxdm = "0180";
                    ShowViewInWorkspace<SX_ZLFFWYXXBGView>();
                    break;
                case "TM_QYSDSHZBACmd":                                                  //综合信息报告-其他报告-》            企业所得税汇总纳税企业总分支机构信息备案（0154）
                    PublicModel.swsxmc = "企业所得税汇总纳税企业总分支机构信息备案";
                    PublicModel.sxsxdm = "0154";
                    ShowViewInWorkspace<CommandFormHostView>();
                    break;
                case "TM_ZMKJ_ZYSGLZMJCmd":                       //涉税证明开具-》 资源税管理证明甲  （0132）（文书类别:A07）
                    PublicModel.swsxmc = "资源税管理证明甲";
                    PublicModel.sxsxdm = "0132";
                    ShowViewInWorkspace<DeclarationReviewView>();
                    break;
                case "TM_ZMKJ_ZYSGLZMYCmd":                       //涉税证明开具-》资源税管理证明乙   （0133）(文书类别:A07)
                    PublicModel.swsxmc = "资源税管理证明乙";
                    PublicModel.sxsxdm = "0133";
                    ShowViewInWorkspace<ZMKJ_ZYSGLZMYView>();
                    break;
                // The document-certificate cases below write nothing to PublicModel.
                case "TM_ZMKJ_WSZMKJCmd":                           //涉税证明开具-》文书类-》文书证明开具
                    ShowViewInWorkspace<ZMKJ_WSZMKJView>();
                    break;
                // If this command follows TM_TaxNSRJMSBAXXCmd, the view still sees sxsxdm 0142
                // from that case, since nothing here overwrites it. The attachment fields are
                // cleared all the same, as for every command.
                case "TM_ZMKJ_WSZMKJ_BGSCmd":                        //在"税收减免核准-"-》减免税备案报表-》文书证明开具 界面 报告书
                    ShowViewInWorkspace<ZMKJ_WSZMKJ_BGSView>();
                    break;
                case "TM_ZMKJ_WSZMBK_BGSCmd":
                    ShowViewInWorkspace<ZMKJ_WSZMBK_BGSView>();
                    break;
                case "TM_ZMKJ_WSZMKJCYCmd":                             //涉税证明开具-》文书类-》文书证明开具   表格
                    ShowViewInWorkspace<TaxCertificateView>();
                    break;
                // LedgerFormView constructs its form from these two values, and its presenter
                // titles the workspace from swsxmc, so this case must write both before
                // ShowViewInWorkspace.
                case "TM_SWXZXK_DNSRBNSDEDHZCmd":              //税务行政许可-》 对纳税人变更纳税定额的核准(代码:0151)
                    PublicModel.swsxmc = "对纳税人变更纳税定额的核准";
                    PublicModel.sxsxdm = "0151";
                    ShowViewInWorkspace<LedgerFormView>();
                    break;
                case "TM_SWXZXK_CQSJLREYJYWDQTQYSDSYJFSDHDCmd":     //税务行政许可-》 采取实际利润额预缴以外的其他企业所得税预缴方式的核定(代码:0150)
                    PublicModel.swsxmc = "采取实际利润额预缴以外的其他企业所得税预缴方式的核定";
                    PublicModel.sxsxdm = "0150";
                    ShowViewInWorkspace<OverseasIncomeFilingView>();
                    break;
                // LedgerPanelView opens here with 0147 and the long approval name. The form
                // embedded in it and the workspace title both come from these writes.
                case "TM_SWXZXK_FJMQYXZYQZYJGCSHZJNQYSDSDSPCmd":           //税务行政许可-》 非居民企业选择由其主要机构场所汇总缴纳企业所得税的审批(代码:0147)
                    PublicModel.swsxmc = "非居民企业选择由其主要机构场所汇总缴纳企业所得税的审批";
                    PublicModel.sxsxdm = "0147";
                    ShowViewInWorkspace<LedgerPanelView>();
                    break;
                case "TM_HDGL_DQDEHSQHDJTZDECmd":                          //核定管理-》 定期定额户申请核定及调整定额(代码:0143)
                    PublicModel.swsxmc = "定期定额户申请核定及调整定额";
                    PublicModel.sxsxdm = "0143";
                    ShowViewInWorkspace<FormHostView>();
                    break;
                case "TM_HDGL_ZZSJXSEKCBZHDSQCmd":                   //核定管理-》 增值税进项税额扣除标准核定申请(代码:0164)
                    PublicModel.swsxmc = "增值税进项税额扣除标准核定申请";
                    PublicModel.sxsxdm = "0164";
                    ShowViewInWorkspace<HDGL_ZZSJXSEKCBZHDSQView>();
                    break;
                // LandUseTaxRegistrationView receives 0137 and this name through its form
                // constructor and through its presenter's ChangeTitle. No other case writes 0137.
                case "TM_YBTDSGL_WSDJTDSCmd":                   //一般退（抵）税管理-》 误征多缴退抵税(代码:0137)
                    PublicModel.swsxmc = "误收多缴退抵税";
                    PublicModel.sxsxdm = "0137";
                    ShowViewInWorkspace<LandUseTaxRegistrationView>();
                    break;
                case "TM_YBTDSGL_RKJMTDSCmd":                   //一般退（抵）税管理-》 出口退（抵）税
                    // This reuses the same view as TM_TaxRKJMTDSCmd, and no name or code is set.
                    ShowViewInWorkspace<SX_RKJMTDSView>();
                    break;
                // Codes 0124, 0152, 0122, 0141 and 0153 in this refund group are each written by
                // one case only. 0112 is the code shared within the group.
                case "TM_YBTDSGL_HSQJJSDJTDSCmd":                   //一般退（抵）税管理-》 汇算清缴结算多缴退抵税(代码:0124)
                    PublicModel.swsxmc = "汇算清缴结算多缴退抵税";
                    PublicModel.sxsxdm = "0124";
                    ShowViewInWorkspace<LandTaxManagementView>();
                    break;
                case "TM_YBTDSGL_CLGZSTSCmd":                   //一般退（抵）税管理-》 车辆购置税退税(代码:0152)
                    PublicModel.swsxmc = "车辆购置税退税";
                    PublicModel.sxsxdm = "0152";
                    ShowViewInWorkspace<RefundProcessingView>();
                    break;
                case "TM_YBTDSGL_CCSTDSCmd":                   //一般退（抵）税管理-》 车船税退抵税(代码:0122)
                    PublicModel.swsxmc = "车船税退抵税";
                    PublicModel.sxsxdm = "0122";
                    ShowViewInWorkspace<YBTDSGL_CCSTDSView>();
                    break;
                case "TM_YBTDSGL_ZZSQMLDSETSCmd":                   //一般退（抵）税管理-》   增值税期末留抵税额退税(代码:0141)
                    PublicModel.swsxmc = "增值税期末留抵税额退税";
                    PublicModel.sxsxdm = "0141";
                    ShowViewInWorkspace<TaxApplicationView>();
                    break;
                case "TM_YBTDSGL_SLYCmd":                   //一般退（抵）税管理-》 石脑油(代码:0112)
                    PublicModel.swsxmc = "石脑油";
                    PublicModel.sxsxdm = "0112";
                    ShowViewInWorkspace<YBTDSGL_SLYView>();
                    break;
                case "TM_YBTDSGL_RLYXFSTSCmd":                   //一般退（抵）税管理-》 燃料油消费税退税(代码:0112)
                    PublicModel.swsxmc = "石脑油、燃料油消费税应退税额计算表";
                    // Both this case and the naphtha case above use code 0112. Only the name
                    // distinguishes them.
                    PublicModel.sxsxdm = "0112";
                    ShowViewInWorkspace<YBTDSGL_RLYXFSTSView>();
                    break;
                case "TM_YBTDSGL_BYJSZNJSPCmd":                   //一般退（抵）税管理-》 不予加收滞纳金审批(代码:0153)
                    PublicModel.swsxmc = "不予加收滞纳金审批";
                    PublicModel.sxsxdm = "0153";
                    ShowViewInWorkspace<YBTDSGL_BYJSZNJSPView>();
                    break;
                case "TM_ZZSDKPZGL_YQZZSDKPZDKGLCmd":                   //增值税抵扣凭证管理-》 逾期增值税抵扣凭证抵扣管理(代码:0115)
                    PublicModel.swsxmc = "逾期增值税抵扣凭证抵扣管理";
                    PublicModel.sxsxdm = "0115";
                    ShowViewInWorkspace<ZZSDKPZGL_YQZZSDKPZDKGLView>();
                    break;
                case "TM_ZZSDKPZGL_WAQSBDKZZSKSPZDKCmd":                   //增值税抵扣凭证管理-》 未按期申报抵扣增值税扣税凭证抵扣(代码:0134)
                    PublicModel.swsxmc = "未按期申报抵扣增值税扣税凭证抵扣";
                    PublicModel.sxsxdm = "0134";
                    ShowViewInWorkspace<TaxPaymentVoucherView>();
                    break;
                case "TM_NSXY_NSXYBPCmd":                   //纳税信用-》 纳税信用补评(代码:0136)
                    PublicModel.swsxmc = "纳税信用补评";
                    PublicModel.sxsxdm = "0136";
                    ShowViewInWorkspace<NSXY_NSXYBPView>();
                    break;
                case "TM_NSXY_NSXYFPCmd":                   //纳税信用-》 纳税信用复评(代码:0121)
                    PublicModel.swsxmc = "纳税信用复评";
                    PublicModel.sxsxdm = "0121";
                    ShowViewInWorkspace<NSXY_NSXYFPView>();
                    break;
                // The violation-penalty case writes nothing, so ComplianceHandlingView sees the
                // previous command's name and code.
                case "TM_FLZZYJJSX_WFCZCmd":                 //法律责任与救济事项-->违法处罚
                    ShowViewInWorkspace<ComplianceHandlingView>();
                    break;
                case "TM_FLZZYJJSX_NSDBSQCmd":                //法律责任与救济事项-->纳税担保申请()代码:0131
                    PublicModel.swsxmc = "纳税担保申请";
                    PublicModel.sxsxdm = "0131";
                    ShowViewInWorkspace<FLZZYJJSX_NSDBSQView>();
                    break;
                case "TM_FLZZYJJSX_XZJJPCSQSCmd":           //法律责任与救济事项-->行政救济->行政救济赔偿申请书(代码:0127)
                    PublicModel.swsxmc = "行政救济赔偿申请书";
                    PublicModel.sxsxdm = "0127";
                    ShowViewInWorkspace<FLZZYJJSX_XZJJPCSQSView>();
                    break;
                case "TM_FLZZYJJSX_XZJJSWXZFYSQSCmd":           //法律责任与救济事项-->行政救济->行政救济税务行政复议申请书(代码:0128)
                    PublicModel.swsxmc = "行政救济税务行政复议申请书";
                    PublicModel.sxsxdm = "0128";
                    ShowViewInWorkspace<FLZZYJJSX_XZJJSWXZFYSQSView>();
                    break;
                case "TM_FLZZYJJSX_XZJJTZSQSCmd":                    //法律责任与救济事项-->行政救济->行政救济听证申请书(代码:0129)
                    PublicModel.swsxmc = "行政救济听证申请书";
                    PublicModel.sxsxdm = "0129";
                    ShowViewInWorkspace<FLZZYJJSX_XZJJTZSQSView>();
                    break;
                // FP_NumericalCeilingApplyCmd opens its view in the default workspace without
                // writing PublicModel.
                case "FP_NumericalCeilingApplyCmd":
                    ShowViewInWorkspace<FPNumericalCeilingApplyView>();
                    break;
                // These names have an attribute but no case, so they end here: BTWelcomeCmd,
                // TM_ProgressQueryCmd, TM_NoticeQueryCmd, the TM_CX_ queries other than
                // TM_CX_SWSWSBGCmd, TM_FLZZYJJSX_XZJJCmd, TM_TaxCrossRegionalFKCmd,
                // TaxProfessionalServiceCmd and the TPS_ names. For them the command still
                // refreshes SxParm and clears the attachment fields, but opens no view.
                default:
                    break;
            }
        }
        /// <summary>
        /// 设置涉税办理所需的纳税人参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("event://InvokeFacade/FIBootTree2ViewGet", Thread = ThreadOption.UserInterface)]
        public void chuli(object sender, EventArgs e)
        {
            // Runs on the UI thread because of ThreadOption.UserInterface, so these writes happen
            // in the same thread as the form handlers that read SxParm. The four fields are
            // overwritten on every event, so they always reflect the current Sys_Comp and never
            // accumulate.
            SxParm.SH = PublicInfo.Sys_Comp.NSRSBH;
            // chuli also subscribes to the FIBootTree2ViewGet topic, and on that path no caller
            // checks Sys_Comp, so it must be non-null whenever the topic fires. The sender and e
            // arguments are not read.
            SxParm.Nsrmc = PublicInfo.Sys_Comp.NSRMC;
            SxParm.DJXH = PublicInfo.Sys_Comp.FxDjxh;
            // G3_gdslxDm is converted to text with ToString. If it is a reference type and null,
            // this line throws before the tax-office code below is set.
            SxParm.flow = PublicInfo.Sys_Comp.G3_gdslxDm.ToString();
            // Length counts characters, so a code of exactly five characters passes and is copied
            // whole: "12345" yields "12345".
            if (PublicInfo.Sys_Comp.ZGSWJG.Length >= 5)
            {
                // Only the first five characters of the tax-office code are kept. For example, a
                // ten-character code "1234567890" yields "12345". The Length check guards
                // Substring(0,5), which throws ArgumentOutOfRangeException on shorter strings. A
                // code shorter than five characters leaves FxParm.SwjgDM unchanged, so it keeps
                // whatever value it had before. ZGSWJG must not be null here, or the Length call
                // throws.
                BootModule.FxParm.SwjgDM = PublicInfo.Sys_Comp.ZGSWJG.Substring(0,5);
            }
        }
    }
}
