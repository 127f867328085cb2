using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 纳税人基础信息(发票代开购买方)
	/// </summary>
	[Serializable]
	public class FP_NSRXX
	{
		public FP_NSRXX()
		{}
		#region Model
		private string _nsrsbh;
		private string _djxh;
		private string _nsrmc;
		private string _bsrxm;
		private string _bsryddh;
		private string _cwfzrsfzhm;
		private string _cwfzrsfzjlxdm;
		private string _cwfzrxm;
		private string _cwfzryddh;
		private int _cyrs;
		private string _djjgdm;
		private string _djrq;
		private string _djzclxdm;
		private string _dwlsgxdm;
		private string _fddbrsfzh;
		private string _fddbrxm;
		private string _fddbrzjlxdm;
		private string _fjmqybz;
		private string _gdghlxdm;
		private int _gdgrs;
		private string _gdslxdm;
		private int _ggrs;
		private string _gjhdqszdm;
		private decimal _gytzbl;
		private int _hhrs;
		private string _hydm;
		private string _jdxzdm;
		private string _jyfw;
		private string _kjzdzzdm;
		private string _kqccsztdjbz;
		private string _kyslrq;
		private string _kzztdjlxdm;
		private string _lrrdm;
		private string _lrrq;
		private string _nsrztdm;
		private string _scjydlxdh;
		private string _scjydyzbm;
		private string _scjydz;
		private string _scjyqhszdm;
		private string _sjgsdq;
		private string _ssdabh;
		private string _ssglydm;
		private string _swdjblbz;
		private decimal _tzze;
		private decimal _tzzebzeje;
		private decimal _tzzebzsje;
		private decimal _tzzebzyje;
		private int _wjcyry;
		private decimal _wztzbl;
		private string _ygznsrlxdm;
		private string _zcdlxdh;
		private string _zcdyzbm;
		private string _zcdz;
		private string _zcdzxzqhszdm;
		private decimal _zczb;
		private decimal _zczbbzeje;
		private decimal _zczbbzje;
		private decimal _zczbbzsje;
		private string _zfjglxdm;
		private string _zgswjdm;
		private string _zgswjmc;
		private string _zgswsfjdm;
		private string _zgswsfjmc;
		private decimal _zrrtzbl;
		private string _zzjgdm;
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// DJXH
		/// </summary>
		public string DJXH
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		/// <summary>
		/// NSRMC
		/// </summary>
		public string NSRMC
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		/// <summary>
		/// BSRXM
		/// </summary>
		public string BSRXM
		{
			set{ _bsrxm=value;}
			get{return _bsrxm;}
		}
		/// <summary>
		/// BSRYDDH
		/// </summary>
		public string BSRYDDH
		{
			set{ _bsryddh=value;}
			get{return _bsryddh;}
		}
		/// <summary>
		/// CWFZRSFZHM
		/// </summary>
		public string CWFZRSFZHM
		{
			set{ _cwfzrsfzhm=value;}
			get{return _cwfzrsfzhm;}
		}
		/// <summary>
		/// CWFZRSFZJLXDM
		/// </summary>
		public string CWFZRSFZJLXDM
		{
			set{ _cwfzrsfzjlxdm=value;}
			get{return _cwfzrsfzjlxdm;}
		}
		/// <summary>
		/// CWFZRXM
		/// </summary>
		public string CWFZRXM
		{
			set{ _cwfzrxm=value;}
			get{return _cwfzrxm;}
		}
		/// <summary>
		/// CWFZRYDDH
		/// </summary>
		public string CWFZRYDDH
		{
			set{ _cwfzryddh=value;}
			get{return _cwfzryddh;}
		}
		/// <summary>
		/// CYRS
		/// </summary>
		public int CYRS
		{
			set{ _cyrs=value;}
			get{return _cyrs;}
		}
		/// <summary>
		/// DJJGDM
		/// </summary>
		public string DJJGDM
		{
			set{ _djjgdm=value;}
			get{return _djjgdm;}
		}
		/// <summary>
		/// DJRQ
		/// </summary>
		public string DJRQ
		{
			set{ _djrq=value;}
			get{return _djrq;}
		}
		/// <summary>
		/// DJZCLXDM
		/// </summary>
		public string DJZCLXDM
		{
			set{ _djzclxdm=value;}
			get{return _djzclxdm;}
		}
		/// <summary>
		/// DWLSGXDM
		/// </summary>
		public string DWLSGXDM
		{
			set{ _dwlsgxdm=value;}
			get{return _dwlsgxdm;}
		}
		/// <summary>
		/// FDDBRSFZH
		/// </summary>
		public string FDDBRSFZH
		{
			set{ _fddbrsfzh=value;}
			get{return _fddbrsfzh;}
		}
		/// <summary>
		/// FDDBRXM
		/// </summary>
		public string FDDBRXM
		{
			set{ _fddbrxm=value;}
			get{return _fddbrxm;}
		}
		/// <summary>
		/// FDDBRZJLXDM
		/// </summary>
		public string FDDBRZJLXDM
		{
			set{ _fddbrzjlxdm=value;}
			get{return _fddbrzjlxdm;}
		}
		/// <summary>
		/// FJMQYBZ
		/// </summary>
		public string FJMQYBZ
		{
			set{ _fjmqybz=value;}
			get{return _fjmqybz;}
		}
		/// <summary>
		/// GDGHLXDM
		/// </summary>
		public string GDGHLXDM
		{
			set{ _gdghlxdm=value;}
			get{return _gdghlxdm;}
		}
		/// <summary>
		/// GDGRS
		/// </summary>
		public int GDGRS
		{
			set{ _gdgrs=value;}
			get{return _gdgrs;}
		}
		/// <summary>
		/// GDSLXDM
		/// </summary>
		public string GDSLXDM
		{
			set{ _gdslxdm=value;}
			get{return _gdslxdm;}
		}
		/// <summary>
		/// GGRS
		/// </summary>
		public int GGRS
		{
			set{ _ggrs=value;}
			get{return _ggrs;}
		}
		/// <summary>
		/// GJHDQSZDM
		/// </summary>
		public string GJHDQSZDM
		{
			set{ _gjhdqszdm=value;}
			get{return _gjhdqszdm;}
		}
		/// <summary>
		/// GYTZBL
		/// </summary>
		public decimal GYTZBL
		{
			set{ _gytzbl=value;}
			get{return _gytzbl;}
		}
		/// <summary>
		/// HHRS
		/// </summary>
		public int HHRS
		{
			set{ _hhrs=value;}
			get{return _hhrs;}
		}
		/// <summary>
		/// HYDM
		/// </summary>
		public string HYDM
		{
			set{ _hydm=value;}
			get{return _hydm;}
		}
		/// <summary>
		/// JDXZDM
		/// </summary>
		public string JDXZDM
		{
			set{ _jdxzdm=value;}
			get{return _jdxzdm;}
		}
		/// <summary>
		/// JYFW
		/// </summary>
		public string JYFW
		{
			set{ _jyfw=value;}
			get{return _jyfw;}
		}
		/// <summary>
		/// KJZDZZDM
		/// </summary>
		public string KJZDZZDM
		{
			set{ _kjzdzzdm=value;}
			get{return _kjzdzzdm;}
		}
		/// <summary>
		/// KQCCSZTDJBZ
		/// </summary>
		public string KQCCSZTDJBZ
		{
			set{ _kqccsztdjbz=value;}
			get{return _kqccsztdjbz;}
		}
		/// <summary>
		/// KYSLRQ
		/// </summary>
		public string KYSLRQ
		{
			set{ _kyslrq=value;}
			get{return _kyslrq;}
		}
		/// <summary>
		/// KZZTDJLXDM
		/// </summary>
		public string KZZTDJLXDM
		{
			set{ _kzztdjlxdm=value;}
			get{return _kzztdjlxdm;}
		}
		/// <summary>
		/// LRRDM
		/// </summary>
		public string LRRDM
		{
			set{ _lrrdm=value;}
			get{return _lrrdm;}
		}
		/// <summary>
		/// LRRQ
		/// </summary>
		public string LRRQ
		{
			set{ _lrrq=value;}
			get{return _lrrq;}
		}
		/// <summary>
		/// NSRZTDM
		/// </summary>
		public string NSRZTDM
		{
			set{ _nsrztdm=value;}
			get{return _nsrztdm;}
		}
		/// <summary>
		/// SCJYDLXDH
		/// </summary>
		public string SCJYDLXDH
		{
			set{ _scjydlxdh=value;}
			get{return _scjydlxdh;}
		}
		/// <summary>
		/// SCJYDYZBM
		/// </summary>
		public string SCJYDYZBM
		{
			set{ _scjydyzbm=value;}
			get{return _scjydyzbm;}
		}
		/// <summary>
		/// SCJYDZ
		/// </summary>
		public string SCJYDZ
		{
			set{ _scjydz=value;}
			get{return _scjydz;}
		}
		/// <summary>
		/// SCJYQHSZDM
		/// </summary>
		public string SCJYQHSZDM
		{
			set{ _scjyqhszdm=value;}
			get{return _scjyqhszdm;}
		}
		/// <summary>
		/// SJGSDQ
		/// </summary>
		public string SJGSDQ
		{
			set{ _sjgsdq=value;}
			get{return _sjgsdq;}
		}
		/// <summary>
		/// SSDABH
		/// </summary>
		public string SSDABH
		{
			set{ _ssdabh=value;}
			get{return _ssdabh;}
		}
		/// <summary>
		/// SSGLYDM
		/// </summary>
		public string SSGLYDM
		{
			set{ _ssglydm=value;}
			get{return _ssglydm;}
		}
		/// <summary>
		/// SWDJBLBZ
		/// </summary>
		public string SWDJBLBZ
		{
			set{ _swdjblbz=value;}
			get{return _swdjblbz;}
		}
		/// <summary>
		/// TZZE
		/// </summary>
		public decimal TZZE
		{
			set{ _tzze=value;}
			get{return _tzze;}
		}
		/// <summary>
		/// TZZEBZEJE
		/// </summary>
		public decimal TZZEBZEJE
		{
			set{ _tzzebzeje=value;}
			get{return _tzzebzeje;}
		}
		/// <summary>
		/// TZZEBZSJE
		/// </summary>
		public decimal TZZEBZSJE
		{
			set{ _tzzebzsje=value;}
			get{return _tzzebzsje;}
		}
		/// <summary>
		/// TZZEBZYJE
		/// </summary>
		public decimal TZZEBZYJE
		{
			set{ _tzzebzyje=value;}
			get{return _tzzebzyje;}
		}
		/// <summary>
		/// WJCYRY
		/// </summary>
		public int WJCYRY
		{
			set{ _wjcyry=value;}
			get{return _wjcyry;}
		}
		/// <summary>
		/// WZTZBL
		/// </summary>
		public decimal WZTZBL
		{
			set{ _wztzbl=value;}
			get{return _wztzbl;}
		}
		/// <summary>
		/// YGZNSRLXDM
		/// </summary>
		public string YGZNSRLXDM
		{
			set{ _ygznsrlxdm=value;}
			get{return _ygznsrlxdm;}
		}
		/// <summary>
		/// ZCDLXDH
		/// </summary>
		public string ZCDLXDH
		{
			set{ _zcdlxdh=value;}
			get{return _zcdlxdh;}
		}
		/// <summary>
		/// ZCDYZBM
		/// </summary>
		public string ZCDYZBM
		{
			set{ _zcdyzbm=value;}
			get{return _zcdyzbm;}
		}
		/// <summary>
		/// ZCDZ
		/// </summary>
		public string ZCDZ
		{
			set{ _zcdz=value;}
			get{return _zcdz;}
		}
		/// <summary>
		/// ZCDZXZQHSZDM
		/// </summary>
		public string ZCDZXZQHSZDM
		{
			set{ _zcdzxzqhszdm=value;}
			get{return _zcdzxzqhszdm;}
		}
		/// <summary>
		/// ZCZB
		/// </summary>
		public decimal ZCZB
		{
			set{ _zczb=value;}
			get{return _zczb;}
		}
		/// <summary>
		/// ZCZBBZEJE
		/// </summary>
		public decimal ZCZBBZEJE
		{
			set{ _zczbbzeje=value;}
			get{return _zczbbzeje;}
		}
		/// <summary>
		/// ZCZBBZJE
		/// </summary>
		public decimal ZCZBBZJE
		{
			set{ _zczbbzje=value;}
			get{return _zczbbzje;}
		}
		/// <summary>
		/// ZCZBBZSJE
		/// </summary>
		public decimal ZCZBBZSJE
		{
			set{ _zczbbzsje=value;}
			get{return _zczbbzsje;}
		}
		/// <summary>
		/// ZFJGLXDM
		/// </summary>
		public string ZFJGLXDM
		{
			set{ _zfjglxdm=value;}
			get{return _zfjglxdm;}
		}
		/// <summary>
		/// ZGSWJDM
		/// </summary>
		public string ZGSWJDM
		{
			set{ _zgswjdm=value;}
			get{return _zgswjdm;}
		}
		/// <summary>
		/// ZGSWJMC
		/// </summary>
		public string ZGSWJMC
		{
			set{ _zgswjmc=value;}
			get{return _zgswjmc;}
		}
		/// <summary>
		/// ZGSWSFJDM
		/// </summary>
		public string ZGSWSFJDM
		{
			set{ _zgswsfjdm=value;}
			get{return _zgswsfjdm;}
		}
		/// <summary>
		/// ZGSWSFJMC
		/// </summary>
		public string ZGSWSFJMC
		{
			set{ _zgswsfjmc=value;}
			get{return _zgswsfjmc;}
		}
		/// <summary>
		/// ZRRTZBL
		/// </summary>
		public decimal ZRRTZBL
		{
			set{ _zrrtzbl=value;}
			get{return _zrrtzbl;}
		}
		/// <summary>
		/// ZZJGDM
		/// </summary>
		public string ZZJGDM
		{
			set{ _zzjgdm=value;}
			get{return _zzjgdm;}
		}
		#endregion Model

	}
}
