/*
 * Holds one record as plain get/set pairs over private fields, with no validation, derived values
 * or links between members; a new instance starts with the ints at 0, the strings null and JYJE at
 * 0.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_GX_Gxdxxx:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_GX_Gxdxxx
	{
		public OD_GL_GX_Gxdxxx()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// ISGL is an int, not a bool, so any value is accepted and stored unchanged, as are GXLB
		/// and DJFF.
		/// </summary>
		private int _isgl;
		private int _gxlb;
		private string _glfmc;
		private string _gjdm;
		private string _gjmc;
		private decimal _jyje=0;
		private int _djff;
		private string _bz;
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
		public int ISGL
		{
			set{ _isgl=value;}
			get{return _isgl;}
		}
		public int GXLB
		{
			set{ _gxlb=value;}
			get{return _gxlb;}
		}
		public string GLFMC
		{
			set{ _glfmc=value;}
			get{return _glfmc;}
		}
		public string GJDM
		{
			set{ _gjdm=value;}
			get{return _gjdm;}
		}
		public string GJMC
		{
			set{ _gjmc=value;}
			get{return _gjmc;}
		}
		public decimal JYJE
		{
			set{ _jyje=value;}
			get{return _jyje;}
		}
		public int DJFF
		{
			set{ _djff=value;}
			get{return _djff;}
		}
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		#endregion Model

	}
}
