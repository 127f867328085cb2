/*
 * Holds three string values behind plain get/set properties; InsInfo carries the same three names
 * with a lower-case first letter.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    public class PersonInfoCert
    {
        private string _ZyzgzslxDm;
        private string _Zyzgzsbh;
        private string _Hyxhhybh;
        public string ZyzgzslxDm { get => _ZyzgzslxDm; set => _ZyzgzslxDm = value; }
        public string Zyzgzsbh { get => _Zyzgzsbh; set => _Zyzgzsbh = value; }
        public string Hyxhhybh { get => _Hyxhhybh; set => _Hyxhhybh = value; }

    }
}
