/*
 * Picks a verification route for the current company. When OD_SB_SFCA is 0 it checks the taxpayer
 * id through SafeVerify; otherwise only QYDM 22 reaches CAVerify, and every other QYDM returns
 * false.
 */
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public static class OD_SB_Veryfy
    {
        public static bool CAVerify(Control.ControlCollection Controls)
        {
            return false;
        }
        public static bool CAOrSafeVeryfy(Control.ControlCollection Controls)
        {
            if (PublicInfo.Sys_Comp.OD_SB_SFCA == 0)
            {
                return SafeVerify.Verify(PublicInfo.Sys_Comp.NSRSBH);
            }
            else
            {
                if (PublicInfo.Sys_Comp.QYDM == 22)
                {
                    return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Veryfy.CAVerify(Controls);
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
