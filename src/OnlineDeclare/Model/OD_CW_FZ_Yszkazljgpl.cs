/*
 * Holds one serializable row of values: integers BXH and LC and two decimal amounts, NCZMYE and
 * QMZMYE, each property storing and returning its field unchanged with no checks.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CW_FZ_Yszkazljgpl:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CW_FZ_Yszkazljgpl
	{
		public OD_CW_FZ_Yszkazljgpl()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// The empty constructor assigns nothing, so both decimal amounts stay zero until set.
		/// </summary>
		private decimal _nczmye;
		private decimal _qmzmye;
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
		/// NCZMYE
		/// </summary>
		public decimal NCZMYE
		{
			set{ _nczmye=value;}
			get{return _nczmye;}
		}
		/// <summary>
		/// QMZMYE
		/// </summary>
		public decimal QMZMYE
		{
			set{ _qmzmye=value;}
			get{return _qmzmye;}
		}
		#endregion Model

	}
}
