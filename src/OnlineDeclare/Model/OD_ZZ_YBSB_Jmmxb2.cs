/*
 * Holds one row of values as plain get/set properties with no checks or computed values: two int
 * fields, three text fields and five decimal amounts. Every numeric field is a non-nullable value
 * type, so an unset instance reads 0 for each number and null for each string. The class is marked
 * Serializable, so whole instances can go through .NET serialization.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_YBSB_Jmmxb2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_YBSB_Jmmxb2
	{
		public OD_ZZ_YBSB_Jmmxb2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _dyzzsbbdh;
		private string _jmxzmc;
		/// <summary>
		/// Because these amounts are plain decimal, an amount that was never set reads exactly like
		/// one set to 0, so the two cases cannot be told apart here.
		/// </summary>
		private decimal _kchmsxse;
		private decimal _mse;
		private decimal _msxsedydjxse;
		private decimal _msxsekcxmbqsjkcje;
		private string _msxzdmjmc;
		private decimal _mzzsxmxse;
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
		/// DYZZSBBDH
		/// </summary>
		public string DYZZSBBDH
		{
			set{ _dyzzsbbdh=value;}
			get{return _dyzzsbbdh;}
		}
		/// <summary>
		/// JMXZMC
		/// </summary>
		public string JmxzMC
		{
			// The property is spelled JmxzMC while its neighbours are all upper case; anything
			// that finds it by name must use this exact casing.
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
		/// MSXZDMJMC
		/// </summary>
		public string MSXZDMJMC
		{
			set{ _msxzdmjmc=value;}
			get{return _msxzdmjmc;}
		}
		/// <summary>
		/// MZZSXMXSE
		/// </summary>
		public decimal MZZSXMXSE
		{
			set{ _mzzsxmxse=value;}
			get{return _mzzsxmxse;}
		}
		#endregion Model

	}
}
