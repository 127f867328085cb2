using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G114010:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G114010
	{
		public OD_GL_G114010()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bndjtdqysds;
		private string _gj;
		private decimal _gyrs;
		private decimal _lcsy;
		private decimal _sqlr;
		private decimal _srfglf;
		private decimal _srglf;
		private decimal _srzj;
		private decimal _yjnqysds;
		private decimal _yxzc;
		private decimal _zczb;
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
		/// BNDJTDQYSDS
		/// </summary>
		public decimal BNDJTDQYSDS
		{
			set{ _bndjtdqysds=value;}
			get{return _bndjtdqysds;}
		}
		/// <summary>
		/// GJ
		/// </summary>
		public string GJ
		{
			set{ _gj=value;}
			get{return _gj;}
		}
		/// <summary>
		/// GYRS
		/// </summary>
		public decimal GYRS
		{
			set{ _gyrs=value;}
			get{return _gyrs;}
		}
		/// <summary>
		/// LCSY
		/// </summary>
		public decimal LCSY
		{
			set{ _lcsy=value;}
			get{return _lcsy;}
		}
		/// <summary>
		/// SQLR
		/// </summary>
		public decimal SQLR
		{
			set{ _sqlr=value;}
			get{return _sqlr;}
		}
		/// <summary>
		/// SRFGLF
		/// </summary>
		public decimal SRFGLF
		{
			set{ _srfglf=value;}
			get{return _srfglf;}
		}
		/// <summary>
		/// SRGLF
		/// </summary>
		public decimal SRGLF
		{
			set{ _srglf=value;}
			get{return _srglf;}
		}
		/// <summary>
		/// SRZJ
		/// </summary>
		public decimal SRZJ
		{
			set{ _srzj=value;}
			get{return _srzj;}
		}
		/// <summary>
		/// YJNQYSDS
		/// </summary>
		public decimal YJNQYSDS
		{
			set{ _yjnqysds=value;}
			get{return _yjnqysds;}
		}
		/// <summary>
		/// YXZC
		/// </summary>
		public decimal YXZC
		{
			set{ _yxzc=value;}
			get{return _yxzc;}
		}
		/// <summary>
		/// ZCZB
		/// </summary>
		public decimal ZCZB
		{
			set{ _zczb=value;}
			get{return _zczb;}
		}
		#endregion Model

	}
}
