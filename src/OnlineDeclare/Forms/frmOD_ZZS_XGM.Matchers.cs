/*
 * Supplies static row tests that pick OD_ZZ_XGM_ZB records by their LC line number, a test for
 * reports that are required but unsaved, and a helper that matches XML file info to one
 * spreadsheet sheet. The helper needs both form and sheetIndex set before MatchesSheet runs.
 */
using System.Windows.Forms;

using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Security;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_XGM : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
    	/// <summary>
    	/// Each IsLineN test is true only when LC equals N exactly.
    	/// </summary>
    	private static bool IsLine4(OD_ZZ_XGM_ZB o) => o.LC == 4;

    	private static bool IsLine5(OD_ZZ_XGM_ZB o) => o.LC == 5;

    	private static bool IsLine6(OD_ZZ_XGM_ZB o) => o.LC == 6;

    	private static bool IsLine7(OD_ZZ_XGM_ZB o) => o.LC == 7;

    	private static bool IsLine8(OD_ZZ_XGM_ZB o) => o.LC == 8;

    	private static bool IsLine1(OD_ZZ_XGM_ZB o) => o.LC == 1;

    	private static bool IsLine7Alt(OD_ZZ_XGM_ZB o) => o.LC == 7;

    	private static bool IsLine9(OD_ZZ_XGM_ZB o) => o.LC == 9;

    	private static bool IsLine13(OD_ZZ_XGM_ZB o) => o.LC == 13;

    	private static bool IsLine1Alt(OD_ZZ_XGM_ZB o) => o.LC == 1;

    	private static bool IsLine4Alt(OD_ZZ_XGM_ZB o) => o.LC == 4;

    	private static bool IsLine9Alt(OD_ZZ_XGM_ZB o) => o.LC == 9;

    	private static bool IsLine13Alt(OD_ZZ_XGM_ZB o) => o.LC == 13;

    	private static bool IsLine22(OD_ZZ_XGM_ZB o) => o.LC == 22;

    	private static bool IsLine22Alt(OD_ZZ_XGM_ZB o) => o.LC == 22;

    	private static bool IsLine24(OD_ZZ_XGM_ZB o) => o.LC == 24;

    	private static bool IsLine24Alt(OD_ZZ_XGM_ZB o) => o.LC == 24;

    	/// <summary>
    	/// True only for a report marked IsMust that is not yet saved.
    	/// </summary>
    	private static bool IsUnsavedRequired(OD_SB_SBReport t) => !t.IsSaved && t.IsMust;

    	private sealed class SheetMatcher
    	{
    		public int sheetIndex;
    		public frmOD_ZZS_XGM form;

    		/// <summary>
    		/// The sheet's Tag is unboxed as an int, so it must hold a boxed int. A null or
    		/// other-typed Tag throws instead of giving false.
    		/// </summary>
    		public bool MatchesSheet(OD_XMLFileInfoEx temp) => temp.OD_BB_BXX.BDH == (int)form.fpSpread1.Sheets[sheetIndex].Tag;
    	}
    }
}
