/*
 * Holds one serializable record made of an integer key, one text field and five decimal amounts,
 * each exposed through a property that only reads or writes its own backing field.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZXGM_YBSB_Jmmxb2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZXGM_YBSB_Jmmxb2
	{
		public OD_ZZXGM_YBSB_Jmmxb2()
		{}
		#region Model
		/// <summary>
		/// BXH starts at 0 and JMXZMC starts as null until assigned.
		/// </summary>
		private int _bxh;
		private string _jmxzmc;
		/// <summary>
		/// The five amounts are non-nullable decimals that start at 0, so an unset amount reads the
		/// same as an entered zero, and no amount is derived from another.
		/// </summary>
		private decimal _kchmsxse;
		private decimal _mse;
		private decimal _msxsedydjxse;
		private decimal _msxsekcxmbqsjkcje;
		private decimal _mzzzsxmxse;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// JMXZMC
		/// </summary>
		public string JMXZMC
		{
			set{ _jmxzmc=value;}
			get{return _jmxzmc;}
		}
		/// <summary>
		/// KCHMSXSE
		/// </summary>
		public decimal KCHMSXSE
		{
			set{ _kchmsxse=value;}
			get{return _kchmsxse;}
		}
		/// <summary>
		/// MSE
		/// </summary>
		public decimal MSE
		{
			set{ _mse=value;}
			get{return _mse;}
		}
		/// <summary>
		/// MSXSEDYDJXSE
		/// </summary>
		public decimal MSXSEDYDJXSE
		{
			set{ _msxsedydjxse=value;}
			get{return _msxsedydjxse;}
		}
		/// <summary>
		/// MSXSEKCXMBQSJKCJE
		/// </summary>
		public decimal MSXSEKCXMBQSJKCJE
		{
			set{ _msxsekcxmbqsjkcje=value;}
			get{return _msxsekcxmbqsjkcje;}
		}
		/// <summary>
		/// MZZZSXMXSE
		/// </summary>
		public decimal MZZZSXMXSE
		{
			set{ _mzzzsxmxse=value;}
			get{return _mzzzsxmxse;}
		}
		#endregion Model

	}
}
