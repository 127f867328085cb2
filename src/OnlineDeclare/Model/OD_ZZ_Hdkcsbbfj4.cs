using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_Hdkcsbbfj4:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_Hdkcsbbfj4
	{
		public OD_ZZ_Hdkcsbbfj4()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _cpmc;
		private decimal _dqgjncpsl;
		private decimal _dqmj;
		private decimal _dqxsncpsl;
		private decimal _dqyxdkncpjxse;
		private decimal _kcl;
		private decimal _ncpgjsl;
		private decimal _ncppjgmdj;
		private decimal _qckcncpsl;
		private decimal _qcpjmj;
		private decimal _shl;
		private decimal _shsl;
		private string _xh;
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
		/// CPMC
		/// </summary>
		public string CPMC
		{
			set{ _cpmc=value;}
			get{return _cpmc;}
		}
		/// <summary>
		/// DQGJNCPSL
		/// </summary>
		public decimal DQGJNCPSL
		{
			set{ _dqgjncpsl=value;}
			get{return _dqgjncpsl;}
		}
		/// <summary>
		/// DQMJ
		/// </summary>
		public decimal DQMJ
		{
			set{ _dqmj=value;}
			get{return _dqmj;}
		}
		/// <summary>
		/// DQXSNCPSL
		/// </summary>
		public decimal DQXSNCPSL
		{
			set{ _dqxsncpsl=value;}
			get{return _dqxsncpsl;}
		}
		/// <summary>
		/// DQYXDKNCPJXSE
		/// </summary>
		public decimal DQYXDKNCPJXSE
		{
			set{ _dqyxdkncpjxse=value;}
			get{return _dqyxdkncpjxse;}
		}
		/// <summary>
		/// KCL
		/// </summary>
		public decimal KCL
		{
			set{ _kcl=value;}
			get{return _kcl;}
		}
		/// <summary>
		/// NCPGJSL
		/// </summary>
		public decimal NCPGJSL
		{
			set{ _ncpgjsl=value;}
			get{return _ncpgjsl;}
		}
		/// <summary>
		/// NCPPJGMDJ
		/// </summary>
		public decimal NCPPJGMDJ
		{
			set{ _ncppjgmdj=value;}
			get{return _ncppjgmdj;}
		}
		/// <summary>
		/// QCKCNCPSL
		/// </summary>
		public decimal QCKCNCPSL
		{
			set{ _qckcncpsl=value;}
			get{return _qckcncpsl;}
		}
		/// <summary>
		/// QCPJMJ
		/// </summary>
		public decimal QCPJMJ
		{
			set{ _qcpjmj=value;}
			get{return _qcpjmj;}
		}
		/// <summary>
		/// SHL
		/// </summary>
		public decimal SHL
		{
			set{ _shl=value;}
			get{return _shl;}
		}
		/// <summary>
		/// SHSL
		/// </summary>
		public decimal SHSL
		{
			set{ _shsl=value;}
			get{return _shsl;}
		}
		/// <summary>
		/// XH
		/// </summary>
		public string XH
		{
			set{ _xh=value;}
			get{return _xh;}
		}
		#endregion Model

	}
}
