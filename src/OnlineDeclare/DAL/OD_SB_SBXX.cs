/*
 * Persists rows of the wide OD_SB_SBXX table, whose BXH key is supplied by the database and then
 * used by Update and Delete. Add and Update bind fifty typed column parameters whose array
 * positions must match the index assignments that follow. Add returns the largest BXH after
 * inserting. Rows are fetched by NSRSBH, SZLB and SSSQ, by QJLSH, or by a free-form condition, and
 * DataRowToModel converts a fetched row, skipping empty numeric and date fields.
 * GetDataSetByBxxLst gathers one DataTable per named table for one NSRSBH and SSSQ.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SB_SBXX
    {
        public long Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SB_SBXX(");
            strSql.Append("BDNR,BDQK,CKMDTXSE,CKMSXSE,CLTIMESTAMP,CLYCDM,CSBZ,CSQK,DJZCLX_DM,FKBZ,FKNOTE,FKSJ,HY_DM,JMSE,JMSR,JMZT,JZPATH,KKBZ,KKJE,KKJG,KKZH,LRRQ,MSXSE,NSRSBH,PBBD_BZ,PBBD_MS,PBBD_NR,PZZL_DM,QBXSSR,QJLSH,QMLDS,QSSQ,QZSB,SBBZ,SBFS_DM,SBRQ,SSSQ,SWJG_DM,SZLB,XGRQ,YBTSE,YHMC,YJSE,YNSE,YSXSSR,YXBZ,YZPZXH,ZGSWRY_DM,ZSXM_DM,ZZSQ)");
            strSql.Append(" values (");
            strSql.Append("@BDNR,@BDQK,@CKMDTXSE,@CKMSXSE,@CLTIMESTAMP,@CLYCDM,@CSBZ,@CSQK,@DJZCLX_DM,@FKBZ,@FKNOTE,@FKSJ,@HY_DM,@JMSE,@JMSR,@JMZT,@JZPATH,@KKBZ,@KKJE,@KKJG,@KKZH,@LRRQ,@MSXSE,@NSRSBH,@PBBD_BZ,@PBBD_MS,@PBBD_NR,@PZZL_DM,@QBXSSR,@QJLSH,@QMLDS,@QSSQ,@QZSB,@SBBZ,@SBFS_DM,@SBRQ,@SSSQ,@SWJG_DM,@SZLB,@XGRQ,@YBTSE,@YHMC,@YJSE,@YNSE,@YSXSSR,@YXBZ,@YZPZXH,@ZGSWRY_DM,@ZSXM_DM,@ZZSQ)");
            // These types must agree with DataRowToModel: SBBZ and SZLB are Int and read back with
            // int.Parse, and the Decimal columns are read with decimal.Parse. The six DateTime
            // columns go through DateTime.Parse, while SSSQ travels as VarChar and stays a string.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDNR", SqlDbType.VarChar, 200), new SqlParameter("@BDQK", SqlDbType.VarChar, 200), new SqlParameter("@CKMDTXSE", SqlDbType.Decimal, 9), new SqlParameter("@CKMSXSE", SqlDbType.Decimal, 9), new SqlParameter("@CLTIMESTAMP", SqlDbType.DateTime), new SqlParameter("@CLYCDM", SqlDbType.VarChar, 200), new SqlParameter("@CSBZ", SqlDbType.VarChar, 200), new SqlParameter("@CSQK", SqlDbType.VarChar, 200), new SqlParameter("@DJZCLX_DM", SqlDbType.VarChar, 200), new SqlParameter("@FKBZ", SqlDbType.VarChar, 200), new SqlParameter("@FKNOTE", SqlDbType.VarChar, 200), new SqlParameter("@FKSJ", SqlDbType.VarChar, 200), new SqlParameter("@HY_DM", SqlDbType.VarChar, 200), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSR", SqlDbType.Decimal, 9), new SqlParameter("@JMZT", SqlDbType.VarChar, 200), new SqlParameter("@JZPATH", SqlDbType.VarChar, 200), new SqlParameter("@KKBZ", SqlDbType.VarChar, 200), new SqlParameter("@KKJE", SqlDbType.Decimal, 9), new SqlParameter("@KKJG", SqlDbType.VarChar, 200), new SqlParameter("@KKZH", SqlDbType.VarChar, 200), new SqlParameter("@LRRQ", SqlDbType.DateTime), new SqlParameter("@MSXSE", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@PBBD_BZ", SqlDbType.VarChar, 200), new SqlParameter("@PBBD_MS", SqlDbType.VarChar, 200), new SqlParameter("@PBBD_NR", SqlDbType.VarChar, 200), new SqlParameter("@PZZL_DM", SqlDbType.VarChar, 200), new SqlParameter("@QBXSSR", SqlDbType.Decimal, 9), new SqlParameter("@QJLSH", SqlDbType.VarChar, 200), new SqlParameter("@QMLDS", SqlDbType.Decimal, 9), new SqlParameter("@QSSQ", SqlDbType.DateTime), new SqlParameter("@QZSB", SqlDbType.VarChar, 200), new SqlParameter("@SBBZ", SqlDbType.Int, 4), new SqlParameter("@SBFS_DM", SqlDbType.VarChar, 200), new SqlParameter("@SBRQ", SqlDbType.DateTime), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200), new SqlParameter("@SWJG_DM", SqlDbType.VarChar, 200), new SqlParameter("@SZLB", SqlDbType.Int, 4), new SqlParameter("@XGRQ", SqlDbType.DateTime), new SqlParameter("@YBTSE", SqlDbType.Decimal, 9), new SqlParameter("@YHMC", SqlDbType.VarChar, 200), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@YSXSSR", SqlDbType.Decimal, 9), new SqlParameter("@YXBZ", SqlDbType.VarChar, 200), new SqlParameter("@YZPZXH", SqlDbType.Decimal, 9), new SqlParameter("@ZGSWRY_DM", SqlDbType.VarChar, 200), new SqlParameter("@ZSXM_DM", SqlDbType.VarChar, 200), new SqlParameter("@ZZSQ", SqlDbType.DateTime) };
            parameters[0].Value = model.BDNR;
            parameters[1].Value = model.BDQK;
            parameters[2].Value = model.CKMDTXSE;
            parameters[3].Value = model.CKMSXSE;
            parameters[4].Value = model.CLTIMESTAMP;
            parameters[5].Value = model.CLYCDM;
            parameters[6].Value = model.CSBZ;
            parameters[7].Value = model.CSQK;
            parameters[8].Value = model.DJZCLX_DM;
            parameters[9].Value = model.FKBZ;
            parameters[10].Value = model.FKNOTE;
            parameters[11].Value = model.FKSJ;
            parameters[12].Value = model.HY_DM;
            parameters[13].Value = model.JMSE;
            parameters[14].Value = model.JMSR;
            parameters[15].Value = model.JMZT;
            parameters[16].Value = model.JZPath;
            parameters[17].Value = model.KKBZ;
            parameters[18].Value = model.KKJE;
            parameters[19].Value = model.KKJG;
            parameters[20].Value = model.KKZH;
            parameters[21].Value = model.LRRQ;
            parameters[22].Value = model.MSXSE;
            parameters[23].Value = model.NSRSBH;
            parameters[24].Value = model.PBBD_BZ;
            parameters[25].Value = model.PBBD_MS;
            parameters[26].Value = model.PBBD_NR;
            parameters[27].Value = model.PZZL_DM;
            parameters[28].Value = model.QBXSSR;
            parameters[29].Value = model.QJLSH;
            parameters[30].Value = model.QMLDS;
            parameters[31].Value = model.QSSQ;
            parameters[32].Value = model.QZSB;
            parameters[33].Value = model.SBBZ;
            parameters[34].Value = model.SBFS_DM;
            parameters[35].Value = model.SBRQ;
            parameters[36].Value = model.SSSQ;
            parameters[37].Value = model.SWJG_DM;
            parameters[38].Value = model.SZLB;
            parameters[39].Value = model.XGRQ;
            parameters[40].Value = model.YBTSE;
            parameters[41].Value = model.YHMC;
            parameters[42].Value = model.YJSE;
            parameters[43].Value = model.YNSE;
            parameters[44].Value = model.YSXSSR;
            parameters[45].Value = model.YXBZ;
            parameters[46].Value = model.YZPZXH;
            parameters[47].Value = model.ZGSWRY_DM;
            parameters[48].Value = model.ZSXM_DM;
            parameters[49].Value = model.ZZSQ;
            // The insert runs before the key query, so the new row is already present when the
            // maximum is read.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // The returned key is read by a second query as the largest BXH in the whole table,
            // not taken from the insert itself. For example, if the previous largest key was 41
            // and the new row received 42, this returns 42.
            object obj = DbHelperSQL.GetSingle("select max(BXH) from OD_SB_SBXX");
            // A null result from GetSingle is returned as 0 instead of a BXH.
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt64(obj);
        }

        /// <summary>
        /// Deletes rows whose BXH equals the given key, such as the value Add returns; false means
        /// no row had that key.
        /// </summary>
        public bool Delete(long BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SB_SBXX ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.BigInt, 8) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Overwrites all fifty non-key columns with the model's values. A model read with
        /// GetModel, changed and passed back keeps its untouched fields. A model built from scratch
        /// writes whatever its unassigned properties hold over the stored values. Returns false
        /// when no row has the given BXH.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX sbxx)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OD_SB_SBXX set ");
            strSql.Append("BDNR=@BDNR,BDQK=@BDQK,CKMDTXSE=@CKMDTXSE,CKMSXSE=@CKMSXSE,CLTIMESTAMP=@CLTIMESTAMP,CLYCDM=@CLYCDM,CSBZ=@CSBZ,CSQK=@CSQK,DJZCLX_DM=@DJZCLX_DM,FKBZ=@FKBZ,FKNOTE=@FKNOTE,FKSJ=@FKSJ,HY_DM=@HY_DM,JMSE=@JMSE,JMSR=@JMSR,JMZT=@JMZT,JZPATH=@JZPATH,KKBZ=@KKBZ,KKJE=@KKJE,KKJG=@KKJG,KKZH=@KKZH,LRRQ=@LRRQ,MSXSE=@MSXSE,NSRSBH=@NSRSBH,PBBD_BZ=@PBBD_BZ,PBBD_MS=@PBBD_MS,PBBD_NR=@PBBD_NR,PZZL_DM=@PZZL_DM,QBXSSR=@QBXSSR,QJLSH=@QJLSH,QMLDS=@QMLDS,QSSQ=@QSSQ,QZSB=@QZSB,SBBZ=@SBBZ,SBFS_DM=@SBFS_DM,SBRQ=@SBRQ,SSSQ=@SSSQ,SWJG_DM=@SWJG_DM,SZLB=@SZLB,XGRQ=@XGRQ,YBTSE=@YBTSE,YHMC=@YHMC,YJSE=@YJSE,YNSE=@YNSE,YSXSSR=@YSXSSR,YXBZ=@YXBZ,YZPZXH=@YZPZXH,ZGSWRY_DM=@ZGSWRY_DM,ZSXM_DM=@ZSXM_DM,ZZSQ=@ZZSQ");
            // Only BXH selects the row, so changing NSRSBH, SZLB or SSSQ in the model moves the
            // record to other GetModel search keys while its BXH stays the same.
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDNR", SqlDbType.VarChar, 200), new SqlParameter("@BDQK", SqlDbType.VarChar, 200), new SqlParameter("@CKMDTXSE", SqlDbType.Decimal, 9), new SqlParameter("@CKMSXSE", SqlDbType.Decimal, 9), new SqlParameter("@CLTIMESTAMP", SqlDbType.DateTime), new SqlParameter("@CLYCDM", SqlDbType.VarChar, 200), new SqlParameter("@CSBZ", SqlDbType.VarChar, 200), new SqlParameter("@CSQK", SqlDbType.VarChar, 200), new SqlParameter("@DJZCLX_DM", SqlDbType.VarChar, 200), new SqlParameter("@FKBZ", SqlDbType.VarChar, 200), new SqlParameter("@FKNOTE", SqlDbType.VarChar, 200), new SqlParameter("@FKSJ", SqlDbType.VarChar, 200), new SqlParameter("@HY_DM", SqlDbType.VarChar, 200), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSR", SqlDbType.Decimal, 9), new SqlParameter("@JMZT", SqlDbType.VarChar, 200), new SqlParameter("@JZPATH", SqlDbType.VarChar, 200), new SqlParameter("@KKBZ", SqlDbType.VarChar, 200), new SqlParameter("@KKJE", SqlDbType.Decimal, 9), new SqlParameter("@KKJG", SqlDbType.VarChar, 200), new SqlParameter("@KKZH", SqlDbType.VarChar, 200), new SqlParameter("@LRRQ", SqlDbType.DateTime), new SqlParameter("@MSXSE", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@PBBD_BZ", SqlDbType.VarChar, 200), new SqlParameter("@PBBD_MS", SqlDbType.VarChar, 200), new SqlParameter("@PBBD_NR", SqlDbType.VarChar, 200), new SqlParameter("@PZZL_DM", SqlDbType.VarChar, 200), new SqlParameter("@QBXSSR", SqlDbType.Decimal, 9), new SqlParameter("@QJLSH", SqlDbType.VarChar, 200), new SqlParameter("@QMLDS", SqlDbType.Decimal, 9), new SqlParameter("@QSSQ", SqlDbType.DateTime), new SqlParameter("@QZSB", SqlDbType.VarChar, 200), new SqlParameter("@SBBZ", SqlDbType.Int, 4), new SqlParameter("@SBFS_DM", SqlDbType.VarChar, 200), new SqlParameter("@SBRQ", SqlDbType.DateTime), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200), new SqlParameter("@SWJG_DM", SqlDbType.VarChar, 200), new SqlParameter("@SZLB", SqlDbType.Int, 4), new SqlParameter("@XGRQ", SqlDbType.DateTime), new SqlParameter("@YBTSE", SqlDbType.Decimal, 9), new SqlParameter("@YHMC", SqlDbType.VarChar, 200), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@YSXSSR", SqlDbType.Decimal, 9), new SqlParameter("@YXBZ", SqlDbType.VarChar, 200), new SqlParameter("@YZPZXH", SqlDbType.Decimal, 9), new SqlParameter("@ZGSWRY_DM", SqlDbType.VarChar, 200), new SqlParameter("@ZSXM_DM", SqlDbType.VarChar, 200), new SqlParameter("@ZZSQ", SqlDbType.DateTime), new SqlParameter("@BXH", SqlDbType.BigInt, 8) };
            parameters[0].Value = sbxx.BDNR;
            parameters[1].Value = sbxx.BDQK;
            parameters[2].Value = sbxx.CKMDTXSE;
            parameters[3].Value = sbxx.CKMSXSE;
            parameters[4].Value = sbxx.CLTIMESTAMP;
            parameters[5].Value = sbxx.CLYCDM;
            parameters[6].Value = sbxx.CSBZ;
            parameters[7].Value = sbxx.CSQK;
            parameters[8].Value = sbxx.DJZCLX_DM;
            parameters[9].Value = sbxx.FKBZ;
            parameters[10].Value = sbxx.FKNOTE;
            parameters[11].Value = sbxx.FKSJ;
            parameters[12].Value = sbxx.HY_DM;
            parameters[13].Value = sbxx.JMSE;
            parameters[14].Value = sbxx.JMSR;
            parameters[15].Value = sbxx.JMZT;
            parameters[16].Value = sbxx.JZPath;
            parameters[17].Value = sbxx.KKBZ;
            parameters[18].Value = sbxx.KKJE;
            parameters[19].Value = sbxx.KKJG;
            parameters[20].Value = sbxx.KKZH;
            parameters[21].Value = sbxx.LRRQ;
            parameters[22].Value = sbxx.MSXSE;
            parameters[23].Value = sbxx.NSRSBH;
            parameters[24].Value = sbxx.PBBD_BZ;
            parameters[25].Value = sbxx.PBBD_MS;
            parameters[26].Value = sbxx.PBBD_NR;
            parameters[27].Value = sbxx.PZZL_DM;
            parameters[28].Value = sbxx.QBXSSR;
            parameters[29].Value = sbxx.QJLSH;
            parameters[30].Value = sbxx.QMLDS;
            parameters[31].Value = sbxx.QSSQ;
            parameters[32].Value = sbxx.QZSB;
            parameters[33].Value = sbxx.SBBZ;
            parameters[34].Value = sbxx.SBFS_DM;
            parameters[35].Value = sbxx.SBRQ;
            parameters[36].Value = sbxx.SSSQ;
            parameters[37].Value = sbxx.SWJG_DM;
            parameters[38].Value = sbxx.SZLB;
            parameters[39].Value = sbxx.XGRQ;
            parameters[40].Value = sbxx.YBTSE;
            parameters[41].Value = sbxx.YHMC;
            parameters[42].Value = sbxx.YJSE;
            parameters[43].Value = sbxx.YNSE;
            parameters[44].Value = sbxx.YSXSSR;
            parameters[45].Value = sbxx.YXBZ;
            parameters[46].Value = sbxx.YZPZXH;
            parameters[47].Value = sbxx.ZGSWRY_DM;
            parameters[48].Value = sbxx.ZSXM_DM;
            parameters[49].Value = sbxx.ZZSQ;
            // BXH is the last array entry, index 50, after the fifty column values, matching its
            // place at the end of the parameter array.
            parameters[50].Value = sbxx.BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// All three filters are bound as strings, SZLB included. Returns null when nothing
        /// matches, otherwise the first row returned. With no ORDER BY, the database picks that row
        /// when several share NSRSBH, SZLB and SSSQ.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX GetModel(string NSRSBH, string SZLB, string SSSQ)
        {
            StringBuilder strSql = new StringBuilder();
            // The select list names every column DataRowToModel reads, starting with BXH, which
            // the insert does not supply.
            strSql.Append("select BXH,BDNR,BDQK,CKMDTXSE,CKMSXSE,CLTIMESTAMP,CLYCDM,CSBZ,CSQK,DJZCLX_DM,FKBZ,FKNOTE,FKSJ,HY_DM,JMSE,JMSR,JMZT,JZPATH,KKBZ,KKJE,KKJG,KKZH,LRRQ,MSXSE,NSRSBH,PBBD_BZ,PBBD_MS,PBBD_NR,PZZL_DM,QBXSSR,QJLSH,QMLDS,QSSQ,QZSB,SBBZ,SBFS_DM,SBRQ,SSSQ,SWJG_DM,SZLB,XGRQ,YBTSE,YHMC,YJSE,YNSE,YSXSSR,YXBZ,YZPZXH,ZGSWRY_DM,ZSXM_DM,ZZSQ from OD_SB_SBXX ");
            strSql.Append(" where NSRSBH=@NSRSBH and SZLB=@SZLB and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@SZLB", SqlDbType.VarChar, 200), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = SZLB;
            parameters[2].Value = SSSQ;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The argument named BXH is compared with the QJLSH column, not with BXH. Otherwise this
        /// behaves like GetModel, returning the first match or null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX GetModelQJLSH(string BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BDNR,BDQK,CKMDTXSE,CKMSXSE,CLTIMESTAMP,CLYCDM,CSBZ,CSQK,DJZCLX_DM,FKBZ,FKNOTE,FKSJ,HY_DM,JMSE,JMSR,JMZT,JZPATH,KKBZ,KKJE,KKJG,KKZH,LRRQ,MSXSE,NSRSBH,PBBD_BZ,PBBD_MS,PBBD_NR,PZZL_DM,QBXSSR,QJLSH,QMLDS,QSSQ,QZSB,SBBZ,SBFS_DM,SBRQ,SSSQ,SWJG_DM,SZLB,XGRQ,YBTSE,YHMC,YJSE,YNSE,YSXSSR,YXBZ,YZPZXH,ZGSWRY_DM,ZSXM_DM,ZZSQ from OD_SB_SBXX ");
            strSql.Append(" where QJLSH=@QJLSH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@QJLSH", SqlDbType.VarChar, 200) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds a DataSet with one table per distinct BMC, named after it. Each table holds the
        /// rows whose BXH appears in OD_BB_BSY for the given NSRSBH and SSSQ and that item's BDH.
        /// Null items, items with an empty BMC and items repeating a BMC already added are skipped,
        /// so only the first BDH counts for a repeated BMC. For example, items (T1, 3), (T1, 5),
        /// (T2, 3) give table T1 filtered by BDH 3 and table T2 filtered by BDH 3. An empty list
        /// gives an empty DataSet.
        /// </summary>
        public DataSet GetDataSetByBxxLst(string Nsrsbh, List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX> bmclst, string SSSQ)
        {
            DataSet result = new DataSet();
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX bxx in bmclst)
            {
                if ((bxx == null) || string.IsNullOrEmpty(bxx.BMC) || result.Tables.Contains(bxx.BMC))
                {
                    continue;
                }
                StringBuilder strSql = new StringBuilder();
                // BMC is placed into the SQL text as a table name, because table names cannot be
                // passed as parameters; only the filter values are parameterized.
                strSql.Append("select * from " + bxx.BMC);
                // When no BXH matches, the result is an empty table that still carries the BMC
                // name, not a missing one.
                strSql.Append(" where BXH in (select BXH from OD_BB_BSY where NSRSBH=@NSRSBH and BDH=@BDH and SSSQ=@SSSQ) ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 200) };
                parameters[0].Value = Nsrsbh;
                parameters[1].Value = bxx.BDH;
                parameters[2].Value = SSSQ;
                // Copy detaches the result from the DataSet that Query returned, because a
                // DataTable can belong to only one DataSet and Add would throw otherwise. Naming
                // it after BMC lets the Contains check skip later items with the same BMC.
                DataTable dt = DbHelperSQL.Query(strSql.ToString(), parameters).Tables[0].Copy();
                dt.TableName = bxx.BMC;
                result.Tables.Add(dt);
            }
            return result;
        }

        /// <summary>
        /// Returns the same fifty-one columns GetModel reads, so each row can be passed to
        /// DataRowToModel. Blank strWhere lists every row, other text is appended verbatim after "
        /// where ", and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BDNR,BDQK,CKMDTXSE,CKMSXSE,CLTIMESTAMP,CLYCDM,CSBZ,CSQK,DJZCLX_DM,FKBZ,FKNOTE,FKSJ,HY_DM,JMSE,JMSR,JMZT,JZPATH,KKBZ,KKJE,KKJG,KKZH,LRRQ,MSXSE,NSRSBH,PBBD_BZ,PBBD_MS,PBBD_NR,PZZL_DM,QBXSSR,QJLSH,QMLDS,QSSQ,QZSB,SBBZ,SBFS_DM,SBRQ,SSSQ,SWJG_DM,SZLB,XGRQ,YBTSE,YHMC,YJSE,YNSE,YSXSSR,YXBZ,YZPZXH,ZGSWRY_DM,ZSXM_DM,ZZSQ ");
            strSql.Append(" FROM OD_SB_SBXX ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Every column named below must exist in the row's table, because the string indexer
        /// throws for a missing column; rows from GetModel, GetModelQJLSH and GetList all qualify.
        /// A database NULL comes back as DBNull rather than null, so for query rows the real filter
        /// is the empty-string test, since DBNull.ToString returns an empty string. String
        /// properties therefore receive an empty string for NULL. Numeric and date properties are
        /// skipped and keep the model's initial value.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX();
            if (row != null)
            {
                // The bigint key is converted through text with long.Parse. Empty text means NULL
                // and leaves BXH unassigned.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = long.Parse(row["BXH"].ToString());
                }
                if (row["BDNR"] != null)
                {
                    model.BDNR = row["BDNR"].ToString();
                }
                if (row["BDQK"] != null)
                {
                    model.BDQK = row["BDQK"].ToString();
                }
                // Decimals go through their ToString form, and ToString and decimal.Parse both use
                // the current culture, so a value such as 1234.50 survives the trip. Skipping
                // empty text keeps decimal.Parse from throwing on NULL.
                if ((row["CKMDTXSE"] != null) && (row["CKMDTXSE"].ToString() != ""))
                {
                    model.CKMDTXSE = decimal.Parse(row["CKMDTXSE"].ToString());
                }
                if ((row["CKMSXSE"] != null) && (row["CKMSXSE"].ToString() != ""))
                {
                    model.CKMSXSE = decimal.Parse(row["CKMSXSE"].ToString());
                }
                // Dates make the same text round trip with DateTime.Parse. The default
                // DateTime.ToString format has no fractional seconds, so the value read back is
                // whole-second.
                if ((row["CLTIMESTAMP"] != null) && (row["CLTIMESTAMP"].ToString() != ""))
                {
                    model.CLTIMESTAMP = DateTime.Parse(row["CLTIMESTAMP"].ToString());
                }
                if (row["CLYCDM"] != null)
                {
                    model.CLYCDM = row["CLYCDM"].ToString();
                }
                if (row["CSBZ"] != null)
                {
                    model.CSBZ = row["CSBZ"].ToString();
                }
                if (row["CSQK"] != null)
                {
                    model.CSQK = row["CSQK"].ToString();
                }
                if (row["DJZCLX_DM"] != null)
                {
                    model.DJZCLX_DM = row["DJZCLX_DM"].ToString();
                }
                if (row["FKBZ"] != null)
                {
                    model.FKBZ = row["FKBZ"].ToString();
                }
                if (row["FKNOTE"] != null)
                {
                    model.FKNOTE = row["FKNOTE"].ToString();
                }
                if (row["FKSJ"] != null)
                {
                    model.FKSJ = row["FKSJ"].ToString();
                }
                if (row["HY_DM"] != null)
                {
                    model.HY_DM = row["HY_DM"].ToString();
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.JMSE = decimal.Parse(row["JMSE"].ToString());
                }
                if ((row["JMSR"] != null) && (row["JMSR"].ToString() != ""))
                {
                    model.JMSR = decimal.Parse(row["JMSR"].ToString());
                }
                if (row["JMZT"] != null)
                {
                    model.JMZT = row["JMZT"].ToString();
                }
                // The SQL column is JZPATH, but the model property is spelled JZPath.
                if (row["JZPATH"] != null)
                {
                    model.JZPath = row["JZPATH"].ToString();
                }
                if (row["KKBZ"] != null)
                {
                    model.KKBZ = row["KKBZ"].ToString();
                }
                if ((row["KKJE"] != null) && (row["KKJE"].ToString() != ""))
                {
                    model.KKJE = decimal.Parse(row["KKJE"].ToString());
                }
                if (row["KKJG"] != null)
                {
                    model.KKJG = row["KKJG"].ToString();
                }
                if (row["KKZH"] != null)
                {
                    model.KKZH = row["KKZH"].ToString();
                }
                if ((row["LRRQ"] != null) && (row["LRRQ"].ToString() != ""))
                {
                    model.LRRQ = DateTime.Parse(row["LRRQ"].ToString());
                }
                if ((row["MSXSE"] != null) && (row["MSXSE"].ToString() != ""))
                {
                    model.MSXSE = decimal.Parse(row["MSXSE"].ToString());
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if (row["PBBD_BZ"] != null)
                {
                    model.PBBD_BZ = row["PBBD_BZ"].ToString();
                }
                if (row["PBBD_MS"] != null)
                {
                    model.PBBD_MS = row["PBBD_MS"].ToString();
                }
                if (row["PBBD_NR"] != null)
                {
                    model.PBBD_NR = row["PBBD_NR"].ToString();
                }
                if (row["PZZL_DM"] != null)
                {
                    model.PZZL_DM = row["PZZL_DM"].ToString();
                }
                if ((row["QBXSSR"] != null) && (row["QBXSSR"].ToString() != ""))
                {
                    model.QBXSSR = decimal.Parse(row["QBXSSR"].ToString());
                }
                if (row["QJLSH"] != null)
                {
                    model.QJLSH = row["QJLSH"].ToString();
                }
                if ((row["QMLDS"] != null) && (row["QMLDS"].ToString() != ""))
                {
                    model.QMLDS = decimal.Parse(row["QMLDS"].ToString());
                }
                if ((row["QSSQ"] != null) && (row["QSSQ"].ToString() != ""))
                {
                    model.QSSQ = DateTime.Parse(row["QSSQ"].ToString());
                }
                if (row["QZSB"] != null)
                {
                    model.QZSB = row["QZSB"].ToString();
                }
                if ((row["SBBZ"] != null) && (row["SBBZ"].ToString() != ""))
                {
                    model.SBBZ = int.Parse(row["SBBZ"].ToString());
                }
                if (row["SBFS_DM"] != null)
                {
                    model.SBFS_DM = row["SBFS_DM"].ToString();
                }
                if ((row["SBRQ"] != null) && (row["SBRQ"].ToString() != ""))
                {
                    model.SBRQ = DateTime.Parse(row["SBRQ"].ToString());
                }
                // SSSQ stays text, unlike the DateTime columns QSSQ and ZZSQ, matching the VarChar
                // parameter used for it in Add, Update and GetModel.
                if (row["SSSQ"] != null)
                {
                    model.SSSQ = row["SSSQ"].ToString();
                }
                if (row["SWJG_DM"] != null)
                {
                    model.SWJG_DM = row["SWJG_DM"].ToString();
                }
                // SZLB is bound as Int in Add and Update and as VarChar in GetModel's filter; here
                // it is parsed back to int.
                if ((row["SZLB"] != null) && (row["SZLB"].ToString() != ""))
                {
                    model.SZLB = int.Parse(row["SZLB"].ToString());
                }
                if ((row["XGRQ"] != null) && (row["XGRQ"].ToString() != ""))
                {
                    model.XGRQ = DateTime.Parse(row["XGRQ"].ToString());
                }
                if ((row["YBTSE"] != null) && (row["YBTSE"].ToString() != ""))
                {
                    model.YBTSE = decimal.Parse(row["YBTSE"].ToString());
                }
                if (row["YHMC"] != null)
                {
                    model.YHMC = row["YHMC"].ToString();
                }
                if ((row["YJSE"] != null) && (row["YJSE"].ToString() != ""))
                {
                    model.YJSE = decimal.Parse(row["YJSE"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.YNSE = decimal.Parse(row["YNSE"].ToString());
                }
                if ((row["YSXSSR"] != null) && (row["YSXSSR"].ToString() != ""))
                {
                    model.YSXSSR = decimal.Parse(row["YSXSSR"].ToString());
                }
                if (row["YXBZ"] != null)
                {
                    model.YXBZ = row["YXBZ"].ToString();
                }
                if ((row["YZPZXH"] != null) && (row["YZPZXH"].ToString() != ""))
                {
                    model.YZPZXH = decimal.Parse(row["YZPZXH"].ToString());
                }
                if (row["ZGSWRY_DM"] != null)
                {
                    model.ZGSWRY_DM = row["ZGSWRY_DM"].ToString();
                }
                if (row["ZSXM_DM"] != null)
                {
                    model.ZSXM_DM = row["ZSXM_DM"].ToString();
                }
                if ((row["ZZSQ"] != null) && (row["ZZSQ"].ToString() != ""))
                {
                    model.ZZSQ = DateTime.Parse(row["ZZSQ"].ToString());
                }
            }
            // A null row skips every assignment and still returns a new model, never null, so
            // callers cannot detect a missing row from the result; GetModel does that by checking
            // the row count first.
            return model;
        }
    }
}
