/*
 * Declares version types on the numbers 0 to 9 and edit states on 0 to 3, each with many alias
 * names that compare equal to their target.
 */
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Common.Model
{
	/// <summary>
	/// eTaxConfig.xml的VersionType（0/1/2/3/7/8/9）即这些值；S、DF、BW、PX、dBW、X、F是eTaxConfig读它们的名字。
	/// 免费版是9（与登录背景LoginBg9Free、图标eTax9Free_Ico一致）。Primary、Team、Center是eTaxConfig不选的版本。
	/// </summary>
	public enum EnumVersionType {
		Common = 0,

		/// <summary>
		/// 大企业版
		/// </summary>
		Lage = 1,

		CommonAgent = 2,

		/// <summary>
		/// 办税大厅版
		/// </summary>
		Hall = 3,

		NC = 7,

		YgzAgent = 8,

		Ygz = 9,

		/// <summary>
		/// 免费版
		/// </summary>
		Free = 9,

		// eTaxConfig读作的名字
		S = Common, DF = Lage, BW = CommonAgent, PX = Hall, dBW = NC, X = YgzAgent, F = Ygz,
		// 其他调用处的写法
		FREE = Ygz, 免费版 = Ygz, MinzuFree = Ygz, AgentFree = YgzAgent, STAT_SCBS = Ygz, STAT_JRBS = YgzAgent,
		/// <summary>
		/// None is Common, so an unset field of this type, which holds 0, reads as Common.
		/// </summary>
		AgentNormal = CommonAgent, 专业代理机构 = CommonAgent, 纳税人 = Common, None = Common, 综合版 = Common, FI = Common, 简易版 = Ygz, FISimple = Ygz,
		GROUP_VERSION = Lage,
		Primary = 4, Team = 5, Center = 6
	}

    public enum EnumEditState { Add = 0, Modify = 1, Delete = 2, View=3,
        AddNew = Add, ADDNEW = Add, STATE_ADD = Add, Edit = Modify, EDIT = Modify, Update = Modify, STATE_MODIFY = Modify, ReadOnly = View, Check = View }
   
}
