using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_DM_HYDMMX:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_DM_HYDMMX
	{
		public OD_BB_DM_HYDMMX()
		{}
		#region Model
		private string _dm;
		private string _hydm1;
		private string _mc;
		/// <summary>
		/// DM
		/// </summary>
		public string DM
		{
			set{ _dm=value;}
			get{return _dm;}
		}
		/// <summary>
		/// HYDM1
		/// </summary>
		public string HYDM1
		{
			set{ _hydm1=value;}
			get{return _hydm1;}
		}
		/// <summary>
		/// MC
		/// </summary>
		public string MC
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		#endregion Model

	}
}
