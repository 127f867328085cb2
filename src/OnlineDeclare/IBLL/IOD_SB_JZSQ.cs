using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 申报接收表
	/// </summary>
	public interface IOD_SB_JZSQ
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
        bool Add(OD_SB_JZSQ model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
        bool Delete(string NSRSBH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        OD_SB_JZSQ GetModel(string NSRSBH);
		/// <summary>
		/// 更新一条数据
		/// </summary>
        bool Update(OD_SB_JZSQ model);
	}
}
