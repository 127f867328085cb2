using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_CDD_HZ1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_CDD_HZ1
	{
		public OD_ZZ_CDD_HZ1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bsry;
		private string _duhm;
		private string _fddbrxm;
		private string _khyh;
		private string _lxdh;
		private string _yhzh;
		private string _yydz;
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
		/// BSRY
		/// </summary>
		public string BSRY
		{
			set{ _bsry=value;}
			get{return _bsry;}
		}
		/// <summary>
		/// DUHM
		/// </summary>
		public string DUHM
		{
			set{ _duhm=value;}
			get{return _duhm;}
		}
		/// <summary>
		/// FDDBRXM
		/// </summary>
		public string FDDBRXM
		{
			set{ _fddbrxm=value;}
			get{return _fddbrxm;}
		}
		/// <summary>
		/// KHYH
		/// </summary>
		public string KHYH
		{
			set{ _khyh=value;}
			get{return _khyh;}
		}
		/// <summary>
		/// LXDH
		/// </summary>
		public string LXDH
		{
			set{ _lxdh=value;}
			get{return _lxdh;}
		}
		/// <summary>
		/// YHZH
		/// </summary>
		public string YHZH
		{
			set{ _yhzh=value;}
			get{return _yhzh;}
		}
		/// <summary>
		/// YYDZ
		/// </summary>
		public string YYDZ
		{
			set{ _yydz=value;}
			get{return _yydz;}
		}
		#endregion Model

	}
}
