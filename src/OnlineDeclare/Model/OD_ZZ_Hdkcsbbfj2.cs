using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_Hdkcsbbfj2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_Hdkcsbbfj2
	{
		public OD_ZZ_Hdkcsbbfj2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _cpmc;
		private decimal _dqgjncpsl;
		private decimal _dqmj;
		private decimal _dqxshwsl;
		private decimal _dqyxdkncpjxse;
		private decimal _hddxhsl;
		private string _hyncpmc;
		private decimal _kcl;
		private decimal _pjgmdj;
		private decimal _qckcncpsl;
		private decimal _qcpjsj;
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
		/// DQXSHWSL
		/// </summary>
		public decimal DQXSHWSL
		{
			set{ _dqxshwsl=value;}
			get{return _dqxshwsl;}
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
		/// HDDXHSL
		/// </summary>
		public decimal HDDXHSL
		{
			set{ _hddxhsl=value;}
			get{return _hddxhsl;}
		}
		/// <summary>
		/// HYNCPMC
		/// </summary>
		public string HYNCPMC
		{
			set{ _hyncpmc=value;}
			get{return _hyncpmc;}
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
		/// PJGMDJ
		/// </summary>
		public decimal PJGMDJ
		{
			set{ _pjgmdj=value;}
			get{return _pjgmdj;}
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
		/// QCPJSJ
		/// </summary>
		public decimal QCPJSJ
		{
			set{ _qcpjsj=value;}
			get{return _qcpjsj;}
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
