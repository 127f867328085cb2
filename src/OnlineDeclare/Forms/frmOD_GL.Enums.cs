/*
 * Gives each worksheet of the report a named integer code, each copied by cast from a constant of
 * the shared library enums, so these values change whenever those constants change.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_GL
    {
        /// <summary>
        /// 关联业务往来报告表各工作表的表单号（工作表 Tag，同 EnumOD_SB_BDH），frmOD_GL 为整套报表的税种号
        /// </summary>
        private enum SBTableID
        {
            /// <summary>
            /// Only this member takes its value from the tax-category enum, while all the others
            /// come from the form-number enum.
            /// </summary>
            frmOD_GL = (int)EnumOD_SB_SZLB.enumOD_SB_SZLB_GL,
            frmOD_GL_GLGXBB = (int)EnumOD_SB_BDH.OD_GL_Glgxb,
            frmOD_FW_CKFGL = (int)EnumOD_SB_BDH.OD_GL_GX_Gxdxxx,
            frmOD_GL_GLGXBGSXX = (int)EnumOD_SB_BDH.OD_GL_G000000,
            frmOD_GL_GLGXBCBFTYH = (int)EnumOD_SB_BDH.OD_GL_G100000,
            frmOD_GL_GLGXBGYGZLW = (int)EnumOD_SB_BDH.OD_GL_G101000,
            frmOD_GL_GLZJRT = (int)EnumOD_SB_BDH.OD_GL_G107000,
            frmOD_GL_GL_95 = (int)EnumOD_SB_BDH.OD_GL_G109000,
            frmOD_GL_GLGDCQTZSRHQK = (int)EnumOD_SB_BDH.OD_GL_G110000,
            frmOD_GL_GLLWJYBG = (int)EnumOD_SB_BDH.OD_GL_G112000,
            frmOD_GL_GLCZJYSDB = (int)EnumOD_SB_BDH.OD_GL_G114010,
            frmOD_GL_GLCZJYSDBB = (int)EnumOD_SB_BDH.OD_GL_G114020,
            frmOD_GL_GLZCWLBBG = (int)EnumOD_SB_BDH.OD_GL_G112000QD
        }
    }
}
