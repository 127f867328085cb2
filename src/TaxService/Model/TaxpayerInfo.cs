/*
 * Holds a taxpayer's basic filing details for a land appreciation tax return. It covers the
 * identifier and name, the tax period bounds, the declaration and filing dates, the project
 * number, name and address, office and code fields, and a declaration identifier. Every property
 * is an expression-bodied accessor over a private string field declared at the end of the class,
 * so all values start null and are stored without parsing or checks.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 土地增值税申报表纳税人基础信息——冗余表
    /// </summary>
    [Serializable]
    public class TaxpayerInfo
    {
        

        #region 实体属性定义
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string TaxpayerId { get => _taxpayerId; set => _taxpayerId = value; }
        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string TaxpayerName { get => _taxpayerName; set => _taxpayerName = value; }
        /// <summary>
        /// 税款所属期起
        /// </summary>
        public string TaxPeriodStart { get => _taxPeriodStart; set => _taxPeriodStart = value; }
        /// <summary>
        /// 税款所属期止
        /// </summary>
        public string TaxPeriodEnd { get => _taxPeriodEnd; set => _taxPeriodEnd = value; }
        /// <summary>
        /// 申报事项代码
        /// </summary>
        public string DeclarationItemCode { get => _declarationItemCode; set => _declarationItemCode = value; }
        /// <summary>
        /// 申报日期
        /// </summary>
        public string DeclarationDate { get => _declarationDate; set => _declarationDate = value; }
        /// <summary>
        /// 填表日期
        /// </summary>
        public string FilingDate { get => _filingDate; set => _filingDate = value; }
        /// <summary>
        /// 不动产项目编号
        /// </summary>
        public string RealEstateProjectNo { get => _realEstateProjectNo; set => _realEstateProjectNo = value; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get => _projectName; set => _projectName = value; }
        /// <summary>
        /// 项目地址
        /// </summary>
        public string ProjectAddress { get => _projectAddress; set => _projectAddress = value; }
        /// <summary>
        /// 主管税务所（科、分局）代码
        /// </summary>
        public string ManagingTaxOfficeCode { get => _managingTaxOfficeCode; set => _managingTaxOfficeCode = value; }
        /// <summary>
        /// 经济性质代码
        /// </summary>
        public string TaxIncentiveCode { get => _taxIncentiveCode; set => _taxIncentiveCode = value; }
        /// <summary>
        /// 凭证序号
        /// </summary>
        public string ApprovalSerialNo { get => _approvalSerialNo; set => _approvalSerialNo = value; }
        /// <summary>
        /// 系统生成编号UUID
        /// </summary>
        public string DeclarationId { get => _declarationId; set => _declarationId = value; }
        #endregion 属性
        /// <summary>
        /// The backing fields follow the properties. Because the type is [Serializable], runtime
        /// serialization records these field names rather than the property names.
        /// </summary>
        private string _taxpayerId;
        private string _taxpayerName;
        /// <summary>
        /// The period bounds are strings, so the class does not check that the start precedes the
        /// end.
        /// </summary>
        private string _taxPeriodStart;
        private string _taxPeriodEnd;
        private string _declarationItemCode;
        /// <summary>
        /// The declaration and filing dates are separate free strings, and neither is filled in
        /// automatically.
        /// </summary>
        private string _declarationDate;
        private string _filingDate;
        private string _realEstateProjectNo;
        private string _projectName;
        private string _projectAddress;
        private string _managingTaxOfficeCode;
        private string _taxIncentiveCode;
        private string _approvalSerialNo;
        /// <summary>
        /// Backs DeclarationId: a string with no format check, null until set.
        /// </summary>
        private string _declarationId;
    }

}
