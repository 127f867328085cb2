using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_105030:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_105030
	{
		public OD_SD_A_N_105030()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _cynsje;
		private decimal _cyssje;
		private decimal _cyzzje;
		private decimal _czcztzjs;
		private decimal _czcztzzm;
		private decimal _czkjcz;
		private decimal _czkjqr;
		private decimal _cznstz;
		private decimal _czsscz;
		private decimal _czssjs;
		private decimal _nstzje;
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
		/// CYNSJE
		/// </summary>
		public decimal CYNSJE
		{
			set{ _cynsje=value;}
			get{return _cynsje;}
		}
		/// <summary>
		/// CYSSJE
		/// </summary>
		public decimal CYSSJE
		{
			set{ _cyssje=value;}
			get{return _cyssje;}
		}
		/// <summary>
		/// CYZZJE
		/// </summary>
		public decimal CYZZJE
		{
			set{ _cyzzje=value;}
			get{return _cyzzje;}
		}
		/// <summary>
		/// CZCZTZJS
		/// </summary>
		public decimal CZCZTZJS
		{
			set{ _czcztzjs=value;}
			get{return _czcztzjs;}
		}
		/// <summary>
		/// CZCZTZZM
		/// </summary>
		public decimal CZCZTZZM
		{
			set{ _czcztzzm=value;}
			get{return _czcztzzm;}
		}
		/// <summary>
		/// CZKJCZ
		/// </summary>
		public decimal CZKJCZ
		{
			set{ _czkjcz=value;}
			get{return _czkjcz;}
		}
		/// <summary>
		/// CZKJQR
		/// </summary>
		public decimal CZKJQR
		{
			set{ _czkjqr=value;}
			get{return _czkjqr;}
		}
		/// <summary>
		/// CZNSTZ
		/// </summary>
		public decimal CZNSTZ
		{
			set{ _cznstz=value;}
			get{return _cznstz;}
		}
		/// <summary>
		/// CZSSCZ
		/// </summary>
		public decimal CZSSCZ
		{
			set{ _czsscz=value;}
			get{return _czsscz;}
		}
		/// <summary>
		/// CZSSJS
		/// </summary>
		public decimal CZSSJS
		{
			set{ _czssjs=value;}
			get{return _czssjs;}
		}
		/// <summary>
		/// NSTZJE
		/// </summary>
		public decimal NSTZJE
		{
			set{ _nstzje=value;}
			get{return _nstzje;}
		}
		#endregion Model

	}
}
