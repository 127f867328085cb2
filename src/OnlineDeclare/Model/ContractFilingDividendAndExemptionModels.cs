/*
 * Three serializable record classes carry rows of a contract filing, a shareholder dividend list
 * and a tax exemption detail list. They hold values and do no checks or calculations. In the first
 * two classes several values can be reached under two property names, an English one and an
 * upper-case one. Both names use the same private field, so a write through either name is visible
 * through the other. The exemption detail class gives each field exactly one property.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// OD_SDS_KJQYSDSHTBAXX2:企业所得税合同备案(OD_SDS_KJQYSDSHTBAXX2)
    /// </summary>
    [Serializable]
    public class OD_SDS_KJQYSDSHTBAXX2
    {
        /// <summary>
        /// The empty constructor leaves every field at its default: the int fields are 0, and the
        /// strings and nullable values are null. Callers fill a row by setting its properties.
        /// </summary>
        public OD_SDS_KJQYSDSHTBAXX2()
		{ }
		#region Model
		/// <summary>
		/// _bxh is read and written by both RowSequenceNumber and BXH. Setting RowSequenceNumber to
		/// 3 makes BXH return 3.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// _xz1 is a string, while _xz2 is an int?. ContractNature1 and XZ1 both refer to _xz1.
		/// </summary>
		private string _xz1;
		/// <summary>
		/// Because _xz2 is nullable, "not set" (null) can be told apart from a real 0. Only
		/// ContractNature2 exposes it.
		/// </summary>
		private int? _xz2;
		private string _kjywlx;
		private string _fjmzznssbh;
		private string _nsrzqjmgdqmc;
		private string _nsrzqjmgdqdm;
		private string _nsrzwmc;
		private string _nsrywmc;
		private string _jmgnsrzwmc;
		private string _jmgnsrywmc;
		private string _nsrzqjmgzwdz;
		private string _nsrzqjmgywdz;
		private string _htmc;
		private string _htbh;
		private string _htdjbh;
		/// <summary>
		/// _htzxqssj is exposed as both ContractEffectiveStartDate and HTZXQSSJ. _htzxzzsj has only
		/// HTZXZZSJ. Nothing checks that the end date is later than the start date.
		/// </summary>
		private DateTime? _htzxqssj;
		private DateTime? _htzxzzsj;
		/// <summary>
		/// _htzje is shared by ContractAmount and HTZJE. Any decimal is accepted, including
		/// negative values, and null means no amount was given.
		/// </summary>
		private decimal? _htzje;
		private string _zfsdxm;
		private string _xh;
		/// <summary>
		/// _by1 can be reached through both Reserved1 and BY1. _by2 to _by5 are reachable only
		/// through BY2 to BY5.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		/// <summary>
		/// BXH
		/// </summary>
		public int RowSequenceNumber
		{
            // The setter stores the value as given, with no validation. Every setter in this file
            // works the same way.
            set 
            { 
                _bxh=value;
            }
            get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
            set 
            { 
                _lc=value;
            }
            get{return _lc;}
		}
		/// <summary>
		/// XZ1
		/// </summary>
		public string ContractNature1
		{
            set 
            { 
                _xz1=value;
            }
            get{return _xz1;}
		}
		/// <summary>
		/// XZ2
		/// </summary>
		public int? ContractNature2
		{
            set 
            { 
                _xz2=value;
            }
            get{return _xz2;}
		}
		/// <summary>
		/// KJYWLX
		/// </summary>
		public string KJYWLX
		{
            set 
            { 
                _kjywlx=value;
            }
            get{return _kjywlx;}
		}
		/// <summary>
		/// FJMZZNSSBH
		/// </summary>
		public string FJMZZNSSBH
		{
            set 
            { 
                _fjmzznssbh=value;
            }
            get{return _fjmzznssbh;}
		}
		/// <summary>
		/// NSRZQJMGDQMC
		/// </summary>
		public string NSRZQJMGDQMC
		{
            set 
            { 
                _nsrzqjmgdqmc=value;
            }
            get{return _nsrzqjmgdqmc;}
		}
		/// <summary>
		/// NSRZQJMGDQDM
		/// </summary>
		public string NSRZQJMGDQDM
		{
            set 
            { 
                _nsrzqjmgdqdm=value;
            }
            get{return _nsrzqjmgdqdm;}
		}
		/// <summary>
		/// NSRZWMC
		/// </summary>
		public string NSRZWMC
		{
            set 
            { 
                _nsrzwmc=value;
            }
            get{return _nsrzwmc;}
		}
		/// <summary>
		/// NSRYWMC
		/// </summary>
		public string NSRYWMC
		{
            set 
            { 
                _nsrywmc=value;
            }
            get{return _nsrywmc;}
		}
		/// <summary>
		/// JMGNSRZWMC
		/// </summary>
		public string JMGNSRZWMC
		{
            set 
            { 
                _jmgnsrzwmc=value;
            }
            get{return _jmgnsrzwmc;}
		}
		/// <summary>
		/// JMGNSRYWMC
		/// </summary>
		public string JMGNSRYWMC
		{
            set 
            { 
                _jmgnsrywmc=value;
            }
            get{return _jmgnsrywmc;}
		}
		/// <summary>
		/// NSRZQJMGZWDZ
		/// </summary>
		public string NSRZQJMGZWDZ
		{
            set 
            { 
                _nsrzqjmgzwdz=value;
            }
            get{return _nsrzqjmgzwdz;}
		}
		/// <summary>
		/// NSRZQJMGYWDZ
		/// </summary>
		public string NSRZQJMGYWDZ
		{
            set 
            { 
                _nsrzqjmgywdz=value;
            }
            get{return _nsrzqjmgywdz;}
		}
		/// <summary>
		/// HTMC
		/// </summary>
		public string HTMC
		{
            set 
            { 
                _htmc=value;
            }
            get{return _htmc;}
		}
		/// <summary>
		/// HTBH
		/// </summary>
		public string HTBH
		{
            set 
            { 
                _htbh=value;
            }
            get{return _htbh;}
		}
		/// <summary>
		/// HTDJBH
		/// </summary>
		public string HTDJBH
		{
            set 
            { 
                _htdjbh=value;
            }
            get{return _htdjbh;}
		}
		/// <summary>
		/// HTZXQSSJ
		/// </summary>
		public DateTime? ContractEffectiveStartDate
		{
            // This is the first name for _htzxqssj. Assigning null here also makes HTZXQSSJ return
            // null.
            set 
            { 
                _htzxqssj=value;
            }
            get{return _htzxqssj;}
		}
		/// <summary>
		/// HTZXZZSJ
		/// </summary>
		public DateTime? HTZXZZSJ
		{
            set 
            { 
                _htzxzzsj=value;
            }
            get{return _htzxzzsj;}
		}
		/// <summary>
		/// HTZJE
		/// </summary>
		public decimal? ContractAmount
		{
            set 
            { 
                _htzje=value;
            }
            get{return _htzje;}
		}
		/// <summary>
		/// ZFSDXM
		/// </summary>
		public string ZFSDXM
		{
            set 
            { 
                _zfsdxm=value;
            }
            get{return _zfsdxm;}
		}
		/// <summary>
		/// XH
		/// </summary>
		public string XH
		{
            set 
            { 
                _xh=value;
            }
            get{return _xh;}
		}
		/// <summary>
		/// BY1
		/// </summary>
		public string Reserved1
		{
            set 
            { 
                _by1=value;
            }
            get{return _by1;}
		}
		/// <summary>
		/// BY2
		/// </summary>
		public string BY2
		{
            set 
            { 
                _by2=value;
            }
            get{return _by2;}
		}
		/// <summary>
		/// BY3
		/// </summary>
		public string BY3
		{
            set 
            { 
                _by3=value;
            }
            get{return _by3;}
		}
		/// <summary>
		/// BY4
		/// </summary>
		public string BY4
		{
            set 
            { 
                _by4=value;
            }
            get{return _by4;}
		}
		/// <summary>
		/// BY5
		/// </summary>
		public string BY5
		{
            set 
            { 
                _by5=value;
            }
            get{return _by5;}
		}
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			// BXH is a second name for _bxh, so RowSequenceNumber and BXH can never hold different
			// values. A tool that lists public properties will see both names, each carrying the
			// same number.
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// XZ1
		/// </summary>
		public string XZ1
		{
			// XZ1 writes the same field as ContractNature1. The last assignment through either
			// name wins.
			set{ _xz1=value;}
			get{return _xz1;}
		}
		/// <summary>
		/// HTZXQSSJ
		/// </summary>
		public DateTime? HTZXQSSJ
		{
			// HTZXQSSJ shares storage with ContractEffectiveStartDate. Setting either one to a
			// date overwrites the value seen through the other.
			set{ _htzxqssj=value;}
			get{return _htzxqssj;}
		}
		/// <summary>
		/// HTZJE
		/// </summary>
		public decimal? HTZJE
		{
			// HTZJE shares storage with ContractAmount. For example, setting ContractAmount to
			// 1200.50 makes HTZJE return 1200.50.
			set{ _htzje=value;}
			get{return _htzje;}
		}
		/// <summary>
		/// BY1
		/// </summary>
		public string BY1
		{
			// BY1 shares storage with Reserved1. Unlike the other reserved fields in this class,
			// it has two names.
			set{ _by1=value;}
			get{return _by1;}
		}
		#endregion Model

    }
    /// <summary>
	/// OD_GL_G109000_3:股东股息红利情况(OD_GL_G109000_3)
	/// </summary>
	[Serializable]
	public class OD_GL_G109000_3
	{
		/// <summary>
		/// The empty constructor leaves _bxh and _lc at 0, and the shareholder name, type, country
		/// and amount at null.
		/// </summary>
		public OD_GL_G109000_3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// _gdmc and _gdlx each have one property (GDMC and GDLX), with no second name.
		/// </summary>
		private string _gdmc;
		private string _gdlx;
		private string _gj;
		/// <summary>
		/// _gxhlje is nullable, so a row with no amount (null) stays distinct from a row with an
		/// amount of 0.
		/// </summary>
		private decimal? _gxhlje;
		/// <summary>
		/// BXH
		/// </summary>
		public int RowSequenceNumber
		{
            set 
            { 
                _bxh=value;
            }
            get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
            set 
            { 
                _lc=value;
            }
            get{return _lc;}
		}
		/// <summary>
		/// GDMC
		/// </summary>
		public string GDMC
		{
            set 
            { 
                _gdmc=value;
            }
            get{return _gdmc;}
		}
		/// <summary>
		/// GDLX
		/// </summary>
		public string GDLX
		{
            set 
            { 
                _gdlx=value;
            }
            get{return _gdlx;}
		}
		/// <summary>
		/// GJ
		/// </summary>
		public string ShareholderCountry
		{
            // ShareholderCountry and GJ both use _gj. Code may fill a row through one name and
            // read it through the other.
            set 
            {
                _gj = value;
            }
            get{return _gj;}
		}
		/// <summary>
		/// GXHLJE
		/// </summary>
		public decimal? DividendAmount
		{
            // DividendAmount and GXHLJE both use _gxhlje. No rounding or sign check is applied.
            set 
            { 
                _gxhlje=value;
            }
            get{return _gxhlje;}
		}
		/// <summary>
		/// GJ
		/// </summary>
		public string GJ
		{
			// GJ is the second name for _gj. Assigning it replaces whatever ShareholderCountry
			// last set.
			set{ _gj=value;}
			get{return _gj;}
		}
		/// <summary>
		/// GXHLJE
		/// </summary>
		public decimal? GXHLJE
		{
			// GXHLJE is the second name for _gxhlje. Assigning it replaces whatever DividendAmount
			// last set.
			set{ _gxhlje=value;}
			get{return _gxhlje;}
		}
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			// BXH is the second name for _bxh in this class, paired with RowSequenceNumber.
			set{ _bxh=value;}
			get{return _bxh;}
		}
		#endregion Model

	}
    /// <summary>
    /// TaxExemptionItemDetail:减免税优惠明细表(OD_FJMQYSDS_JSSB_NB_SSYHMXB)
    /// </summary>
    [Serializable]
    public class TaxExemptionItemDetail
    {
        /// <summary>
        /// Unlike the two classes above, this class maps every field to exactly one property. No
        /// write here can be seen under a second name.
        /// </summary>
        public TaxExemptionItemDetail()
		{ }
		#region Model
		/// <summary>
		/// In this class, _lc is exposed as LineNumber rather than LC, and _by1 to _by4 as
		/// Reserved1 to Reserved4. There is no fifth reserved field.
		/// </summary>
		private int _bxh;
		private int _lc;
		private string _hc;
		private string _xm;
		private string _qtjmxmmc;
		private string _qtjmxmjmxzdm;
		/// <summary>
		/// _je is a nullable decimal. A null ExemptionAmount means no value was entered, which is
		/// different from 0.
		/// </summary>
		private decimal? _je;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		/// <summary>
		/// BXH
		/// </summary>
		public int RowSequenceNumber
		{
			// RowSequenceNumber is the only way to reach _bxh here; there is no BXH property in
			// this class.
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// HC
		/// </summary>
		public string ItemRowCode
		{
			// ItemRowCode is stored as a string, so codes with leading zeros are kept exactly as
			// given.
			set{ _hc=value;}
			get{return _hc;}
		}
		/// <summary>
		/// XM
		/// </summary>
		public string ItemName
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// QTJMXMMC
		/// </summary>
		public string OtherExemptionItemName
		{
			set{ _qtjmxmmc=value;}
			get{return _qtjmxmmc;}
		}
		/// <summary>
		/// QTJMXMJMXZDM
		/// </summary>
		public string OtherExemptionItemCode
		{
			// OtherExemptionItemCode and OtherExemptionItemName are separate fields. Setting one
			// leaves the other unchanged, and nothing keeps them consistent with each other.
			set{ _qtjmxmjmxzdm=value;}
			get{return _qtjmxmjmxzdm;}
		}
		/// <summary>
		/// JE
		/// </summary>
		public decimal? ExemptionAmount
		{
			// ExemptionAmount stores the value as given. A sum of rows that contain nulls must
			// decide for itself how to treat them.
			set{ _je=value;}
			get{return _je;}
		}
		/// <summary>
		/// BY1
		/// </summary>
		public string Reserved1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		/// <summary>
		/// BY2
		/// </summary>
		public string Reserved2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		/// <summary>
		/// BY3
		/// </summary>
		public string Reserved3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		/// <summary>
		/// BY4
		/// </summary>
		public string Reserved4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		#endregion Model

    }
}
