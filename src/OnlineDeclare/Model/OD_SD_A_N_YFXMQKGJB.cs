using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_YFXMQKGJB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_YFXMQKGJB
	{
		public OD_SD_A_N_YFXMQKGJB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _fse;
		private string _xh;
		private string _xm;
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
		/// FSE
		/// </summary>
		public decimal FSE
		{
			set{ _fse=value;}
			get{return _fse;}
		}
		/// <summary>
		/// XH
		/// </summary>
		public string XH
		{
			set{ _xh=value;}
			get{return _xh;}
		}
		/// <summary>
		/// XM
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		#endregion Model

	}
}
