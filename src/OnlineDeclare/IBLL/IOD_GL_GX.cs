using System.Collections.Generic;

namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
    /// <summary>
    /// 关联交易表
    /// </summary>
    public interface IOD_GL_GX
    {
        /// <summary>
        /// 删除然后在添加
        /// </summary>
        bool DeleteAddTran(int inBXH, List<Model.OD_GL_GX_Gxdxxx> inLstGxdxxx, List<Model.OD_GL_GX_Gxjyb> inLstGxjyb);
    }
}
