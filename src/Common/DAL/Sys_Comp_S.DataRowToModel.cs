/*
 * Builds a new Model.Sys_Comp_S from one DataRow by reading each column by name and assigning it
 * to the property of the same name, in a fixed order. Text columns are copied through ToString.
 * Integer, decimal and date columns are parsed with int.Parse, decimal.Parse or DateTime.Parse,
 * but only when their text is non-empty, so a database NULL leaves that property at its default.
 * The method keeps no state and runs no query; it works only on the row passed in, whose table
 * must define every column named below. Both ToString and the Parse calls follow the current
 * thread culture.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Common.DAL
{
	/// <summary>
	/// 数据访问类:Sys_Comp_S
	/// </summary>
	public partial class Sys_Comp_S
	{
		/// <summary>
		/// Returns a model for every call, including a null row, and never returns null. Each
		/// property is filled independently: there is no cross-field validation and no dependency
		/// between assignments, so the order of the blocks below does not matter. The DataRow
		/// indexer throws ArgumentException for a column name the row's table does not have. So if
		/// a query leaves out any of these columns, the method fails at the first one it reaches,
		/// even if every other column is present.
		/// </summary>
		public Model.Sys_Comp_S DataRowToModel(DataRow row)
		{
			// The model is created before the null test so that a null row yields an all-default
			// model rather than a null reference. Callers therefore cannot tell "no row" apart
			// from "row with every column NULL" by checking for null.
			Model.Sys_Comp_S model=new Model.Sys_Comp_S();
			// When the row is null, nothing below runs and the fresh model is returned untouched.
			if (row != null)
			{
				// Plain text pattern. A database NULL is stored in a DataRow as DBNull.Value,
				// which is not null, so this test passes, and DBNull.Value.ToString() returns an
				// empty string. A NULL NSRSBH therefore becomes "" on the model, not null and not
				// the property's initial value.
				if(row["NSRSBH"]!=null)
				{
					model.NSRSBH=row["NSRSBH"].ToString();
				}
				if(row["NSRMC"]!=null)
				{
					model.NSRMC=row["NSRMC"].ToString();
				}
				// Integer pattern. The empty-string test is what filters out DBNull, because
				// DBNull renders as "". For example, 3 renders as "3" and parses to 3. NULL
				// renders as "", so the block is skipped and NSRLB keeps the model's default. Text
				// such as "1.0", "True" or whitespace throws FormatException, and a value beyond
				// int's range, such as 3000000000, throws OverflowException.
				if((row["NSRLB"]!=null) && (row["NSRLB"].ToString()!=""))
				{
					model.NSRLB=int.Parse(row["NSRLB"].ToString());
				}
				if(row["NSRSWJG"]!=null)
				{
					model.NSRSWJG=row["NSRSWJG"].ToString();
				}
				if(row["ZGSWJG"]!=null)
				{
					model.ZGSWJG=row["ZGSWJG"].ToString();
				}
				if(row["ZGSWRY_DM"]!=null)
				{
					model.ZGSWRY_DM=row["ZGSWRY_DM"].ToString();
				}
				if((row["ZZ_YBYWFW"]!=null) && (row["ZZ_YBYWFW"].ToString()!=""))
				{
					model.ZZ_YBYWFW=int.Parse(row["ZZ_YBYWFW"].ToString());
				}
				if((row["ZZ_SFCPYQY"]!=null) && (row["ZZ_SFCPYQY"].ToString()!=""))
				{
					model.ZZ_SFCPYQY=int.Parse(row["ZZ_SFCPYQY"].ToString());
				}
				if((row["ZZ_QXSQLD"]!=null) && (row["ZZ_QXSQLD"].ToString()!=""))
				{
					model.ZZ_QXSQLD=int.Parse(row["ZZ_QXSQLD"].ToString());
				}
				// Decimal pattern. ToString and decimal.Parse both use the current culture, so the
				// text round-trips. For example, 0.13 renders as "0.13" under en-US or "0,13"
				// under de-DE, and each parses back to 0.13 under the same culture. Changing the
				// thread culture between the two calls is not possible here, since both happen in
				// one expression.
				if((row["ZZ_YZLBL"]!=null) && (row["ZZ_YZLBL"].ToString()!=""))
				{
					model.ZZ_YZLBL=decimal.Parse(row["ZZ_YZLBL"].ToString());
				}
				if((row["XF_LB"]!=null) && (row["XF_LB"].ToString()!=""))
				{
					model.XF_LB=int.Parse(row["XF_LB"].ToString());
				}
				if((row["CW_LB"]!=null) && (row["CW_LB"].ToString()!=""))
				{
					model.CW_LB=int.Parse(row["CW_LB"].ToString());
				}
				if((row["CW_YJNBZ"]!=null) && (row["CW_YJNBZ"].ToString()!=""))
				{
					model.CW_YJNBZ=int.Parse(row["CW_YJNBZ"].ToString());
				}
				if((row["CW_SB_FS"]!=null) && (row["CW_SB_FS"].ToString()!=""))
				{
					model.CW_SB_FS=int.Parse(row["CW_SB_FS"].ToString());
				}
				if(row["HYDM"]!=null)
				{
					model.HYDM=row["HYDM"].ToString();
				}
				if(row["HYDMMX"]!=null)
				{
					model.HYDMMX=row["HYDMMX"].ToString();
				}
				if(row["DJLX"]!=null)
				{
					model.DJLX=row["DJLX"].ToString();
				}
				if((row["SFXFS"]!=null) && (row["SFXFS"].ToString()!=""))
				{
					model.SFXFS=int.Parse(row["SFXFS"].ToString());
				}
				if((row["SFSDS"]!=null) && (row["SFSDS"].ToString()!=""))
				{
					model.SFSDS=int.Parse(row["SFSDS"].ToString());
				}
				if(row["QYSDSYJLB"]!=null)
				{
					model.QYSDSYJLB=row["QYSDSYJLB"].ToString();
				}
				if((row["QYSDSYJBZ"]!=null) && (row["QYSDSYJBZ"].ToString()!=""))
				{
					model.QYSDSYJBZ=int.Parse(row["QYSDSYJBZ"].ToString());
				}
				if((row["QYSDSYJ_A_YJFS"]!=null) && (row["QYSDSYJ_A_YJFS"].ToString()!=""))
				{
					model.QYSDSYJ_A_YJFS=int.Parse(row["QYSDSYJ_A_YJFS"].ToString());
				}
				if((row["QYSDSYJ_B_YJFS"]!=null) && (row["QYSDSYJ_B_YJFS"].ToString()!=""))
				{
					model.QYSDSYJ_B_YJFS=int.Parse(row["QYSDSYJ_B_YJFS"].ToString());
				}
				if(row["QYSDSNLB"]!=null)
				{
					model.QYSDSNLB=row["QYSDSNLB"].ToString();
				}
				if((row["QYSDSN_A_KJLX"]!=null) && (row["QYSDSN_A_KJLX"].ToString()!=""))
				{
					model.QYSDSN_A_KJLX=int.Parse(row["QYSDSN_A_KJLX"].ToString());
				}
				if((row["QYSDSN_B_YJFS"]!=null) && (row["QYSDSN_B_YJFS"].ToString()!=""))
				{
					model.QYSDSN_B_YJFS=int.Parse(row["QYSDSN_B_YJFS"].ToString());
				}
				if((row["QYSDS_B_SL"]!=null) && (row["QYSDS_B_SL"].ToString()!=""))
				{
					model.QYSDS_B_SL=decimal.Parse(row["QYSDS_B_SL"].ToString());
				}
				if((row["SFFJMSDS"]!=null) && (row["SFFJMSDS"].ToString()!=""))
				{
					model.SFFJMSDS=int.Parse(row["SFFJMSDS"].ToString());
				}
				if((row["SD_SFFZJG"]!=null) && (row["SD_SFFZJG"].ToString()!=""))
				{
					model.SD_SFFZJG=int.Parse(row["SD_SFFZJG"].ToString());
				}
				if((row["SD_SFFGBFX"]!=null) && (row["SD_SFFGBFX"].ToString()!=""))
				{
					model.SD_SFFGBFX=int.Parse(row["SD_SFFGBFX"].ToString());
				}
				if((row["SD_SFFSDKDJYW"]!=null) && (row["SD_SFFSDKDJYW"].ToString()!=""))
				{
					model.SD_SFFSDKDJYW=int.Parse(row["SD_SFFSDKDJYW"].ToString());
				}
				if((row["FWSK_BZ"]!=null) && (row["FWSK_BZ"].ToString()!=""))
				{
					model.FWSK_BZ=int.Parse(row["FWSK_BZ"].ToString());
				}
				if((row["SFFDQ_BZ"]!=null) && (row["SFFDQ_BZ"].ToString()!=""))
				{
					model.SFFDQ_BZ=int.Parse(row["SFFDQ_BZ"].ToString());
				}
				// Date pattern. DateTime.ToString() uses the culture's general "G" pattern, which
				// has no fractional seconds, and DateTime.Parse reads that text back. The
				// resulting value keeps the date and the time to the second, with milliseconds set
				// to zero. NULL leaves FDQQ at the model's default.
				if((row["FDQQ"]!=null) && (row["FDQQ"].ToString()!=""))
				{
					model.FDQQ=DateTime.Parse(row["FDQQ"].ToString());
				}
				if((row["FDQZ"]!=null) && (row["FDQZ"].ToString()!=""))
				{
					// Set independently of FDQQ: either one can be filled while the other stays at
					// its default when only one column is NULL.
					model.FDQZ=DateTime.Parse(row["FDQZ"].ToString());
				}
				// Back to the plain text pattern: each of these columns turns NULL into "" rather
				// than leaving the default.
				if(row["FRXM"]!=null)
				{
					model.FRXM=row["FRXM"].ToString();
				}
				if(row["ZCDZ"]!=null)
				{
					model.ZCDZ=row["ZCDZ"].ToString();
				}
				if(row["YYDZ"]!=null)
				{
					model.YYDZ=row["YYDZ"].ToString();
				}
				if(row["SSYH"]!=null)
				{
					model.SSYH=row["SSYH"].ToString();
				}
				if(row["KHYH"]!=null)
				{
					model.KHYH=row["KHYH"].ToString();
				}
				if(row["KHZH"]!=null)
				{
					model.KHZH=row["KHZH"].ToString();
				}
				if(row["YB"]!=null)
				{
					model.YB=row["YB"].ToString();
				}
				// Integer flags follow the same non-empty-then-int.Parse rule, so any non-integer
				// text in these columns aborts the whole mapping with an exception.
				if((row["JKBZ"]!=null) && (row["JKBZ"].ToString()!=""))
				{
					model.JKBZ=int.Parse(row["JKBZ"].ToString());
				}
				if((row["XY"]!=null) && (row["XY"].ToString()!=""))
				{
					model.XY=int.Parse(row["XY"].ToString());
				}
				if((row["XF_YLLX"]!=null) && (row["XF_YLLX"].ToString()!=""))
				{
					model.XF_YLLX=int.Parse(row["XF_YLLX"].ToString());
				}
				if((row["XF_SFPTJSCQY"]!=null) && (row["XF_SFPTJSCQY"].ToString()!=""))
				{
					model.XF_SFPTJSCQY=int.Parse(row["XF_SFPTJSCQY"].ToString());
				}
				if((row["SFHLWNSR"]!=null) && (row["SFHLWNSR"].ToString()!=""))
				{
					model.SFHLWNSR=int.Parse(row["SFHLWNSR"].ToString());
				}
				if((row["PB_QXBD"]!=null) && (row["PB_QXBD"].ToString()!=""))
				{
					model.PB_QXBD=int.Parse(row["PB_QXBD"].ToString());
				}
				if((row["PB_TSQKQXBD"]!=null) && (row["PB_TSQKQXBD"].ToString()!=""))
				{
					model.PB_TSQKQXBD=int.Parse(row["PB_TSQKQXBD"].ToString());
				}
				if((row["PB_XXLBD"]!=null) && (row["PB_XXLBD"].ToString()!=""))
				{
					model.PB_XXLBD=int.Parse(row["PB_XXLBD"].ToString());
				}
				// PB_ZJSBBZ sits among integer columns but is copied as text. It is never parsed,
				// and NULL becomes "".
				if(row["PB_ZJSBBZ"]!=null)
				{
					model.PB_ZJSBBZ=row["PB_ZJSBBZ"].ToString();
				}
				if((row["SFWHQY"]!=null) && (row["SFWHQY"].ToString()!=""))
				{
					model.SFWHQY=int.Parse(row["SFWHQY"].ToString());
				}
				if((row["SFDQYHZ"]!=null) && (row["SFDQYHZ"].ToString()!=""))
				{
					model.SFDQYHZ=int.Parse(row["SFDQYHZ"].ToString());
				}
				if((row["SFFQ"]!=null) && (row["SFFQ"].ToString()!=""))
				{
					model.SFFQ=int.Parse(row["SFFQ"].ToString());
				}
				if((row["SFMS"]!=null) && (row["SFMS"].ToString()!=""))
				{
					model.SFMS=int.Parse(row["SFMS"].ToString());
				}
				// YHZCLX is copied as text, so whatever ToString renders is kept verbatim, and
				// NULL becomes "".
				if(row["YHZCLX"]!=null)
				{
					model.YHZCLX=row["YHZCLX"].ToString();
				}
				if((row["SFDKNCP"]!=null) && (row["SFDKNCP"].ToString()!=""))
				{
					model.SFDKNCP=int.Parse(row["SFDKNCP"].ToString());
				}
				if((row["SFFZCH"]!=null) && (row["SFFZCH"].ToString()!=""))
				{
					model.SFFZCH=int.Parse(row["SFFZCH"].ToString());
				}
				if((row["SFZZSFP"]!=null) && (row["SFZZSFP"].ToString()!=""))
				{
					model.SFZZSFP=int.Parse(row["SFZZSFP"].ToString());
				}
				if((row["SFJDCFP"]!=null) && (row["SFJDCFP"].ToString()!=""))
				{
					model.SFJDCFP=int.Parse(row["SFJDCFP"].ToString());
				}
				if((row["LSQYLX"]!=null) && (row["LSQYLX"].ToString()!=""))
				{
					model.LSQYLX=int.Parse(row["LSQYLX"].ToString());
				}
				// DHHM is kept as the rendered text with no parsing, so its content is not checked
				// for format.
				if(row["DHHM"]!=null)
				{
					model.DHHM=row["DHHM"].ToString();
				}
				// Another run of integer columns, each skipped on NULL and parsed with int.Parse
				// otherwise.
				if((row["YYBR_SFJY_YSFW"]!=null) && (row["YYBR_SFJY_YSFW"].ToString()!=""))
				{
					model.YYBR_SFJY_YSFW=int.Parse(row["YYBR_SFJY_YSFW"].ToString());
				}
				if((row["ZZ_SFGZLD"]!=null) && (row["ZZ_SFGZLD"].ToString()!=""))
				{
					model.ZZ_SFGZLD=int.Parse(row["ZZ_SFGZLD"].ToString());
				}
				if((row["ZZ_SFXGZSY"]!=null) && (row["ZZ_SFXGZSY"].ToString()!=""))
				{
					model.ZZ_SFXGZSY=int.Parse(row["ZZ_SFXGZSY"].ToString());
				}
				if((row["ZZ_XGMLX"]!=null) && (row["ZZ_XGMLX"].ToString()!=""))
				{
					model.ZZ_XGMLX=int.Parse(row["ZZ_XGMLX"].ToString());
				}
				if((row["SFYGZ1"]!=null) && (row["SFYGZ1"].ToString()!=""))
				{
					model.SFYGZ1=int.Parse(row["SFYGZ1"].ToString());
				}
				if((row["SFYGZ2"]!=null) && (row["SFYGZ2"].ToString()!=""))
				{
					model.SFYGZ2=int.Parse(row["SFYGZ2"].ToString());
				}
				if((row["SFYGZ3"]!=null) && (row["SFYGZ3"].ToString()!=""))
				{
					model.SFYGZ3=int.Parse(row["SFYGZ3"].ToString());
				}
				if((row["SFYGZ_KXXM1"]!=null) && (row["SFYGZ_KXXM1"].ToString()!=""))
				{
					model.SFYGZ_KXXM1=int.Parse(row["SFYGZ_KXXM1"].ToString());
				}
				if((row["SFYGZ_KXXM2"]!=null) && (row["SFYGZ_KXXM2"].ToString()!=""))
				{
					model.SFYGZ_KXXM2=int.Parse(row["SFYGZ_KXXM2"].ToString());
				}
				if((row["SFYGZ_KXXM3"]!=null) && (row["SFYGZ_KXXM3"].ToString()!=""))
				{
					model.SFYGZ_KXXM3=int.Parse(row["SFYGZ_KXXM3"].ToString());
				}
				if((row["OD_SB_SBFS"]!=null) && (row["OD_SB_SBFS"].ToString()!=""))
				{
					model.OD_SB_SBFS=int.Parse(row["OD_SB_SBFS"].ToString());
				}
				if((row["OD_SB_SFCA"]!=null) && (row["OD_SB_SFCA"].ToString()!=""))
				{
					model.OD_SB_SFCA=int.Parse(row["OD_SB_SFCA"].ToString());
				}
				if((row["OD_SB_ONLINTYPE"]!=null) && (row["OD_SB_ONLINTYPE"].ToString()!=""))
				{
					model.OD_SB_ONLINTYPE=int.Parse(row["OD_SB_ONLINTYPE"].ToString());
				}
				if((row["OD_SB_JMFS"]!=null) && (row["OD_SB_JMFS"].ToString()!=""))
				{
					model.OD_SB_JMFS=int.Parse(row["OD_SB_JMFS"].ToString());
				}
				if((row["OD_SFTQSQSJ"]!=null) && (row["OD_SFTQSQSJ"].ToString()!=""))
				{
					model.OD_SFTQSQSJ=int.Parse(row["OD_SFTQSQSJ"].ToString());
				}
				// The OD_SB_ text columns from here to OD_SB_JBRZYZJ all use the plain pattern
				// without an empty check, so NULL becomes "".
				if(row["OD_SB_KJZG"]!=null)
				{
					model.OD_SB_KJZG=row["OD_SB_KJZG"].ToString();
				}
				if(row["OD_SB_DLRMC"]!=null)
				{
					model.OD_SB_DLRMC=row["OD_SB_DLRMC"].ToString();
				}
				if(row["OD_SB_DLRDZ"]!=null)
				{
					model.OD_SB_DLRDZ=row["OD_SB_DLRDZ"].ToString();
				}
				if(row["OD_SB_JBR"]!=null)
				{
					model.OD_SB_JBR=row["OD_SB_JBR"].ToString();
				}
				if(row["OD_SB_SQR"]!=null)
				{
					model.OD_SB_SQR=row["OD_SB_SQR"].ToString();
				}
				if(row["OD_SB_SMR"]!=null)
				{
					model.OD_SB_SMR=row["OD_SB_SMR"].ToString();
				}
				if(row["OD_SB_DWFZR"]!=null)
				{
					model.OD_SB_DWFZR=row["OD_SB_DWFZR"].ToString();
				}
				if(row["OD_SB_CKFZR"]!=null)
				{
					model.OD_SB_CKFZR=row["OD_SB_CKFZR"].ToString();
				}
				if(row["OD_SB_FH"]!=null)
				{
					model.OD_SB_FH=row["OD_SB_FH"].ToString();
				}
				if(row["OD_SB_ZB"]!=null)
				{
					model.OD_SB_ZB=row["OD_SB_ZB"].ToString();
				}
				if(row["OD_SB_DLSBZJJG"]!=null)
				{
					model.OD_SB_DLSBZJJG=row["OD_SB_DLSBZJJG"].ToString();
				}
				if(row["OD_SB_JBRZYZJ"]!=null)
				{
					model.OD_SB_JBRZYZJ=row["OD_SB_JBRZYZJ"].ToString();
				}
				// Same date handling as FDQQ: NULL is skipped, and other values come back at
				// whole-second precision through the culture's general format.
				if((row["OD_SB_KHRQ"]!=null) && (row["OD_SB_KHRQ"].ToString()!=""))
				{
					model.OD_SB_KHRQ=DateTime.Parse(row["OD_SB_KHRQ"].ToString());
				}
				// Text again: NULL becomes "".
				if(row["OD_SB_KHR"]!=null)
				{
					model.OD_SB_KHR=row["OD_SB_KHR"].ToString();
				}
				if(row["OD_SB_BZ"]!=null)
				{
					model.OD_SB_BZ=row["OD_SB_BZ"].ToString();
				}
				// These three are integers; a non-numeric value throws and stops the mapping
				// before any later column is read.
				if((row["CINTIAL"]!=null) && (row["CINTIAL"].ToString()!=""))
				{
					model.CINTIAL=int.Parse(row["CINTIAL"].ToString());
				}
				if((row["QYDM"]!=null) && (row["QYDM"].ToString()!=""))
				{
					model.QYDM=int.Parse(row["QYDM"].ToString());
				}
				if((row["CIsDefault"]!=null) && (row["CIsDefault"].ToString()!=""))
				{
					model.CIsDefault=int.Parse(row["CIsDefault"].ToString());
				}
				// OD_NSLX is copied as text, so NULL becomes "".
				if(row["OD_NSLX"]!=null)
				{
					model.OD_NSLX=row["OD_NSLX"].ToString();
				}
				// Integer column, parsed only when non-empty.
				if((row["OD_SB_SDSXWBZ"]!=null) && (row["OD_SB_SDSXWBZ"].ToString()!=""))
				{
					model.OD_SB_SDSXWBZ=int.Parse(row["OD_SB_SDSXWBZ"].ToString());
				}
				// All Fx-prefixed columns below are copied as text without the empty check, so
				// NULL turns into "". The exception is FxDjrq, which is parsed as a date.
				if(row["FxDjxh"]!=null)
				{
					model.FxDjxh=row["FxDjxh"].ToString();
				}
				if(row["FxGdslxDm"]!=null)
				{
					model.FxGdslxDm=row["FxGdslxDm"].ToString();
				}
				if(row["FxSwdjlxDm"]!=null)
				{
					model.FxSwdjlxDm=row["FxSwdjlxDm"].ToString();
				}
				if(row["FxDjzclxDm"]!=null)
				{
					model.FxDjzclxDm=row["FxDjzclxDm"].ToString();
				}
				if(row["FxScjydz"]!=null)
				{
					model.FxScjydz=row["FxScjydz"].ToString();
				}
				if(row["FxNsrztDm"]!=null)
				{
					model.FxNsrztDm=row["FxNsrztDm"].ToString();
				}
				if(row["FxZcdzxzqhszDm"]!=null)
				{
					model.FxZcdzxzqhszDm=row["FxZcdzxzqhszDm"].ToString();
				}
				if(row["FxJdxzDm"]!=null)
				{
					model.FxJdxzDm=row["FxJdxzDm"].ToString();
				}
				if(row["FxDwlsgxDm"]!=null)
				{
					model.FxDwlsgxDm=row["FxDwlsgxDm"].ToString();
				}
				if(row["FxGdghlxDm"]!=null)
				{
					model.FxGdghlxDm=row["FxGdghlxDm"].ToString();
				}
				if(row["FxZgswjDm"]!=null)
				{
					model.FxZgswjDm=row["FxZgswjDm"].ToString();
				}
				if(row["FxZgswjMc"]!=null)
				{
					model.FxZgswjMc=row["FxZgswjMc"].ToString();
				}
				if(row["FxZgswskfjDm"]!=null)
				{
					model.FxZgswskfjDm=row["FxZgswskfjDm"].ToString();
				}
				if(row["FxSsglyDm"]!=null)
				{
					model.FxSsglyDm=row["FxSsglyDm"].ToString();
				}
				if(row["FxDkdjbz"]!=null)
				{
					model.FxDkdjbz=row["FxDkdjbz"].ToString();
				}
				if(row["FxWtdzbz"]!=null)
				{
					model.FxWtdzbz=row["FxWtdzbz"].ToString();
				}
				if(row["FxLrrDm"]!=null)
				{
					model.FxLrrDm=row["FxLrrDm"].ToString();
				}
				if(row["FxZzjgDm"]!=null)
				{
					model.FxZzjgDm=row["FxZzjgDm"].ToString();
				}
				if(row["FxFddbrhfzrhyzxm"]!=null)
				{
					model.FxFddbrhfzrhyzxm=row["FxFddbrhfzrhyzxm"].ToString();
				}
				if(row["FxFddbrhfzrhyzsfzjzlDm"]!=null)
				{
					model.FxFddbrhfzrhyzsfzjzlDm=row["FxFddbrhfzrhyzsfzjzlDm"].ToString();
				}
				if(row["FxFddbrhfzrhyzsfzjhm"]!=null)
				{
					model.FxFddbrhfzrhyzsfzjhm=row["FxFddbrhfzrhyzsfzjhm"].ToString();
				}
				if(row["FxSjgsdq"]!=null)
				{
					model.FxSjgsdq=row["FxSjgsdq"].ToString();
				}
				// The one Fx column parsed as a DateTime. NULL is skipped, and other values keep
				// whole seconds only, as with FDQQ.
				if((row["FxDjrq"]!=null) && (row["FxDjrq"].ToString()!=""))
				{
					model.FxDjrq=DateTime.Parse(row["FxDjrq"].ToString());
				}
				if(row["FxZzsqylxDm"]!=null)
				{
					model.FxZzsqylxDm=row["FxZzsqylxDm"].ToString();
				}
				if(row["FxZcdyzbm"]!=null)
				{
					model.FxZcdyzbm=row["FxZcdyzbm"].ToString();
				}
				if(row["FxScjydlxdh"]!=null)
				{
					model.FxScjydlxdh=row["FxScjydlxdh"].ToString();
				}
				if(row["FxHsfsDm"]!=null)
				{
					model.FxHsfsDm=row["FxHsfsDm"].ToString();
				}
				// FxCyrs and, further down, FxZczb are stored as unparsed text, whereas G3_cyrs
				// and G3_zczb below are parsed to int and decimal. A non-numeric value therefore
				// passes through here but would throw there.
				if(row["FxCyrs"]!=null)
				{
					model.FxCyrs=row["FxCyrs"].ToString();
				}
				if(row["FxZzjglxDm"]!=null)
				{
					model.FxZzjglxDm=row["FxZzjglxDm"].ToString();
				}
				if(row["FxZczb"]!=null)
				{
					model.FxZczb=row["FxZczb"].ToString();
				}
				if(row["FxSsdabh"]!=null)
				{
					model.FxSsdabh=row["FxSsdabh"].ToString();
				}
				if(row["FxgltjDm"]!=null)
				{
					model.FxgltjDm=row["FxgltjDm"].ToString();
				}
				// From this point every column, text included, has the non-empty test. Unlike the
				// earlier text columns, a NULL or empty value in a G3_ text column leaves the
				// model's default in place instead of writing "". Integer members of this group
				// use int.Parse as before.
				if((row["G3_gdslxDm"]!=null) && (row["G3_gdslxDm"].ToString()!=""))
				{
					model.G3_gdslxDm=int.Parse(row["G3_gdslxDm"].ToString());
				}
				if((row["G3_Zcdz"]!=null) && (row["G3_Zcdz"].ToString()!=""))
				{
					model.G3_Zcdz=row["G3_Zcdz"].ToString();
				}
				if((row["G3_fddbrsfzjlxDm"]!=null) && (row["G3_fddbrsfzjlxDm"].ToString()!=""))
				{
					model.G3_fddbrsfzjlxDm=row["G3_fddbrsfzjlxDm"].ToString();
				}
				if((row["G3_kqccsztdjbz"]!=null) && (row["G3_kqccsztdjbz"].ToString()!=""))
				{
					model.G3_kqccsztdjbz=row["G3_kqccsztdjbz"].ToString();
				}
				if((row["G3_zgswjDm"]!=null) && (row["G3_zgswjDm"].ToString()!=""))
				{
					model.G3_zgswjDm=row["G3_zgswjDm"].ToString();
				}
				if((row["G3_scjydz"]!=null) && (row["G3_scjydz"].ToString()!=""))
				{
					model.G3_scjydz=row["G3_scjydz"].ToString();
				}
				if((row["G3_zcdzxzqhszDm"]!=null) && (row["G3_zcdzxzqhszDm"].ToString()!=""))
				{
					model.G3_zcdzxzqhszDm=row["G3_zcdzxzqhszDm"].ToString();
				}
				if((row["G3_jdxzDm"]!=null) && (row["G3_jdxzDm"].ToString()!=""))
				{
					model.G3_jdxzDm=row["G3_jdxzDm"].ToString();
				}
				if((row["G3_gdghlxDm"]!=null) && (row["G3_gdghlxDm"].ToString()!=""))
				{
					model.G3_gdghlxDm=int.Parse(row["G3_gdghlxDm"].ToString());
				}
				if((row["G3_ssglyDm"]!=null) && (row["G3_ssglyDm"].ToString()!=""))
				{
					model.G3_ssglyDm=row["G3_ssglyDm"].ToString();
				}
				if((row["G3_nsrztDm"]!=null) && (row["G3_nsrztDm"].ToString()!=""))
				{
					model.G3_nsrztDm=row["G3_nsrztDm"].ToString();
				}
				if((row["G3_djxh"]!=null) && (row["G3_djxh"].ToString()!=""))
				{
					model.G3_djxh=row["G3_djxh"].ToString();
				}
				// G3_djrq is kept as text, not parsed like FxDjrq, so it carries whatever ToString
				// renders and is never checked as a date.
				if((row["G3_djrq"]!=null) && (row["G3_djrq"].ToString()!=""))
				{
					model.G3_djrq=row["G3_djrq"].ToString();
				}
				if((row["G3_zzjgDm"]!=null) && (row["G3_zzjgDm"].ToString()!=""))
				{
					model.G3_zzjgDm=row["G3_zzjgDm"].ToString();
				}
				if((row["G3_scjydzxzqhszDm"]!=null) && (row["G3_scjydzxzqhszDm"].ToString()!=""))
				{
					model.G3_scjydzxzqhszDm=row["G3_scjydzxzqhszDm"].ToString();
				}
				if((row["G3_djjgDm"]!=null) && (row["G3_djjgDm"].ToString()!=""))
				{
					model.G3_djjgDm=row["G3_djjgDm"].ToString();
				}
				if((row["G3_fddbrxm"]!=null) && (row["G3_fddbrxm"].ToString()!=""))
				{
					model.G3_fddbrxm=row["G3_fddbrxm"].ToString();
				}
				if((row["G3_dwlsgxDm"]!=null) && (row["G3_dwlsgxDm"].ToString()!=""))
				{
					model.G3_dwlsgxDm=row["G3_dwlsgxDm"].ToString();
				}
				if((row["G3_lrrDm"]!=null) && (row["G3_lrrDm"].ToString()!=""))
				{
					model.G3_lrrDm=row["G3_lrrDm"].ToString();
				}
				if((row["G3_swdjblbz"]!=null) && (row["G3_swdjblbz"].ToString()!=""))
				{
					model.G3_swdjblbz=row["G3_swdjblbz"].ToString();
				}
				if((row["G3_kzztdjlxDm"]!=null) && (row["G3_kzztdjlxDm"].ToString()!=""))
				{
					model.G3_kzztdjlxDm=row["G3_kzztdjlxDm"].ToString();
				}
				if((row["G3_djzclxDm"]!=null) && (row["G3_djzclxDm"].ToString()!=""))
				{
					model.G3_djzclxDm=row["G3_djzclxDm"].ToString();
				}
				if((row["G3_fddbrsfzjhm"]!=null) && (row["G3_fddbrsfzjhm"].ToString()!=""))
				{
					model.G3_fddbrsfzjhm=row["G3_fddbrsfzjhm"].ToString();
				}
				if((row["G3_sjgsdq"]!=null) && (row["G3_sjgsdq"].ToString()!=""))
				{
					model.G3_sjgsdq=row["G3_sjgsdq"].ToString();
				}
				if((row["G3_zgswskfjDm"]!=null) && (row["G3_zgswskfjDm"].ToString()!=""))
				{
					model.G3_zgswskfjDm=row["G3_zgswskfjDm"].ToString();
				}
				if((row["G3_fjmqybz"]!=null) && (row["G3_fjmqybz"].ToString()!=""))
				{
					model.G3_fjmqybz=row["G3_fjmqybz"].ToString();
				}
				if((row["G3_ssdabh"]!=null) && (row["G3_ssdabh"].ToString()!=""))
				{
					model.G3_ssdabh=row["G3_ssdabh"].ToString();
				}
				if((row["G3_lrrq"]!=null) && (row["G3_lrrq"].ToString()!=""))
				{
					model.G3_lrrq=row["G3_lrrq"].ToString();
				}
				// Counts parsed as int; for example, "12" becomes 12, while "12.0" throws
				// FormatException.
				if((row["G3_hhrs"]!=null) && (row["G3_hhrs"].ToString()!=""))
				{
					model.G3_hhrs=int.Parse(row["G3_hhrs"].ToString());
				}
				if((row["G3_ggrs"]!=null) && (row["G3_ggrs"].ToString()!=""))
				{
					model.G3_ggrs=int.Parse(row["G3_ggrs"].ToString());
				}
				// Ratio and amount columns parsed as decimal under the current culture, so they
				// round-trip as described for ZZ_YZLBL.
				if((row["G3_gytzbl"]!=null) && (row["G3_gytzbl"].ToString()!=""))
				{
					model.G3_gytzbl=decimal.Parse(row["G3_gytzbl"].ToString());
				}
				if((row["G3_zczbbzyje"]!=null) && (row["G3_zczbbzyje"].ToString()!=""))
				{
					model.G3_zczbbzyje=decimal.Parse(row["G3_zczbbzyje"].ToString());
				}
				if((row["G3_jyfw"]!=null) && (row["G3_jyfw"].ToString()!=""))
				{
					model.G3_jyfw=row["G3_jyfw"].ToString();
				}
				if((row["G3_zczbbzsje"]!=null) && (row["G3_zczbbzsje"].ToString()!=""))
				{
					model.G3_zczbbzsje=decimal.Parse(row["G3_zczbbzsje"].ToString());
				}
				if((row["G3_gjhdqszDm"]!=null) && (row["G3_gjhdqszDm"].ToString()!=""))
				{
					model.G3_gjhdqszDm=row["G3_gjhdqszDm"].ToString();
				}
				if((row["G3_zfjglxDm"]!=null) && (row["G3_zfjglxDm"].ToString()!=""))
				{
					model.G3_zfjglxDm=int.Parse(row["G3_zfjglxDm"].ToString());
				}
				if((row["G3_cwfzrsfzjzlDm"]!=null) && (row["G3_cwfzrsfzjzlDm"].ToString()!=""))
				{
					model.G3_cwfzrsfzjzlDm=row["G3_cwfzrsfzjzlDm"].ToString();
				}
				if((row["G3_wjcyrs"]!=null) && (row["G3_wjcyrs"].ToString()!=""))
				{
					model.G3_wjcyrs=int.Parse(row["G3_wjcyrs"].ToString());
				}
				if((row["G3_cwfzrxm"]!=null) && (row["G3_cwfzrxm"].ToString()!=""))
				{
					model.G3_cwfzrxm=row["G3_cwfzrxm"].ToString();
				}
				if((row["G3_bsrxm"]!=null) && (row["G3_bsrxm"].ToString()!=""))
				{
					model.G3_bsrxm=row["G3_bsrxm"].ToString();
				}
				if((row["G3_zczbbzeje"]!=null) && (row["G3_zczbbzeje"].ToString()!=""))
				{
					model.G3_zczbbzeje=decimal.Parse(row["G3_zczbbzeje"].ToString());
				}
				if((row["G3_tzzebzyje"]!=null) && (row["G3_tzzebzyje"].ToString()!=""))
				{
					model.G3_tzzebzyje=decimal.Parse(row["G3_tzzebzyje"].ToString());
				}
				if((row["G3_scjydyzbm"]!=null) && (row["G3_scjydyzbm"].ToString()!=""))
				{
					model.G3_scjydyzbm=row["G3_scjydyzbm"].ToString();
				}
				if((row["G3_cyrs"]!=null) && (row["G3_cyrs"].ToString()!=""))
				{
					model.G3_cyrs=int.Parse(row["G3_cyrs"].ToString());
				}
				if((row["G3_gdgrs"]!=null) && (row["G3_gdgrs"].ToString()!=""))
				{
					model.G3_gdgrs=int.Parse(row["G3_gdgrs"].ToString());
				}
				if((row["G3_cwfzrsfzjhm"]!=null) && (row["G3_cwfzrsfzjhm"].ToString()!=""))
				{
					model.G3_cwfzrsfzjhm=row["G3_cwfzrsfzjhm"].ToString();
				}
				if((row["G3_zrrtzbl"]!=null) && (row["G3_zrrtzbl"].ToString()!=""))
				{
					model.G3_zrrtzbl=decimal.Parse(row["G3_zrrtzbl"].ToString());
				}
				if((row["G3_ygznsrlxDm"]!=null) && (row["G3_ygznsrlxDm"].ToString()!=""))
				{
					model.G3_ygznsrlxDm=row["G3_ygznsrlxDm"].ToString();
				}
				if((row["G3_zcdyzbm"]!=null) && (row["G3_zcdyzbm"].ToString()!=""))
				{
					model.G3_zcdyzbm=row["G3_zcdyzbm"].ToString();
				}
				if((row["G3_zczb"]!=null) && (row["G3_zczb"].ToString()!=""))
				{
					model.G3_zczb=decimal.Parse(row["G3_zczb"].ToString());
				}
				if((row["G3_tzze"]!=null) && (row["G3_tzze"].ToString()!=""))
				{
					model.G3_tzze=decimal.Parse(row["G3_tzze"].ToString());
				}
				if((row["G3_scjydlxdh"]!=null) && (row["G3_scjydlxdh"].ToString()!=""))
				{
					model.G3_scjydlxdh=row["G3_scjydlxdh"].ToString();
				}
				if((row["G3_wztzbl"]!=null) && (row["G3_wztzbl"].ToString()!=""))
				{
					model.G3_wztzbl=decimal.Parse(row["G3_wztzbl"].ToString());
				}
				if((row["G3_cwfzryddh"]!=null) && (row["G3_cwfzryddh"].ToString()!=""))
				{
					model.G3_cwfzryddh=row["G3_cwfzryddh"].ToString();
				}
				if((row["G3_tzzebzeje"]!=null) && (row["G3_tzzebzeje"].ToString()!=""))
				{
					model.G3_tzzebzeje=decimal.Parse(row["G3_tzzebzeje"].ToString());
				}
				if((row["G3_tzzebzsje"]!=null) && (row["G3_tzzebzsje"].ToString()!=""))
				{
					model.G3_tzzebzsje=decimal.Parse(row["G3_tzzebzsje"].ToString());
				}
				// G3_kyslrq is another value kept as text rather than converted to DateTime.
				if((row["G3_kyslrq"]!=null) && (row["G3_kyslrq"].ToString()!=""))
				{
					model.G3_kyslrq=row["G3_kyslrq"].ToString();
				}
				if((row["G3_zzslx"]!=null) && (row["G3_zzslx"].ToString()!=""))
				{
					model.G3_zzslx=row["G3_zzslx"].ToString();
				}
				if((row["G3_sdslx"]!=null) && (row["G3_sdslx"].ToString()!=""))
				{
					model.G3_sdslx=row["G3_sdslx"].ToString();
				}
				// These two G3 type columns are parsed as int, while neighbouring type columns
				// such as G3_sdsndlx stay text.
				if((row["G3_xfslx"]!=null) && (row["G3_xfslx"].ToString()!=""))
				{
					model.G3_xfslx=int.Parse(row["G3_xfslx"].ToString());
				}
				if((row["G3_cwbblx"]!=null) && (row["G3_cwbblx"].ToString()!=""))
				{
					model.G3_cwbblx=int.Parse(row["G3_cwbblx"].ToString());
				}
				if((row["G3_sdsndlx"]!=null) && (row["G3_sdsndlx"].ToString()!=""))
				{
					model.G3_sdsndlx=row["G3_sdsndlx"].ToString();
				}
				// Integer column, parsed only when non-empty.
				if((row["SFSDSNB"]!=null) && (row["SFSDSNB"].ToString()!=""))
				{
					model.SFSDSNB=int.Parse(row["SFSDSNB"].ToString());
				}
				// These trailing text columns also use the non-empty test, so NULL leaves the
				// model's default rather than "".
				if((row["kqccsztdjbz"]!=null) && (row["kqccsztdjbz"].ToString()!=""))
				{
					model.kqccsztdjbz=row["kqccsztdjbz"].ToString();
				}
				if((row["lpdtdm"]!=null) && (row["lpdtdm"].ToString()!=""))
				{
					model.lpdtdm=row["lpdtdm"].ToString();
				}
				if((row["lpdtmc"]!=null) && (row["lpdtmc"].ToString()!=""))
				{
					model.lpdtmc=row["lpdtmc"].ToString();
				}
				// IsKH is held as text and is not parsed to a number or bool. Its value is
				// whatever ToString renders, and an empty value is skipped.
				if((row["IsKH"]!=null) && (row["IsKH"].ToString()!=""))
				{
					model.IsKH=row["IsKH"].ToString();
				}
				// The final three are integers with the usual rule: skipped on NULL,
				// FormatException on non-integer text.
				if((row["SFZDSY"]!=null) && (row["SFZDSY"].ToString()!=""))
				{
					model.SFZDSY=int.Parse(row["SFZDSY"].ToString());
				}
				if((row["SFGLYWWLB"]!=null) && (row["SFGLYWWLB"].ToString()!=""))
				{
					model.SFGLYWWLB=int.Parse(row["SFGLYWWLB"].ToString());
				}
				if((row["SFWTDZ"]!=null) && (row["SFWTDZ"].ToString()!=""))
				{
					model.SFWTDZ=int.Parse(row["SFWTDZ"].ToString());
				}
			}
			// There is no try/catch in the method. Any parse or missing-column exception
			// propagates to the caller, and the partly filled model built so far is discarded.
			return model;
		}

	}
}
