/*
 * Stores one record of values in serializable form. Every property is a direct get/set over its
 * own field with no validation, so any combination of values is accepted, including all nulls.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZDSY_2019CWXXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZDSY_2019CWXXB
	{
		public OD_ZDSY_2019CWXXB()
		{}
		#region Model
		private int _bxh;
		/// <summary>
		/// BXH and LC are non-nullable ints that default to 0. They are the only members of this
		/// type that cannot report null.
		/// </summary>
		private int  _lc;
		/// <summary>
		/// The six amount fields are nullable decimals. Nothing links a field ending in 1 to its
		/// counterpart ending in 2; each is set and read on its own.
		/// </summary>
		private decimal? _ylj1;
		private decimal? _ylj2;
		private decimal? _nc1;
		private decimal? _qm1;
		private decimal? _nc2;
		private decimal? _qm2;
		private string _xh1;
		private string _xm1;
		private string _xh2;
		private string _xm2;
		/// <summary>
		/// BY1 to BY3 are plain strings, and no length or format limit is applied to them here.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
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
		public decimal? YLJ1
		{
			set{ _ylj1=value;}
			get{return _ylj1;}
		}
		public decimal? YLJ2
		{
			set{ _ylj2=value;}
			get{return _ylj2;}
		}
		public decimal? NC1
		{
			set{ _nc1=value;}
			get{return _nc1;}
		}
		public decimal? QM1
		{
			set{ _qm1=value;}
			get{return _qm1;}
		}
		public decimal? NC2
		{
			set{ _nc2=value;}
			get{return _nc2;}
		}
		public decimal? QM2
		{
			set{ _qm2=value;}
			get{return _qm2;}
		}
		public string XH1
		{
			set{ _xh1=value;}
			get{return _xh1;}
		}
		public string XM1
		{
			set{ _xm1=value;}
			get{return _xm1;}
		}
		public string XH2
		{
			set{ _xh2=value;}
			get{return _xh2;}
		}
		public string XM2
		{
			set{ _xm2=value;}
			get{return _xm2;}
		}
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}

		#endregion Model

	}
}
