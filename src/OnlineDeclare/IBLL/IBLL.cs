/*
 * Declares one data-access contract per model type from the Model namespace. Most follow a single
 * pattern: delete by BXH, fetch one model by the pair BXH and LC, fetch a list by a string
 * condition, and pass a key together with a list of that model to DeleteAddTran. The interfaces
 * share no base interface or generic parameter, so code that works across several of them has to
 * name each one separately. Three interfaces depart from the pattern. The two ND_FZJG HZNSFZJGFPB
 * interfaces add a GetModel that takes BXH alone, and IOD_SD_YJ_DYNSBAB deletes by BXH and LC and
 * returns nothing from DeleteAddTran.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// GetModel needs both BXH and LC to return one model, whereas Delete and DeleteAddTran are
	/// given BXH only, so those two calls are not narrowed by LC.
	/// </summary>
	public interface IOD_SD_FLZL_04
	{
		/// <summary>
		/// Callers learn the outcome only through the bool; what false means is set by the
		/// implementing class.
		/// </summary>
		bool Delete(int BXH);

		/// <summary>
		/// Both keys are required here; unlike the HZNSFZJGFPB interfaces further down, there is no
		/// overload that fetches by BXH alone.
		/// </summary>
		OD_SD_FLZL_04 GetModel(int BXH, int LC);

		/// <summary>
		/// The condition is a plain string, so its syntax and how it is applied are defined
		/// entirely by the implementation; the result is a list of OD_SD_FLZL_04.
		/// </summary>
		List<OD_SD_FLZL_04> GetModelList(string strWhere);

		/// <summary>
		/// The key and the models are handed over in one call, and the single bool reports the
		/// outcome of the whole call; the order of steps inside is up to the implementation.
		/// </summary>
		bool DeleteAddTran(int inBXH, List<OD_SD_FLZL_04> lst);
	}
	public interface IOD_SD_FLZL_05
	{
		bool Delete(int BXH);

		OD_SD_FLZL_05 GetModel(int BXH, int LC);

		List<OD_SD_FLZL_05> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_FLZL_05> lst);
	}
	public interface IOD_SD_FLZL_06
	{
		bool Delete(int BXH);

		OD_SD_FLZL_06 GetModel(int BXH, int LC);

		List<OD_SD_FLZL_06> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_FLZL_06> lst);
	}
	public interface IOD_SD_FLZL_07
	{
		bool Delete(int BXH);

		OD_SD_FLZL_07 GetModel(int BXH, int LC);

		List<OD_SD_FLZL_07> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_FLZL_07> lst);
	}
	/// <summary>
	/// Same four members as IOD_SD_FLZL_04, bound to OD_SD_FLZL_08; an implementing class must
	/// supply all of them for this model.
	/// </summary>
	public interface IOD_SD_FLZL_08
	{
		bool Delete(int BXH);

		OD_SD_FLZL_08 GetModel(int BXH, int LC);

		List<OD_SD_FLZL_08> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_FLZL_08> lst);
	}
	public interface IOD_SD_FLZL_09
	{
		bool Delete(int BXH);

		OD_SD_FLZL_09 GetModel(int BXH, int LC);

		List<OD_SD_FLZL_09> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_FLZL_09> lst);
	}
	public interface IOD_SD_FLZL_10
	{
		bool Delete(int BXH);

		OD_SD_FLZL_10 GetModel(int BXH, int LC);

		List<OD_SD_FLZL_10> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_FLZL_10> lst);
	}
	public interface IOD_SD_FLZL_11
	{
		bool Delete(int BXH);

		OD_SD_FLZL_11 GetModel(int BXH, int LC);

		List<OD_SD_FLZL_11> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_FLZL_11> lst);
	}
	/// <summary>
	/// The FZJG and ZJG interfaces keep the two-key GetModel and the BXH-only Delete of the FLZL
	/// group.
	/// </summary>
	public interface IOD_SD_FZJG_CZZS
	{
		bool Delete(int BXH);

		OD_SD_FZJG_CZZS GetModel(int BXH, int LC);

		List<OD_SD_FZJG_CZZS> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_FZJG_CZZS> lst);
	}
	public interface IOD_SD_FZJG_ND_FPB
	{
		bool Delete(int BXH);

		OD_SD_FZJG_ND_FPB GetModel(int BXH, int LC);

		List<OD_SD_FZJG_ND_FPB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_FZJG_ND_FPB> lst);
	}
	public interface IOD_SD_FZJG_YJ_FPB
	{
		bool Delete(int BXH);

		OD_SD_FZJG_YJ_FPB GetModel(int BXH, int LC);

		List<OD_SD_FZJG_YJ_FPB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_FZJG_YJ_FPB> lst);
	}
	public interface IOD_SD_HDZS
	{
		bool Delete(int BXH);

		OD_SD_HDZS GetModel(int BXH, int LC);

		List<OD_SD_HDZS> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_HDZS> lst);
	}
	public interface IOD_SD_KJBGB_CZZS
	{
		bool Delete(int BXH);

		OD_SD_KJBGB_CZZS GetModel(int BXH, int LC);

		List<OD_SD_KJBGB_CZZS> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_KJBGB_CZZS> lst);
	}
	/// <summary>
	/// GetModel is declared twice, with one and with two int parameters. A call resolves by
	/// argument count, so GetModel(b) and GetModel(b, l) reach different methods, and an
	/// implementing class must provide both.
	/// </summary>
	public interface IOD_SD_ND_FZJG_HZNSFZJGFPB_1
	{
		bool Delete(int BXH);

		/// <summary>
		/// Returns one model from BXH without LC; which model comes back when LC is not given is
		/// left to the implementation.
		/// </summary>
		OD_SD_ND_FZJG_HZNSFZJGFPB_1 GetModel(int BXH);

		List<OD_SD_ND_FZJG_HZNSFZJGFPB_1> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_ND_FZJG_HZNSFZJGFPB_1> lst);

		/// <summary>
		/// Declared after the one-key overload; member order in an interface has no effect on calls
		/// or on implementations.
		/// </summary>
		OD_SD_ND_FZJG_HZNSFZJGFPB_1 GetModel(int BXH, int LC);
	}
	/// <summary>
	/// Mirrors the _1 interface, including the extra one-key GetModel.
	/// </summary>
	public interface IOD_SD_ND_FZJG_HZNSFZJGFPB_2
	{
		bool Delete(int BXH);

		OD_SD_ND_FZJG_HZNSFZJGFPB_2 GetModel(int BXH);

		List<OD_SD_ND_FZJG_HZNSFZJGFPB_2> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_ND_FZJG_HZNSFZJGFPB_2> lst);

		OD_SD_ND_FZJG_HZNSFZJGFPB_2 GetModel(int BXH, int LC);
	}
	public interface IOD_SD_ND_ZB_CZZS
	{
		bool Delete(int BXH);

		OD_SD_ND_ZB_CZZS GetModel(int BXH, int LC);

		List<OD_SD_ND_ZB_CZZS> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_ND_ZB_CZZS> lst);
	}
	public interface IOD_SD_ND_ZB_FZJG
	{
		bool Delete(int BXH);

		OD_SD_ND_ZB_FZJG GetModel(int BXH, int LC);

		List<OD_SD_ND_ZB_FZJG> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_ND_ZB_FZJG> lst);
	}
	/// <summary>
	/// Unlike the two ND_FZJG HZNSFZJGFPB interfaces above, these two declare only the two-key
	/// GetModel.
	/// </summary>
	public interface IOD_SD_YJA_FZJG_HZNSFZJGFPB1
	{
		bool Delete(int BXH);

		OD_SD_YJA_FZJG_HZNSFZJGFPB1 GetModel(int BXH, int LC);

		List<OD_SD_YJA_FZJG_HZNSFZJGFPB1> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_YJA_FZJG_HZNSFZJGFPB1> lst);
	}
	public interface IOD_SD_YJA_FZJG_HZNSFZJGFPB2
	{
		bool Delete(int BXH);

		OD_SD_YJA_FZJG_HZNSFZJGFPB2 GetModel(int BXH, int LC);

		List<OD_SD_YJA_FZJG_HZNSFZJGFPB2> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_YJA_FZJG_HZNSFZJGFPB2> lst);
	}
	public interface IOD_SD_YJA_GDZCJSZJYHMXB
	{
		bool Delete(int BXH);

		OD_SD_YJA_GDZCJSZJYHMXB GetModel(int BXH, int LC);

		List<OD_SD_YJA_GDZCJSZJYHMXB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_YJA_GDZCJSZJYHMXB> lst);
	}
	public interface IOD_SD_YJA_JMSDSYHMXB
	{
		bool Delete(int BXH);

		OD_SD_YJA_JMSDSYHMXB GetModel(int BXH, int LC);

		List<OD_SD_YJA_JMSDSYHMXB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_YJA_JMSDSYHMXB> lst);
	}
	public interface IOD_SD_YJA_MSJJSDJMYHMXB
	{
		bool Delete(int BXH);

		OD_SD_YJA_MSJJSDJMYHMXB GetModel(int BXH, int LC);

		List<OD_SD_YJA_MSJJSDJMYHMXB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_YJA_MSJJSDJMYHMXB> lst);
	}
	public interface IOD_SD_YJA_ZB_YJNSSBB
	{
		bool Delete(int BXH);

		OD_SD_YJA_ZB_YJNSSBB GetModel(int BXH, int LC);

		List<OD_SD_YJA_ZB_YJNSSBB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_YJA_ZB_YJNSSBB> lst);
	}
	public interface IOD_SD_YJNB_HDZS
	{
		bool Delete(int BXH);

		OD_SD_YJNB_HDZS GetModel(int BXH, int LC);

		List<OD_SD_YJNB_HDZS> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_YJNB_HDZS> lst);
	}
	/// <summary>
	/// The only interface here whose Delete takes LC as well as BXH, and whose DeleteAddTran
	/// returns void.
	/// </summary>
	public interface IOD_SD_YJ_DYNSBAB
	{
		/// <summary>
		/// With LC in the signature, a caller must know the exact pair before deleting. A call
		/// written as Delete(b) against the other interfaces will not compile against this one.
		/// </summary>
		bool Delete(int BXH, int LC);

		OD_SD_YJ_DYNSBAB GetModel(int BXH, int LC);

		List<OD_SD_YJ_DYNSBAB> GetModelList(string strWhere);

		/// <summary>
		/// Returns nothing, so a caller cannot branch on a result as it can with the other
		/// DeleteAddTran members.
		/// </summary>
		void DeleteAddTran(int inBXH, List<OD_SD_YJ_DYNSBAB> lst);
	}
	public interface IOD_SD_YJ_FB1Bzs
	{
		bool Delete(int BXH);

		OD_SD_YJ_FB1Bzs GetModel(int BXH, int LC);

		List<OD_SD_YJ_FB1Bzs> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_YJ_FB1Bzs> lst);
	}
	public interface IOD_SD_YJ_FB2Gdzc
	{
		bool Delete(int BXH);

		OD_SD_YJ_FB2Gdzc GetModel(int BXH, int LC);

		List<OD_SD_YJ_FB2Gdzc> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_YJ_FB2Gdzc> lst);
	}
	public interface IOD_SD_YJ_FB3Jm
	{
		bool Delete(int BXH);

		OD_SD_YJ_FB3Jm GetModel(int BXH, int LC);

		List<OD_SD_YJ_FB3Jm> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_YJ_FB3Jm> lst);
	}
	public interface IOD_SD_YJ_ZB_CZZS
	{
		bool Delete(int BXH);

		OD_SD_YJ_ZB_CZZS GetModel(int BXH, int LC);

		List<OD_SD_YJ_ZB_CZZS> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_YJ_ZB_CZZS> lst);
	}
	public interface IOD_SD_ZJG_ND_FPB
	{
		bool Delete(int BXH);

		OD_SD_ZJG_ND_FPB GetModel(int BXH, int LC);

		List<OD_SD_ZJG_ND_FPB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_ZJG_ND_FPB> lst);
	}
	public interface IOD_SD_ZJG_YJ_FPB
	{
		bool Delete(int BXH);

		OD_SD_ZJG_YJ_FPB GetModel(int BXH, int LC);

		List<OD_SD_ZJG_YJ_FPB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SD_ZJG_YJ_FPB> lst);
	}
	/// <summary>
	/// The three SSQYDC interfaces list GetModel last; their signatures match the common pattern,
	/// and only the declaration order differs.
	/// </summary>
	public interface IOD_SSQYDC_HWLWFWB
	{
		bool Delete(int BXH);

		List<OD_SSQYDC_HWLWFWB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SSQYDC_HWLWFWB> lst);

		OD_SSQYDC_HWLWFWB GetModel(int BXH, int LC);
	}
	public interface IOD_SSQYDC_QYB
	{
		bool Delete(int BXH);

		List<OD_SSQYDC_QYB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SSQYDC_QYB> lst);

		OD_SSQYDC_QYB GetModel(int BXH, int LC);
	}
	public interface IOD_SSQYDC_XXB
	{
		bool Delete(int BXH);

		List<OD_SSQYDC_XXB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_SSQYDC_XXB> lst);

		OD_SSQYDC_XXB GetModel(int BXH, int LC);
	}
	public interface IOD_TW_QDJXSEQK
	{
		bool Delete(int BXH);

		OD_TW_QDJXSEQK GetModel(int BXH, int LC);

		List<OD_TW_QDJXSEQK> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_TW_QDJXSEQK> lst);
	}
	public interface IOD_TW_YJNZZSQK
	{
		bool Delete(int BXH);

		OD_TW_YJNZZSQK GetModel(int BXH, int LC);

		List<OD_TW_YJNZZSQK> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_TW_YJNZZSQK> lst);
	}
	public interface IOD_WHKJ_DKDJBGB
	{
		bool Delete(int BXH);

		OD_WHKJ_DKDJBGB GetModel(int BXH, int LC);

		List<OD_WHKJ_DKDJBGB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_WHKJ_DKDJBGB> lst);
	}
	public interface IOD_WH_FB
	{
		bool Delete(int BXH);

		OD_WH_FB GetModel(int BXH, int LC);

		List<OD_WH_FB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_WH_FB> lst);
	}
	public interface IOD_WH_ZB
	{
		bool Delete(int BXH);

		OD_WH_ZB GetModel(int BXH, int LC);

		List<OD_WH_ZB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_WH_ZB> lst);
	}
	public interface IOD_WTDZSK_BGB
	{
		bool Delete(int BXH);

		OD_WTDZSK_BGB GetModel(int BXH, int LC);

		List<OD_WTDZSK_BGB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_WTDZSK_BGB> lst);
	}
	public interface IOD_WTDZSK_MXBGB
	{
		bool Delete(int BXH);

		OD_WTDZSK_MXBGB GetModel(int BXH, int LC);

		List<OD_WTDZSK_MXBGB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_WTDZSK_MXBGB> lst);
	}
	/// <summary>
	/// The XF_CPY interfaces follow the common pattern with no extra overloads.
	/// </summary>
	public interface IOD_XF_CPY_BQDSDJSEJSB
	{
		bool Delete(int BXH);

		OD_XF_CPY_BQDSDJSEJSB GetModel(int BXH, int LC);

		List<OD_XF_CPY_BQDSDJSEJSB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_CPY_BQDSDJSEJSB> lst);
	}
	/// <summary>
	/// The _1, _2 and _3 interfaces are separate types with identical members over distinct models,
	/// so none can stand in for another.
	/// </summary>
	public interface IOD_XF_CPY_BQWTJGQKBGB_1
	{
		bool Delete(int BXH);

		OD_XF_CPY_BQWTJGQKBGB_1 GetModel(int BXH, int LC);

		List<OD_XF_CPY_BQWTJGQKBGB_1> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_CPY_BQWTJGQKBGB_1> lst);
	}
	public interface IOD_XF_CPY_BQWTJGQKBGB_2
	{
		bool Delete(int BXH);

		OD_XF_CPY_BQWTJGQKBGB_2 GetModel(int BXH, int LC);

		List<OD_XF_CPY_BQWTJGQKBGB_2> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_CPY_BQWTJGQKBGB_2> lst);
	}
	public interface IOD_XF_CPY_BQWTJGQKBGB_3
	{
		bool Delete(int BXH);

		OD_XF_CPY_BQWTJGQKBGB_3 GetModel(int BXH, int LC);

		List<OD_XF_CPY_BQWTJGQKBGB_3> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_CPY_BQWTJGQKBGB_3> lst);
	}
	public interface IOD_XF_CPY_BQZYKCSEJSB
	{
		bool Delete(int BXH);

		OD_XF_CPY_BQZYKCSEJSB GetModel(int BXH, int LC);

		List<OD_XF_CPY_BQZYKCSEJSB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_CPY_BQZYKCSEJSB> lst);
	}
	/// <summary>
	/// Has the same members as IOD_XF_CPY_BQZYKCSEJSB but is bound to OD_XF_CPY_BQZYKCSEJSBNew. The
	/// two are unrelated types, so moving a caller from one to the other changes the interface it
	/// must reference.
	/// </summary>
	public interface IOD_XF_CPY_BQZYKCSEJSBNew
	{
		bool Delete(int BXH);

		OD_XF_CPY_BQZYKCSEJSBNew GetModel(int BXH, int LC);

		List<OD_XF_CPY_BQZYKCSEJSBNew> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_CPY_BQZYKCSEJSBNew> lst);
	}
	public interface IOD_XF_CPY_DKSKTZ
	{
		bool Delete(int BXH);

		OD_XF_CPY_DKSKTZ GetModel(int BXH, int LC);

		List<OD_XF_CPY_DKSKTZ> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_CPY_DKSKTZ> lst);
	}
	public interface IOD_XF_CPY_JMJSB
	{
		bool Delete(int BXH);

		OD_XF_CPY_JMJSB GetModel(int BXH, int LC);

		List<OD_XF_CPY_JMJSB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_CPY_JMJSB> lst);
	}
	public interface IOD_XF_CPY_KCBGB
	{
		bool Delete(int BXH);

		OD_XF_CPY_KCBGB GetModel(int BXH, int LC);

		List<OD_XF_CPY_KCBGB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_CPY_KCBGB> lst);
	}
	public interface IOD_XF_CPY_NSBB
	{
		bool Delete(int BXH);

		OD_XF_CPY_NSBB GetModel(int BXH, int LC);

		List<OD_XF_CPY_NSBB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_CPY_NSBB> lst);
	}
	public interface IOD_XF_CPY_XFSKSPZMX
	{
		bool Delete(int BXH);

		OD_XF_CPY_XFSKSPZMX GetModel(int BXH, int LC);

		List<OD_XF_CPY_XFSKSPZMX> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_CPY_XFSKSPZMX> lst);
	}
	public interface IOD_XF_CPY_XSMXB
	{
		bool Delete(int BXH);

		OD_XF_CPY_XSMXB GetModel(int BXH, int LC);

		List<OD_XF_CPY_XSMXB> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_CPY_XSMXB> lst);
	}
	/// <summary>
	/// The two Fjsfb interfaces close the set and keep the common four-member shape.
	/// </summary>
	public interface IOD_XF_Com_Fjsfb_1
	{
		bool Delete(int BXH);

		OD_XF_Com_Fjsfb_1 GetModel(int BXH, int LC);

		List<OD_XF_Com_Fjsfb_1> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_Com_Fjsfb_1> lst);
	}
	public interface IOD_XF_Com_Fjsfb_2
	{
		bool Delete(int BXH);

		OD_XF_Com_Fjsfb_2 GetModel(int BXH, int LC);

		List<OD_XF_Com_Fjsfb_2> GetModelList(string strWhere);

		bool DeleteAddTran(int inBXH, List<OD_XF_Com_Fjsfb_2> lst);
	}
}
