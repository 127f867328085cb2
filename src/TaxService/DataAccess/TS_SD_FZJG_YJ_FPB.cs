/*
 * Reads and writes rows of the TS_SD_FZJG_YJ_FPB table through the shared DbHelperSQL helper,
 * where each row is identified by the pair BXH and LC. The single-row methods (Exists, Add,
 * Update, Delete, GetModel) bind their values as SqlParameter objects. The list, count and paging
 * queries instead paste caller-supplied where and order-by text straight into the SQL.
 * DataRowToModel is public and turns any row with these columns into a model; GetModel uses it for
 * its first result row. DeleteAddTran replaces the rows of one BXH by queuing one delete statement
 * and then one insert per model, and hands the whole queue to DbHelperSQL.ExecuteSqlTran.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.TaxService.DataAccess
{
	/// <summary>
	/// Data access for the branch prepaid tax allocation table.
	/// </summary>
	public class TS_SD_FZJG_YJ_FPB
	{
		/// <summary>
		/// The class keeps no fields, so every call builds its own command text and parameter
		/// array, and instances can be created freely.
		/// </summary>
		public TS_SD_FZJG_YJ_FPB()
		{}
        #region	Exists and Add
        /// <summary>
        /// Gets the largest ID
        /// </summary>
        public int GetMaxId()
        {
            // Only the BXH column is passed to the helper, so LC plays no part in this value.
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_FZJG_YJ_FPB");
        }

        /// <summary>
        /// Whether the record exists
        /// </summary>
        public bool Exists(int BXH,int LC)
        {
            // The key is the pair: a row with the same BXH but another LC does not count, so
            // Exists(5, 1) is false when only (5, 2) is stored.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from TS_SD_FZJG_YJ_FPB");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            // Int parameters carry size 4 to match a four-byte int; values are assigned by index
            // below, so the index order here must match those assignments.
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
            parameters[0].Value = BXH;
            parameters[1].Value = LC;

            return DbHelperSQL.Exists(strSql.ToString(),parameters);
        }

        /// <summary>
        /// Adds one record
        /// </summary>
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_SD_FZJG_YJ_FPB model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into TS_SD_FZJG_YJ_FPB(");
            // The column list, the placeholder list on the following statement and the fifteen
            // parameters must stay in the same order; adding a column means changing all three and
            // the assignment block.
            strSql.Append("BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@YNSSDE,@ZJGFTSDSE,@ZJGCZJZFPSDSE,@FZJGFTSDSE,@NSRSBH,@FZJGMC,@SRZE,@GZZE,@ZCZE,@FPBL,@FPSE,@ZJGNSRSBH,@ZJGNSRMC)");
            // Decimal parameters are declared with size 9 and no precision or scale set here; the
            // text parameters carry lengths 50, or 100 for ZJGNSRMC.
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@YNSSDE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@NSRSBH", SqlDbType.VarChar,50),
					new SqlParameter("@FZJGMC", SqlDbType.VarChar,50),
					new SqlParameter("@SRZE", SqlDbType.Decimal,9),
					new SqlParameter("@GZZE", SqlDbType.Decimal,9),
					new SqlParameter("@ZCZE", SqlDbType.Decimal,9),
					new SqlParameter("@FPBL", SqlDbType.Decimal,9),
					new SqlParameter("@FPSE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar,50),
					new SqlParameter("@ZJGNSRMC", SqlDbType.VarChar,100)};
            // Each index must point at the parameter named for that column: parameters[1] is @LC,
            // so assigning model.BXH there would store the values in the wrong columns.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YNSSDE;
            parameters[3].Value = model.ZJGFTSDSE;
            parameters[4].Value = model.ZJGCZJZFPSDSE;
            parameters[5].Value = model.FZJGFTSDSE;
            parameters[6].Value = model.NSRSBH;
            parameters[7].Value = model.FZJGMC;
            parameters[8].Value = model.SRZE;
            parameters[9].Value = model.GZZE;
            parameters[10].Value = model.ZCZE;
            parameters[11].Value = model.FPBL;
            parameters[12].Value = model.FPSE;
            parameters[13].Value = model.ZJGNSRSBH;
            parameters[14].Value = model.ZJGNSRMC;

            // The helper's return is treated as the affected-row count; a one-row insert gives 1
            // and therefore true. Add itself does not consult Exists before inserting.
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
        #endregion  Exists and Add

        #region  Update and Delete

        /// <summary>
        /// Updates one record
        /// </summary>
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_SD_FZJG_YJ_FPB model)
        {
            // All thirteen non-key columns are overwritten from the model; BXH and LC only select
            // the row, so a key cannot be changed through Update and needs a delete followed by an
            // add.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update TS_SD_FZJG_YJ_FPB set ");
            strSql.Append("YNSSDE=@YNSSDE,");
            strSql.Append("ZJGFTSDSE=@ZJGFTSDSE,");
            strSql.Append("ZJGCZJZFPSDSE=@ZJGCZJZFPSDSE,");
            strSql.Append("FZJGFTSDSE=@FZJGFTSDSE,");
            strSql.Append("NSRSBH=@NSRSBH,");
            strSql.Append("FZJGMC=@FZJGMC,");
            strSql.Append("SRZE=@SRZE,");
            strSql.Append("GZZE=@GZZE,");
            strSql.Append("ZCZE=@ZCZE,");
            strSql.Append("FPBL=@FPBL,");
            strSql.Append("FPSE=@FPSE,");
            strSql.Append("ZJGNSRSBH=@ZJGNSRSBH,");
            strSql.Append("ZJGNSRMC=@ZJGNSRMC");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            // Unlike Add, the key parameters come last here (indices 13 and 14), so the assignment
            // index for the same column differs between the two methods.
            SqlParameter[] parameters = {
					new SqlParameter("@YNSSDE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@NSRSBH", SqlDbType.VarChar,50),
					new SqlParameter("@FZJGMC", SqlDbType.VarChar,50),
					new SqlParameter("@SRZE", SqlDbType.Decimal,9),
					new SqlParameter("@GZZE", SqlDbType.Decimal,9),
					new SqlParameter("@ZCZE", SqlDbType.Decimal,9),
					new SqlParameter("@FPBL", SqlDbType.Decimal,9),
					new SqlParameter("@FPSE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar,50),
					new SqlParameter("@ZJGNSRMC", SqlDbType.VarChar,100),
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)};
            parameters[0].Value = model.YNSSDE;
            parameters[1].Value = model.ZJGFTSDSE;
            parameters[2].Value = model.ZJGCZJZFPSDSE;
            parameters[3].Value = model.FZJGFTSDSE;
            parameters[4].Value = model.NSRSBH;
            parameters[5].Value = model.FZJGMC;
            parameters[6].Value = model.SRZE;
            parameters[7].Value = model.GZZE;
            parameters[8].Value = model.ZCZE;
            parameters[9].Value = model.FPBL;
            parameters[10].Value = model.FPSE;
            parameters[11].Value = model.ZJGNSRSBH;
            parameters[12].Value = model.ZJGNSRMC;
            parameters[13].Value = model.BXH;
            parameters[14].Value = model.LC;

            // False means no row matched the key pair; for example, updating (5, 2) when only (5,
            // 1) exists affects 0 rows and returns false.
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
        /// Deletes one record
        /// </summary>
        public bool Delete(int BXH,int LC)
        {
            
            // Removes only the row for this exact BXH and LC pair; Delete(int BXH) further down
            // clears every LC under one BXH.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from TS_SD_FZJG_YJ_FPB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
            parameters[0].Value = BXH;
            parameters[1].Value = LC;

            // Returns false when no row matched, so a second delete of the same pair returns
            // false.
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

        #endregion  Update and Delete

        #region  Query

        /// <summary>
        /// Gets one entity
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_SD_FZJG_YJ_FPB GetModel(int BXH,int LC)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ");
            strSql.Append("        BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC from TS_SD_FZJG_YJ_FPB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
            parameters[0].Value = BXH;
            parameters[1].Value = LC;

            Pelbevio.eTax.TaxService.Model.TS_SD_FZJG_YJ_FPB model=new Pelbevio.eTax.TaxService.Model.TS_SD_FZJG_YJ_FPB();
            // Only the first table of the DataSet is read, and only its first row is mapped, even
            // if more rows matched.
            DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
            if(ds.Tables[0].Rows.Count>0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                // Null signals that no row matched, so callers must check for it; DataRowToModel,
                // by contrast, always returns an object.
                return null;
            }
        }

        /// <summary>
        /// Builds an entity from a data row
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_SD_FZJG_YJ_FPB DataRowToModel(DataRow row)
        {
            // A model is created before the null check, so a null row still yields a model with
            // every field at its default.
            Pelbevio.eTax.TaxService.Model.TS_SD_FZJG_YJ_FPB model=new Pelbevio.eTax.TaxService.Model.TS_SD_FZJG_YJ_FPB();
            if (row != null)
            {
                // Each numeric column is parsed only when its text is non-empty. A database NULL
                // arrives as DBNull, whose ToString is empty, so such a column leaves the model
                // field at its default.
                if(row["BXH"]!=null && row["BXH"].ToString()!="")
                {
                    // The value goes through its string form and is parsed back, so it depends on
                    // the text the stored value produces.
                    model.BXH=int.Parse(row["BXH"].ToString());
                }
                if(row["LC"]!=null && row["LC"].ToString()!="")
                {
                    model.LC=int.Parse(row["LC"].ToString());
                }
                if(row["YNSSDE"]!=null && row["YNSSDE"].ToString()!="")
                {
                    model.YNSSDE=decimal.Parse(row["YNSSDE"].ToString());
                }
                if(row["ZJGFTSDSE"]!=null && row["ZJGFTSDSE"].ToString()!="")
                {
                    model.ZJGFTSDSE=decimal.Parse(row["ZJGFTSDSE"].ToString());
                }
                if(row["ZJGCZJZFPSDSE"]!=null && row["ZJGCZJZFPSDSE"].ToString()!="")
                {
                    model.ZJGCZJZFPSDSE=decimal.Parse(row["ZJGCZJZFPSDSE"].ToString());
                }
                if(row["FZJGFTSDSE"]!=null && row["FZJGFTSDSE"].ToString()!="")
                {
                    model.FZJGFTSDSE=decimal.Parse(row["FZJGFTSDSE"].ToString());
                }
                // Text columns are only null-checked, so a database NULL becomes an empty string
                // in the model, not null.
                if(row["NSRSBH"]!=null)
                {
                    model.NSRSBH=row["NSRSBH"].ToString();
                }
                if(row["FZJGMC"]!=null)
                {
                    model.FZJGMC=row["FZJGMC"].ToString();
                }
                if(row["SRZE"]!=null && row["SRZE"].ToString()!="")
                {
                    model.SRZE=decimal.Parse(row["SRZE"].ToString());
                }
                if(row["GZZE"]!=null && row["GZZE"].ToString()!="")
                {
                    model.GZZE=decimal.Parse(row["GZZE"].ToString());
                }
                if(row["ZCZE"]!=null && row["ZCZE"].ToString()!="")
                {
                    model.ZCZE=decimal.Parse(row["ZCZE"].ToString());
                }
                if(row["FPBL"]!=null && row["FPBL"].ToString()!="")
                {
                    // FPBL alone is read with double.Parse and then Convert.ToDecimal, while every
                    // other decimal column uses decimal.Parse.
                    model.FPBL = Convert.ToDecimal(double.Parse(row["FPBL"].ToString()));                    
                }
                if(row["FPSE"]!=null && row["FPSE"].ToString()!="")
                {
                    model.FPSE=decimal.Parse(row["FPSE"].ToString());
                }
                if(row["ZJGNSRSBH"]!=null)
                {
                    model.ZJGNSRSBH=row["ZJGNSRSBH"].ToString();
                }
                if(row["ZJGNSRMC"]!=null)
                {
                    model.ZJGNSRMC=row["ZJGNSRMC"].ToString();
                }
            }
            // Fields whose column was empty or NULL keep whatever defaults the model type gives
            // them.
            return model;
        }

        /// <summary>
        /// Gets a data list
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere must not be null, because Trim is called on it; an empty or blank string
            // returns every row.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC ");
            strSql.Append(" FROM TS_SD_FZJG_YJ_FPB ");
            if(strWhere.Trim()!="")
            {
                // The condition is appended as raw SQL after " where ", so any values in it must
                // already be written as SQL literals.
                strSql.Append(" where "+strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// Gets the first rows of data
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ");
            // Top of 0 or less omits the TOP clause and returns all matching rows; Top 10 gives
            // "select  top 10 BXH,...".
            if(Top>0)
            {
                strSql.Append(" top "+Top.ToString());
            }
            strSql.Append(" BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC ");
            strSql.Append(" FROM TS_SD_FZJG_YJ_FPB ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // "order by" is always appended, so filedOrder must be a non-empty column list, or the
            // statement ends in a bare "order by".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Gets the record count
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) FROM TS_SD_FZJG_YJ_FPB ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // A null scalar is reported as 0; any other result, such as the count from count(1),
            // goes through Convert.ToInt32.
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
        /// Gets a data list by page
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Rows are numbered by ROW_NUMBER in the inner query and filtered in the outer query,
            // because a window result cannot be filtered in the WHERE that produces it.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // The text is prefixed with "T.", so it should start with one column name: "LC asc"
            // becomes "order by T.LC asc", while in "BXH, LC" only BXH gets the prefix. An empty
            // value falls back to LC descending, and null throws on Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby );
            }
            else
            {
                strSql.Append("order by T.LC desc");
            }
            strSql.Append(")AS Row, T.*  from TS_SD_FZJG_YJ_FPB T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter applies before numbering, so the row numbers count only the matching
                // rows.
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Both bounds are inclusive and numbering starts at 1: with a page size of 10, page 2
            // is startIndex 11 and endIndex 20, which gives ten rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Deletes all records of one return
        /// </summary>
        public bool Delete(int BXH)
        {
            // Removes every row with this BXH, whatever its LC; false only means no row existed
            // for it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TS_SD_FZJG_YJ_FPB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)			};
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
        /// Deletes first, then adds, in one transaction
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_FZJG_YJ_FPB> inLst)
        {
            // The delete goes first so that the old rows of inBXH are removed before the new ones
            // are inserted. The inserts follow in list order, and an empty inLst simply clears
            // that BXH.
            List<KeyValuePair<string, object>> l = new List<KeyValuePair<string, object>>();
            l.Add(GetDeleteSql(inBXH));
            foreach (var item in inLst)
            {
                // Each insert uses the item's own BXH, not inBXH, so the list must carry the same
                // BXH for the replacement to stay within one set.
                l.Add(GetAddSql(item));
            }
            // The method returns nothing, so a caller learns of success or failure only from what
            // ExecuteSqlTran does.
            DbHelperSQL.ExecuteSqlTran(l);
        }
        /// <summary>
        /// Builds the delete statement and its parameters
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            // This builds the same delete as Delete(int BXH), but it returns the statement instead
            // of running it, so it can be queued.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TS_SD_FZJG_YJ_FPB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)			};
            parameters[0].Value = BXH;
            // The pair's key is the SQL text and its value is the SqlParameter array typed as
            // object; this is the shape passed to ExecuteSqlTran.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
        /// <summary>
        /// Builds the insert statement and its parameters
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.TaxService.Model.TS_SD_FZJG_YJ_FPB model)
        {
            // The SQL and parameter layout repeat Add exactly, so a column change must be made in
            // both places.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TS_SD_FZJG_YJ_FPB(");
            strSql.Append("BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@YNSSDE,@ZJGFTSDSE,@ZJGCZJZFPSDSE,@FZJGFTSDSE,@NSRSBH,@FZJGMC,@SRZE,@GZZE,@ZCZE,@FPBL,@FPSE,@ZJGNSRSBH,@ZJGNSRMC)");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@YNSSDE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@NSRSBH", SqlDbType.VarChar,50),
					new SqlParameter("@FZJGMC", SqlDbType.VarChar,50),
					new SqlParameter("@SRZE", SqlDbType.Decimal,9),
					new SqlParameter("@GZZE", SqlDbType.Decimal,9),
					new SqlParameter("@ZCZE", SqlDbType.Decimal,9),
					new SqlParameter("@FPBL", SqlDbType.Decimal,9),
					new SqlParameter("@FPSE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar,50),
					new SqlParameter("@ZJGNSRMC", SqlDbType.VarChar,100)};
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YNSSDE;
            parameters[3].Value = model.ZJGFTSDSE;
            parameters[4].Value = model.ZJGCZJZFPSDSE;
            parameters[5].Value = model.FZJGFTSDSE;
            parameters[6].Value = model.NSRSBH;
            parameters[7].Value = model.FZJGMC;
            parameters[8].Value = model.SRZE;
            parameters[9].Value = model.GZZE;
            parameters[10].Value = model.ZCZE;
            parameters[11].Value = model.FPBL;
            parameters[12].Value = model.FPSE;
            parameters[13].Value = model.ZJGNSRSBH;
            parameters[14].Value = model.ZJGNSRMC;
            // Nothing runs here; the statement runs only when DeleteAddTran submits the queue.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
        #endregion  Query
    }
}
