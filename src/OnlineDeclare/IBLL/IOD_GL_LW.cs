using System.Collections.Generic;

namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
    /// <summary>
    /// 劳务表
    /// </summary>
    public interface IOD_GL_LW
    {
        /// <summary>
        /// 删除然后在添加
        /// </summary>
        bool DeleteAddTran(int inBXH, List<Model.OD_GL_LW_Jwlwjy> inLstJwlwjy, List<Model.OD_GL_LW_Lwjyb> inLstLwjyb);
    }
}
