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
		#endregion Model

	}
}
