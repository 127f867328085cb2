using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_FLZL_04:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_FLZL_04
	{
		public OD_SD_FLZL_04()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bndkmbkse;
		private decimal _dern;
		private decimal _dhj;
		private decimal _dnkmbsde;
		private decimal _dsann;
		private decimal _dsin;
		private decimal _dwun;
		private decimal _hbflqyzrkmbkse;
		private decimal _kzjmbkse;
		private string _nd;
		private decimal _ylehkse;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// BNDKMBKSE
		/// </summary>
		public decimal BNDKMBKSE
		{
			set{ _bndkmbkse=value;}
			get{return _bndkmbkse;}
		}
		/// <summary>
		/// DERN
		/// </summary>
		public decimal DERN
		{
			set{ _dern=value;}
			get{return _dern;}
		}
		/// <summary>
		/// DHJ
		/// </summary>
		public decimal DHJ
		{
			set{ _dhj=value;}
			get{return _dhj;}
		}
		/// <summary>
		/// DNKMBSDE
		/// </summary>
		public decimal DNKMBSDE
		{
			set{ _dnkmbsde=value;}
			get{return _dnkmbsde;}
		}
		/// <summary>
		/// DSANN
		/// </summary>
		public decimal DSANN
		{
			set{ _dsann=value;}
			get{return _dsann;}
		}
		/// <summary>
		/// DSIN
		/// </summary>
		public decimal DSIN
		{
			set{ _dsin=value;}
			get{return _dsin;}
		}
		/// <summary>
		/// DWUN
		/// </summary>
		public decimal DWUN
		{
			set{ _dwun=value;}
			get{return _dwun;}
		}
		/// <summary>
		/// HBFLQYZRKMBKSE
		/// </summary>
		public decimal HBFLQYZRKMBKSE
		{
			set{ _hbflqyzrkmbkse=value;}
			get{return _hbflqyzrkmbkse;}
		}
		/// <summary>
		/// KZJMBKSE
		/// </summary>
		public decimal KZJMBKSE
		{
			set{ _kzjmbkse=value;}
			get{return _kzjmbkse;}
		}
		/// <summary>
		/// ND
		/// </summary>
		public string ND
		{
			set{ _nd=value;}
			get{return _nd;}
		}
		/// <summary>
		/// YLEHKSE
		/// </summary>
		public decimal YLEHKSE
		{
			set{ _ylehkse=value;}
			get{return _ylehkse;}
		}
		#endregion Model

	}
}
