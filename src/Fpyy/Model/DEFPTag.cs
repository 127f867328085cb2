/*
 * Plain data holder with five string properties, each reading and writing its own backing field
 * with no validation or conversion, so every value is null until a caller sets it.
 */
namespace Pelbevio.eTax.Fpyy.Model
{
    public class DEFPTag
    {
        private string _fpme;
        private string _defpbz;
        private string _fpzldm;
        private string _mbfs;
        private string _ylgsl;

        public string fpme
        {
            get => _fpme;
            set => _fpme = value;
        }

        public string defpbz
        {
            get => _defpbz;
            set => _defpbz = value;
        }

        public string fpzldm
        {
            get => _fpzldm;
            set => _fpzldm = value;
        }

        public string mbfs
        {
            get => _mbfs;
            set => _mbfs = value;
        }

        public string ylgsl
        {
            get => _ylgsl;
            set => _ylgsl = value;
        }
    }
}
