// Local taxes B (地税申报's resource, vehicle, environment, withholding and income-tax returns, part I of the return data):
// the declarations those returns send under ids the generic answer (Declare.cs, SJJZ.SB.sbSubmit*) does not cover or
// files under no form code; each is stored as that answer stores a declaration, with the form code and tax item of its return.
using System.Collections.Generic;

namespace TaxBureau
{
    internal partial class Bureau
    {
        /// <summary>form code (应征凭证种类) and tax item of the return each id declares</summary>
        private static readonly Dictionary<string, string[]> LocalFormsI = new Dictionary<string, string[]>
        {
            { "SJJZ.SB.sbSubmit.YanYs", new[] { "BDA0610088", "10120" } },
            { "SJJZ.SB.sbSubmit.Tydkdj", new[] { "BDA0610136", "" } },
            { "HXZG_SB_00646", new[] { "BDA0610334", "39907" } },
            { "SJJZ.SB.HBS.HBSSBBA.Submit", new[] { "BDA0610980", "10121" } },
            { "SJJZ.SB.HBS.HBSSBBB.Submit", new[] { "BDA0610986", "10121" } }
        };

        [Service("SJJZ.SB.sbSubmit.YanYs")]
        [Service("SJJZ.SB.sbSubmit.Tydkdj")]
        [Service("HXZG_SB_00646")]
        [Service("SJJZ.SB.HBS.HBSSBBA.Submit")]
        [Service("SJJZ.SB.HBS.HBSSBBB.Submit")]
        private string SubmitLocalReturn(Call call)
        {
            string answer = SubmitDeclaration(call);
            string[] form = LocalFormsI[call.ServiceId];
            Mark(FindSubmission(call.Nsrsbh, call.Lsh), new Dictionary<string, string> { { "Yzpzzl", form[0] }, { "Zsxm", form[1] } });
            return answer;
        }
    }
}
