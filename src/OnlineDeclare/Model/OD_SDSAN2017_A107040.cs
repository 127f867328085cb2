using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2017_A107040:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2017_A107040
	{
		public OD_SDSAN2017_A107040()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _by1;
		private decimal _je;
		private int _jzmz31_1;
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
		/// BY1
		/// </summary>
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		/// <summary>
		/// JE
		/// </summary>
		public decimal JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		/// <summary>
		/// JZMZ31_1
		/// </summary>
		public int JZMZ31_1
		{
			set{ _jzmz31_1=value;}
			get{return _jzmz31_1;}
		}
		#endregion Model

	}
}
