/*
 * Carries eighteen serializable values: two integers (BXH, LC) and sixteen strings. Each property
 * passes straight through to its own private field, with no trimming, length check or validation.
 * Any string a caller assigns, including null or empty, is stored and returned unchanged.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDS_KJQYSDSBGB2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDS_KJQYSDSBGB2
	{
		/// <summary>
		/// The constructor sets nothing, so BXH and LC start at 0 and every string starts as null
		/// until a caller assigns it.
		/// </summary>
		public OD_SDS_KJQYSDSBGB2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _nsrsbh;
		private string _jjlxmc;
		/// <summary>
		/// JJLXMC/JJLXDM and JJHYFLMC/JJHYFLDM are independent fields. Updating one of a pair
		/// leaves the other as it was.
		/// </summary>
		private string _jjlxdm;
		private string _mcz;
		private string _mcy;
		private string _jjhyflmc;
		private string _jjhyfldm;
		private string _lxr;
		private string _lxdh;
		private string _yzbm;
		/// <summary>
		/// YZBM is held as a string, so whatever characters are assigned, such as leading zeros,
		/// are kept as given.
		/// </summary>
		private string _dzz;
		private string _dzy;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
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
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		public string JJLXMC
		{
			set{ _jjlxmc=value;}
			get{return _jjlxmc;}
		}
		public string JJLXDM
		{
			set{ _jjlxdm=value;}
			get{return _jjlxdm;}
		}
		public string MCZ
		{
			set{ _mcz=value;}
			get{return _mcz;}
		}
		public string MCY
		{
			set{ _mcy=value;}
			get{return _mcy;}
		}
		public string JJHYFLMC
		{
			set{ _jjhyflmc=value;}
			get{return _jjhyflmc;}
		}
		public string JJHYFLDM
		{
			set{ _jjhyfldm=value;}
			get{return _jjhyfldm;}
		}
		public string LXR
		{
			set{ _lxr=value;}
			get{return _lxr;}
		}
		public string LXDH
		{
			set{ _lxdh=value;}
			get{return _lxdh;}
		}
		public string YZBM
		{
			set{ _yzbm=value;}
			get{return _yzbm;}
		}
		public string DZZ
		{
			set{ _dzz=value;}
			get{return _dzz;}
		}
		public string DZY
		{
			set{ _dzy=value;}
			get{return _dzy;}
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
		public string BY4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		#endregion Model

	}
}
