/*
 * Carries two int keys and a flat set of decimal amounts grouped by prefix (FW, FJ, Y, FFJ, DZ,
 * HJ). Each group except HJ has YZ, BQ and LJ members, while HJ splits BQ and LJ into ZC and JS
 * pairs. No member derives the HJ values from the other groups, so any total must be set by the
 * caller.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_105081:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_105081
	{
        public OD_SD_A_N_105081()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Every amount is initialized to 0, so an unset member reads as zero rather than needing a
		/// null or missing-value check.
		/// </summary>
		private decimal _fwyz=0;
		private decimal _fwbq=0;
		private decimal _fwlj=0;
		private decimal _fjyz=0;
		private decimal _fjbq=0;
		private decimal _fjlj=0;
		private decimal _yyz=0;
		private decimal _ybq=0;
		private decimal _ylj=0;
		private decimal _ffjyz=0;
		private decimal _ffjbq=0;
		private decimal _ffjlj=0;
		private decimal _dzyz=0;
		private decimal _dzbq=0;
		private decimal _dzlj=0;
		private decimal _hjyz=0;
		private decimal _hjbqzc=0;
		private decimal _hjbqjs=0;
		private decimal _hjljzc=0;
		private decimal _hjljjs=0;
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
		public decimal FWYZ
		{
			set{ _fwyz=value;}
			get{return _fwyz;}
		}
		public decimal FWBQ
		{
			set{ _fwbq=value;}
			get{return _fwbq;}
		}
		public decimal FJYZ
		{
			set{ _fjyz=value;}
			get{return _fjyz;}
		}
		public decimal FJBQ
		{
			set{ _fjbq=value;}
			get{return _fjbq;}
		}
		public decimal YYZ
		{
			set{ _yyz=value;}
			get{return _yyz;}
		}
		public decimal YBQ
		{
			set{ _ybq=value;}
			get{return _ybq;}
		}
		public decimal FFJYZ
		{
			set{ _ffjyz=value;}
			get{return _ffjyz;}
		}
		public decimal FFJBQ
		{
			set{ _ffjbq=value;}
			get{return _ffjbq;}
		}
		public decimal DZYZ
		{
			set{ _dzyz=value;}
			get{return _dzyz;}
		}
		public decimal DZBQ
		{
			set{ _dzbq=value;}
			get{return _dzbq;}
		}
		/// <summary>
		/// FWLJ and FJLJ are declared here, away from their YZ and BQ siblings, and YLJ, FFJLJ and
		/// DZLJ come last. Anything that relies on the order in which properties are declared sees
		/// this sequence.
		/// </summary>
		public decimal FWLJ
		{
			set{ _fwlj=value;}
			get{return _fwlj;}
		}
		public decimal FJLJ
		{
			set{ _fjlj=value;}
			get{return _fjlj;}
		}
		public decimal HJYZ
		{
			set{ _hjyz=value;}
			get{return _hjyz;}
		}
		/// <summary>
		/// HJBQJS is declared before HJBQZC, although their fields run the other way, and each
		/// property reads and writes only its own field.
		/// </summary>
		public decimal HJBQJS
		{
			set{ _hjbqjs=value;}
			get{return _hjbqjs;}
		}
		public decimal HJBQZC
		{
			set{ _hjbqzc=value;}
			get{return _hjbqzc;}
		}
		public decimal HJLJZC
		{
			set{ _hjljzc=value;}
			get{return _hjljzc;}
		}
		public decimal HJLJJS
		{
			set{ _hjljjs=value;}
			get{return _hjljjs;}
		}
		public decimal YLJ
		{
			set{ _ylj=value;}
			get{return _ylj;}
		}
		public decimal FFJLJ
		{
			set{ _ffjlj=value;}
			get{return _ffjlj;}
		}
		public decimal DZLJ
		{
			set{ _dzlj=value;}
			get{return _dzlj;}
		}
		#endregion Model

	}
}
