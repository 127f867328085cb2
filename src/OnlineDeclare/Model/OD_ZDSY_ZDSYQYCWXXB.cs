using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZDSY_ZDSYQYCWXXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZDSY_ZDSYQYCWXXB
	{
		public OD_ZDSY_ZDSYQYCWXXB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _nc1;
		private decimal? _nc2;
		private decimal? _qm1;
		private decimal? _qm2;
		private decimal? _ylj1;
		private decimal? _ylj2;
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
		/// NC1
		/// </summary>
		public decimal? NC1
		{
			set{ _nc1=value;}
			get{return _nc1;}
		}
		/// <summary>
		/// NC2
		/// </summary>
		public decimal? NC2
		{
			set{ _nc2=value;}
			get{return _nc2;}
		}
		/// <summary>
		/// QM1
		/// </summary>
		public decimal? QM1
		{
			set{ _qm1=value;}
			get{return _qm1;}
		}
		/// <summary>
		/// QM2
		/// </summary>
		public decimal? QM2
		{
			set{ _qm2=value;}
			get{return _qm2;}
		}
		/// <summary>
		/// YLJ1
		/// </summary>
		public decimal? YLJ1
		{
			set{ _ylj1=value;}
			get{return _ylj1;}
		}
		/// <summary>
		/// YLJ2
		/// </summary>
		public decimal? YLJ2
		{
			set{ _ylj2=value;}
			get{return _ylj2;}
		}
		#endregion Model

	}
}
