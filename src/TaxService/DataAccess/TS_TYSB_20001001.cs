/*
 * Reads and writes rows of table TS_TYSB_20002001 through the model type TS_TYSB_20001001. Each
 * row is keyed by bxh and lc and holds four text fields and nine decimal amounts. Exists, Add,
 * Update, Delete and GetModel each work on one row by that key pair, and GetModel maps its row
 * with DataRowToModel. GetList, GetRecordCount and GetListByPage splice caller-supplied SQL
 * fragments into their queries. DeleteAddTran clears all rows for one bxh and re-inserts a list,
 * building its commands with GetDeleteSql and GetAddSql. All SQL is executed by DbHelperSQL.
 */
namespace Pelbevio.eTax.TaxService.DataAccess {
    public class TS_TYSB_20001001 {
        public TS_TYSB_20001001() {
        }
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID for column bxh of TS_TYSB_20002001; the meaning of the
        /// returned value is set by that helper.
        /// </summary>
        public int GetMaxId() {
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.GetMaxID("bxh", "TS_TYSB_20002001");
        }
        /// <summary>
        /// Builds a count(1) query for the key pair and returns whatever DbHelperSQL.Exists reports
        /// for it.
        /// </summary>
        public bool Exists(int bxh, int lc) {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select count(1) from TS_TYSB_20002001");
            strSql.Append(" where bxh=@bxh and lc=@lc ");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@bxh", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@lc", System.Data.SqlDbType.Int,4)			};
            parameters[0].Value = bxh;
            parameters[1].Value = lc;

            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Exists(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_TYSB_20001001 model) {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into TS_TYSB_20002001(");
            strSql.Append("bxh,lc,zsxm,zspm,sqq,sqz,ysx,jcx,jsyj,sl,ssccs,ynse,jmse,yjse,ybse)");
            strSql.Append(" values (");
            strSql.Append("@bxh,@lc,@zsxm,@zspm,@sqq,@sqz,@ysx,@jcx,@jsyj,@sl,@ssccs,@ynse,@jmse,@yjse,@ybse)");
            // Char parameters are fixed-length with sizes 30 and 20, and Decimal parameters are
            // given size 18. Parameters bind by name, so each index below must line up with the
            // name declared at the same position.
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@bxh", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@lc", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@zsxm", System.Data.SqlDbType.Char,30),
					new System.Data.SqlClient.SqlParameter("@zspm", System.Data.SqlDbType.Char,30),
					new System.Data.SqlClient.SqlParameter("@sqq", System.Data.SqlDbType.Char,20),
					new System.Data.SqlClient.SqlParameter("@sqz", System.Data.SqlDbType.Char,20),
					new System.Data.SqlClient.SqlParameter("@ysx", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@jcx", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@jsyj", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@sl", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@ssccs", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@ynse", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@jmse", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@yjse", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@ybse", System.Data.SqlDbType.Decimal,18)};
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.zsxm;
            parameters[3].Value = model.zspm;
            parameters[4].Value = model.sqq;
            parameters[5].Value = model.sqz;
            parameters[6].Value = model.ysx;
            parameters[7].Value = model.jcx;
            parameters[8].Value = model.jsyj;
            parameters[9].Value = model.sl;
            parameters[10].Value = model.ssccs;
            parameters[11].Value = model.ynse;
            parameters[12].Value = model.jmse;
            parameters[13].Value = model.yjse;
            parameters[14].Value = model.ybse;

            // ExecuteSql returns the affected-row count, so 0 maps to false here.
            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_TYSB_20001001 model) {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("update TS_TYSB_20002001 set ");
            strSql.Append("zsxm=@zsxm,");
            strSql.Append("zspm=@zspm,");
            strSql.Append("sqq=@sqq,");
            strSql.Append("sqz=@sqz,");
            strSql.Append("ysx=@ysx,");
            strSql.Append("jcx=@jcx,");
            strSql.Append("jsyj=@jsyj,");
            strSql.Append("sl=@sl,");
            strSql.Append("ssccs=@ssccs,");
            strSql.Append("ynse=@ynse,");
            strSql.Append("jmse=@jmse,");
            strSql.Append("yjse=@yjse,");
            strSql.Append("ybse=@ybse");
            strSql.Append(" where bxh=@bxh and lc=@lc ");
            // The key parameters come last in this array, so indexes 13 and 14 carry bxh and lc,
            // unlike Add where they are 0 and 1.
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@zsxm", System.Data.SqlDbType.Char,30),
					new System.Data.SqlClient.SqlParameter("@zspm", System.Data.SqlDbType.Char,30),
					new System.Data.SqlClient.SqlParameter("@sqq", System.Data.SqlDbType.Char,20),
					new System.Data.SqlClient.SqlParameter("@sqz", System.Data.SqlDbType.Char,20),
					new System.Data.SqlClient.SqlParameter("@ysx", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@jcx", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@jsyj", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@sl", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@ssccs", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@ynse", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@jmse", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@yjse", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@ybse", System.Data.SqlDbType.Decimal,18),
					new System.Data.SqlClient.SqlParameter("@bxh", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@lc", System.Data.SqlDbType.Int,4)};
            parameters[0].Value = model.zsxm;
            parameters[1].Value = model.zspm;
            parameters[2].Value = model.sqq;
            parameters[3].Value = model.sqz;
            parameters[4].Value = model.ysx;
            parameters[5].Value = model.jcx;
            parameters[6].Value = model.jsyj;
            parameters[7].Value = model.sl;
            parameters[8].Value = model.ssccs;
            parameters[9].Value = model.ynse;
            parameters[10].Value = model.jmse;
            parameters[11].Value = model.yjse;
            parameters[12].Value = model.ybse;
            parameters[13].Value = model.bxh;
            parameters[14].Value = model.lc;

            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int bxh, int lc) {

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("delete from TS_TYSB_20002001 ");
            strSql.Append(" where bxh=@bxh and lc=@lc ");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@bxh", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@lc", System.Data.SqlDbType.Int,4)			};
            parameters[0].Value = bxh;
            parameters[1].Value = lc;

            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_TYSB_20001001 GetModel(int bxh, int lc) {

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select  top 1 bxh,lc,zsxm,zspm,sqq,sqz,ysx,jcx,jsyj,sl,ssccs,ynse,jmse,yjse,ybse from TS_TYSB_20002001 ");
            strSql.Append(" where bxh=@bxh and lc=@lc ");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@bxh", System.Data.SqlDbType.Int,4),
					new System.Data.SqlClient.SqlParameter("@lc", System.Data.SqlDbType.Int,4)			};
            parameters[0].Value = bxh;
            parameters[1].Value = lc;

            System.Data.DataSet ds = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0) {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            } else {
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_TYSB_20001001 DataRowToModel(System.Data.DataRow row) {
            Pelbevio.eTax.TaxService.Model.TS_TYSB_20001001 model = new Pelbevio.eTax.TaxService.Model.TS_TYSB_20001001();
            if (row != null) {
                // A NULL numeric column comes back as DBNull, which prints as an empty string, so
                // it is skipped and the field keeps its default. Non-numeric text throws
                // FormatException from Parse.
                if (row["bxh"] != null && row["bxh"].ToString() != "") {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if (row["lc"] != null && row["lc"].ToString() != "") {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                // Text columns have no empty check, so a NULL zsxm becomes the empty string rather
                // than null, because DBNull.ToString() is empty.
                if (row["zsxm"] != null) {
                    model.zsxm = row["zsxm"].ToString();
                }
                if (row["zspm"] != null) {
                    model.zspm = row["zspm"].ToString();
                }
                if (row["sqq"] != null) {
                    model.sqq = row["sqq"].ToString();
                }
                if (row["sqz"] != null) {
                    model.sqz = row["sqz"].ToString();
                }
                if (row["ysx"] != null && row["ysx"].ToString() != "") {
                    model.ysx = decimal.Parse(row["ysx"].ToString());
                }
                if (row["jcx"] != null && row["jcx"].ToString() != "") {
                    model.jcx = decimal.Parse(row["jcx"].ToString());
                }
                if (row["jsyj"] != null && row["jsyj"].ToString() != "") {
                    model.jsyj = decimal.Parse(row["jsyj"].ToString());
                }
                if (row["sl"] != null && row["sl"].ToString() != "") {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if (row["ssccs"] != null && row["ssccs"].ToString() != "") {
                    model.ssccs = decimal.Parse(row["ssccs"].ToString());
                }
                if (row["ynse"] != null && row["ynse"].ToString() != "") {
                    model.ynse = decimal.Parse(row["ynse"].ToString());
                }
                if (row["jmse"] != null && row["jmse"].ToString() != "") {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                if (row["yjse"] != null && row["yjse"].ToString() != "") {
                    model.yjse = decimal.Parse(row["yjse"].ToString());
                }
                if (row["ybse"] != null && row["ybse"].ToString() != "") {
                    model.ybse = decimal.Parse(row["ybse"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Data.DataSet GetList(string strWhere) {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select bxh,lc,zsxm,zspm,sqq,sqz,ysx,jcx,jsyj,sl,ssccs,ynse,jmse,yjse,ybse ");
            strSql.Append(" FROM TS_TYSB_20002001 ");
            if (strWhere.Trim() != "") {
                strSql.Append(" where " + strWhere);
            }
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public System.Data.DataSet GetList(int Top, string strWhere, string filedOrder) {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select ");
            // With Top = 20 the query starts "select  top 20 bxh,lc,...".
            if (Top > 0) {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" bxh,lc,zsxm,zspm,sqq,sqz,ysx,jcx,jsyj,sl,ssccs,ynse,jmse,yjse,ybse ");
            strSql.Append(" FROM TS_TYSB_20002001 ");
            if (strWhere.Trim() != "") {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere) {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select count(1) FROM TS_TYSB_20002001 ");
            if (strWhere.Trim() != "") {
                strSql.Append(" where " + strWhere);
            }
            object obj = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.GetSingle(strSql.ToString());
            if (obj == null) {
                return 0;
            } else {
                return System.Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public System.Data.DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex) {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with "T.", so "bxh asc" becomes "order by T.bxh asc"; only the
            // first column named gets the alias. An empty or blank orderby falls back to lc
            // descending.
            if (!string.IsNullOrEmpty(orderby.Trim())) {
                strSql.Append("order by T." + orderby);
            } else {
                strSql.Append("order by T.lc desc");
            }
            strSql.Append(")AS Row, T.*  from TS_TYSB_20002001 T ");
            // The filter sits inside the numbered subquery, so row numbers count only rows that
            // pass strWhere.
            if (!string.IsNullOrEmpty(strWhere.Trim())) {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 删除后重新添加（事务）
        /// </summary>
        public void DeleteAddTran(int inBXH, System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_TYSB_20001001> inLst) {
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> list2 = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>>();
            list2.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.TaxService.Model.TS_TYSB_20001001 tsTysb20001001 in inLst) {
                list2.Add(this.GetAddSql(tsTysb20001001));
            }
            Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSqlTran(list2);
        }
        /// <summary>
        /// Returns the delete text and its single parameter without executing anything. It matches
        /// on BXH alone, so it covers every lc under that bxh.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, object> GetDeleteSql(int BXH) {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("delete from TS_TYSB_20002001 ");
            strSql.Append(" where BXH=@BXH ");
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1] {
        new System.Data.SqlClient.SqlParameter("@BXH", System.Data.SqlDbType.Int,4)
      };
            parameters[0].Value = BXH;
            return new System.Collections.Generic.KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
        /// <summary>
        /// Builds, without running, the same fifteen-column insert that Add executes. The text and
        /// parameters are paired so they can join the command list built by DeleteAddTran.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.TaxService.Model.TS_TYSB_20001001 model) {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into TS_TYSB_20002001(");
            strSql.Append("bxh,lc,zsxm,zspm,sqq,sqz,ysx,jcx,jsyj,sl,ssccs,ynse,jmse,yjse,ybse)");
            strSql.Append(" values (");
            strSql.Append("@bxh,@lc,@zsxm,@zspm,@sqq,@sqz,@ysx,@jcx,@jsyj,@sl,@ssccs,@ynse,@jmse,@yjse,@ybse)");
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[15] {
        new System.Data.SqlClient.SqlParameter("@bxh", System.Data.SqlDbType.Int,4),
        new System.Data.SqlClient.SqlParameter("@lc", System.Data.SqlDbType.Int,4),
        new System.Data.SqlClient.SqlParameter("@zsxm", System.Data.SqlDbType.Char,30),
        new System.Data.SqlClient.SqlParameter("@zspm", System.Data.SqlDbType.Char,30),
        new System.Data.SqlClient.SqlParameter("@sqq", System.Data.SqlDbType.Char,20),
        new System.Data.SqlClient.SqlParameter("@sqz", System.Data.SqlDbType.Char,20),
        new System.Data.SqlClient.SqlParameter("@ysx", System.Data.SqlDbType.Decimal,18),
        new System.Data.SqlClient.SqlParameter("@jcx", System.Data.SqlDbType.Decimal,18),
        new System.Data.SqlClient.SqlParameter("@jsyj", System.Data.SqlDbType.Decimal,18),
        new System.Data.SqlClient.SqlParameter("@sl", System.Data.SqlDbType.Decimal,18),
        new System.Data.SqlClient.SqlParameter("@ssccs", System.Data.SqlDbType.Decimal,18),
        new System.Data.SqlClient.SqlParameter("@ynse", System.Data.SqlDbType.Decimal,18),
        new System.Data.SqlClient.SqlParameter("@jmse", System.Data.SqlDbType.Decimal,18),
        new System.Data.SqlClient.SqlParameter("@yjse", System.Data.SqlDbType.Decimal,18),
        new System.Data.SqlClient.SqlParameter("@ybse", System.Data.SqlDbType.Decimal,18)
      };
            // Each item is inserted with its own bxh, not the inBXH given to DeleteAddTran, so
            // callers set it to match the key that was cleared.
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.zsxm;
            parameters[3].Value = model.zspm;
            parameters[4].Value = model.sqq;
            parameters[5].Value = model.sqz;
            parameters[6].Value = model.ysx;
            parameters[7].Value = model.jcx;
            parameters[8].Value = model.jsyj;
            parameters[9].Value = model.sl;
            parameters[10].Value = model.ssccs;
            parameters[11].Value = model.ynse;
            parameters[12].Value = model.jmse;
            parameters[13].Value = model.yjse;
            parameters[14].Value = model.ybse;
            return new System.Collections.Generic.KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
