/*
 * Reads and writes rows of the TS_SD_A_N_107014 table, where each row is identified by the pair
 * BXH and LC. It builds SQL text and hands it, with SqlParameter arrays, to DbHelperSQL. Writes go
 * through Add, Update and the two Delete overloads, or through DeleteAddTran, which batches a
 * delete of every row under one BXH with one insert per model. GetModel turns the first matching
 * DataRow into a model through DataRowToModel, while the list queries return raw DataSets with
 * caller-supplied filter and order text spliced into the SQL. The class keeps no fields, so its
 * methods can be called in any order.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// Add, GetAddSql and Update each repeat the same 21 columns in three places: the column list,
    /// the parameter array and the index-based value assignments. A column added or moved in one of
    /// these must be changed in all three, in the same position.
    /// </summary>
    public class TS_SD_A_N_107014
    {
        /// <summary>
        /// Inserts all 21 columns, including both key columns, and returns true when
        /// DbHelperSQL.ExecuteSql reports a count above zero.
        /// </summary>
        public bool Add(Model.TS_SD_A_N_107014 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_A_N_107014(");
            builder.Append("BXH,LC,YFXM,YFHDZJXF,ZJCSYFHD,ZMYYYFHD,ZMYYYFTXF,ZJSY,YFCGLZ,KTKFJS,SJZDZL,NDYFFY,JZWBZS,KJJKC,JRBNSY,JRBNYFKC,BNWXZCJE,BNJJTXE,YQBNJJTXE,WXZCBN,BNHJ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@YFXM,@YFHDZJXF,@ZJCSYFHD,@ZMYYYFHD,@ZMYYYFTXF,@ZJSY,@YFCGLZ,@KTKFJS,@SJZDZL,@NDYFFY,@JZWBZS,@KJJKC,@JRBNSY,@JRBNYFKC,@BNWXZCJE,@BNJJTXE,@YQBNJJTXE,@WXZCBN,@BNHJ)");
            // Each parameter's position in this array is the index used by the assignments below.
            // For example, @BNWXZCJE is the 17th entry, so it is filled through index 0x10 (16).
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YFXM", SqlDbType.NChar, 10), new SqlParameter("@YFHDZJXF", SqlDbType.Decimal, 9), new SqlParameter("@ZJCSYFHD", SqlDbType.Decimal, 9), new SqlParameter("@ZMYYYFHD", SqlDbType.Decimal, 9), new SqlParameter("@ZMYYYFTXF", SqlDbType.Decimal, 9), new SqlParameter("@ZJSY", SqlDbType.Decimal, 9), new SqlParameter("@YFCGLZ", SqlDbType.Decimal, 9), new SqlParameter("@KTKFJS", SqlDbType.Decimal, 9), new SqlParameter("@SJZDZL", SqlDbType.Decimal, 9), new SqlParameter("@NDYFFY", SqlDbType.Decimal, 9), new SqlParameter("@JZWBZS", SqlDbType.Decimal, 9), new SqlParameter("@KJJKC", SqlDbType.Decimal, 9), new SqlParameter("@JRBNSY", SqlDbType.Decimal, 9), 
                new SqlParameter("@JRBNYFKC", SqlDbType.Decimal, 9), new SqlParameter("@BNWXZCJE", SqlDbType.Decimal, 9), new SqlParameter("@BNJJTXE", SqlDbType.Decimal, 9), new SqlParameter("@YQBNJJTXE", SqlDbType.Decimal, 9), new SqlParameter("@WXZCBN", SqlDbType.Decimal, 9), new SqlParameter("@BNHJ", SqlDbType.Decimal, 9)
             };
            // The values are bound by array index, not by parameter name. Reordering the array
            // without reordering these lines would put values into the wrong columns.
            parameterValues[0].Value = model.BXH;
            parameterValues[1].Value = model.LC;
            parameterValues[2].Value = model.YFXM;
            parameterValues[3].Value = model.YFHDZJXF;
            parameterValues[4].Value = model.ZJCSYFHD;
            parameterValues[5].Value = model.ZMYYYFHD;
            parameterValues[6].Value = model.ZMYYYFTXF;
            parameterValues[7].Value = model.ZJSY;
            parameterValues[8].Value = model.YFCGLZ;
            parameterValues[9].Value = model.KTKFJS;
            parameterValues[10].Value = model.SJZDZL;
            parameterValues[11].Value = model.NDYFFY;
            parameterValues[12].Value = model.JZWBZS;
            parameterValues[13].Value = model.KJJKC;
            parameterValues[14].Value = model.JRBNSY;
            parameterValues[15].Value = model.JRBNYFKC;
            parameterValues[0x10].Value = model.BNWXZCJE;
            parameterValues[0x11].Value = model.BNJJTXE;
            parameterValues[0x12].Value = model.YQBNJJTXE;
            parameterValues[0x13].Value = model.WXZCBN;
            parameterValues[20].Value = model.BNHJ;
            // ExecuteSql is given the SQL text and the parameters, and the result is reduced to a
            // bool by comparing the returned count with zero.
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues) > 0);
        }

        /// <summary>
        /// Filters on BXH alone, so every row sharing that BXH is removed, whatever its LC. It
        /// returns true if the reported count is above zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_A_N_107014 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues) > 0);
        }

        /// <summary>
        /// Filters on both key columns, so at most the single row with that BXH and LC is targeted.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_A_N_107014 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            parameterValues[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues) > 0);
        }

        /// <summary>
        /// Replaces every row under inBXH with the rows in inLst by collecting SQL and parameter
        /// pairs and passing them to DbHelperSQL.ExecuteSqlTran in one call. The BXH values inside
        /// inLst are not checked against inBXH. An empty inLst leaves a batch holding only the
        /// delete, which clears the rows for that BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_A_N_107014> inLst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete goes first in the batch. If it ran after the inserts, it would also
            // remove the rows just inserted whenever their BXH equals inBXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Model.TS_SD_A_N_107014 item in inLst)
            {
                cmdList.Add(this.GetAddSql(item));
            }
            // Nothing is returned, so the caller learns of a failure only through whatever
            // ExecuteSqlTran raises.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Builds a count(1) query on both key columns and leaves the true or false decision to
        /// DbHelperSQL.Exists.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from TS_SD_A_N_107014");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            parameterValues[1].Value = LC;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Builds the same insert as Add but does not run it. It returns the SQL text as the key
        /// and the SqlParameter array, typed as object, as the value, which is the pair shape
        /// ExecuteSqlTran receives.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_A_N_107014 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_A_N_107014(");
            builder.Append("BXH,LC,YFXM,YFHDZJXF,ZJCSYFHD,ZMYYYFHD,ZMYYYFTXF,ZJSY,YFCGLZ,KTKFJS,SJZDZL,NDYFFY,JZWBZS,KJJKC,JRBNSY,JRBNYFKC,BNWXZCJE,BNJJTXE,YQBNJJTXE,WXZCBN,BNHJ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@YFXM,@YFHDZJXF,@ZJCSYFHD,@ZMYYYFHD,@ZMYYYFTXF,@ZJSY,@YFCGLZ,@KTKFJS,@SJZDZL,@NDYFFY,@JZWBZS,@KJJKC,@JRBNSY,@JRBNYFKC,@BNWXZCJE,@BNJJTXE,@YQBNJJTXE,@WXZCBN,@BNHJ)");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YFXM", SqlDbType.NChar, 10), new SqlParameter("@YFHDZJXF", SqlDbType.Decimal, 9), new SqlParameter("@ZJCSYFHD", SqlDbType.Decimal, 9), new SqlParameter("@ZMYYYFHD", SqlDbType.Decimal, 9), new SqlParameter("@ZMYYYFTXF", SqlDbType.Decimal, 9), new SqlParameter("@ZJSY", SqlDbType.Decimal, 9), new SqlParameter("@YFCGLZ", SqlDbType.Decimal, 9), new SqlParameter("@KTKFJS", SqlDbType.Decimal, 9), new SqlParameter("@SJZDZL", SqlDbType.Decimal, 9), new SqlParameter("@NDYFFY", SqlDbType.Decimal, 9), new SqlParameter("@JZWBZS", SqlDbType.Decimal, 9), new SqlParameter("@KJJKC", SqlDbType.Decimal, 9), new SqlParameter("@JRBNSY", SqlDbType.Decimal, 9), 
                new SqlParameter("@JRBNYFKC", SqlDbType.Decimal, 9), new SqlParameter("@BNWXZCJE", SqlDbType.Decimal, 9), new SqlParameter("@BNJJTXE", SqlDbType.Decimal, 9), new SqlParameter("@YQBNJJTXE", SqlDbType.Decimal, 9), new SqlParameter("@WXZCBN", SqlDbType.Decimal, 9), new SqlParameter("@BNHJ", SqlDbType.Decimal, 9)
             };
            parameterValues[0].Value = model.BXH;
            parameterValues[1].Value = model.LC;
            parameterValues[2].Value = model.YFXM;
            parameterValues[3].Value = model.YFHDZJXF;
            parameterValues[4].Value = model.ZJCSYFHD;
            parameterValues[5].Value = model.ZMYYYFHD;
            parameterValues[6].Value = model.ZMYYYFTXF;
            parameterValues[7].Value = model.ZJSY;
            parameterValues[8].Value = model.YFCGLZ;
            parameterValues[9].Value = model.KTKFJS;
            parameterValues[10].Value = model.SJZDZL;
            parameterValues[11].Value = model.NDYFFY;
            parameterValues[12].Value = model.JZWBZS;
            parameterValues[13].Value = model.KJJKC;
            parameterValues[14].Value = model.JRBNSY;
            parameterValues[15].Value = model.JRBNYFKC;
            parameterValues[0x10].Value = model.BNWXZCJE;
            parameterValues[0x11].Value = model.BNJJTXE;
            parameterValues[0x12].Value = model.YQBNJJTXE;
            parameterValues[0x13].Value = model.WXZCBN;
            parameterValues[20].Value = model.BNHJ;
            // The parameter array is stored as an object, so whatever reads this pair has to treat
            // the value as SqlParameter[].
            return new KeyValuePair<string, object>(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Returns the same statement as Delete(int BXH) as an unexecuted pair for use in
        /// DeleteAddTran's batch.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_A_N_107014 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            return new KeyValuePair<string, object>(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Looks up a single row by the full key BXH and LC and returns it as a model, or null when
        /// no row matches.
        /// </summary>
        public Model.TS_SD_A_N_107014 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select        BXH,LC,YFXM,YFHDZJXF,ZJCSYFHD,ZMYYYFHD,ZMYYYFTXF,ZJSY,YFCGLZ,KTKFJS,SJZDZL,NDYFFY,JZWBZS,KJJKC,JRBNSY,JRBNYFKC,BNWXZCJE,BNJJTXE,YQBNJJTXE,WXZCBN,BNHJ from TS_SD_A_N_107014 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            parameterValues[1].Value = LC;
            Model.TS_SD_A_N_107014 model = new Model.TS_SD_A_N_107014();
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValues);
            // Only the first row of the first table is used. With both key columns in the filter,
            // more than one row would be returned only if duplicate keys exist.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            // A missing row gives null here, whereas DataRowToModel never returns null.
            return null;
        }

        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_A_N_107014");
        }

        /// <summary>
        /// Copies each column of the row into a new model by turning the cell into text and parsing
        /// that text. A null row gives back a model holding only default values.
        /// </summary>
        public Model.TS_SD_A_N_107014 DataRowToModel(DataRow row)
        {
            Model.TS_SD_A_N_107014 model = new Model.TS_SD_A_N_107014();
            if (row != null)
            {
                // A database NULL arrives as DBNull, and its ToString() is an empty string. Such
                // cells are skipped, so the model property keeps its default value, for example 0
                // for a numeric property.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Unlike the numeric columns, YFXM has no empty-string check, so a NULL cell
                // becomes an empty string rather than leaving the property unset.
                if (row["YFXM"] != null)
                {
                    model.YFXM = row["YFXM"].ToString();
                }
                // Each decimal is rebuilt with decimal.Parse from its ToString() text. Both calls
                // use the current culture, so the value round-trips within a single culture.
                if ((row["YFHDZJXF"] != null) && (row["YFHDZJXF"].ToString() != ""))
                {
                    model.YFHDZJXF = decimal.Parse(row["YFHDZJXF"].ToString());
                }
                if ((row["ZJCSYFHD"] != null) && (row["ZJCSYFHD"].ToString() != ""))
                {
                    model.ZJCSYFHD = decimal.Parse(row["ZJCSYFHD"].ToString());
                }
                if ((row["ZMYYYFHD"] != null) && (row["ZMYYYFHD"].ToString() != ""))
                {
                    model.ZMYYYFHD = decimal.Parse(row["ZMYYYFHD"].ToString());
                }
                if ((row["ZMYYYFTXF"] != null) && (row["ZMYYYFTXF"].ToString() != ""))
                {
                    model.ZMYYYFTXF = decimal.Parse(row["ZMYYYFTXF"].ToString());
                }
                if ((row["ZJSY"] != null) && (row["ZJSY"].ToString() != ""))
                {
                    model.ZJSY = decimal.Parse(row["ZJSY"].ToString());
                }
                if ((row["YFCGLZ"] != null) && (row["YFCGLZ"].ToString() != ""))
                {
                    model.YFCGLZ = decimal.Parse(row["YFCGLZ"].ToString());
                }
                if ((row["KTKFJS"] != null) && (row["KTKFJS"].ToString() != ""))
                {
                    model.KTKFJS = decimal.Parse(row["KTKFJS"].ToString());
                }
                if ((row["SJZDZL"] != null) && (row["SJZDZL"].ToString() != ""))
                {
                    model.SJZDZL = decimal.Parse(row["SJZDZL"].ToString());
                }
                if ((row["NDYFFY"] != null) && (row["NDYFFY"].ToString() != ""))
                {
                    model.NDYFFY = decimal.Parse(row["NDYFFY"].ToString());
                }
                if ((row["JZWBZS"] != null) && (row["JZWBZS"].ToString() != ""))
                {
                    model.JZWBZS = decimal.Parse(row["JZWBZS"].ToString());
                }
                if ((row["KJJKC"] != null) && (row["KJJKC"].ToString() != ""))
                {
                    model.KJJKC = decimal.Parse(row["KJJKC"].ToString());
                }
                if ((row["JRBNSY"] != null) && (row["JRBNSY"].ToString() != ""))
                {
                    model.JRBNSY = decimal.Parse(row["JRBNSY"].ToString());
                }
                if ((row["JRBNYFKC"] != null) && (row["JRBNYFKC"].ToString() != ""))
                {
                    model.JRBNYFKC = decimal.Parse(row["JRBNYFKC"].ToString());
                }
                if ((row["BNWXZCJE"] != null) && (row["BNWXZCJE"].ToString() != ""))
                {
                    model.BNWXZCJE = decimal.Parse(row["BNWXZCJE"].ToString());
                }
                if ((row["BNJJTXE"] != null) && (row["BNJJTXE"].ToString() != ""))
                {
                    model.BNJJTXE = decimal.Parse(row["BNJJTXE"].ToString());
                }
                if ((row["YQBNJJTXE"] != null) && (row["YQBNJJTXE"].ToString() != ""))
                {
                    model.YQBNJJTXE = decimal.Parse(row["YQBNJJTXE"].ToString());
                }
                if ((row["WXZCBN"] != null) && (row["WXZCBN"].ToString() != ""))
                {
                    model.WXZCBN = decimal.Parse(row["WXZCBN"].ToString());
                }
                if ((row["BNHJ"] != null) && (row["BNHJ"].ToString() != ""))
                {
                    model.BNHJ = decimal.Parse(row["BNHJ"].ToString());
                }
            }
            // The row must contain every column that is read above. Indexing a DataRow by a column
            // name it lacks throws, so a row from a query that selects fewer columns cannot be
            // mapped.
            return model;
        }

        /// <summary>
        /// Returns every column for the rows matching strWhere. The filter text is appended after
        /// the where keyword exactly as given.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,YFXM,YFHDZJXF,ZJCSYFHD,ZMYYYFHD,ZMYYYFTXF,ZJSY,YFCGLZ,KTKFJS,SJZDZL,NDYFFY,JZWBZS,KJJKC,JRBNSY,JRBNYFKC,BNWXZCJE,BNJJTXE,YQBNJJTXE,WXZCBN,BNHJ ");
            builder.Append(" FROM TS_SD_A_N_107014 ");
            // strWhere must not be null, because Trim is called on it. An empty or whitespace-only
            // value omits the where clause and returns all rows.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Like GetList(string), but it can limit the number of rows and always sorts them.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            // A Top of zero or less adds no top clause, so every matching row is returned.
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" BXH,LC,YFXM,YFHDZJXF,ZJCSYFHD,ZMYYYFHD,ZMYYYFTXF,ZJSY,YFCGLZ,KTKFJS,SJZDZL,NDYFFY,JZWBZS,KJJKC,JRBNSY,JRBNYFKC,BNWXZCJE,BNJJTXE,YQBNJJTXE,WXZCBN,BNHJ ");
            builder.Append(" FROM TS_SD_A_N_107014 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // The order by keyword is always emitted, so filedOrder has to name at least one
            // column for the SQL to be complete.
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Returns one page of rows, numbered from 1 by ROW_NUMBER in the chosen order and kept
        /// when the number lies between startIndex and endIndex, both ends included. For example,
        /// the second page of 10 rows uses startIndex 11 and endIndex 20. Each result row also
        /// carries the extra Row column.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // The text is prefixed with the alias T., so only the first column named in orderby is
            // qualified. An empty or whitespace-only orderby falls back to LC descending, but a
            // null orderby throws when Trim is called.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.LC desc");
            }
            // T.* selects every table column, so the result's columns follow the table definition
            // rather than the fixed list used by GetList.
            builder.Append(")AS Row, T.*  from TS_SD_A_N_107014 T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The bounds are formatted straight into the text as integers, so startIndex and
            // endIndex are not parameters.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts the rows matching strWhere, using the same empty-filter rule as GetList.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM TS_SD_A_N_107014 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            // A null result from GetSingle is reported as 0, and any other value is converted with
            // Convert.ToInt32.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Overwrites every non-key column of the row identified by BXH and LC. BXH and LC appear
        /// only in the where clause, so they are never changed here. It returns true when the
        /// reported count is above zero.
        /// </summary>
        public bool Update(Model.TS_SD_A_N_107014 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_SD_A_N_107014 set ");
            builder.Append("YFXM=@YFXM,");
            builder.Append("YFHDZJXF=@YFHDZJXF,");
            builder.Append("ZJCSYFHD=@ZJCSYFHD,");
            builder.Append("ZMYYYFHD=@ZMYYYFHD,");
            builder.Append("ZMYYYFTXF=@ZMYYYFTXF,");
            builder.Append("ZJSY=@ZJSY,");
            builder.Append("YFCGLZ=@YFCGLZ,");
            builder.Append("KTKFJS=@KTKFJS,");
            builder.Append("SJZDZL=@SJZDZL,");
            builder.Append("NDYFFY=@NDYFFY,");
            builder.Append("JZWBZS=@JZWBZS,");
            builder.Append("KJJKC=@KJJKC,");
            builder.Append("JRBNSY=@JRBNSY,");
            builder.Append("JRBNYFKC=@JRBNYFKC,");
            builder.Append("BNWXZCJE=@BNWXZCJE,");
            builder.Append("BNJJTXE=@BNJJTXE,");
            builder.Append("YQBNJJTXE=@YQBNJJTXE,");
            builder.Append("WXZCBN=@WXZCBN,");
            builder.Append("BNHJ=@BNHJ");
            // When no row has this key, nothing is updated, and the method returns false as long
            // as ExecuteSql reports a count of 0.
            builder.Append(" where BXH=@BXH and LC=@LC ");
            // Here the key parameters come last, at indices 0x13 (19) and 20, unlike in Add where
            // they come first. The index assignments below follow this order and not Add's.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@YFXM", SqlDbType.NChar, 10), new SqlParameter("@YFHDZJXF", SqlDbType.Decimal, 9), new SqlParameter("@ZJCSYFHD", SqlDbType.Decimal, 9), new SqlParameter("@ZMYYYFHD", SqlDbType.Decimal, 9), new SqlParameter("@ZMYYYFTXF", SqlDbType.Decimal, 9), new SqlParameter("@ZJSY", SqlDbType.Decimal, 9), new SqlParameter("@YFCGLZ", SqlDbType.Decimal, 9), new SqlParameter("@KTKFJS", SqlDbType.Decimal, 9), new SqlParameter("@SJZDZL", SqlDbType.Decimal, 9), new SqlParameter("@NDYFFY", SqlDbType.Decimal, 9), new SqlParameter("@JZWBZS", SqlDbType.Decimal, 9), new SqlParameter("@KJJKC", SqlDbType.Decimal, 9), new SqlParameter("@JRBNSY", SqlDbType.Decimal, 9), new SqlParameter("@JRBNYFKC", SqlDbType.Decimal, 9), 
                new SqlParameter("@BNWXZCJE", SqlDbType.Decimal, 9), new SqlParameter("@BNJJTXE", SqlDbType.Decimal, 9), new SqlParameter("@YQBNJJTXE", SqlDbType.Decimal, 9), new SqlParameter("@WXZCBN", SqlDbType.Decimal, 9), new SqlParameter("@BNHJ", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4)
             };
            parameterValues[0].Value = model.YFXM;
            parameterValues[1].Value = model.YFHDZJXF;
            parameterValues[2].Value = model.ZJCSYFHD;
            parameterValues[3].Value = model.ZMYYYFHD;
            parameterValues[4].Value = model.ZMYYYFTXF;
            parameterValues[5].Value = model.ZJSY;
            parameterValues[6].Value = model.YFCGLZ;
            parameterValues[7].Value = model.KTKFJS;
            parameterValues[8].Value = model.SJZDZL;
            parameterValues[9].Value = model.NDYFFY;
            parameterValues[10].Value = model.JZWBZS;
            parameterValues[11].Value = model.KJJKC;
            parameterValues[12].Value = model.JRBNSY;
            parameterValues[13].Value = model.JRBNYFKC;
            parameterValues[14].Value = model.BNWXZCJE;
            parameterValues[15].Value = model.BNJJTXE;
            parameterValues[0x10].Value = model.YQBNJJTXE;
            parameterValues[0x11].Value = model.WXZCBN;
            parameterValues[0x12].Value = model.BNHJ;
            // The model's BXH and LC only choose which row to update and are not written back.
            parameterValues[0x13].Value = model.BXH;
            parameterValues[20].Value = model.LC;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues) > 0);
        }
    }
}
