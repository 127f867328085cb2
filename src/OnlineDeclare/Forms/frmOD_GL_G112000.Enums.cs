namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_GL_G112000
    {
        /// <summary>
        /// 列号：_N 即第 N 列（从 0 起）
        /// </summary>
        private enum EnumGLColumnChoose
        {
            _0 = 0,
            _1 = 1,
            _2 = 2,
            _3 = 3,
            _4 = 4,
            _6 = 6,
            _7 = 7,
            _8 = 8
        }

        /// <summary>
        /// 列号：_N 即第 N 列（从 0 起）
        /// </summary>
        private enum EnumGLColumnChoose_13
        {
            _7 = 7,
            _8 = 8,
            _9 = 9,
            _10 = 10,
            _12 = 12,
            _13 = 13,
            _15 = 15
        }

        /// <summary>
        /// 列号：_N 即第 N 列（从 0 起）
        /// </summary>
        private enum EnumGLColumnChoose_15
        {
            _6 = 6,
            _11 = 11,
            _12 = 12
        }

        /// <summary>
        /// 行号：_N 即第 N 行（从 0 起）
        /// </summary>
        private enum EnumGLRowChoose_0
        {
            _3 = 3,
            _4 = 4,
            _5 = 5,
            _6 = 6,
            _7 = 7,
            _8 = 8,
            _18 = 18,
            _20 = 20,
            _22 = 22,
            _23 = 23,
            _25 = 25,
            _27 = 27,
            _29 = 29,
            _32 = 32
        }

        /// <summary>
        /// 行号：_N 即第 N 行（从 0 起）
        /// </summary>
        private enum EnumGLRowChoose_10
        {
            _5 = 5
        }

        /// <summary>
        /// 行号：_N 即第 N 行（从 0 起）
        /// </summary>
        private enum EnumGLRowChoose_13
        {
            _2 = 2,
            _3 = 3,
            _4 = 4,
            _5 = 5,
            _6 = 6,
            _7 = 7,
            _13 = 13,
            _14 = 14,
            _15 = 15
        }

        /// <summary>
        /// 行号：_N 即第 N 行（从 0 起）
        /// </summary>
        private enum EnumGLRowChoose_15
        {
            _5 = 5,
            _7 = 7,
            _9 = 9
        }

        /// <summary>
        /// 行号：_N 即第 N 行（从 0 起）
        /// </summary>
        private enum EnumGLRowChoose_21
        {
            _5 = 5
        }
    }
}
