using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2019_A000000_2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2019_A000000_2
	{
		public OD_SDSAN2019_A000000_2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private DateTime? _nd1;
		private DateTime? _nd2;
		private string _rkbh1;
		private string _rkbh2;
		private DateTime? _rksj1;
		private DateTime? _rksj2;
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
		/// ND1
		/// </summary>
		public DateTime? ND1
		{
			set{ _nd1=value;}
			get{return _nd1;}
		}
		/// <summary>
		/// ND2
		/// </summary>
		public DateTime? ND2
		{
			set{ _nd2=value;}
			get{return _nd2;}
		}
		/// <summary>
		/// RKBH1
		/// </summary>
		public string RKBH1
		{
			set{ _rkbh1=value;}
			get{return _rkbh1;}
		}
		/// <summary>
		/// RKBH2
		/// </summary>
		public string RKBH2
		{
			set{ _rkbh2=value;}
			get{return _rkbh2;}
		}
		/// <summary>
		/// RKSJ1
		/// </summary>
		public DateTime? RKSJ1
		{
			set{ _rksj1=value;}
			get{return _rksj1;}
		}
		/// <summary>
		/// RKSJ2
		/// </summary>
		public DateTime? RKSJ2
		{
			set{ _rksj2=value;}
			get{return _rksj2;}
		}
		#endregion Model

	}
}
