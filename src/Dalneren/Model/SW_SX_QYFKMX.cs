/*
 * Holds one detail row as string properties over private fields, with no logic beyond storing and
 * returning values. The using directive brings in the Serializable attribute, which lets runtime
 * serializers that require it copy every private field of an instance; this is the only one of the
 * three models so marked. Names such as bxh, xmdm, nsrsbh, djxh and lrrq repeat property names
 * from SW_SX_JAQYXMDJ, but nothing here ties the two types together.
 */
using System;

namespace Pelbevio.eTax.Dalneren.Model
{
  /// <summary>
  /// The attribute makes serializers such as BinaryFormatter work on fields, not properties. Every
  /// field must therefore stay of a serializable type, or serializing the whole object fails at run
  /// time.
  /// </summary>
  [Serializable]
    public class SW_SX_QYFKMX
    {
        #region Fields
        private string _bxh;
        private string _xmdm;
        private string _xmmc;
        private string _nsrsbh;
        private string _nsrmc;
        private string _sq;
        private string _fkje;
        private string _fkfs;
        private string _lc;
        private string _skfnsrsbh;
        private string _skfnsrmc;
        private string _skfxmdm;
        private string _skfxmmc;
        private string _dsdm;
        private string _qxdm;
        private string _lrrq;
        private string _djxh;
        #endregion
        /// <summary>
        /// All fields stay null until they are set. A serialized copy keeps the same nulls as its
        /// source.
        /// </summary>
        public SW_SX_QYFKMX() { }
        #region Properties
        /// <summary>
        /// 报送号
        /// </summary>
        public string bxh
        {
            get { return _bxh; }
            set { _bxh = value; }
        }
        /// <summary>
        /// 项目代码
        /// </summary>
        public string xmdm
        {
            get { return _xmdm; }
            set { _xmdm = value; }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string xmmc
        {
            get { return _xmmc; }
            set { _xmmc = value; }
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        /// <summary>
        /// sq, fkje and fkfs have no description. Each is stored and returned exactly as passed,
        /// with no format check.
        /// </summary>
        public string sq
        {
            get { return _sq; }
            set { _sq = value; }
        }
        public string fkje
        {
            get { return _fkje; }
            set { _fkje = value; }
        }
        public string fkfs
        {
            get { return _fkfs; }
            set { _fkfs = value; }
        }
        /// <summary>
        /// 流程
        /// </summary>
        public string lc
        {
            get { return _lc; }
            set { _lc = value; }
        }
        /// <summary>
        /// 收款方纳税人识别号
        /// </summary>
        public string skfnsrsbh
        {
            // skfnsrsbh, skfnsrmc, skfxmdm and skfxmmc form a second set of identifiers alongside
            // nsrsbh, nsrmc, xmdm and xmmc. No check links or compares the two sets.
            get { return _skfnsrsbh; }
            set { _skfnsrsbh = value; }
        }
        /// <summary>
        /// 收款方纳税人名称
        /// </summary>
        public string skfnsrmc
        {
            get { return _skfnsrmc; }
            set { _skfnsrmc = value; }
        }
        /// <summary>
        /// 收款方项目代码
        /// </summary>
        public string skfxmdm
        {
            get { return _skfxmdm; }
            set { _skfxmdm = value; }
        }
        /// <summary>
        /// 收款方项目代码名称
        /// </summary>
        public string skfxmmc
        {
            get { return _skfxmmc; }
            set { _skfxmmc = value; }
        }
        /// <summary>
        /// 地市代码
        /// </summary>
        public string dsdm
        {
            // dsdm and qxdm are stored independently, and no consistency between them is checked.
            get { return _dsdm; }
            set { _dsdm = value; }
        }
        /// <summary>
        /// 区县代码
        /// </summary>
        public string qxdm
        {
            get { return _qxdm; }
            set { _qxdm = value; }
        }
        /// <summary>
        /// 录入日期
        /// </summary>
        public string lrrq
        {
            get { return _lrrq; }
            set { _lrrq = value; }
        }
        /// <summary>
        /// 登记序号
        /// </summary>
        public string djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }
        #endregion
    }
}
