/*
 * Works with the FP_FPYJGDLSB table, which holds one row per invoice and is used to split invoices
 * into runs of consecutive numbers. DeleteAddTrans replaces the whole table in one transaction.
 * GetGDDataList2 and GetGDDataList1 then return the first and last invoice of each run, where a
 * run shares type, code and both status codes. Calculate totals amounts and spans dates over a
 * number range. Both edge lists use one ordering so their rows can be lined up per group.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Fpyy.DAL
{
	/// <summary>
	/// 数据访问类:FP_FPYJGDLSB
	/// </summary>
	public class FP_FPYJGDLSB
	{
		public FP_FPYJGDLSB()
		{}
		#region  BasicMethod






		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB model=new Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB();
			// A null row returns a model with no fields set.
			if (row != null)
			{
				// A missing column throws from the row indexer; a DBNull cell passes this check
				// and its ToString gives "", so text fields become empty.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["FPZL_DM"]!=null)
				{
					model.FPZL_DM=row["FPZL_DM"].ToString();
				}
				if(row["FP_DM"]!=null)
				{
					model.FP_DM=row["FP_DM"].ToString();
				}
				if(row["FP_HM"]!=null)
				{
					model.FP_HM=row["FP_HM"].ToString();
				}
				// Empty or DBNull amounts are skipped, leaving KPJE and KPSE unset; other text
				// goes to decimal.Parse, which uses the current culture and throws if it is not
				// numeric.
				if(row["KPJE"]!=null && row["KPJE"].ToString()!="")
				{
					model.KPJE=decimal.Parse(row["KPJE"].ToString());
				}
				if(row["KPSE"]!=null && row["KPSE"].ToString()!="")
				{
					model.KPSE=decimal.Parse(row["KPSE"].ToString());
				}
				if(row["KPRQQ"]!=null)
				{
					model.KPRQQ=row["KPRQQ"].ToString();
				}
				if(row["KPRQZ"]!=null)
				{
					model.KPRQZ=row["KPRQZ"].ToString();
				}
				if(row["FPKJQK_DM"]!=null)
				{
					model.FPKJQK_DM=row["FPKJQK_DM"].ToString();
				}
				if(row["FPYJJG_DM"]!=null)
				{
					model.FPYJJG_DM=row["FPYJJG_DM"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,FPZL_DM,FP_DM,FP_HM,KPJE,KPSE,KPRQQ,KPRQZ,FPKJQK_DM,FPYJJG_DM ");
			strSql.Append(" FROM FP_FPYJGDLSB ");
			// strWhere is appended verbatim as the where clause and must not be null; blank text
			// selects every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,FPZL_DM,FP_DM,FP_HM,KPJE,KPSE,KPRQQ,KPRQZ,FPKJQK_DM,FPYJJG_DM ");
			strSql.Append(" FROM FP_FPYJGDLSB ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is always appended, so it must name at least one column; a Top of zero or
			// less leaves out the limit and returns all matching rows.
			strSql.Append(" order by " + filedOrder);
			if(Top>0)
			{
				strSql.Append(" limit "+Top.ToString());
			}
			return DbHelperSQL.Query(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FP_FPYJGDLSB(");
			strSql.Append("ID,FPZL_DM,FP_DM,FP_HM,KPJE,KPSE,KPRQQ,KPRQZ,FPKJQK_DM,FPYJJG_DM)");
			strSql.Append(" values (");
			strSql.Append("@ID,@FPZL_DM,@FP_DM,@FP_HM,@KPJE,@KPSE,@KPRQQ,@KPRQZ,@FPKJQK_DM,@FPYJJG_DM)");
			// Parameters are bound by name in the SQL but filled by array index below, so both
			// orders must stay aligned.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.VarChar, 50),
					new SqlParameter("@FPZL_DM", SqlDbType.VarChar, 50),
					new SqlParameter("@FP_DM", SqlDbType.VarChar, 50),
					new SqlParameter("@FP_HM", SqlDbType.VarChar, 50),
					new SqlParameter("@KPJE", SqlDbType.Decimal, 9),
					new SqlParameter("@KPSE", SqlDbType.Decimal, 9),
					new SqlParameter("@KPRQQ", SqlDbType.VarChar, 50),
					new SqlParameter("@KPRQZ", SqlDbType.VarChar, 50),
					new SqlParameter("@FPKJQK_DM", SqlDbType.VarChar, 50),
					new SqlParameter("@FPYJJG_DM", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.FPZL_DM;
			parameters[2].Value = model.FP_DM;
			parameters[3].Value = model.FP_HM;
			parameters[4].Value = model.KPJE;
			parameters[5].Value = model.KPSE;
			parameters[6].Value = model.KPRQQ;
			parameters[7].Value = model.KPRQZ;
			parameters[8].Value = model.FPKJQK_DM;
			parameters[9].Value = model.FPYJJG_DM;
			// Returns the SQL paired with the parameter array boxed as object, the shape
			// ExecuteSqlTran takes in DeleteAddTrans.
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}


		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 清空验旧归档临时表后写入本次的发票
		/// </summary>
		public void DeleteAddTrans(List<Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB> inList)
		{
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			// The delete runs first in the same transaction list, so afterwards the table holds
			// only this call's rows; an empty list just clears it.
			cmdList.Add(new KeyValuePair<string, object>("delete from FP_FPYJGDLSB", null));
			foreach (Pelbevio.eTax.Fpyy.Model.FP_FPYJGDLSB item in inList)
			{
				cmdList.Add(GetAddSql(item));
			}
			DbHelperSQL.ExecuteSqlTran(cmdList);
		}
		/// <summary>
		/// 连号段的末张：同种类、同代码、同开具情况、同验旧结果下，下一号码不在表中的发票(按段排序)
		/// </summary>
		public DataSet GetGDDataList1()
		{
			return DbHelperSQL.Query(GetEdgeSql("+"));
		}
		/// <summary>
		/// 连号段的首张：同种类、同代码、同开具情况、同验旧结果下，上一号码不在表中的发票(按段排序)
		/// </summary>
		public DataSet GetGDDataList2()
		{
			return DbHelperSQL.Query(GetEdgeSql("-"));
		}
		/// <summary>
		/// step "+" keeps rows with no partner one number higher (run ends), and "-" keeps rows
		/// with none one lower (run starts). For numbers 101, 102, 103 and 105 in one group, "-"
		/// gives 101 and 105 and "+" gives 103 and 105; a lone number is both start and end.
		/// </summary>
		private string GetEdgeSql(string step)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,FPZL_DM,FP_DM,FP_HM,KPJE,KPSE,KPRQQ,KPRQZ,FPKJQK_DM,FPYJJG_DM from FP_FPYJGDLSB a");
			strSql.Append(" where not exists (select 1 from FP_FPYJGDLSB b where b.FPZL_DM=a.FPZL_DM and b.FP_DM=a.FP_DM");
			// ifnull makes a null FPKJQK_DM or FPYJJG_DM match an empty string, so both land in
			// the same group.
			strSql.Append(" and ifnull(b.FPKJQK_DM,'')=ifnull(a.FPKJQK_DM,'') and ifnull(b.FPYJJG_DM,'')=ifnull(a.FPYJJG_DM,'')");
			// Numbers compare after the integer cast, so leading zeros are ignored: "00000102"
			// counts as following "00000101".
			strSql.Append(" and cast(b.FP_HM as integer)=cast(a.FP_HM as integer)" + step + "1)");
			// The shared ordering sorts by type, code and both status codes, then by numeric
			// number.
			strSql.Append(" order by a.FPZL_DM,a.FP_DM,a.FPKJQK_DM,a.FPYJJG_DM,cast(a.FP_HM as integer)");
			return strSql.ToString();
		}
		/// <summary>
		/// 一段发票(起止号码)的开票金额、税额合计和开票日期起止
		/// </summary>
		public DataSet Calculate(string FPZL_DM, string FP_DM, string FP_QSHM, string FP_ZZHM)
		{
			StringBuilder strSql = new StringBuilder();
			// ifnull turns the sum of an empty range into 0 instead of null; min and max compare
			// the stored date text.
			strSql.Append("select ifnull(sum(KPJE),0) as Fpje,ifnull(sum(KPSE),0) as Fpse,min(KPRQQ) as Kprqq,max(KPRQZ) as Kprqz from FP_FPYJGDLSB");
			// Only type and code limit the rows, so every FPKJQK_DM and FPYJJG_DM between the two
			// numbers is summed; both bounds are inclusive after the integer cast.
			strSql.Append(" where FPZL_DM=@FPZL_DM and FP_DM=@FP_DM and cast(FP_HM as integer) between cast(@FP_QSHM as integer) and cast(@FP_ZZHM as integer)");
			SqlParameter[] parameters = {
					new SqlParameter("@FPZL_DM", SqlDbType.VarChar, 50),
					new SqlParameter("@FP_DM", SqlDbType.VarChar, 50),
					new SqlParameter("@FP_QSHM", SqlDbType.VarChar, 50),
					new SqlParameter("@FP_ZZHM", SqlDbType.VarChar, 50)};
			parameters[0].Value = FPZL_DM;
			parameters[1].Value = FP_DM;
			parameters[2].Value = FP_QSHM;
			parameters[3].Value = FP_ZZHM;
			return DbHelperSQL.Query(strSql.ToString(), parameters);
		}
		#endregion  ExtensionMethod

	}
}
