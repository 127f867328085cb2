using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_CDD_HZ2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_CDD_HZ2
	{
		/// <summary>
		/// Summary row record. Its amounts are non-nullable decimals, unlike most row records here.
		/// </summary>
		public OD_ZZ_CDD_HZ2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _ysxm;
		private string _ysxmdm;
		/// <summary>
		/// Every amount starts at 0 and can never be null, so a missing value and a real zero look
		/// the same.
		/// </summary>
		private decimal _ysxssr;
		private decimal _yzl;
		private decimal _ynse;
		private decimal _fpsk;
		private decimal _yjsk;
		/// <summary>
		/// 表序号
		///默认值: 
		///0
		///</summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 行次
		///</summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 应税项名称
		///</summary>
		public string YSXM
		{
			set{ _ysxm=value;}
			get{return _ysxm;}
		}
		/// <summary>
		/// 应税项代码(发票明细表中所有项目名称代码)
		///</summary>
		public string YSXMDM
		{
			set{ _ysxmdm=value;}
			get{return _ysxmdm;}
		}
		/// <summary>
		/// 应税销售收入
		///</summary>
		public decimal YSXSSR
		{
			set{ _ysxssr=value;}
			get{return _ysxssr;}
		}
		/// <summary>
		/// 应征率
		///</summary>
		public decimal TaxRate
		{
			// TaxRate is stored as given, with no scale enforced. YNSE is not derived from it
			// here; it holds whatever is assigned.
			set{ _yzl=value;}
			get{return _yzl;}
		}
		/// <summary>
		/// 应纳税额
		///</summary>
		public decimal YNSE
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		/// <summary>
		/// 发票收款
		///</summary>
		public decimal FPSK
		{
			set{ _fpsk=value;}
			get{return _fpsk;}
		}
		/// <summary>
		/// 预缴收款
		///</summary>
		public decimal YJSK
		{
			set{ _yjsk=value;}
			get{return _yjsk;}
		}
		/// <summary>
		/// YZL
		/// </summary>
		public decimal YZL
		{
			set{ _yzl=value;}
			get{return _yzl;}
		}
		#endregion Model

	}
}
