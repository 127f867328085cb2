// Answers of the national financial statements (国税申报's 财务报表 forms, frmOD_CW_*): the query of the statements'
// filing registration (财务报表制度备案) that the forms make as they open, whose result they then fetch with the result query
// (C00.TY.JGCX.fkjgcx, in Declare.cs) and read yyqxFlagGrid/yyqxFlagGridlb/flag from: whether the taxpayer may import its
// statements from accounting software (a CwbbImport element under the taxpayer in TaxBureau.xml), which shows the form's
// import button.
using System.Xml;

namespace TaxBureau
{
    internal partial class Bureau
    {
        [Service("SJJZ.SB.CWBBZDBACX.Commom")]
        private string CwbbZdbacx(Call call)
        {
            XmlElement tp = Taxpayer(call.Nsrsbh);
            return "<yyqxFlagGrid><yyqxFlagGridlb><flag>" + (tp != null && tp.SelectSingleNode("CwbbImport") != null ? "true" : "false") + "</flag></yyqxFlagGridlb></yyqxFlagGrid>";
        }
    }
}
