/*
 * Holds an identifier string and a display string as a simple pair, each exposed through a
 * property that stores and returns the value as given.
 */
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class UnitModel
    {
        /// <summary>
        /// Both fields stay null until their property is assigned.
        /// </summary>
        private string _valueID;
        private string _showName;

        public string ValueID
        {
            get
            {
                return this._valueID;
            }
            set
            {
                this._valueID = value;
            }
        }

        public string ShowName
        {
            get
            {
                return this._showName;
            }
            set
            {
                this._showName = value;
            }
        }
    }
}
