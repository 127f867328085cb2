using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CW_ZQ_Syzqybdb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CW_ZQ_Syzqybdb
	{
		public OD_CW_ZQ_Syzqybdb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bn1;
		private decimal _bn2;
		private decimal _bn3;
		private decimal _bn4;
		private decimal _bn5;
		private decimal _bn6;
		private decimal _bn7;
		private decimal _bn8;
		private decimal _bn9;
		private decimal _sn1;
		private decimal _sn2;
		private decimal _sn3;
		private decimal _sn4;
		private decimal _sn5;
		private decimal _sn6;
		private decimal _sn7;
		private decimal _sn8;
		private decimal _sn9;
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
		/// BN7
		/// </summary>
		public decimal BN7
		{
			set{ _bn7=value;}
			get{return _bn7;}
		}
		/// <summary>
		/// BN8
		/// </summary>
		public decimal BN8
		{
			set{ _bn8=value;}
			get{return _bn8;}
		}
		/// <summary>
		/// BN9
		/// </summary>
		public decimal BN9
		{
			set{ _bn9=value;}
			get{return _bn9;}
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
		/// <summary>
		/// SN7
		/// </summary>
		public decimal SN7
		{
			set{ _sn7=value;}
			get{return _sn7;}
		}
		/// <summary>
		/// SN8
		/// </summary>
		public decimal SN8
		{
			set{ _sn8=value;}
			get{return _sn8;}
		}
		/// <summary>
		/// SN9
		/// </summary>
		public decimal SN9
		{
			set{ _sn9=value;}
			get{return _sn9;}
		}
		#endregion Model

	}
}
