/*
 * Reads and writes rows of the OD_GL_G110000_2 table through the DbHelperSQL helper and maps them
 * to and from the model class of the same name. Most single-row methods find a row by the pair BXH
 * and LC, while the extension methods act on every row that shares one BXH. Values go to the
 * server through SqlParameter arrays, but the list, count and paging queries append
 * caller-supplied WHERE and ORDER BY text to the SQL as it stands. Every read that returns a model
 * goes through DataRowToModel. DeleteAddTran replaces the rows for one BXH by queuing a delete and
 * then one insert per item, and hands the whole queue to ExecuteSqlTran in a single call.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
	/// <summary>
	/// ѢҵھӾ
	/// </summary>
	public class OD_GL_G110000_2
	{
		public OD_GL_G110000_2()
		{}

		#region  BasicMethod

		/// <summary>
		/// ȡؼУ
		/// </summary>
		public int GetMaxId()
		{
			// Hands the column name BXH and the table name to the shared helper, which builds the
			// query and returns the result.
			return DbHelperSQL.GetMaxID("BXH", "OD_GL_G110000_2"); 
		}

		/// <summary>
		/// ǷѴ
		/// </summary>
		public bool Exists(int BXH,int LC)
		{
			// Counts the rows that match both BXH and LC, which is the same pair that Update,
			// Delete and GetModel use to pick a row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OD_GL_G110000_2");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			// The helper gets the count(1) query and returns the bool that this method passes
			// back.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// һ
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2 model)
		{
			// Inserts all twenty columns, including the key pair BXH and LC, so the caller must
			// set both on the model before calling.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OD_GL_G110000_2(");
			strSql.Append("BXH,LC,XYGFCYMC,GJ,GLGXLX,CYXYQSRQ,CYXYJZRQ,BNDSJFTCBJEBZ,BNDSJFTCBJEJE,BNDSJFTCBJERMBJE,BNDJRZFJEBZ,BNDJRZFJEJE,BNDJRZFJEEMBJE,BNDTCBCJEBZ,BNDTCBCJEJE,BNDTCBCJERMBJE,CBFTXYMC,BY1,BY2,BY3)");
			strSql.Append(" values (");
			strSql.Append("@BXH,@LC,@XYGFCYMC,@GJ,@GLGXLX,@CYXYQSRQ,@CYXYJZRQ,@BNDSJFTCBJEBZ,@BNDSJFTCBJEJE,@BNDSJFTCBJERMBJE,@BNDJRZFJEBZ,@BNDJRZFJEJE,@BNDJRZFJEEMBJE,@BNDTCBCJEBZ,@BNDTCBCJEJE,@BNDTCBCJERMBJE,@CBFTXYMC,@BY1,@BY2,@BY3)");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@XYGFCYMC", SqlDbType.VarChar,500),
					new SqlParameter("@GJ", SqlDbType.VarChar,200),
					new SqlParameter("@GLGXLX", SqlDbType.VarChar,200),
					new SqlParameter("@CYXYQSRQ", SqlDbType.DateTime),
					new SqlParameter("@CYXYJZRQ", SqlDbType.DateTime),
					new SqlParameter("@BNDSJFTCBJEBZ", SqlDbType.VarChar,100),
					new SqlParameter("@BNDSJFTCBJEJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDSJFTCBJERMBJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDJRZFJEBZ", SqlDbType.VarChar,100),
					new SqlParameter("@BNDJRZFJEJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDJRZFJEEMBJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDTCBCJEBZ", SqlDbType.VarChar,100),
					new SqlParameter("@BNDTCBCJEJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDTCBCJERMBJE", SqlDbType.Decimal,9),
					new SqlParameter("@CBFTXYMC", SqlDbType.VarChar,500),
					new SqlParameter("@BY1", SqlDbType.VarChar,200),
					new SqlParameter("@BY2", SqlDbType.VarChar,200),
					new SqlParameter("@BY3", SqlDbType.VarChar,200)};
			// Each index must match the position of its parameter in the array above, because the
			// values are assigned by index and not by name. If the array is reordered, every value
			// after the change lands in the wrong column.
			parameters[0].Value = model.BXH;
			parameters[1].Value = model.LC;
			parameters[2].Value = model.XYGFCYMC;
			parameters[3].Value = model.GJ;
			parameters[4].Value = model.GLGXLX;
			parameters[5].Value = model.CYXYQSRQ;
			parameters[6].Value = model.CYXYJZRQ;
			parameters[7].Value = model.BNDSJFTCBJEBZ;
			parameters[8].Value = model.BNDSJFTCBJEJE;
			parameters[9].Value = model.BNDSJFTCBJERMBJE;
			parameters[10].Value = model.BNDJRZFJEBZ;
			parameters[11].Value = model.BNDJRZFJEJE;
			parameters[12].Value = model.BNDJRZFJEEMBJE;
			parameters[13].Value = model.BNDTCBCJEBZ;
			parameters[14].Value = model.BNDTCBCJEJE;
			parameters[15].Value = model.BNDTCBCJERMBJE;
			parameters[16].Value = model.CBFTXYMC;
			parameters[17].Value = model.BY1;
			parameters[18].Value = model.BY2;
			parameters[19].Value = model.BY3;

			// Returns true only when the server reports at least one affected row. A failed insert
			// surfaces as whatever the helper throws, not as false.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// ³һ
		/// </summary>
		public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2 model)
		{
			// Rewrites every non-key column of the row chosen by BXH and LC. BXH and LC themselves
			// are never changed, so moving a row to a new key needs a Delete followed by an Add.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OD_GL_G110000_2 set ");
			strSql.Append("XYGFCYMC=@XYGFCYMC,");
			strSql.Append("GJ=@GJ,");
			strSql.Append("GLGXLX=@GLGXLX,");
			strSql.Append("CYXYQSRQ=@CYXYQSRQ,");
			strSql.Append("CYXYJZRQ=@CYXYJZRQ,");
			strSql.Append("BNDSJFTCBJEBZ=@BNDSJFTCBJEBZ,");
			strSql.Append("BNDSJFTCBJEJE=@BNDSJFTCBJEJE,");
			strSql.Append("BNDSJFTCBJERMBJE=@BNDSJFTCBJERMBJE,");
			strSql.Append("BNDJRZFJEBZ=@BNDJRZFJEBZ,");
			strSql.Append("BNDJRZFJEJE=@BNDJRZFJEJE,");
			strSql.Append("BNDJRZFJEEMBJE=@BNDJRZFJEEMBJE,");
			strSql.Append("BNDTCBCJEBZ=@BNDTCBCJEBZ,");
			strSql.Append("BNDTCBCJEJE=@BNDTCBCJEJE,");
			strSql.Append("BNDTCBCJERMBJE=@BNDTCBCJERMBJE,");
            strSql.Append("CBFTXYMC=@CBFTXYMC,");
            strSql.Append("BY1=@BY1,");
            strSql.Append("BY2=@BY2,");
            strSql.Append("BY3=@BY3");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
			// This array lists the parameters in a different order from the SET clause, with BXH
			// and LC in the middle. That works because SqlClient binds parameters by their @names,
			// not by position.
			SqlParameter[] parameters = {
					new SqlParameter("@XYGFCYMC", SqlDbType.VarChar,500),
					new SqlParameter("@GJ", SqlDbType.VarChar,200),
					new SqlParameter("@GLGXLX", SqlDbType.VarChar,200),
					new SqlParameter("@CYXYQSRQ", SqlDbType.DateTime),
					new SqlParameter("@CYXYJZRQ", SqlDbType.DateTime),
					new SqlParameter("@BNDSJFTCBJEBZ", SqlDbType.VarChar,100),
					new SqlParameter("@BNDSJFTCBJEJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDSJFTCBJERMBJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDJRZFJEBZ", SqlDbType.VarChar,100),
					new SqlParameter("@BNDJRZFJEJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDJRZFJEEMBJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDTCBCJEBZ", SqlDbType.VarChar,100),
					new SqlParameter("@BNDTCBCJEJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDTCBCJERMBJE", SqlDbType.Decimal,9),
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@CBFTXYMC", SqlDbType.VarChar,500),
					new SqlParameter("@BY1", SqlDbType.VarChar,200),
					new SqlParameter("@BY2", SqlDbType.VarChar,200),
					new SqlParameter("@BY3", SqlDbType.VarChar,200)};
			// The indexes here follow the array order above, not the order of the SQL text. For
			// example, index 14 is @BXH and index 16 is @CBFTXYMC.
			parameters[0].Value = model.XYGFCYMC;
			parameters[1].Value = model.GJ;
			parameters[2].Value = model.GLGXLX;
			parameters[3].Value = model.CYXYQSRQ;
			parameters[4].Value = model.CYXYJZRQ;
			parameters[5].Value = model.BNDSJFTCBJEBZ;
			parameters[6].Value = model.BNDSJFTCBJEJE;
			parameters[7].Value = model.BNDSJFTCBJERMBJE;
			parameters[8].Value = model.BNDJRZFJEBZ;
			parameters[9].Value = model.BNDJRZFJEJE;
			parameters[10].Value = model.BNDJRZFJEEMBJE;
			parameters[11].Value = model.BNDTCBCJEBZ;
			parameters[12].Value = model.BNDTCBCJEJE;
			parameters[13].Value = model.BNDTCBCJERMBJE;
			parameters[14].Value = model.BXH;
			parameters[15].Value = model.LC;
			parameters[16].Value = model.CBFTXYMC;
			parameters[17].Value = model.BY1;
			parameters[18].Value = model.BY2;
			parameters[19].Value = model.BY3;

			// Returns false when no row has this BXH and LC pair, because the UPDATE then touches
			// zero rows.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// һɾ
		/// </summary>
		public bool Delete(int BXH,int LC)
		{
			
			// Removes at most the rows that match both keys, unlike the one-argument Delete
			// further down, which ignores LC.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OD_GL_G110000_2 ");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			// Returns true if at least one row was removed, and false when the pair was not found.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// õһݣ
		/// </summary>
		public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2 GetModel(int BXH,int LC)
		{
			
			// Uses the same key pair as Exists and returns the first matching row, or null when
			// there is no match.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 BXH,LC,XYGFCYMC,GJ,GLGXLX,CYXYQSRQ,CYXYJZRQ,BNDSJFTCBJEBZ,BNDSJFTCBJEJE,BNDSJFTCBJERMBJE,BNDJRZFJEBZ,BNDJRZFJEJE,BNDJRZFJEEMBJE,BNDTCBCJEBZ,BNDTCBCJEJE,BNDTCBCJERMBJE,CBFTXYMC,BY1,BY2,BY3 from OD_GL_G110000_2 ");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2 model=new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// An empty result table leads to null rather than an empty model, so callers must
			// check for null before using the result.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// ݿõһģ
		/// </summary>
		public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2 DataRowToModel(DataRow row)
		{
			// Builds a new model and fills only the properties whose columns hold usable values;
			// every other property keeps the value the new model already has. A null row yields
			// that unfilled model rather than null.
			Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2 model=new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2();
			if (row != null)
			{
				// A database null arrives as DBNull, and its ToString is empty, so the
				// empty-string test is what skips nulls before int.Parse. For example, a NULL in
				// LC leaves model.LC as it was instead of throwing.
				if(row["BXH"]!=null && row["BXH"].ToString()!="")
				{
					model.BXH=int.Parse(row["BXH"].ToString());
				}
				if(row["LC"]!=null && row["LC"].ToString()!="")
				{
					model.LC=int.Parse(row["LC"].ToString());
				}
				// These text columns are checked only against null, and the DataRow indexer gives
				// DBNull rather than null, so a database NULL here becomes an empty string on the
				// model.
				if(row["XYGFCYMC"]!=null)
				{
					model.XYGFCYMC=row["XYGFCYMC"].ToString();
				}
				if(row["GJ"]!=null)
				{
					model.GJ=row["GJ"].ToString();
				}
				if(row["GLGXLX"]!=null)
				{
					model.GLGXLX=row["GLGXLX"].ToString();
				}
				// Date and decimal columns use the same empty-string guard as the integer keys, so
				// a NULL keeps the model's value. A non-empty value is parsed with the current
				// culture's rules.
				if(row["CYXYQSRQ"]!=null && row["CYXYQSRQ"].ToString()!="")
				{
					model.CYXYQSRQ=DateTime.Parse(row["CYXYQSRQ"].ToString());
				}
				if(row["CYXYJZRQ"]!=null && row["CYXYJZRQ"].ToString()!="")
				{
					model.CYXYJZRQ=DateTime.Parse(row["CYXYJZRQ"].ToString());
				}
				if(row["BNDSJFTCBJEBZ"]!=null)
				{
					model.BNDSJFTCBJEBZ=row["BNDSJFTCBJEBZ"].ToString();
				}
				if(row["BNDSJFTCBJEJE"]!=null && row["BNDSJFTCBJEJE"].ToString()!="")
				{
					model.BNDSJFTCBJEJE=decimal.Parse(row["BNDSJFTCBJEJE"].ToString());
				}
				if(row["BNDSJFTCBJERMBJE"]!=null && row["BNDSJFTCBJERMBJE"].ToString()!="")
				{
					model.BNDSJFTCBJERMBJE=decimal.Parse(row["BNDSJFTCBJERMBJE"].ToString());
				}
				if(row["BNDJRZFJEBZ"]!=null)
				{
					model.BNDJRZFJEBZ=row["BNDJRZFJEBZ"].ToString();
				}
				if(row["BNDJRZFJEJE"]!=null && row["BNDJRZFJEJE"].ToString()!="")
				{
					model.BNDJRZFJEJE=decimal.Parse(row["BNDJRZFJEJE"].ToString());
				}
				if(row["BNDJRZFJEEMBJE"]!=null && row["BNDJRZFJEEMBJE"].ToString()!="")
				{
					model.BNDJRZFJEEMBJE=decimal.Parse(row["BNDJRZFJEEMBJE"].ToString());
				}
				if(row["BNDTCBCJEBZ"]!=null)
				{
					model.BNDTCBCJEBZ=row["BNDTCBCJEBZ"].ToString();
				}
				if(row["BNDTCBCJEJE"]!=null && row["BNDTCBCJEJE"].ToString()!="")
				{
					model.BNDTCBCJEJE=decimal.Parse(row["BNDTCBCJEJE"].ToString());
				}
				if(row["BNDTCBCJERMBJE"]!=null && row["BNDTCBCJERMBJE"].ToString()!="")
				{
					model.BNDTCBCJERMBJE=decimal.Parse(row["BNDTCBCJERMBJE"].ToString());
				}
				// Unlike the earlier text columns, these four also skip empty strings, so both
				// NULL and '' leave the property as the new model holds it.
				if(row["CBFTXYMC"]!=null && row["CBFTXYMC"].ToString()!="")
				{
					model.CBFTXYMC = row["CBFTXYMC"].ToString();
				}
				if(row["BY1"]!=null && row["BY1"].ToString()!="")
				{
					model.BY1 = row["BY1"].ToString();
				}
				if(row["BY2"]!=null && row["BY2"].ToString()!="")
				{
					model.BY2 = row["BY2"].ToString();
				}
				if(row["BY3"]!=null && row["BY3"].ToString()!="")
				{
					model.BY3 = row["BY3"].ToString();
				}
			}
			// The model is returned whether or not the row was null.
			return model;
		}

		/// <summary>
		/// úбʽ
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns every column of every matching row with no ORDER BY, so the row order is up
			// to the server.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select BXH,LC,XYGFCYMC,GJ,GLGXLX,CYXYQSRQ,CYXYJZRQ,BNDSJFTCBJEBZ,BNDSJFTCBJEJE,BNDSJFTCBJERMBJE,BNDJRZFJEBZ,BNDJRZFJEJE,BNDJRZFJEEMBJE,BNDTCBCJEBZ,BNDTCBCJEJE,BNDTCBCJERMBJE,CBFTXYMC,BY1,BY2,BY3 ");
			strSql.Append(" FROM OD_GL_G110000_2 ");
			// strWhere must not be null because Trim is called on it. Blank or whitespace-only
			// text means no filter at all, and any other text is appended as it stands after
			// WHERE.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// úбʽԷҳ
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less drops the TOP clause, so every matching row is returned.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" BXH,LC,XYGFCYMC,GJ,GLGXLX,CYXYQSRQ,CYXYJZRQ,BNDSJFTCBJEBZ,BNDSJFTCBJEJE,BNDSJFTCBJERMBJE,BNDJRZFJEBZ,BNDJRZFJEJE,BNDJRZFJEEMBJE,BNDTCBCJEBZ,BNDTCBCJEJE,BNDTCBCJERMBJE ,CBFTXYMC,BY1,BY2,BY3");
			strSql.Append(" FROM OD_GL_G110000_2 ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// ORDER BY is always appended, so filedOrder must hold a valid sort expression; an
			// empty value leaves a bare ORDER BY that the server rejects.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 췵ؼҳеܼ¼(Ч)
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Counts the rows matching the same kind of raw filter that GetList accepts, so it can
			// supply the total needed to work out page counts for GetListByPage.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OD_GL_G110000_2 ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null result from the helper becomes 0; any other value is converted with
			// Convert.ToInt32.
			object obj = DbHelperSQL.GetSingle(strSql.ToString());
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// úԷҳ
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// Numbers the filtered rows with ROW_NUMBER in an inner query, then keeps those whose
			// number falls in the range. Numbering starts at 1 and BETWEEN includes both ends, so
			// a startIndex of 11 and an endIndex of 20 returns the second page of ten rows.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// The orderby text is prefixed with T., so it must name a single column of the table,
			// for example "BXH desc". It must not be null, because Trim is called on it.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				// When no order is given, rows are numbered by LC in descending order.
				strSql.Append("order by T.LC desc");
			}
			// T.* carries every table column into the outer SELECT, so each returned row also has
			// the extra Row column.
			strSql.Append(")AS Row, T.*  from OD_GL_G110000_2 T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// startIndex and endIndex are ints written straight into the SQL text, so no
			// parameters are needed for the range.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// Removes every row with this BXH, whatever its LC, and returns true if at least one row
        /// was deleted.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G110000_2 ");
            strSql.Append(" where BXH=@BXH  ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)
                                        };
            parameters[0].Value = BXH;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// õһݣ
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2 GetModel(int BXH)
        {

            // Looks up by BXH alone. The query has TOP 1 and no ORDER BY, so when several LC rows
            // share this BXH, which of them is returned is up to the server.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 BXH,LC,XYGFCYMC,GJ,GLGXLX,CYXYQSRQ,CYXYJZRQ,BNDSJFTCBJEBZ,BNDSJFTCBJEJE,BNDSJFTCBJERMBJE,BNDJRZFJEBZ,BNDJRZFJEJE,BNDJRZFJEEMBJE,BNDTCBCJEBZ,BNDTCBCJEJE,BNDTCBCJERMBJE,CBFTXYMC,BY1,BY2,BY3 from OD_GL_G110000_2 ");
            strSql.Append(" where BXH=@BXH ");

            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)
                                        };
            parameters[0].Value = BXH;

            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // As in the two-key GetModel, no match gives null, and a match is converted by
            // DataRowToModel.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Builds a list of (SQL text, parameter array) pairs and passes it to the helper in one
        /// call. The delete comes first, so rows already stored for inBXH are removed before the
        /// new ones are inserted.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2> inLst)
        {
            List<KeyValuePair<string, Object>> lstKey = new List<KeyValuePair<string, object>>();
            lstKey.Add(GetDeleteSql(inBXH));
            // Each inserted row takes BXH from its own item, not from inBXH, so the items must
            // carry the same BXH for this to act as a replacement. An empty list leaves only the
            // delete.
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2 item in inLst)
            {
                lstKey.Add(GetAddSql(item));
            }
            // Nothing is returned. Any error is whatever the helper raises, and the method reports
            // no row counts.
            DbHelperSQL.ExecuteSqlTran(lstKey);
        }
        /// <summary>
        /// Builds the same DELETE as the one-argument Delete but does not run it; it returns the
        /// text and its parameter array as a pair for the batch in DeleteAddTran.
        /// </summary>
        private KeyValuePair<string, Object> GetDeleteSql(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G110000_2 ");
            strSql.Append(" where BXH=@BXH ");

            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)
                                        };
            parameters[0].Value = BXH;

            return new KeyValuePair<string, object>(strSql.ToString(), parameters); 
        }
        /// <summary>
        /// Builds the same INSERT as Add without running it. The SQL text, the column list and the
        /// parameter order here must stay identical to Add.
        /// </summary>
        private KeyValuePair<string, Object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G110000_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G110000_2(");
            strSql.Append("BXH,LC,XYGFCYMC,GJ,GLGXLX,CYXYQSRQ,CYXYJZRQ,BNDSJFTCBJEBZ,BNDSJFTCBJEJE,BNDSJFTCBJERMBJE,BNDJRZFJEBZ,BNDJRZFJEJE,BNDJRZFJEEMBJE,BNDTCBCJEBZ,BNDTCBCJEJE,BNDTCBCJERMBJE,CBFTXYMC,BY1,BY2,BY3)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XYGFCYMC,@GJ,@GLGXLX,@CYXYQSRQ,@CYXYJZRQ,@BNDSJFTCBJEBZ,@BNDSJFTCBJEJE,@BNDSJFTCBJERMBJE,@BNDJRZFJEBZ,@BNDJRZFJEJE,@BNDJRZFJEEMBJE,@BNDTCBCJEBZ,@BNDTCBCJEJE,@BNDTCBCJERMBJE,@CBFTXYMC,@BY1,@BY2,@BY3)");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@XYGFCYMC", SqlDbType.VarChar,500),
					new SqlParameter("@GJ", SqlDbType.VarChar,200),
					new SqlParameter("@GLGXLX", SqlDbType.VarChar,200),
					new SqlParameter("@CYXYQSRQ", SqlDbType.DateTime),
					new SqlParameter("@CYXYJZRQ", SqlDbType.DateTime),
					new SqlParameter("@BNDSJFTCBJEBZ", SqlDbType.VarChar,100),
					new SqlParameter("@BNDSJFTCBJEJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDSJFTCBJERMBJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDJRZFJEBZ", SqlDbType.VarChar,100),
					new SqlParameter("@BNDJRZFJEJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDJRZFJEEMBJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDTCBCJEBZ", SqlDbType.VarChar,100),
					new SqlParameter("@BNDTCBCJEJE", SqlDbType.Decimal,9),
					new SqlParameter("@BNDTCBCJERMBJE", SqlDbType.Decimal,9),
					new SqlParameter("@CBFTXYMC", SqlDbType.VarChar,500),
					new SqlParameter("@BY1", SqlDbType.VarChar,200),
					new SqlParameter("@BY2", SqlDbType.VarChar,200),
					new SqlParameter("@BY3", SqlDbType.VarChar,200) };
            // The values are assigned by array position, exactly as in Add, so both arrays must be
            // changed together.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XYGFCYMC;
            parameters[3].Value = model.GJ;
            parameters[4].Value = model.GLGXLX;
            parameters[5].Value = model.CYXYQSRQ;
            parameters[6].Value = model.CYXYJZRQ;
            parameters[7].Value = model.BNDSJFTCBJEBZ;
            parameters[8].Value = model.BNDSJFTCBJEJE;
            parameters[9].Value = model.BNDSJFTCBJERMBJE;
            parameters[10].Value = model.BNDJRZFJEBZ;
            parameters[11].Value = model.BNDJRZFJEJE;
            parameters[12].Value = model.BNDJRZFJEEMBJE;
            parameters[13].Value = model.BNDTCBCJEBZ;
            parameters[14].Value = model.BNDTCBCJEJE;
            parameters[15].Value = model.BNDTCBCJERMBJE;
            parameters[16].Value = model.CBFTXYMC;
            parameters[17].Value = model.BY1;
            parameters[18].Value = model.BY2;
            parameters[19].Value = model.BY3;

            // The pair carries the SqlParameter array as its object value, next to the SQL text it
            // belongs to.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
        #endregion  ExtensionMethod
	}
}
