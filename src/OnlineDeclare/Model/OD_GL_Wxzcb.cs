using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_Wxzcb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_Wxzcb
	{
		public OD_GL_Wxzcb()
		{}
		#region Model
		private int _bxh;
		private decimal _crjnfglje;
		private decimal _crjnglje;
		private decimal _crjwfglje;
		private decimal _crjwglje;
		private decimal _crzje;
		private decimal _srjnfglje;
		private decimal _srjnglje;
		private decimal _srjwfglje;
		private decimal _srjwglje;
		private decimal _srzje;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// CRJNFGLJE
		/// </summary>
		public decimal CRJNFGLJE
		{
			set{ _crjnfglje=value;}
			get{return _crjnfglje;}
		}
		/// <summary>
		/// CRJNGLJE
		/// </summary>
		public decimal CRJNGLJE
		{
			set{ _crjnglje=value;}
			get{return _crjnglje;}
		}
		/// <summary>
		/// CRJWFGLJE
		/// </summary>
		public decimal CRJWFGLJE
		{
			set{ _crjwfglje=value;}
			get{return _crjwfglje;}
		}
		/// <summary>
		/// CRJWGLJE
		/// </summary>
		public decimal CRJWGLJE
		{
			set{ _crjwglje=value;}
			get{return _crjwglje;}
		}
		/// <summary>
		/// CRZJE
		/// </summary>
		public decimal CRZJE
		{
			set{ _crzje=value;}
			get{return _crzje;}
		}
		/// <summary>
		/// SRJNFGLJE
		/// </summary>
		public decimal SRJNFGLJE
		{
			set{ _srjnfglje=value;}
			get{return _srjnfglje;}
		}
		/// <summary>
		/// SRJNGLJE
		/// </summary>
		public decimal SRJNGLJE
		{
			set{ _srjnglje=value;}
			get{return _srjnglje;}
		}
		/// <summary>
		/// SRJWFGLJE
		/// </summary>
		public decimal SRJwFGLJE
		{
			set{ _srjwfglje=value;}
			get{return _srjwfglje;}
		}
		/// <summary>
		/// SRJWGLJE
		/// </summary>
		public decimal SRJWGLJE
		{
			set{ _srjwglje=value;}
			get{return _srjwglje;}
		}
		/// <summary>
		/// SRZJE
		/// </summary>
		public decimal SRZJE
		{
			set{ _srzje=value;}
			get{return _srzje;}
		}
		#endregion Model

	}
}
