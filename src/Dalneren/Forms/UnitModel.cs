/*
 * Pairs a value ID with a display name, both held as plain string properties.
 */
namespace Pelbevio.eTax.Dalneren.Forms
{
    public class UnitModel
    {
        string id;
        public string ValueID
        {
            get { return id; }
            set { id = value; }
        }
        string show;
        public string ShowName
        {
            get { return show; }
            set { show = value; }
        }
    }
}
