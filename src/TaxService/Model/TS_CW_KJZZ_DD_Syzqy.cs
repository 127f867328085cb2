using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_KJZZ_DD_Syzqy:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_KJZZ_DD_Syzqy
	{
		public TS_CW_KJZZ_DD_Syzqy()
		{}
		#region Model
		private decimal _bn1;
		private decimal _bn2;
		private decimal _bn3;
		private decimal _bn4;
		private decimal _bn5;
		private decimal _bn6;
		private int _bxh;
		private int _lc;
		private decimal _sn1;
		private decimal _sn2;
		private decimal _sn3;
		private decimal _sn4;
		private decimal _sn5;
		private decimal _sn6;
		/// <summary>
		/// BN1
		/// </summary>
		public decimal BN1
		{
			set{ _bn1=value;}
			get{return _bn1;}
		}
		/// <summary>
		/// BN2
		/// </summary>
		public decimal BN2
		{
			set{ _bn2=value;}
			get{return _bn2;}
		}
		/// <summary>
		/// BN3
		/// </summary>
		public decimal BN3
		{
			set{ _bn3=value;}
			get{return _bn3;}
		}
		/// <summary>
		/// BN4
		/// </summary>
		public decimal BN4
		{
			set{ _bn4=value;}
			get{return _bn4;}
		}
		/// <summary>
		/// BN5
		/// </summary>
		public decimal BN5
		{
			set{ _bn5=value;}
			get{return _bn5;}
		}
		/// <summary>
		/// BN6
		/// </summary>
		public decimal BN6
		{
			set{ _bn6=value;}
			get{return _bn6;}
		}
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
		/// SN1
		/// </summary>
		public decimal SN1
		{
			set{ _sn1=value;}
			get{return _sn1;}
		}
		/// <summary>
		/// SN2
		/// </summary>
		public decimal SN2
		{
			set{ _sn2=value;}
			get{return _sn2;}
		}
		/// <summary>
		/// SN3
		/// </summary>
		public decimal SN3
		{
			set{ _sn3=value;}
			get{return _sn3;}
		}
		/// <summary>
		/// SN4
		/// </summary>
		public decimal SN4
		{
			set{ _sn4=value;}
			get{return _sn4;}
		}
		/// <summary>
		/// SN5
		/// </summary>
		public decimal SN5
		{
			set{ _sn5=value;}
			get{return _sn5;}
		}
		/// <summary>
		/// SN6
		/// </summary>
		public decimal SN6
		{
			set{ _sn6=value;}
			get{return _sn6;}
		}
		#endregion Model
	}
}
