using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_YJ_FB2Gdzc:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_YJ_FB2Gdzc
	{
		public OD_SD_YJ_FB2Gdzc()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _fwbqzje;
		private decimal _fwljzje;
		private decimal _fwyz;
		private decimal _hjbqjszjyh;
		private decimal _hjbqkjzje;
		private decimal _hjbqnstze;
		private decimal _hjbqshjszje;
		private decimal _hjbqzczje;
		private decimal _hjljjszjyh;
		private decimal _hjljkjzje;
		private decimal _hjljnstze;
		private decimal _hjljshjszje;
		private decimal _hjljzczje;
		private decimal _hjyz;
		private decimal _jqbqzje;
		private decimal _jqljzje;
		private decimal _jqyz;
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
		/// FWBQZJE
		/// </summary>
		public decimal FWBQZJE
		{
			set{ _fwbqzje=value;}
			get{return _fwbqzje;}
		}
		/// <summary>
		/// FWLJZJE
		/// </summary>
		public decimal FWLJZJE
		{
			set{ _fwljzje=value;}
			get{return _fwljzje;}
		}
		/// <summary>
		/// FWYZ
		/// </summary>
		public decimal FWYZ
		{
			set{ _fwyz=value;}
			get{return _fwyz;}
		}
		/// <summary>
		/// HJBQJSZJYH
		/// </summary>
		public decimal HJBQJSZJYH
		{
			set{ _hjbqjszjyh=value;}
			get{return _hjbqjszjyh;}
		}
		/// <summary>
		/// HJBQKJZJE
		/// </summary>
		public decimal HJBQKJZJE
		{
			set{ _hjbqkjzje=value;}
			get{return _hjbqkjzje;}
		}
		/// <summary>
		/// HJBQNSTZE
		/// </summary>
		public decimal HJBQNSTZE
		{
			set{ _hjbqnstze=value;}
			get{return _hjbqnstze;}
		}
		/// <summary>
		/// HJBQSHJSZJE
		/// </summary>
		public decimal HJBQSHJSZJE
		{
			set{ _hjbqshjszje=value;}
			get{return _hjbqshjszje;}
		}
		/// <summary>
		/// HJBQZCZJE
		/// </summary>
		public decimal HJBQZCZJE
		{
			set{ _hjbqzczje=value;}
			get{return _hjbqzczje;}
		}
		/// <summary>
		/// HJLJJSZJYH
		/// </summary>
		public decimal HJLJJSZJYH
		{
			set{ _hjljjszjyh=value;}
			get{return _hjljjszjyh;}
		}
		/// <summary>
		/// HJLJKJZJE
		/// </summary>
		public decimal HJLJKJZJE
		{
			set{ _hjljkjzje=value;}
			get{return _hjljkjzje;}
		}
		/// <summary>
		/// HJLJNSTZE
		/// </summary>
		public decimal HJLJNSTZE
		{
			set{ _hjljnstze=value;}
			get{return _hjljnstze;}
		}
		/// <summary>
		/// HJLJSHJSZJE
		/// </summary>
		public decimal HJLJSHJSZJE
		{
			set{ _hjljshjszje=value;}
			get{return _hjljshjszje;}
		}
		/// <summary>
		/// HJLJZCZJE
		/// </summary>
		public decimal HJLJZCZJE
		{
			set{ _hjljzczje=value;}
			get{return _hjljzczje;}
		}
		/// <summary>
		/// HJYZ
		/// </summary>
		public decimal HJYZ
		{
			set{ _hjyz=value;}
			get{return _hjyz;}
		}
		/// <summary>
		/// JQBQZJE
		/// </summary>
		public decimal JQBQZJE
		{
			set{ _jqbqzje=value;}
			get{return _jqbqzje;}
		}
		/// <summary>
		/// JQLJZJE
		/// </summary>
		public decimal JQLJZJE
		{
			set{ _jqljzje=value;}
			get{return _jqljzje;}
		}
		/// <summary>
		/// JQYZ
		/// </summary>
		public decimal JQYZ
		{
			set{ _jqyz=value;}
			get{return _jqyz;}
		}
		#endregion Model

	}
}
