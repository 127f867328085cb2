/*
 * Holds one industry code entry as four independent string properties, each a plain get/set over
 * its own private field with no validation or conversion; marked serializable so the object's
 * fields can go through .NET serialization.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    ///IndustryCodeItem
    ///</summary>
    [Serializable]
    public class IndustryCodeItem
    {
        #region Private Members
        private string _dm;
        private string _mc;
        private string _hydm1;
        private string _id;
        #endregion
        #region Constuctor
        /// <summary>
        /// Leaves every field null until its property is set.
        /// </summary>
        public IndustryCodeItem()
        {
        }
        #endregion

        #region Public Members
        public string Code
        {
            set
            {
                // Stores the value exactly as given, null or empty included.
                _dm = value;
            }
            get
            {
                return _dm;
            }
        }
        public string Name
        {
            set
            {
                _mc = value;
            }
            get
            {
                return _mc;
            }
        }
        /// <summary>
        /// Kept separate from Code; nothing here ties the two values together.
        /// </summary>
        public string IndustryCode
        {
            set
            {
                _hydm1 = value;
            }
            get
            {
                return _hydm1;
            }
        }
        public string ID
        {
            set
            {
                _id = value;
            }
            get
            {
                return _id;
            }
        }
        #endregion
    }

}
