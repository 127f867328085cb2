using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_Hdkcsbbfj3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_Hdkcsbbfj3
	{
		public OD_ZZ_Hdkcsbbfj3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _cpmc;
		private decimal _dqyxdlncpjxse;
		private decimal _dqzyywcb;
		private decimal _kcl;
		private decimal _ncphyl;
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
		/// DQYXDLNCPJXSE
		/// </summary>
		public decimal DQYXDLNCPJXSE
		{
			set{ _dqyxdlncpjxse=value;}
			get{return _dqyxdlncpjxse;}
		}
		/// <summary>
		/// DQZYYWCB
		/// </summary>
		public decimal DQZYYWCB
		{
			set{ _dqzyywcb=value;}
			get{return _dqzyywcb;}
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
		/// NCPHYL
		/// </summary>
		public decimal NCPHYL
		{
			set{ _ncphyl=value;}
			get{return _ncphyl;}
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
