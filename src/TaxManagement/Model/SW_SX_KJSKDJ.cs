/*
 * Holds eleven string values for one record, each exposed through a property that reads or writes
 * its private field unchanged. The class has no defaults, no validation and no links between
 * properties, so all rules about these values live in the code that fills and reads it. A new
 * instance starts with every property null. The [Serializable] mark lets field-based formatters
 * copy it, private field names included.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class SW_SX_KJSKDJ
    {
        
                #region Private Variables
                private string _nsrsbh;
                private string _nsrmc;
                private string _frxm;
                private string _djzclx;
                private string _gbhy;
                private string _pzjg;
                private string _kjfsrq;
                private string _sflsfskjyw;
                /// <summary>
                /// _yxqq and _yxqz share a prefix but are stored independently. Nothing here
                /// compares or orders them, so any rule between them must be checked by callers.
                /// </summary>
                private string _yxqq;
                private string _yxqz;
                private string _dz;
                #endregion 
         
                #region Constructors
                /// <summary>
                /// The constructor is empty, so setters or object initializers are the only way to
                /// populate an instance.
                /// </summary>
                public SW_SX_KJSKDJ()
                {
                }
                #endregion Constructors 
         
                #region Public Properties
                public string nsrsbh
                {
                    get { return _nsrsbh; }
                    set { _nsrsbh = value; }
                }
                public string nsrmc
                {
                    get { return _nsrmc; }
                    set { _nsrmc = value; }
                }
                public string frxm
                {
                    get { return _frxm; }
                    set { _frxm = value; }
                }
                public string djzclx
                {
                    get { return _djzclx; }
                    set { _djzclx = value; }
                }
                public string gbhy
                {
                    get { return _gbhy; }
                    set { _gbhy = value; }
                }
                public string pzjg
                {
                    get { return _pzjg; }
                    set { _pzjg = value; }
                }
                public string kjfsrq
                {
                    get { return _kjfsrq; }
                    set { _kjfsrq = value; }
                }
                public string sflsfskjyw
                {
                    get { return _sflsfskjyw; }
                    set { _sflsfskjyw = value; }
                }
                public string yxqq
                {
                    get { return _yxqq; }
                    set { _yxqq = value; }
                }
                public string yxqz
                {
                    get { return _yxqz; }
                    set { _yxqz = value; }
                }
                public string dz
                {
                    get { return _dz; }
                    set { _dz = value; }
                }
                #endregion 
    }
}
