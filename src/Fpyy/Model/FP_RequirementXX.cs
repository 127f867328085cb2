/*
 * String record that pairs a code with a name for three items (payment item, payment type and
 * collecting authority) plus one extra text field. Each property passes values to its field
 * untouched.
 */
namespace Pelbevio.eTax.Fpyy.Model
{
    public class FP_RequirementXX
    {
        private string _jkxmdm;////缴款项目代码
        private string _jkxmmc;//缴款项目名称",
        private string _jklxdm;//缴款类型代码
        private string _jklxmc;//缴款类型名称
        private string _jkjgdm;//缴款机关代码
        private string _jkjgmc;//缴款机关名称
        private string _gyxx;//各验信息字段内容(待定)

        /// <summary>
        /// 缴款项目代码
        /// </summary>
        public string jkxmDm
        {
            // Each code and its name are separate fields, so setting jkxmDm leaves jkxmmc
            // unchanged. Callers must keep each pair in step, and the same applies to the other
            // two pairs.
            get { return _jkxmdm; }
            set { _jkxmdm = value; }
        }
        /// <summary>
        /// 缴款项目名称
        /// </summary>
        public string jkxmmc
        {
            get { return _jkxmmc; }
            set { _jkxmmc = value; }
        }

        /// <summary>
        /// 缴款类型代码
        /// </summary>
        public string jklxDm
        {
            get { return _jklxdm; }
            set { _jklxdm = value; }
        }

        /// <summary>
        /// 缴款类型名称
        /// </summary>
        public string jklxmc
        {
            get { return _jklxmc; }
            set { _jklxmc = value; }
        }

        /// <summary>
        /// 缴款机关代码
        /// </summary>

        public string jkjgDm
        {
            get { return _jkjgdm; }
            set { _jkjgdm = value; }
        }

        /// <summary>
        /// 缴款机关名称
        /// </summary>
        public string jkjgmc
        {
            get { return _jkjgmc; }
            set { _jkjgmc = value; }
        }

        /// <summary>
        /// 各验信息字段内容(待定)
        /// </summary>
        public string gyxx
        {
            // No length or format is checked, so any text, null included, is stored.
            get { return _gyxx; }
            set { _gyxx = value; }
        }


    }
}
