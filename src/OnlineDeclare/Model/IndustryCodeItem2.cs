using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 行业大类明细代码[OD_BB_DM_HYDMMX]
	/// </summary>
	[Serializable]
	public class IndustryCodeItem2
	{

		public IndustryCodeItem2()
		{}

		/// <summary>
		/// Binary serialization stores these fields by name, so renaming them breaks reading
		/// records saved earlier.
		/// </summary>
		private string _dm;
		private string _mc;
		private string _hydm1;
		private string _id;

		/// <summary>
		/// 代码[主键]
		/// </summary>
		public string Code
		{
			// Setters store any string, including null, without checks.
			set{ _dm=value;}
			get{return _dm;}
		}
		/// <summary>
		/// 名称
		/// </summary>
		public string Name
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		/// <summary>
		/// 大类代码[OD_BB_DM_HYDM]
		/// </summary>
		public string IndustryCode
		{
			set{ _hydm1=value;}
			get{return _hydm1;}
		}
		/// <summary>
		/// 系统自动编号 标识列
		/// </summary>
		public string Id
		{
			set{ _id=value;}
			get{return _id;}
		}
	}
}
