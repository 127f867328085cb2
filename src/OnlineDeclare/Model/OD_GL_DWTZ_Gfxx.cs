/*
 * Carries one serializable record of plain values; each property just stores and returns its
 * field, so nothing checks ranges or relations between dates.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_DWTZ_Gfxx:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_DWTZ_Gfxx
	{
		public OD_GL_DWTZ_Gfxx()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _nsrsbh;
		private int _zgfl;
		/// <summary>
		/// Start times are non-nullable and read as DateTime.MinValue when never set, while the
		/// matching end times can be null.
		/// </summary>
		private DateTime _zstartime;
		private DateTime? _zendtime;
		private int _gfzl;
		private DateTime _zystartime;
		private DateTime? _zyendtime;
		private int _zynum;
		/// <summary>
		/// The explicit zero matches decimal's default, so an unset ZGBL reads as 0 rather than
		/// absent.
		/// </summary>
		private decimal _zgbl=0;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		public int ZGFL
		{
			set{ _zgfl=value;}
			get{return _zgfl;}
		}
		public DateTime ZStarTime
		{
			set{ _zstartime=value;}
			get{return _zstartime;}
		}
		public DateTime? ZEndTime
		{
			set{ _zendtime=value;}
			get{return _zendtime;}
		}
		public int GFZL
		{
			set{ _gfzl=value;}
			get{return _gfzl;}
		}
		public DateTime ZYStarTime
		{
			set{ _zystartime=value;}
			get{return _zystartime;}
		}
		public DateTime? ZYEndTime
		{
			set{ _zyendtime=value;}
			get{return _zyendtime;}
		}
		public int ZYNum
		{
			set{ _zynum=value;}
			get{return _zynum;}
		}
		public decimal ZGBL
		{
			set{ _zgbl=value;}
			get{return _zgbl;}
		}
		#endregion Model

	}
}
