using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_DM_ZzSffxSl:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_DM_ZzSffxSl
	{
		public OD_BB_DM_ZzSffxSl()
		{}
		#region Model
		private int _yy_flag;
		private int _zz_flag;
		private string _dm;
		private string _mc;
		private decimal _zz_sl;
		private decimal _yy_sl;
		/// <summary>
		/// YY_FLAG
		/// </summary>
		public int YY_Flag
		{
			set{ _yy_flag=value;}
			get{return _yy_flag;}
		}
		/// <summary>
		/// ZZ_FLAG
		/// </summary>
		public int ZZ_Flag
		{
			set{ _zz_flag=value;}
			get{return _zz_flag;}
		}
		/// <summary>
		/// XMDM
		/// </summary>
		public string DM
		{
			set{ _dm=value;}
			get{return _dm;}
		}
		/// <summary>
		/// MC
		/// </summary>
		public string MC
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		/// <summary>
		/// ZZ_SL
		/// </summary>
		public decimal ZZ_SL
		{
			set{ _zz_sl=value;}
			get{return _zz_sl;}
		}
		/// <summary>
		/// YY_SL
		/// </summary>
		public decimal YY_SL
		{
			set{ _yy_sl=value;}
			get{return _yy_sl;}
		}
		#endregion Model

	}
}
