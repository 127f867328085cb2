using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_HG_JHXZ:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_HG_JHXZ
	{
		public OD_HG_JHXZ()
		{}
		#region Model
		private int _lx;
		private string _nsrsbh;
		private string _qjlsh;
		private int _sfcx;
		private string _sssq;
		private long _id;
		/// <summary>
		/// LX
		/// </summary>
		public int LX
		{
			set{ _lx=value;}
			get{return _lx;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// QJLSH
		/// </summary>
		public string QJLSH
		{
			set{ _qjlsh=value;}
			get{return _qjlsh;}
		}
		/// <summary>
		/// SFCX
		/// </summary>
		public int SFCX
		{
			set{ _sfcx=value;}
			get{return _sfcx;}
		}
		/// <summary>
		/// SSSQ
		/// </summary>
		public string SSSQ
		{
			set{ _sssq=value;}
			get{return _sssq;}
		}
		/// <summary>
		/// ID
		/// </summary>
		public long ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		#endregion Model

	}
}
