/*
 * Names two method codes, Online as 1 and Media as 2, so a default value of 0 matches neither.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    public enum EnumTS_SB_Method
    {
        Media = 2,
        Online = 1
    }
}
