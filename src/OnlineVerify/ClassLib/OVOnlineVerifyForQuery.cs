/*
 * Turns the selections in query combo boxes into filter text in SQL WHERE form for saved invoice
 * records. CreateComboBoxQuery.QueryInformation chooses ZZInformationQuery or YSInformationQuery
 * from the invoice enum. It runs the type, rate and result selectors, then calls ConnectOperator
 * for the operator, code and number boxes. Selectors write into strFilter or into a condition
 * string by ref, and conditions are merged into the filter through OV_QueryMethod. ComboBoxSet and
 * ComboBoxExSet carry the controls into that call.
 */
using System;
using System.Windows.Forms;

#region 引用命名空间

using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Model;
#endregion

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    #region 查询方式工程
    /// <summary>
    /// 查询方式工程
    /// </summary>
    public abstract class OV_ComboBoxFactory
    {
        /// <summary>
        /// Each selector maps the selected index to filter text and assigns it to strFilter; index
        /// 0 and unlisted indices leave strFilter untouched. The order of the cases has to match
        /// the order of the combo box items.
        /// </summary>
        public abstract void SelectInvoiceType(ComboBox com,ref string strFilter);
        public abstract void SelectVerifyResult(ComboBox com,ref string strFilter);
        /// <summary>
        /// Adds conditions from a plain box (com) and from an editable box (com1). The plain box is
        /// used only when KeyWords is "CZY" and an item is selected. When both boxes are given,
        /// they are applied in that order.
        /// </summary>
        public void ConnectOperator(ref string strFilter,string KeyWords,string strNSR,ComboBox com=null,ComboBoxEx com1=null,int length=0)
        {
            if (com != null)
            {
                int index = com.SelectedIndex;
                string condition = com.Text;
                OV_QueryMethod query = new OV_QueryMethod();
                if (index != -1)
                {
                    if (KeyWords == "CZY")
                    {
                        // For a non-Admin login in the group version, the selected bare name gets
                        // "@" plus strNSR appended. This matches the user@taxID form that
                        // CCommon.InitCombox shows without its suffix.
                        if (PublicInfo.Sys_User.UName != "Admin")
                        {
                            // Choosing "Admin" passes an empty condition, for both kinds of login.
                            if (condition == "Admin")
                                query.QueryCondition(string.Empty, ref strFilter, KeyWords);
                            else
                            {
                                if (PublicInfo.VersionType == EnumVersionType.GROUP_VERSION)
                                {
                                    condition = condition + "@" + strNSR;
                                }
                                query.QueryCondition(condition, ref strFilter, KeyWords);
                            }
                               
                        }
                        else {
                            if (condition == "Admin")
                                query.QueryCondition(string.Empty, ref strFilter, KeyWords);
                            else
                                query.QueryCondition(condition, ref strFilter, KeyWords);
                        }
                            
                    }
                }
            }
            if (com1 != null)
            {
                int index = com1.SelectedIndex;
                string condition = com1.Text;
                OV_QueryMethod query = new OV_QueryMethod();
                string temp = com1.Text;
                // Trimmed text longer than length goes through CombineMS and QueryMultiData; text
                // of length or fewer characters, including empty text, goes to QueryCondition.
                // Example: with length 10, a 10-character code takes the single path and any
                // longer text takes the multi path. SelectedIndex is not consulted for com1.
                if (temp.Trim().Length > length)
                {
                    string condition2 = query.CombineMS(temp.Trim());
                    query.QueryMultiData(condition2, ref strFilter, KeyWords);
                }
                else 
                    query.QueryCondition(temp.Trim(),ref strFilter,KeyWords);//原始查询方式
            }

        }
        protected OV_ComboBoxFactory()
        {
        }
    #endregion
    }
    #region 增值税查询方式
    /// <summary>
    /// 增值税查询方式
    /// </summary>
    public class ZZInformationQuery:OV_ComboBoxFactory
    {
        /// <summary>
        /// 地区码已经清理
        /// </summary>
        /// <param name="com"></param>
        /// <param name="strFilter"></param>
        public override void SelectInvoiceType(ComboBox com,ref string strFilter)
        {
            // Indices 1 and 2 overwrite strFilter rather than append to it, so any text strFilter
            // held on entry is replaced.
            switch(com.SelectedIndex)
            {
                case 0:
                    ;break;
                case 1:
                    strFilter = "HZFW = 'N'";
                    break;
                case 2:
                    strFilter = "HZFW = 'Y'";
                    break;
            }
        }
        /// <summary>
        /// 结果已经清理
        /// </summary>
        /// <param name="com"></param>
        /// <param name="strFilter"></param>
        public override void SelectVerifyResult(ComboBox com,ref string strFilter)
        {
            // Index 8 matches either of the two codes used by indices 1 and 4.
            switch (com.SelectedIndex)
            {
                case 0:
                    ;break;
                case 1:
                    strFilter = "JG ='00'";
                    break;
                case 2:
                    strFilter = "JG = '04'";
                    break;
                case 3:
                    strFilter = "JG ='10'";//除了发票代码、号码外有异常
                    break;
                case 4:
                    strFilter = "JG = '01'";//签名异常（密文异常）
                    break;
                case 5:
                    strFilter = "JG ='11'";//密文异常（密文前10位防伪码正确）
                    break;
                case 6:
                    strFilter = "JG = '02'";//前10位防伪码错误（密文异常）
                    break;
                case 7:
                    strFilter = "JG = '03'";//金额异常（密文异常）
                    break;
                case 8:
                    strFilter = "JG in('00','01')";//验证通过 签名异常
                    break;
            }
        }

        /// <summary>
        /// Compares input with fixed labels, and each of the five matching labels sets output to an
        /// RZJG equality filter with the same text. The first label and any unmatched input leave
        /// output unchanged.
        /// </summary>
        public void SelectZZResult(string input, ref string output)
        {
            if (input == "全部")
            {
            }
            if (input == "自动通过")
            {
                output = "RZJG ='自动通过'";
            }
            if (input == "一般资格前")
            {
                output = "RZJG ='一般资格前'";
            }
            if (input == "校正通过")
            {
                output = "RZJG ='校正通过'";
            }
            if (input == "认证未通过")
            {
                output = "RZJG ='认证未通过'";
            }
            if (input == "当月已认证")
            {
                output = "RZJG ='当月已认证'";
            }
        }
        /// <summary>
        /// The windows are 0.05 either side of 3, 6, 11, 13 and 17. These are the same open bounds
        /// that CCommon.CheckJE applies to the tax-to-amount ratio.
        /// </summary>
        public void SelectTaxRate(ComboBox com,ref string strFilter)
        {
            switch (com.SelectedIndex)
            {
                case 0:
                    ;break;
                case 1:
                    strFilter = "SL > 2.95 and SL < 3.05";
                    break;
                case 2:
                    strFilter = "SL > 5.95 and SL < 6.05"; 
                    break;
                case 3:
                    strFilter = "SL > 10.95 and SL < 11.05"; 
                    break;
                case 4:
                    strFilter = "SL > 12.95 and SL < 13.05"; 
                    break;
                case 5:
                    strFilter = "SL >16.95 and SL < 17.05"; 
                    break;
            }
        }
    }
    #endregion
    #region 货物运输业
    /// <summary>
    /// 货物运输业
    /// </summary>
    public class YSInformationQuery : OV_ComboBoxFactory
    {
        public override void SelectInvoiceType(ComboBox com,ref string strFilter)
        {
            // As with the ZZ selector, indices 1 to 5 replace strFilter outright.
            switch (com.SelectedIndex)
            {
                case 0:;
                    break;
                case 1:
                    strFilter = " FpKind = '02' ";
                    break;
                case 2:
                    strFilter = " FpKind = '01' ";
                    break;
                case 3:
                    strFilter = " FpKind = '04' ";
                    break;
                case 4:
                    strFilter = " FpKind = '09' ";
                    break;
                case 5:
                    strFilter = " FpKind = '08' ";
                    break;
            }
        }
        public override void SelectVerifyResult(ComboBox com,ref string strFilter)
        {
            switch (com.SelectedIndex)
            {
                case 0:;
                    break;
                case 1:
                    strFilter = "JG ='0'";
                    break;
                case 2:
                    strFilter = "JG = '1'";
                    break;
                case 3:
                    // Some indices match a pair of codes through an in-list, for example index 6
                    // matching both '-9' and '9'.
                    strFilter = "JG in ('-3', '2')";//除发票代码号码外异常
                    break;
                case 4:
                    strFilter = "JG = '4'";
                    break;
                case 5:
                    strFilter = "JG = '11'";
                    break;
                case 6:
                    strFilter = "JG in ('-9', '9')";
                    break;
                case 7:
                    strFilter = "JG in ('-5', '5')";
                    break;
                case 8:
                    strFilter = "JG = '3'";
                    break;
                case 9:
                    strFilter = "JG = '13'";
                    break;
                case 10:
                    strFilter = "JG = '14'";
                    break;
                case 11:
                    strFilter = "JG = '-1'";
                    break;
                case 12:
                    strFilter = "JG = '-2'"; 
                    break;
                case 13:
                    strFilter = "JG = '-4'";
                    break;
                case 14:
                    strFilter = "JG = '-7'";
                    break;
                case 15:
                    strFilter = "JG = '-6'";
                    break;
                case 16:
                    strFilter = "JG = '-8'";
                    break;
            }
        }
    }
    #endregion
    #region 创建方式确定
   /// <summary>
    /// 创建查询方式
   /// </summary>
    public class CreateComboBoxQuery
    {
        /// <summary>
        /// Both com and com1 are dereferenced for either enum value, so callers must pass both
        /// sets. Any other invoice value leaves strFilter unchanged.
        /// </summary>
        public void QueryInformation(OV_Enum_Invoice invoice, ref string strFilter,string strNSR,ComboBoxSet com=null,ComboBoxExSet com1=null)
        {
            string condition = string.Empty;
            OV_QueryMethod ovQuery;
            switch (invoice)
            {
                case OV_Enum_Invoice.ZZSZ:
                    condition = string.Empty;
                    ovQuery = new OV_QueryMethod();
                    ZZInformationQuery xxcx = new ZZInformationQuery();
                    // The type selector writes straight into strFilter and runs first. The other
                    // selectors fill condition, which Query then merges into strFilter.
                    xxcx.SelectInvoiceType(com.CmbType, ref strFilter);
                    xxcx.SelectTaxRate(com.CmbTaxRate, ref condition); ovQuery.Query(ref strFilter, condition);
                    xxcx.SelectVerifyResult(com.CmbResult, ref condition);ovQuery.Query(ref strFilter,condition);
                    xxcx.ConnectOperator(ref strFilter, "CZY", strNSR, com.CmbCZY);
                    // Code boxes use a length threshold of 10 here and 12 in the HWYS branch; the
                    // number box uses 8 in both.
                    xxcx.ConnectOperator(ref strFilter,"DM",string.Empty,null,com1.CmbDM,10);
                    xxcx.ConnectOperator(ref strFilter, "HM", string.Empty, null, com1.CmbHM,8);
                    break;
                case OV_Enum_Invoice.HWYS:
                    condition = string.Empty;
                    ovQuery = new OV_QueryMethod();
                    YSInformationQuery yxcx = new YSInformationQuery();
                    yxcx.SelectInvoiceType(com.CmbType, ref strFilter);
                    yxcx.SelectVerifyResult(com.CmbResult, ref condition);ovQuery.Query(ref strFilter, condition);
                    yxcx.ConnectOperator(ref strFilter, "CZY", strNSR, com.CmbCZY);
                    yxcx.ConnectOperator(ref strFilter, "DM", string.Empty, null, com1.CmbDM,12);
                    yxcx.ConnectOperator(ref strFilter, "HM", string.Empty, null, com1.CmbHM,8);
                break;
            }
        }
    }

    /// <summary>
    /// Carries the four plain combo boxes that QueryInformation reads; the HWYS path does not read
    /// CmbTaxRate.
    /// </summary>
    public class ComboBoxSet
    {
        private ComboBox cmbResult;

        public ComboBox CmbResult
        {
	        get { return cmbResult;}
	        set { cmbResult = value;}
        }
        private ComboBox cmbType;

        public ComboBox CmbType
        {
	        get { return cmbType;}
	        set { cmbType = value;}
        }
        private ComboBox cmbTaxRate;

        public ComboBox CmbTaxRate
        {
	        get { return cmbTaxRate;}
	        set { cmbTaxRate = value;}
        }
        private ComboBox cmbCZY;

        public ComboBox CmbCZY
        {
	        get { return cmbCZY;}
	        set { cmbCZY = value;}
        }	          
    }

    /// <summary>
    /// Carries the editable code and number boxes that are passed to ConnectOperator as com1.
    /// </summary>
    public class ComboBoxExSet
    {
        private ComboBoxEx cmbDM;

        public ComboBoxEx CmbDM
        {
	        get { return cmbDM;}
	        set { cmbDM = value;}
        }
        private ComboBoxEx cmbHM;

        public ComboBoxEx CmbHM
        {
	        get { return cmbHM;}
	        set { cmbHM = value;}
        }	          
    }
    #endregion
}
