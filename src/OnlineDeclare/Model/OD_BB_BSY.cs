/*
 * Serializable data holder whose properties each read and write one private field, with no checks
 * or derived values; a new instance starts with SFGSJY at 1 and other fields at their type
 * defaults.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_BSY:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_BSY
	{
        public OD_BB_BSY()
		{}
		#region Model
		private int _bxh;
		private string _nsrsbh;
		private int _bdh;
		private string _sssq;
		/// <summary>
		/// Nullable, so an unset entry time stays null rather than DateTime.MinValue.
		/// </summary>
		private DateTime? _lrsj;
		private string _qssj;
		private string _jzsj;
		/// <summary>
		/// Starts at 1, so an instance whose SFGSJY is never assigned reports 1, not 0.
		/// </summary>
		private int _sfgsjy=1;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		public int BDH
		{
			set{ _bdh=value;}
			get{return _bdh;}
		}
		public string SSSQ
		{
			set{ _sssq=value;}
			get{return _sssq;}
		}
		public DateTime? LRSJ
		{
			set{ _lrsj=value;}
			get{return _lrsj;}
		}
		public string QSSJ
		{
			set{ _qssj=value;}
			get{return _qssj;}
		}
		public string JZSJ
		{
			set{ _jzsj=value;}
			get{return _jzsj;}
		}
		public int SFGSJY
		{
			set{ _sfgsjy=value;}
			get{return _sfgsjy;}
		}
		#endregion Model

	}
}
