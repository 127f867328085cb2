/*
 * Reads and writes rows of the OD_SDSAN2019_A000000_4 table through the shared DbHelperSQL helper,
 * mapping each row to and from the model class of the same name. Single rows are addressed by the
 * pair BXH and LC, while the whole-group delete and the replace-in-one-call path address every row
 * sharing a BXH. Write methods build parameterised SQL and report success as "at least one row
 * affected", and reads return either a filled model or raw DataSets. DataRowToModel is the one
 * place that turns a result row into a model. The class holds no state, so calls can be made in
 * any order.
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
    ///??????OD_SDSAN2019_A000000_4
    /// </summary>
    public class OD_SDSAN2019_A000000_4
    {
        public OD_SDSAN2019_A000000_4()
        {}
        #region ???????

        /// <summary>
        /// Asks the helper for the current maximum BXH in this table; the value comes from
        /// DbHelperSQL and is returned unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "OD_SDSAN2019_A000000_4");
        }

        #endregion
        #region BasicMethod

        /// <summary>
        /// ????????????????
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
	        // Counts rows matching both key parts, so a row with the same BXH but another LC does
	        // not make this return true.
	        StringBuilder strSql=new StringBuilder();
	        strSql.Append("select count(1) from OD_SDSAN2019_A000000_4");
	        strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
        }


        /// <summary>
        /// ????????
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_4 model)
        {
	        // Inserts one row with all fifteen columns; the caller supplies both BXH and LC,
	        // because nothing here generates a key.
	        StringBuilder strSql=new StringBuilder();
	        strSql.Append("insert into OD_SDSAN2019_A000000_4(");
	        strSql.Append("BXH,LC,GDMC,ZJZL,ZJZLDM,ZJHM,TZBL,DRFPDGXHLDSYJE,GJZCDZ,GJZCDZDM,BY1,BY2,BY3,BY4,BY5)");
	        strSql.Append(" values (");
	        strSql.Append("@BXH,@LC,@GDMC,@ZJZL,@ZJZLDM,@ZJHM,@TZBL,@DRFPDGXHLDSYJE,@GJZCDZ,@GJZCDZDM,@BY1,@BY2,@BY3,@BY4,@BY5)");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@GDMC", SqlDbType.VarChar,300),
					new SqlParameter("@ZJZL", SqlDbType.VarChar,200),
					new SqlParameter("@ZJZLDM", SqlDbType.VarChar,100),
					new SqlParameter("@ZJHM", SqlDbType.VarChar,100),
					new SqlParameter("@TZBL", SqlDbType.Decimal,9),
					new SqlParameter("@DRFPDGXHLDSYJE", SqlDbType.Decimal,9),
					new SqlParameter("@GJZCDZ", SqlDbType.VarChar,200),
					new SqlParameter("@GJZCDZDM", SqlDbType.VarChar,50),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100),
					new SqlParameter("@BY4", SqlDbType.VarChar,100),
					new SqlParameter("@BY5", SqlDbType.VarChar,100)};
			// Each index must line up with the parameter declared at the same position in the
			// array above, so adding a column means editing the column list, the placeholder list,
			// the array and these assignments together.
			parameters[0].Value = model.BXH;
			parameters[1].Value = model.LC;
			parameters[2].Value = model.GDMC;
			parameters[3].Value = model.ZJZL;
			parameters[4].Value = model.ZJZLDM;
			parameters[5].Value = model.ZJHM;
			parameters[6].Value = model.TZBL;
			parameters[7].Value = model.DRFPDGXHLDSYJE;
			parameters[8].Value = model.GJZCDZ;
			parameters[9].Value = model.GJZCDZDM;
			parameters[10].Value = model.BY1;
			parameters[11].Value = model.BY2;
			parameters[12].Value = model.BY3;
			parameters[13].Value = model.BY4;
			parameters[14].Value = model.BY5;

            // Success means the insert reported at least one affected row; a failing statement is
            // not caught here and reaches the caller from the helper.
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
        /// ??????
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_4 model)
        {
	        // Rewrites every non-key column of the row matching BXH and LC; the key columns appear
	        // only in the where clause, so this cannot move a row to another key.
	        StringBuilder strSql=new StringBuilder();
	        strSql.Append("update OD_SDSAN2019_A000000_4 set ");
	        strSql.Append("GDMC=@GDMC,");
	        strSql.Append("ZJZL=@ZJZL,");
	        strSql.Append("ZJZLDM=@ZJZLDM,");
	        strSql.Append("ZJHM=@ZJHM,");
	        strSql.Append("TZBL=@TZBL,");
	        strSql.Append("DRFPDGXHLDSYJE=@DRFPDGXHLDSYJE,");
	        strSql.Append("GJZCDZ=@GJZCDZ,");
	        strSql.Append("GJZCDZDM=@GJZCDZDM,");
	        strSql.Append("BY1=@BY1,");
	        strSql.Append("BY2=@BY2,");
	        strSql.Append("BY3=@BY3,");
	        strSql.Append("BY4=@BY4,");
	        strSql.Append("BY5=@BY5");
	        strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@GDMC", SqlDbType.VarChar,300),
					new SqlParameter("@ZJZL", SqlDbType.VarChar,200),
					new SqlParameter("@ZJZLDM", SqlDbType.VarChar,100),
					new SqlParameter("@ZJHM", SqlDbType.VarChar,100),
					new SqlParameter("@TZBL", SqlDbType.Decimal,9),
					new SqlParameter("@DRFPDGXHLDSYJE", SqlDbType.Decimal,9),
					new SqlParameter("@GJZCDZ", SqlDbType.VarChar,200),
					new SqlParameter("@GJZCDZDM", SqlDbType.VarChar,50),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100),
					new SqlParameter("@BY4", SqlDbType.VarChar,100),
					new SqlParameter("@BY5", SqlDbType.VarChar,100),
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)};
			// Here the key parameters come last, at indexes 13 and 14, unlike Add where they come
			// first, so the index mapping differs between the two methods.
			parameters[0].Value = model.GDMC;
			parameters[1].Value = model.ZJZL;
			parameters[2].Value = model.ZJZLDM;
			parameters[3].Value = model.ZJHM;
			parameters[4].Value = model.TZBL;
			parameters[5].Value = model.DRFPDGXHLDSYJE;
			parameters[6].Value = model.GJZCDZ;
			parameters[7].Value = model.GJZCDZDM;
			parameters[8].Value = model.BY1;
			parameters[9].Value = model.BY2;
			parameters[10].Value = model.BY3;
			parameters[11].Value = model.BY4;
			parameters[12].Value = model.BY5;
			parameters[13].Value = model.BXH;
			parameters[14].Value = model.LC;

            // Returns false when no row has this BXH and LC, so an update on a missing row does
            // not insert it.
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
        /// ?????
        /// </summary>
        public bool Delete(int BXH,int LC)
        {
			// Removes at most the rows matching both key parts; compare Delete(int BXH), which
			// removes every row with that BXH whatever its LC.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OD_SDSAN2019_A000000_4 ");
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
        /// ????????
        /// </summary>
        public  Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_4 GetModel(int BXH,int LC)
        {
	        // Fetches a single row by the full key and maps it through DataRowToModel.
	        StringBuilder strSql=new StringBuilder();
	        strSql.Append("select  top 1 BXH,LC,GDMC,ZJZL,ZJZLDM,ZJHM,TZBL,DRFPDGXHLDSYJE,GJZCDZ,GJZCDZDM,BY1,BY2,BY3,BY4,BY5 from OD_SDSAN2019_A000000_4 ");
	        strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_4 model=new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_4();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// An empty result gives null rather than an empty model, so callers must check for
			// null before using the return value.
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
        /// ???????
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_4 DataRowToModel(DataRow row)
        {
        	// Copies a result row into a new model; a null row yields a model with every property
        	// at its default value.
        	Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_4 model=new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_4();
			if (row != null)
			{
				// A database NULL arrives as DBNull, whose ToString is the empty string, so this
				// check skips NULLs and leaves the int at its default instead of letting int.Parse
				// fail on "".
				if(row["BXH"]!=null && row["BXH"].ToString()!="")
				{
					model.BXH = int.Parse(row["BXH"].ToString());
				}
				if(row["LC"]!=null && row["LC"].ToString()!="")
				{
					model.LC = int.Parse(row["LC"].ToString());
				}
				// Text columns need no empty check, so a NULL GDMC becomes the empty string rather
				// than null in the model.
				if(row["GDMC"]!=null)
				{
					model.GDMC = row["GDMC"].ToString();
				}
				if(row["ZJZL"]!=null)
				{
					model.ZJZL = row["ZJZL"].ToString();
				}
				if(row["ZJZLDM"]!=null)
				{
					model.ZJZLDM = row["ZJZLDM"].ToString();
				}
				if(row["ZJHM"]!=null)
				{
					model.ZJHM = row["ZJHM"].ToString();
				}
				// The same empty-string guard protects decimal.Parse, so a NULL TZBL leaves the
				// model's default value in place.
				if(row["TZBL"]!=null && row["TZBL"].ToString()!="")
				{
					model.TZBL =decimal.Parse(row["TZBL"].ToString());
				}
				if(row["DRFPDGXHLDSYJE"]!=null && row["DRFPDGXHLDSYJE"].ToString()!="")
				{
					model.DRFPDGXHLDSYJE =decimal.Parse(row["DRFPDGXHLDSYJE"].ToString());
				}
				if(row["GJZCDZ"]!=null)
				{
					model.GJZCDZ = row["GJZCDZ"].ToString();
				}
				if(row["GJZCDZDM"]!=null)
				{
					model.GJZCDZDM = row["GJZCDZDM"].ToString();
				}
				if(row["BY1"]!=null)
				{
					model.BY1 = row["BY1"].ToString();
				}
				if(row["BY2"]!=null)
				{
					model.BY2 = row["BY2"].ToString();
				}
				if(row["BY3"]!=null)
				{
					model.BY3 = row["BY3"].ToString();
				}
				if(row["BY4"]!=null)
				{
					model.BY4 = row["BY4"].ToString();
				}
				if(row["BY5"]!=null)
				{
					model.BY5 = row["BY5"].ToString();
				}
			}
			// Every column named here must exist in the row; GetListByPage results also carry an
			// extra Row column, which this method ignores.
			return model;
        }

        /// <summary>
        /// ????????????
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns all columns for the rows matching strWhere, with no ordering; an empty or
            // whitespace-only strWhere returns the whole table.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select BXH,LC,GDMC,ZJZL,ZJZLDM,ZJHM,TZBL,DRFPDGXHLDSYJE,GJZCDZ,GJZCDZDM,BY1,BY2,BY3,BY4,BY5 ");
            strSql.Append(" FROM OD_SDSAN2019_A000000_4 ");
            // strWhere must not be null, because Trim is called on it before anything else.
            if(strWhere.Trim()!="")
            {
                // The condition text is appended as written, so it must be valid SQL over the
                // unaliased table columns, for example "BXH=5".
                strSql.Append(" where "+strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// ???????????
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
            // Like the plain GetList, but with an optional row limit and a required sort order.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ");
            // Top of zero or less adds no top clause, so every matching row is returned.
            if(Top>0)
            {
                strSql.Append(" top "+Top.ToString());
            }
            strSql.Append(" BXH,LC,GDMC,ZJZL,ZJZLDM,ZJHM,TZBL,DRFPDGXHLDSYJE,GJZCDZ,GJZCDZDM,BY1,BY2,BY3,BY4,BY5 ");
            strSql.Append(" FROM OD_SDSAN2019_A000000_4 ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // The order by clause is always emitted, so filedOrder must be a non-empty sort
            // expression such as "LC desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// ?????????
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
			// Counts the rows matching strWhere, or every row when it is blank.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OD_SDSAN2019_A000000_4 ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperSQL.GetSingle(strSql.ToString());
			// A null scalar from the helper is reported as zero rows; any other value is converted
			// with Convert.ToInt32.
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
        /// ???????????
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers the filtered rows with ROW_NUMBER in the subquery, then the outer query
            // keeps an inclusive window of those numbers.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with "T.", so it must start with a column name: "BXH desc"
            // becomes "order by T.BXH desc"; a blank value falls back to descending LC.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby );
            }
            else
            {
                strSql.Append("order by T.LC desc");
            }
            strSql.Append(")AS Row, T.*  from OD_SDSAN2019_A000000_4 T ");
            // The filter sits inside the subquery, so numbering runs over matching rows only and
            // page boundaries do not count rows the filter removed.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Row numbers start at 1 and between includes both ends, so startIndex 11 and endIndex
            // 20 return rows 11 to 20, ten rows in total, which is the second page of ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// ?????
        /// </summary>
        public bool Delete(int BXH)
        {
            // Removes every row whose BXH matches, across all LC values; returns false when there
            // were none.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2019_A000000_4 ");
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

        #region ?????
        /// <summary>
        /// Replaces the rows of one BXH with the given list by sending a single delete followed by
        /// one insert per model to ExecuteSqlTran.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_4> inLst)
        {
            // Each entry pairs an SQL text with its SqlParameter array, boxed as object, which is
            // the shape ExecuteSqlTran takes.
            List<KeyValuePair<string, object>> updateList = new List<KeyValuePair<string, object>>();

            //????
            updateList.Add(GetDeleteSql(inBXH));

            //????
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_4 model in inLst)
            {
                // Inserts are queued after the delete; in the reverse order, newly inserted rows
                // with BXH equal to inBXH would be removed again. An empty inLst leaves only the
                // delete, which clears that BXH.
                updateList.Add(GetAddSql(model));
            }

            // Models whose BXH differs from inBXH are still inserted, and rows they collide with
            // are not removed first.
            DbHelperSQL.ExecuteSqlTran(updateList);
        }

        /// <summary>
        /// ????Sql???
        /// </summary>
        /// <param name="BXH"></param>
        /// <returns></returns>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            // Builds the same statement as Delete(int BXH), but returns it for batching instead of
            // running it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2019_A000000_4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)			};
            parameters[0].Value = BXH;

            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }


        /// <summary>
        /// ????
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2019_A000000_4 model)
        {
            // Builds the same insert as Add but returns it unexecuted; keep its columns and
            // parameter indexes in step with Add.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2019_A000000_4(");
            strSql.Append("BXH,LC,GDMC,ZJZL,ZJZLDM,ZJHM,TZBL,DRFPDGXHLDSYJE,GJZCDZ,GJZCDZDM,BY1,BY2,BY3,BY4,BY5)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@GDMC,@ZJZL,@ZJZLDM,@ZJHM,@TZBL,@DRFPDGXHLDSYJE,@GJZCDZ,@GJZCDZDM,@BY1,@BY2,@BY3,@BY4,@BY5)");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@GDMC", SqlDbType.VarChar,300),
					new SqlParameter("@ZJZL", SqlDbType.VarChar,200),
					new SqlParameter("@ZJZLDM", SqlDbType.VarChar,100),
					new SqlParameter("@ZJHM", SqlDbType.VarChar,100),
					new SqlParameter("@TZBL", SqlDbType.Decimal,9),
					new SqlParameter("@DRFPDGXHLDSYJE", SqlDbType.Decimal,9),
					new SqlParameter("@GJZCDZ", SqlDbType.VarChar,200),
					new SqlParameter("@GJZCDZDM", SqlDbType.VarChar,50),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100),
					new SqlParameter("@BY4", SqlDbType.VarChar,100),
					new SqlParameter("@BY5", SqlDbType.VarChar,100)};
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.GDMC;
            parameters[3].Value = model.ZJZL;
            parameters[4].Value = model.ZJZLDM;
            parameters[5].Value = model.ZJHM;
            parameters[6].Value = model.TZBL;
            parameters[7].Value = model.DRFPDGXHLDSYJE;
            parameters[8].Value = model.GJZCDZ;
            parameters[9].Value = model.GJZCDZDM;
            parameters[10].Value = model.BY1;
            parameters[11].Value = model.BY2;
            parameters[12].Value = model.BY3;
            parameters[13].Value = model.BY4;
            parameters[14].Value = model.BY5;

            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
        #endregion
        #endregion  BasicMethod
    }
}
