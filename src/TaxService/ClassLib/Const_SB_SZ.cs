namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报 数据标识 北京地税
    /// </summary>
    public class Const_SB_SZ
    {
        /// <summary>
        /// 申报基础数据-业务
        /// </summary>
        /// <remarks>运营,造船</remarks>
        public const string SDS_YJ = "40";
        /// <summary>
        /// 申报基础数据-年度
        /// </summary>
        /// <remarks>运营,造船</remarks>
        public const string SDS_N = "41";
        /// <summary>
        /// 申报基础数据-年度-国资局22表
        /// </summary>
        /// <remarks>按国资局要求填报22表</remarks>
        public const string SDS_N_GZJG22 = "47";
        /// <summary>
        /// 申报基础数据-年度-国资局23表
        /// </summary>
        /// <remarks>按国资局要求填报23表</remarks>
        public const string SDS_N_GZJG23 = "42";
        /// <summary>
        /// 固定资产折旧年延长导致所得税前后账面差异
        /// </summary>
        /// <remarks>按国资局要求填报23表,纳税调增</remarks>
        public const string SDS_GDZCJSZJ = "04";
        /// <summary>
        /// 财务报表
        /// </summary>
        /// <remarks>按国资局要求填报资产负债表,利润表</remarks>       
        public const string CWBB = "09"; 
        /// <summary>
        /// 印花税-合同(资金账簿)
        /// </summary>
        public const string YYS = "10103";     
        /// <summary>
        /// 印花税-证照
        /// </summary>
        public const string ZYS = "10107";
        /// <summary>
        /// 城镇土地使用税
        /// </summary>
        public const string CJS = "10109";       
        /// <summary>
        /// 房产税
        /// </summary>
        public const string FCS = "10110";    
        /// <summary>
        /// 印花税-营业账簿(自营)
        /// </summary>
        public const string YHS = "10111";      
        /// <summary>
        /// 土地使用税
        /// </summary>
        public const string TDSYS = "10112";        
        /// <summary>
        /// 土地增值税
        /// </summary>
        public const string TDZZS = "10113";
        /// <summary>
        /// 车船税
        /// </summary>
        public const string CCS = "10114";
        /// <summary>
        /// 车船税_特种车
        /// </summary>
        public const string CCSDKDJ = "10115";
        /// <summary>
        /// 印花税-供电合_电费(供电局执收单位为本企业)
        /// </summary>
        public const string GDZYS = "10118";
        /// <summary>
        /// 企业所得税_汇总企业申报
        /// </summary>
        public const string QS = "10119";
        /// <summary>
        /// 印花税-供电合同(供电局执收为供电局)
        /// </summary>
        public const string YANYS = "10120";
        /// <summary>
        /// 二面--提取锚地使用费
        /// </summary>
        public const string TYSB = "10100";
        /// <summary>
        /// 危化所外部贷款基金，地方政府性质基金
        /// </summary>
        public const string WHSYJSF = "10126";
        /// <summary>
        /// 危化所外部贷款的贷款本息,地方政府性质基金用于企业的有偿使用费
        /// </summary>
        public const string WTDZ = "10128";
        /// <summary>
        /// 危化所外部贷款的贷款基金,地方政府性质基金用于企业的有偿使用费
        /// </summary>
        public const string DKDJ = "10127";
        /// <summary>
        /// 中央基建基本支出预算单位上缴退回的所得税（损失退税）
        /// </summary>
        public const string CBJ = "30218";
        /// <summary>
        /// 环保税
        /// </summary>
        public const string HBS = "10121";
        /// <summary>
        /// 废除了:生育基金收入
        /// </summary>
        /// <remarks>所得税汇算用</remarks>
        public const string FSSR = "30149";
        /// <summary>
        /// 废除了:生育保险收入
        /// </summary>
        /// <remarks>所得税汇算用</remarks>
        public const string FSSR_SY = "30710";
    }
}
