using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_DM_Country:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_DM_Country
	{
		public OD_BB_DM_Country()
		{}
		#region Model
		private string _gjdm;
		private string _gjjc;
		private string _gjmc;
		private int _ordernum;
		private string _pyjc;
		private string _pyjm;
		/// <summary>
		/// GJDM
		/// </summary>
		public string gjdm
		{
			set{ _gjdm=value;}
			get{return _gjdm;}
		}
		/// <summary>
		/// GJJC
		/// </summary>
		public string gjjc
		{
			set{ _gjjc=value;}
			get{return _gjjc;}
		}
		/// <summary>
		/// GJMC
		/// </summary>
		public string gjmc
		{
			set{ _gjmc=value;}
			get{return _gjmc;}
		}
		/// <summary>
		/// ORDERNUM
		/// </summary>
		public int ordernum
		{
			set{ _ordernum=value;}
			get{return _ordernum;}
		}
		/// <summary>
		/// PYJC
		/// </summary>
		public string pyjc
		{
			set{ _pyjc=value;}
			get{return _pyjc;}
		}
		/// <summary>
		/// PYJM
		/// </summary>
		public string pyjm
		{
			set{ _pyjm=value;}
			get{return _pyjm;}
		}
		#endregion Model

	}
}
