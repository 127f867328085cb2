/*
 * Reads and writes rows of the OD_SD_YJNB_HDZS table through the shared DbHelperSQL helper,
 * turning each row into the Model class of the same name and back. A single row is addressed by
 * the pair BXH and LC, while BXH alone groups several rows, which the one-argument Delete and
 * DeleteAddTran treat as a set. Inserts, updates and key lookups send the 24 columns as
 * SqlParameters, but the list, page and count queries append the caller's where and order-by text
 * as it is. DeleteAddTran replaces a whole BXH group by queuing one delete and then one insert per
 * model from GetDeleteSql and GetAddSql, and hands that ordered list to
 * DbHelperSQL.ExecuteSqlTran.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
using System.Collections.Generic;
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
	/// <summary>
	/// 数据访问类:OD_SD_YJNB_HDZS
	/// </summary>
	public class OD_SD_YJNB_HDZS
	{
		/// <summary>
		/// The class has no fields, so each call stands alone and one instance can serve any number
		/// of calls.
		/// </summary>
		public OD_SD_YJNB_HDZS()
		{}
		#region  BasicMethod

		/// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or less leaves out the TOP clause so all matching rows come back;
            // Top=5 gives "select  top 5 BXH,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" BXH,LC,HC,XM,HDZSFS,BNLJJE,BQJE,XXWLQY,QMCYRS,SSHYMXDM,GJXZHJZHY,CYRS,ZCZE,BY1,BY2,BY3,BY4,BY5,Xxwlqy1,Xxwlqy2,Jccyrs,Jmcyrs,Jczcze,Jmzcze ");
            strSql.Append(" FROM OD_SD_YJNB_HDZS ");

            // strWhere is trimmed before the test, so it must not be null; a blank or
            // whitespace-only value drops the where clause entirely.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order by clause is always added, so filedOrder must hold at least one column
            // such as "LC desc"; an empty value leaves a bare "order by" and the statement cannot
            // run.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据分页获得数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is trimmed before the test, so null throws, while an empty value falls back
            // to LC descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The text is prefixed with "T.", so it should start with a single column of this
                // table, e.g. "HC asc" becomes "order by T.HC asc".
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.LC desc");
            }
            // ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and every table
            // column is kept next to that extra Row column.
            strSql.Append(")AS Row, T.*  from OD_SD_YJNB_HDZS T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Both bounds are inclusive and 1-based; page 2 with 10 rows per page needs startIndex
            // 11 and endIndex 20, and the result still carries the Row column.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			// Only BXH is passed to the helper, so the value it returns ignores LC.
			return DbHelperSQL.GetMaxID("BXH", "OD_SD_YJNB_HDZS"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int BXH,int LC)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows matching both parts of the key; DbHelperSQL.Exists turns that count into
			// the returned bool.
			strSql.Append("select count(1) from OD_SD_YJNB_HDZS");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJNB_HDZS model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OD_SD_YJNB_HDZS(");
			// The column list, the placeholder list and the parameter array must stay in the same
			// set; adding a column means extending all three plus the index assignments below.
			strSql.Append("BXH,LC,HC,XM,HDZSFS,BNLJJE,BQJE,XXWLQY,QMCYRS,SSHYMXDM,GJXZHJZHY,CYRS,ZCZE,BY1,BY2,BY3,BY4,BY5,Xxwlqy1,Xxwlqy2,Jccyrs,Jmcyrs,Jczcze,Jmzcze)");
			strSql.Append(" values (");
			strSql.Append("@BXH,@LC,@HC,@XM,@HDZSFS,@BNLJJE,@BQJE,@XXWLQY,@QMCYRS,@SSHYMXDM,@GJXZHJZHY,@CYRS,@ZCZE,@BY1,@BY2,@BY3,@BY4,@BY5,@Xxwlqy1,@Xxwlqy2,@Jccyrs,@Jmcyrs,@Jczcze,@Jmzcze)");
			// Each SqlParameter fixes the SQL type and size for its column; the Value assignments
			// below fill them by array position, so this order and those indices must match.
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@HC", SqlDbType.VarChar,50),
					new SqlParameter("@XM", SqlDbType.VarChar,100),
					new SqlParameter("@HDZSFS", SqlDbType.Int,4),
					new SqlParameter("@BNLJJE", SqlDbType.Decimal,9),
					new SqlParameter("@BQJE", SqlDbType.Decimal,9),
					new SqlParameter("@XXWLQY", SqlDbType.Int,4),
					new SqlParameter("@QMCYRS", SqlDbType.Decimal,9),
					new SqlParameter("@SSHYMXDM", SqlDbType.VarChar,100),
					new SqlParameter("@GJXZHJZHY", SqlDbType.Int,4),
					new SqlParameter("@CYRS", SqlDbType.VarChar,100),
					new SqlParameter("@ZCZE", SqlDbType.Decimal,9),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100),
					new SqlParameter("@BY4", SqlDbType.VarChar,100),
					new SqlParameter("@BY5", SqlDbType.VarChar,100),
					new SqlParameter("@Xxwlqy1", SqlDbType.Int,4),
					new SqlParameter("@Xxwlqy2", SqlDbType.Int,4),
					new SqlParameter("@Jccyrs", SqlDbType.Decimal,9),
					new SqlParameter("@Jmcyrs", SqlDbType.Decimal,9),
					new SqlParameter("@Jczcze", SqlDbType.Decimal,9),
					new SqlParameter("@Jmzcze", SqlDbType.Decimal,9)};
			// Model values are copied without checks; any conversion or length error is raised by
			// the database call, not here.
			parameters[0].Value = model.BXH;
			parameters[1].Value = model.LC;
			parameters[2].Value = model.HC;
			parameters[3].Value = model.XM;
			parameters[4].Value = model.HDZSFS;
			parameters[5].Value = model.BNLJJE;
			parameters[6].Value = model.BQJE;
			parameters[7].Value = model.XXWLQY;
			parameters[8].Value = model.QMCYRS;
			parameters[9].Value = model.SSHYMXDM;
			parameters[10].Value = model.GJXZHJZHY;
			parameters[11].Value = model.CYRS;
			parameters[12].Value = model.ZCZE;
			parameters[13].Value = model.BY1;
			parameters[14].Value = model.BY2;
			parameters[15].Value = model.BY3;
			parameters[16].Value = model.BY4;
			parameters[17].Value = model.BY5;
			parameters[18].Value = model.Xxwlqy1;
			parameters[19].Value = model.Xxwlqy2;
			parameters[20].Value = model.Jccyrs;
			parameters[21].Value = model.Jmcyrs;
			parameters[22].Value = model.Jczcze;
			parameters[23].Value = model.Jmzcze;

			// Returns true when at least one row was inserted, false when the statement reports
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
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJNB_HDZS model)
		{
			StringBuilder strSql=new StringBuilder();
			// Writes every non-key column from the model, so fields the caller left at their
			// defaults overwrite stored values.
			strSql.Append("update OD_SD_YJNB_HDZS set ");
			strSql.Append("HC=@HC,");
			strSql.Append("XM=@XM,");
			strSql.Append("HDZSFS=@HDZSFS,");
			strSql.Append("BNLJJE=@BNLJJE,");
			strSql.Append("BQJE=@BQJE,");
			strSql.Append("XXWLQY=@XXWLQY,");
			strSql.Append("QMCYRS=@QMCYRS,");
			strSql.Append("SSHYMXDM=@SSHYMXDM,");
			strSql.Append("GJXZHJZHY=@GJXZHJZHY,");
			strSql.Append("CYRS=@CYRS,");
			strSql.Append("ZCZE=@ZCZE,");
			strSql.Append("BY1=@BY1,");
			strSql.Append("BY2=@BY2,");
			strSql.Append("BY3=@BY3,");
			strSql.Append("BY4=@BY4,");
			strSql.Append("BY5=@BY5,");
			strSql.Append("Xxwlqy1=@Xxwlqy1,");
			strSql.Append("Xxwlqy2=@Xxwlqy2,");
			strSql.Append("Jccyrs=@Jccyrs,");
			strSql.Append("Jmcyrs=@Jmcyrs,");
			strSql.Append("Jczcze=@Jczcze,");
			strSql.Append("Jmzcze=@Jmzcze");
			// BXH and LC appear only in the where clause, so Update cannot change a row's key;
			// moving a row takes a delete plus an add.
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			// Unlike Add, BXH and LC sit at indices 16 and 17 here, between BY5 and Xxwlqy1, and
			// the value assignments below follow that layout.
			SqlParameter[] parameters = {
					new SqlParameter("@HC", SqlDbType.VarChar,50),
					new SqlParameter("@XM", SqlDbType.VarChar,100),
					new SqlParameter("@HDZSFS", SqlDbType.Int,4),
					new SqlParameter("@BNLJJE", SqlDbType.Decimal,9),
					new SqlParameter("@BQJE", SqlDbType.Decimal,9),
					new SqlParameter("@XXWLQY", SqlDbType.Int,4),
					new SqlParameter("@QMCYRS", SqlDbType.Decimal,9),
					new SqlParameter("@SSHYMXDM", SqlDbType.VarChar,100),
					new SqlParameter("@GJXZHJZHY", SqlDbType.Int,4),
					new SqlParameter("@CYRS", SqlDbType.VarChar,100),
					new SqlParameter("@ZCZE", SqlDbType.Decimal,9),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100),
					new SqlParameter("@BY4", SqlDbType.VarChar,100),
					new SqlParameter("@BY5", SqlDbType.VarChar,100),
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@Xxwlqy1", SqlDbType.Int,4),
					new SqlParameter("@Xxwlqy2", SqlDbType.Int,4),
					new SqlParameter("@Jccyrs", SqlDbType.Decimal,9),
					new SqlParameter("@Jmcyrs", SqlDbType.Decimal,9),
					new SqlParameter("@Jczcze", SqlDbType.Decimal,9),
					new SqlParameter("@Jmzcze", SqlDbType.Decimal,9)};
			parameters[0].Value = model.HC;
			parameters[1].Value = model.XM;
			parameters[2].Value = model.HDZSFS;
			parameters[3].Value = model.BNLJJE;
			parameters[4].Value = model.BQJE;
			parameters[5].Value = model.XXWLQY;
			parameters[6].Value = model.QMCYRS;
			parameters[7].Value = model.SSHYMXDM;
			parameters[8].Value = model.GJXZHJZHY;
			parameters[9].Value = model.CYRS;
			parameters[10].Value = model.ZCZE;
			parameters[11].Value = model.BY1;
			parameters[12].Value = model.BY2;
			parameters[13].Value = model.BY3;
			parameters[14].Value = model.BY4;
			parameters[15].Value = model.BY5;
			parameters[16].Value = model.BXH;
			parameters[17].Value = model.LC;
			parameters[18].Value = model.Xxwlqy1;
			parameters[19].Value = model.Xxwlqy2;
			parameters[20].Value = model.Jccyrs;
			parameters[21].Value = model.Jmcyrs;
			parameters[22].Value = model.Jczcze;
			parameters[23].Value = model.Jmzcze;

			// False means no row had this BXH and LC pair, since nothing else was changed.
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJNB_HDZS ");
            // Matches on BXH alone, so every row with that BXH is removed whatever its LC; true
            // means at least one row went.
            strSql.Append(" where BXH=@BXH  ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,8)			};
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
        /// 在事物中删除一条数据
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            // Builds the delete for DeleteAddTran without running it; like the public Delete, it
            // removes all LC rows of the given BXH.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJNB_HDZS ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters ={
					new SqlParameter("@BXH", SqlDbType.Int,4)
			};
            parameters[0].Value = BXH;
            // The statement text is the key and the SqlParameter array, stored as object, is the
            // value; nothing reaches the database until the pair goes to ExecuteSqlTran.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);

        }

        /// <summary>
        /// 在事物中添加表体数据
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJNB_HDZS model)
        {
            // Same insert as Add, but returned instead of executed, so the two must change
            // together when columns are added or renamed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_YJNB_HDZS(");
            strSql.Append("BXH,LC,HC,XM,HDZSFS,BNLJJE,BQJE,XXWLQY,QMCYRS,SSHYMXDM,GJXZHJZHY,CYRS,ZCZE,BY1,BY2,BY3,BY4,BY5,Xxwlqy1,Xxwlqy2,Jccyrs,Jmcyrs,Jczcze,Jmzcze)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HC,@XM,@HDZSFS,@BNLJJE,@BQJE,@XXWLQY,@QMCYRS,@SSHYMXDM,@GJXZHJZHY,@CYRS,@ZCZE,@BY1,@BY2,@BY3,@BY4,@BY5,@Xxwlqy1,@Xxwlqy2,@Jccyrs,@Jmcyrs,@Jczcze,@Jmzcze)");
            SqlParameter[] parameters ={
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@HC", SqlDbType.VarChar,50),
					new SqlParameter("@XM", SqlDbType.VarChar,100),
					new SqlParameter("@HDZSFS", SqlDbType.Int,4),
					new SqlParameter("@BNLJJE", SqlDbType.Decimal,9),
					new SqlParameter("@BQJE", SqlDbType.Decimal,9),
					new SqlParameter("@XXWLQY", SqlDbType.Int,4),
					new SqlParameter("@QMCYRS", SqlDbType.Decimal,9),
					new SqlParameter("@SSHYMXDM", SqlDbType.VarChar,100),
					new SqlParameter("@GJXZHJZHY", SqlDbType.Int,4),
					new SqlParameter("@CYRS", SqlDbType.VarChar,100),
					new SqlParameter("@ZCZE", SqlDbType.Decimal,9),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100),
					new SqlParameter("@BY4", SqlDbType.VarChar,100),
					new SqlParameter("@BY5", SqlDbType.VarChar,100),
					new SqlParameter("@Xxwlqy1", SqlDbType.Int,4),
					new SqlParameter("@Xxwlqy2", SqlDbType.Int,4),
					new SqlParameter("@Jccyrs", SqlDbType.Decimal,9),
					new SqlParameter("@Jmcyrs", SqlDbType.Decimal,9),
					new SqlParameter("@Jczcze", SqlDbType.Decimal,9),
					new SqlParameter("@Jmzcze", SqlDbType.Decimal,9)};
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HC;
            parameters[3].Value = model.XM;
            parameters[4].Value = model.HDZSFS;
            parameters[5].Value = model.BNLJJE;
            parameters[6].Value = model.BQJE;
            parameters[7].Value = model.XXWLQY;
            parameters[8].Value = model.QMCYRS;
            parameters[9].Value = model.SSHYMXDM;
            parameters[10].Value = model.GJXZHJZHY;
            parameters[11].Value = model.CYRS;
            parameters[12].Value = model.ZCZE;
            parameters[13].Value = model.BY1;
            parameters[14].Value = model.BY2;
            parameters[15].Value = model.BY3;
            parameters[16].Value = model.BY4;
            parameters[17].Value = model.BY5;
            parameters[18].Value = model.Xxwlqy1;
            parameters[19].Value = model.Xxwlqy2;
            parameters[20].Value = model.Jccyrs;
            parameters[21].Value = model.Jmcyrs;
            parameters[22].Value = model.Jczcze;
            parameters[23].Value = model.Jmzcze;

            // Each call builds a fresh parameter array, so pairs from several models can sit in
            // one list without sharing parameter objects.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

		#endregion  BasicMethod


        /// <summary>
        /// 先删除后添加数据
        /// </summary>
        /// <param name="inBXH">删除的条件</param>
        /// <param name="inLst">插入数据的集合</param>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJNB_HDZS> inLst)
        {
            List<KeyValuePair<string, Object>> sqlLst = new List<KeyValuePair<string, Object>>();
            // The delete is queued first so the group's old rows are gone before the new ones go
            // in; inBXH=7 with three models gives one delete followed by three inserts.
            sqlLst.Add(GetDeleteSql(inBXH));
            // An empty list leaves only the delete, clearing the group; each model's own BXH is
            // used as it stands and is not compared with inBXH.
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJNB_HDZS model in inLst)
            {
                sqlLst.Add(GetAddSql(model));
            }
            // The method returns nothing, so the outcome reaches the caller only through what
            // ExecuteSqlTran does with the list.
            DbHelperSQL.ExecuteSqlTran(sqlLst);
        }
        #region  ExtensionMethod

        /// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int BXH,int LC)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OD_SD_YJNB_HDZS ");
			// Removes at most the rows of one BXH and LC pair, unlike the single-argument overload
			// that clears the whole group.
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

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
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJNB_HDZS GetModel(int BXH,int LC)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 with the full key returns the one matching row, selecting the same columns
			// that DataRowToModel reads.
			strSql.Append("select  top 1 BXH,LC,HC,XM,HDZSFS,BNLJJE,BQJE,XXWLQY,QMCYRS,SSHYMXDM,GJXZHJZHY,CYRS,ZCZE,BY1,BY2,BY3,BY4,BY5,Xxwlqy1,Xxwlqy2,Jccyrs,Jmcyrs,Jczcze,Jmzcze from OD_SD_YJNB_HDZS ");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// No matching row gives null rather than an empty model, so callers must check before
			// use.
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
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJNB_HDZS DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJNB_HDZS model=new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJNB_HDZS();
			// A null row gives back a model with every property at its default value.
			if (row != null)
			{
				// A database NULL arrives as DBNull, whose ToString is "", so the empty-string
				// test skips it and the number stays at its default; a value of 12 is parsed from
				// "12".
				if(row["BXH"]!=null && row["BXH"].ToString()!="")
				{
					model.BXH=int.Parse(row["BXH"].ToString());
				}
				if(row["LC"]!=null && row["LC"].ToString()!="")
				{
					model.LC=int.Parse(row["LC"].ToString());
				}
				// Text columns skip the empty test, so a database NULL becomes "" in the model
				// rather than null.
				if(row["HC"]!=null)
				{
					model.HC=row["HC"].ToString();
				}
				if(row["XM"]!=null)
				{
					model.XM=row["XM"].ToString();
				}
				if(row["HDZSFS"]!=null && row["HDZSFS"].ToString()!="")
				{
					model.HDZSFS=int.Parse(row["HDZSFS"].ToString());
				}
				if(row["BNLJJE"]!=null && row["BNLJJE"].ToString()!="")
				{
					// The decimal is parsed from its own ToString text, so both steps use the same
					// culture and a value such as 1234.50 round-trips.
					model.BNLJJE=decimal.Parse(row["BNLJJE"].ToString());
				}
				if(row["BQJE"]!=null && row["BQJE"].ToString()!="")
				{
					model.BQJE=decimal.Parse(row["BQJE"].ToString());
				}
				if(row["XXWLQY"]!=null && row["XXWLQY"].ToString()!="")
				{
					model.XXWLQY=int.Parse(row["XXWLQY"].ToString());
				}
				if(row["QMCYRS"]!=null && row["QMCYRS"].ToString()!="")
				{
					model.QMCYRS=decimal.Parse(row["QMCYRS"].ToString());
				}
				if(row["SSHYMXDM"]!=null)
				{
					model.SSHYMXDM=row["SSHYMXDM"].ToString();
				}
				if(row["GJXZHJZHY"]!=null && row["GJXZHJZHY"].ToString()!="")
				{
					model.GJXZHJZHY=int.Parse(row["GJXZHJZHY"].ToString());
				}
				if(row["CYRS"]!=null)
				{
					model.CYRS=row["CYRS"].ToString();
				}
				if(row["ZCZE"]!=null && row["ZCZE"].ToString()!="")
				{
					model.ZCZE=decimal.Parse(row["ZCZE"].ToString());
				}
				if(row["BY1"]!=null)
				{
					model.BY1=row["BY1"].ToString();
				}
				if(row["BY2"]!=null)
				{
					model.BY2=row["BY2"].ToString();
				}
				if(row["BY3"]!=null)
				{
					model.BY3=row["BY3"].ToString();
				}
				if(row["BY4"]!=null)
				{
					model.BY4=row["BY4"].ToString();
				}
				if(row["BY5"]!=null)
				{
					model.BY5=row["BY5"].ToString();
				}
				// Every column name read here must be present in the row, which holds for rows
				// from GetModel, either GetList and GetListByPage, since all select these columns.
				if(row["Xxwlqy1"]!=null && row["Xxwlqy1"].ToString()!="")
				{
					model.Xxwlqy1=int.Parse(row["Xxwlqy1"].ToString());
				}
				if(row["Xxwlqy2"]!=null && row["Xxwlqy2"].ToString()!="")
				{
					model.Xxwlqy2=int.Parse(row["Xxwlqy2"].ToString());
				}
				if(row["Jccyrs"]!=null && row["Jccyrs"].ToString()!="")
				{
					model.Jccyrs=decimal.Parse(row["Jccyrs"].ToString());
				}
				if(row["Jmcyrs"]!=null && row["Jmcyrs"].ToString()!="")
				{
					model.Jmcyrs=decimal.Parse(row["Jmcyrs"].ToString());
				}
				if(row["Jczcze"]!=null && row["Jczcze"].ToString()!="")
				{
					model.Jczcze=decimal.Parse(row["Jczcze"].ToString());
				}
				if(row["Jmzcze"]!=null && row["Jmzcze"].ToString()!="")
				{
					model.Jmzcze=decimal.Parse(row["Jmzcze"].ToString());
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
			strSql.Append("select BXH,LC,HC,XM,HDZSFS,BNLJJE,BQJE,XXWLQY,QMCYRS,SSHYMXDM,GJXZHJZHY,CYRS,ZCZE,BY1,BY2,BY3,BY4,BY5,Xxwlqy1,Xxwlqy2,Jccyrs,Jmcyrs,Jczcze,Jmzcze ");
			strSql.Append(" FROM OD_SD_YJNB_HDZS ");
			// strWhere must not be null; no order by is added, so row order is whatever the
			// database returns.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OD_SD_YJNB_HDZS ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null result from GetSingle is reported as 0; otherwise the count is converted to
			// int.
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

		#endregion  ExtensionMethod
	}
}
