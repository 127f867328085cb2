using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_FLZL_06:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_FLZL_06
	{
		public OD_SD_FLZL_06()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private int _bz;
		private string _gjdm;
		private string _gjmc;
		private decimal _item1;
		private decimal _item10;
		private decimal _item11;
		private decimal _item12;
		private decimal _item13;
		private decimal _item14;
		private decimal _item15;
		private decimal _item16;
		private decimal _item2;
		private decimal _item3;
		private decimal _item4;
		private decimal _item5;
		private decimal _item6;
		private decimal _item7;
		private decimal _item8;
		private decimal _item9;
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
		/// BZ
		/// </summary>
		public int BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// GJDM
		/// </summary>
		public string GJDM
		{
			set{ _gjdm=value;}
			get{return _gjdm;}
		}
		/// <summary>
		/// GJMC
		/// </summary>
		public string GJMC
		{
			set{ _gjmc=value;}
			get{return _gjmc;}
		}
		/// <summary>
		/// ITEM1
		/// </summary>
		public decimal ITEM1
		{
			set{ _item1=value;}
			get{return _item1;}
		}
		/// <summary>
		/// ITEM10
		/// </summary>
		public decimal ITEM10
		{
			set{ _item10=value;}
			get{return _item10;}
		}
		/// <summary>
		/// ITEM11
		/// </summary>
		public decimal ITEM11
		{
			set{ _item11=value;}
			get{return _item11;}
		}
		/// <summary>
		/// ITEM12
		/// </summary>
		public decimal ITEM12
		{
			set{ _item12=value;}
			get{return _item12;}
		}
		/// <summary>
		/// ITEM13
		/// </summary>
		public decimal ITEM13
		{
			set{ _item13=value;}
			get{return _item13;}
		}
		/// <summary>
		/// ITEM14
		/// </summary>
		public decimal ITEM14
		{
			set{ _item14=value;}
			get{return _item14;}
		}
		/// <summary>
		/// ITEM15
		/// </summary>
		public decimal ITEM15
		{
			set{ _item15=value;}
			get{return _item15;}
		}
		/// <summary>
		/// ITEM16
		/// </summary>
		public decimal ITEM16
		{
			set{ _item16=value;}
			get{return _item16;}
		}
		/// <summary>
		/// ITEM2
		/// </summary>
		public decimal ITEM2
		{
			set{ _item2=value;}
			get{return _item2;}
		}
		/// <summary>
		/// ITEM3
		/// </summary>
		public decimal ITEM3
		{
			set{ _item3=value;}
			get{return _item3;}
		}
		/// <summary>
		/// ITEM4
		/// </summary>
		public decimal ITEM4
		{
			set{ _item4=value;}
			get{return _item4;}
		}
		/// <summary>
		/// ITEM5
		/// </summary>
		public decimal ITEM5
		{
			set{ _item5=value;}
			get{return _item5;}
		}
		/// <summary>
		/// ITEM6
		/// </summary>
		public decimal ITEM6
		{
			set{ _item6=value;}
			get{return _item6;}
		}
		/// <summary>
		/// ITEM7
		/// </summary>
		public decimal ITEM7
		{
			set{ _item7=value;}
			get{return _item7;}
		}
		/// <summary>
		/// ITEM8
		/// </summary>
		public decimal ITEM8
		{
			set{ _item8=value;}
			get{return _item8;}
		}
		/// <summary>
		/// ITEM9
		/// </summary>
		public decimal ITEM9
		{
			set{ _item9=value;}
			get{return _item9;}
		}
		#endregion Model

	}
}
