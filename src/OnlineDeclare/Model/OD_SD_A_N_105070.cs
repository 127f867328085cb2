using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_105070:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_105070
	{
        /// <summary>
        /// The unit name stays null until it is set, while every amount starts at zero.
        /// </summary>
        public OD_SD_A_N_105070()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _szdwmc;
		private decimal _gyzzje=0;
		private decimal _gyassgd=0;
		private decimal _gyssje=0;
		private decimal _gynstzje=0;
		private decimal _fgyzzje=0;
		/// <summary>
		/// NSTZJE keeps its short name as it stands; it is a separate field from
		/// GYNSTZJE, so setting one leaves the other unchanged.
		/// </summary>
		private decimal _nstzje=0;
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
		public string SZDWMC
		{
			set{ _szdwmc=value;}
			get{return _szdwmc;}
		}
		public decimal GYZZJE
		{
			set{ _gyzzje=value;}
			get{return _gyzzje;}
		}
		public decimal GYASSGD
		{
			set{ _gyassgd=value;}
			get{return _gyassgd;}
		}
		public decimal GYSSJE
		{
			set{ _gyssje=value;}
			get{return _gyssje;}
		}
		public decimal GYNSTZJE
		{
			set{ _gynstzje=value;}
			get{return _gynstzje;}
		}
		public decimal FGYZZJE
		{
			set{ _fgyzzje=value;}
			get{return _fgyzzje;}
		}
		public decimal NSTZJE
		{
			set{ _nstzje=value;}
			get{return _nstzje;}
		}
		#endregion Model

	}
}
