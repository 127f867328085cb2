/*
 * Holds six string values for one record as a serializable object, each field reached through a
 * plain get/set property.
 */
using System;

namespace Pelbevio.eTax.Common.Model
{
    /// <summary>
    /// Binary serialization writes the private field names, so renaming a field breaks reading data
    /// that was saved earlier.
    /// </summary>
    [Serializable]
    public class Sys_CompYhxx
    {

        private string _fxdjxh;
        private string _yhdm;
        private string _yhmc;
        private string _khzh;
        private string _sfyzbj;
        private string _sfxyh;
        /// <summary>
        /// All fields stay null until they are set.
        /// </summary>
        public Sys_CompYhxx()
        { }
        public string FxDjxh
        {
            set { _fxdjxh = value; }
            get { return _fxdjxh; }
        }

        public string yhDm
        {
            set { _yhdm = value; }
            get { return _yhdm; }
        }

        public string yhMc
        {
            set { _yhmc = value; }
            get { return _yhmc; }
        }
        public string khzh
        {
            set { _khzh = value; }
            get { return _khzh; }
        }
        public string sfyzBj
        {
            set { _sfyzbj = value; }
            get { return _sfyzbj; }
        }

        public string sfxyh
        {
            set { _sfxyh = value; }
            get { return _sfxyh; }
        }
    }
}
