/*
 * Serializable row pairing a ZJGNSRSBH string with decimal amounts: YBTSE, ZFJGXSE and ZJGGDYJBL,
 * plus XSSR, FPBL and FPSE fields for each of the YBHWJLW and YSFW groups, each also in a JZJT
 * variant. Every property is a plain get/set over its own field, so no amount is computed from
 * another here, and callers must keep related figures consistent themselves.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_Hznsqyfpb1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_Hznsqyfpb1
	{
		/// <summary>
		/// The constructor sets nothing, so a new instance starts with every int and decimal at 0
		/// and ZJGNSRSBH null.
		/// </summary>
		public OD_ZZ_Hznsqyfpb1()
		{}
		#region Model
		/// <summary>
		/// BXH and LC have no range check, and at 0 they look the same as an unset value.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// These decimals are not nullable, so an amount that was never entered reads as 0, the
		/// same as an entered zero.
		/// </summary>
		private decimal _ybtse;
		private decimal _zfjgxse;
		private decimal _zjggdyjbl;
		/// <summary>
		/// This is the only reference-type field; it stays null until set and is not validated.
		/// </summary>
		private string _zjgnsrsbh;
		private decimal _zjgybhwjlwfpbl;
		private decimal _zjgybhwjlwfpse;
		/// <summary>
		/// Each JZJT field is stored apart from its plain counterpart and is not derived from it,
		/// so changing one leaves the other as it was.
		/// </summary>
		private decimal _zjgybhwjlwjzjtfpbl;
		private decimal _zjgybhwjlwjzjtfpse;
		private decimal _zjgybhwjlwjzjtxssr;
		private decimal _zjgybhwjlwxssr;
		private decimal _zjgysfwfpbl;
		private decimal _zjgysfwfpse;
		private decimal _zjgysfwjzjtfpbl;
		private decimal _zjgysfwjzjtfpse;
		private decimal _zjgysfwjzjtxssr;
		private decimal _zjgysfwxssr;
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
		/// YBTSE
		/// </summary>
		public decimal YBTSE
		{
			set{ _ybtse=value;}
			get{return _ybtse;}
		}
		/// <summary>
		/// ZFJGXSE
		/// </summary>
		public decimal ZFJGXSE
		{
			set{ _zfjgxse=value;}
			get{return _zfjgxse;}
		}
		/// <summary>
		/// ZJGGDYJBL
		/// </summary>
		public decimal ZJGGDYJBL
		{
			set{ _zjggdyjbl=value;}
			get{return _zjggdyjbl;}
		}
		/// <summary>
		/// ZJGNSRSBH
		/// </summary>
		public string ZJGNSRSBH
		{
			set{ _zjgnsrsbh=value;}
			get{return _zjgnsrsbh;}
		}
		/// <summary>
		/// ZJGYBHWJLWFPBL
		/// </summary>
		public decimal ZJGYBHWJLWFPBL
		{
			set{ _zjgybhwjlwfpbl=value;}
			get{return _zjgybhwjlwfpbl;}
		}
		/// <summary>
		/// ZJGYBHWJLWFPSE
		/// </summary>
		public decimal ZJGYBHWJLWFPSE
		{
			set{ _zjgybhwjlwfpse=value;}
			get{return _zjgybhwjlwfpse;}
		}
		/// <summary>
		/// ZJGYBHWJLWJZJTFPBL
		/// </summary>
		public decimal ZJGYBHWJLWJZJTFPBL
		{
			set{ _zjgybhwjlwjzjtfpbl=value;}
			get{return _zjgybhwjlwjzjtfpbl;}
		}
		/// <summary>
		/// ZJGYBHWJLWJZJTFPSE
		/// </summary>
		public decimal ZJGYBHWJLWJZJTFPSE
		{
			set{ _zjgybhwjlwjzjtfpse=value;}
			get{return _zjgybhwjlwjzjtfpse;}
		}
		/// <summary>
		/// ZJGYBHWJLWJZJTXSSR
		/// </summary>
		public decimal ZJGYBHWJLWJZJTXSSR
		{
			set{ _zjgybhwjlwjzjtxssr=value;}
			get{return _zjgybhwjlwjzjtxssr;}
		}
		/// <summary>
		/// ZJGYBHWJLWXSSR
		/// </summary>
		public decimal ZJGYBHWJLWXSSR
		{
			set{ _zjgybhwjlwxssr=value;}
			get{return _zjgybhwjlwxssr;}
		}
		/// <summary>
		/// ZJGYSFWFPBL
		/// </summary>
		public decimal ZJGYSFWFPBL
		{
			set{ _zjgysfwfpbl=value;}
			get{return _zjgysfwfpbl;}
		}
		/// <summary>
		/// ZJGYSFWFPSE
		/// </summary>
		public decimal ZJGYSFWFPSE
		{
			set{ _zjgysfwfpse=value;}
			get{return _zjgysfwfpse;}
		}
		/// <summary>
		/// ZJGYSFWJZJTFPBL
		/// </summary>
		public decimal ZJGYSFWJZJTFPBL
		{
			set{ _zjgysfwjzjtfpbl=value;}
			get{return _zjgysfwjzjtfpbl;}
		}
		/// <summary>
		/// ZJGYSFWJZJTFPSE
		/// </summary>
		public decimal ZJGYSFWJZJTFPSE
		{
			set{ _zjgysfwjzjtfpse=value;}
			get{return _zjgysfwjzjtfpse;}
		}
		/// <summary>
		/// ZJGYSFWJZJTXSSR
		/// </summary>
		public decimal ZJGYSFWJZJTXSSR
		{
			set{ _zjgysfwjzjtxssr=value;}
			get{return _zjgysfwjzjtxssr;}
		}
		/// <summary>
		/// ZJGYSFWXSSR
		/// </summary>
		public decimal ZJGYSFWXSSR
		{
			set{ _zjgysfwxssr=value;}
			get{return _zjgysfwxssr;}
		}
		#endregion Model

	}
}
