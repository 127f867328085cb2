/*
 * Maps TS_SB_SBXX, whose 53 columns are read into and written from Model.DeclarationInfo, through
 * DbHelperSQL. Add takes a BXH from DbHelperSQL.GetMaxID, stores it on the model and inserts the
 * row GetAddSql prepares; Update and Delete then address that row by BXH. Lookups go by DJXH, SZLB
 * and SSSQ, optionally with XMDM, or by QJLSH, and each converts only the first matching row
 * through DataRowToModel. GetDataSetByBxxLst gathers rows from several tables named in a list of
 * Model.TS_BB_BXX entries into one DataSet.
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
    /// 数据访问类:DeclarationInfo
    /// </summary>
    public class TS_SB_SBXX
    {
        /// <summary>
        /// Makes the same GetMaxID call Add makes, so a caller can see the BXH value it yields for
        /// this table; nothing is written.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SB_SBXX");
        }
        /// <summary>
        /// Copies the 53 columns into a new DeclarationInfo by name. A column that prints as empty,
        /// DBNull included, is skipped and keeps the model's default, and a null row returns an
        /// all-default model rather than null. The indexer throws for a missing name. The row must
        /// therefore come from this class's full select list or another query returning all 53
        /// columns, as the lookups below do.
        /// </summary>
        public Model.DeclarationInfo DataRowToModel(DataRow row)
        {
            Model.DeclarationInfo model = new Model.DeclarationInfo();
            if (row != null)
            {
                if ((row["BDNR"] != null) && (row["BDNR"].ToString() != ""))
                {
                    model.BDNR = row["BDNR"].ToString();
                }
                if ((row["BDQK"] != null) && (row["BDQK"].ToString() != ""))
                {
                    model.BDQK = row["BDQK"].ToString();
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // BXH, SBBZ and SZLB go through int.Parse, so their text must be a whole
                    // number. A value printed as "4.0" would throw FormatException.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["CKMDTXSE"] != null) && (row["CKMDTXSE"].ToString() != ""))
                {
                    // Decimal columns are printed and parsed back under the current culture;
                    // non-numeric text throws FormatException.
                    model.CKMDTXSE = decimal.Parse(row["CKMDTXSE"].ToString());
                }
                if ((row["CKMSXSE"] != null) && (row["CKMSXSE"].ToString() != ""))
                {
                    model.CKMSXSE = decimal.Parse(row["CKMSXSE"].ToString());
                }
                if ((row["CLTIMESTAMP"] != null) && (row["CLTIMESTAMP"].ToString() != ""))
                {
                    // Date columns are printed with DateTime's default pattern and read back with
                    // DateTime.Parse under the same culture. That pattern shows whole seconds
                    // only, so 10:15:30.250 comes back as 10:15:30. Unparseable text throws
                    // FormatException.
                    model.CLTIMESTAMP = DateTime.Parse(row["CLTIMESTAMP"].ToString());
                }
                if ((row["CLYCDM"] != null) && (row["CLYCDM"].ToString() != ""))
                {
                    model.CLYCDM = row["CLYCDM"].ToString();
                }
                if ((row["CSBZ"] != null) && (row["CSBZ"].ToString() != ""))
                {
                    model.CSBZ = row["CSBZ"].ToString();
                }
                if ((row["CSQK"] != null) && (row["CSQK"].ToString() != ""))
                {
                    model.CSQK = row["CSQK"].ToString();
                }
                if ((row["DJXH"] != null) && (row["DJXH"].ToString() != ""))
                {
                    model.DJXH = row["DJXH"].ToString();
                }
                if ((row["DJZCLX_DM"] != null) && (row["DJZCLX_DM"].ToString() != ""))
                {
                    model.DJZCLX_DM = row["DJZCLX_DM"].ToString();
                }
                if ((row["FKBZ"] != null) && (row["FKBZ"].ToString() != ""))
                {
                    model.FKBZ = row["FKBZ"].ToString();
                }
                if ((row["FKNOTE"] != null) && (row["FKNOTE"].ToString() != ""))
                {
                    model.FKNOTE = row["FKNOTE"].ToString();
                }
                // FKSJ is copied as text with no parsing, so the model receives the database's
                // rendering unchanged.
                if ((row["FKSJ"] != null) && (row["FKSJ"].ToString() != ""))
                {
                    model.FKSJ = row["FKSJ"].ToString();
                }
                if ((row["HY_DM"] != null) && (row["HY_DM"].ToString() != ""))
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
                if ((row["JMZT"] != null) && (row["JMZT"].ToString() != ""))
                {
                    model.JMZT = row["JMZT"].ToString();
                }
                if ((row["JZPath"] != null) && (row["JZPath"].ToString() != ""))
                {
                    model.JZPath = row["JZPath"].ToString();
                }
                if ((row["KKBZ"] != null) && (row["KKBZ"].ToString() != ""))
                {
                    model.KKBZ = row["KKBZ"].ToString();
                }
                if ((row["KKJE"] != null) && (row["KKJE"].ToString() != ""))
                {
                    model.KKJE = decimal.Parse(row["KKJE"].ToString());
                }
                if ((row["KKJG"] != null) && (row["KKJG"].ToString() != ""))
                {
                    model.KKJG = row["KKJG"].ToString();
                }
                if ((row["KKZH"] != null) && (row["KKZH"].ToString() != ""))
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
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["PBBD_BZ"] != null) && (row["PBBD_BZ"].ToString() != ""))
                {
                    model.PBBD_BZ = row["PBBD_BZ"].ToString();
                }
                if ((row["PBBD_MS"] != null) && (row["PBBD_MS"].ToString() != ""))
                {
                    model.PBBD_MS = row["PBBD_MS"].ToString();
                }
                if ((row["PBBD_NR"] != null) && (row["PBBD_NR"].ToString() != ""))
                {
                    model.PBBD_NR = row["PBBD_NR"].ToString();
                }
                if ((row["PZZL_DM"] != null) && (row["PZZL_DM"].ToString() != ""))
                {
                    model.PZZL_DM = row["PZZL_DM"].ToString();
                }
                if ((row["QBXSSR"] != null) && (row["QBXSSR"].ToString() != ""))
                {
                    model.QBXSSR = decimal.Parse(row["QBXSSR"].ToString());
                }
                if ((row["QJLSH"] != null) && (row["QJLSH"].ToString() != ""))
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
                if ((row["QZSB"] != null) && (row["QZSB"].ToString() != ""))
                {
                    model.QZSB = row["QZSB"].ToString();
                }
                if ((row["SBBZ"] != null) && (row["SBBZ"].ToString() != ""))
                {
                    model.SBBZ = int.Parse(row["SBBZ"].ToString());
                }
                if ((row["SBFS_DM"] != null) && (row["SBFS_DM"].ToString() != ""))
                {
                    model.SBFS_DM = row["SBFS_DM"].ToString();
                }
                if ((row["SBRQ"] != null) && (row["SBRQ"].ToString() != ""))
                {
                    model.SBRQ = DateTime.Parse(row["SBRQ"].ToString());
                }
                // SSSQ is kept as text. The lookups below bind it as VarChar, so callers should
                // pass it in the same text form stored here.
                if ((row["SSSQ"] != null) && (row["SSSQ"].ToString() != ""))
                {
                    model.SSSQ = row["SSSQ"].ToString();
                }
                if ((row["SWJG_DM"] != null) && (row["SWJG_DM"].ToString() != ""))
                {
                    model.SWJG_DM = row["SWJG_DM"].ToString();
                }
                if ((row["SZLB"] != null) && (row["SZLB"].ToString() != ""))
                {
                    model.SZLB = int.Parse(row["SZLB"].ToString());
                }
                if ((row["XGRQ"] != null) && (row["XGRQ"].ToString() != ""))
                {
                    model.XGRQ = DateTime.Parse(row["XGRQ"].ToString());
                }
                if ((row["XMDM"] != null) && (row["XMDM"].ToString() != ""))
                {
                    model.XMDM = row["XMDM"].ToString();
                }
                if ((row["YBTSE"] != null) && (row["YBTSE"].ToString() != ""))
                {
                    model.YBTSE = decimal.Parse(row["YBTSE"].ToString());
                }
                if ((row["YHMC"] != null) && (row["YHMC"].ToString() != ""))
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
                if ((row["YXBZ"] != null) && (row["YXBZ"].ToString() != ""))
                {
                    model.YXBZ = row["YXBZ"].ToString();
                }
                if ((row["YZPZXH"] != null) && (row["YZPZXH"].ToString() != ""))
                {
                    model.YZPZXH = row["YZPZXH"].ToString();
                }
                if ((row["ZGSWRY_DM"] != null) && (row["ZGSWRY_DM"].ToString() != ""))
                {
                    model.ZGSWRY_DM = row["ZGSWRY_DM"].ToString();
                }
                if ((row["ZSXM_DM"] != null) && (row["ZSXM_DM"].ToString() != ""))
                {
                    model.ZSXM_DM = row["ZSXM_DM"].ToString();
                }
                if ((row["ZZSQ"] != null) && (row["ZZSQ"].ToString() != ""))
                {
                    model.ZZSQ = DateTime.Parse(row["ZZSQ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Selects the same 53 columns DataRowToModel reads. strWhere is appended verbatim after
        /// "where" and must be a full SQL condition. Blank text returns the whole table, and null
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDNR,BDQK,BXH,CKMDTXSE,CKMSXSE,CLTIMESTAMP,CLYCDM,CSBZ,CSQK,DJXH,DJZCLX_DM,FKBZ,FKNOTE,FKSJ,HY_DM,JMSE,JMSR,JMZT,JZPath,KKBZ,KKJE,KKJG,KKZH,LRRQ,MSXSE,NSRSBH,PBBD_BZ,PBBD_MS,PBBD_NR,PZZL_DM,QBXSSR,QJLSH,QMLDS,QSSQ,QZSB,SBBZ,SBFS_DM,SBRQ,SSSQ,SWJG_DM,SZLB,XGRQ,XMDM,YBTSE,YHMC,YJSE,YNSE,YSXSSR,YXBZ,YZPZXH,ZGSWRY_DM,ZSXM_DM,ZZSQ ");
            builder.Append(" FROM TS_SB_SBXX ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.DeclarationInfo model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SB_SBXX(");
            builder.Append("BDNR,BDQK,BXH,CKMDTXSE,CKMSXSE,CLTIMESTAMP,CLYCDM,CSBZ,CSQK,DJXH,DJZCLX_DM,FKBZ,FKNOTE,FKSJ,HY_DM,JMSE,JMSR,JMZT,JZPath,KKBZ,KKJE,KKJG,KKZH,LRRQ,MSXSE,NSRSBH,PBBD_BZ,PBBD_MS,PBBD_NR,PZZL_DM,QBXSSR,QJLSH,QMLDS,QSSQ,QZSB,SBBZ,SBFS_DM,SBRQ,SSSQ,SWJG_DM,SZLB,XGRQ,XMDM,YBTSE,YHMC,YJSE,YNSE,YSXSSR,YXBZ,YZPZXH,ZGSWRY_DM,ZSXM_DM,ZZSQ)");
            builder.Append(" values (");
            builder.Append("@BDNR,@BDQK,@BXH,@CKMDTXSE,@CKMSXSE,@CLTIMESTAMP,@CLYCDM,@CSBZ,@CSQK,@DJXH,@DJZCLX_DM,@FKBZ,@FKNOTE,@FKSJ,@HY_DM,@JMSE,@JMSR,@JMZT,@JZPath,@KKBZ,@KKJE,@KKJG,@KKZH,@LRRQ,@MSXSE,@NSRSBH,@PBBD_BZ,@PBBD_MS,@PBBD_NR,@PZZL_DM,@QBXSSR,@QJLSH,@QMLDS,@QSSQ,@QZSB,@SBBZ,@SBFS_DM,@SBRQ,@SSSQ,@SWJG_DM,@SZLB,@XGRQ,@XMDM,@YBTSE,@YHMC,@YJSE,@YNSE,@YSXSSR,@YXBZ,@YZPZXH,@ZGSWRY_DM,@ZSXM_DM,@ZZSQ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDNR", SqlDbType.VarChar, 500), new SqlParameter("@BDQK", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@CKMDTXSE", SqlDbType.Decimal, 9), new SqlParameter("@CKMSXSE", SqlDbType.Decimal, 9), new SqlParameter("@CLTIMESTAMP", SqlDbType.DateTime, 8), new SqlParameter("@CLYCDM", SqlDbType.VarChar, 500), new SqlParameter("@CSBZ", SqlDbType.VarChar, 500), new SqlParameter("@CSQK", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@DJZCLX_DM", SqlDbType.VarChar, 500), new SqlParameter("@FKBZ", SqlDbType.VarChar, 500), new SqlParameter("@FKNOTE", SqlDbType.VarChar, 500), new SqlParameter("@FKSJ", SqlDbType.VarChar, 500), new SqlParameter("@HY_DM", SqlDbType.VarChar, 500), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSR", SqlDbType.Decimal, 9), new SqlParameter("@JMZT", SqlDbType.VarChar, 500), new SqlParameter("@JZPath", SqlDbType.VarChar, 500), new SqlParameter("@KKBZ", SqlDbType.VarChar, 500), new SqlParameter("@KKJE", SqlDbType.Decimal, 9), new SqlParameter("@KKJG", SqlDbType.VarChar, 500), new SqlParameter("@KKZH", SqlDbType.VarChar, 500), new SqlParameter("@LRRQ", SqlDbType.DateTime, 8), new SqlParameter("@MSXSE", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@PBBD_BZ", SqlDbType.VarChar, 500), new SqlParameter("@PBBD_MS", SqlDbType.VarChar, 500), new SqlParameter("@PBBD_NR", SqlDbType.VarChar, 500), new SqlParameter("@PZZL_DM", SqlDbType.VarChar, 500), new SqlParameter("@QBXSSR", SqlDbType.Decimal, 9), new SqlParameter("@QJLSH", SqlDbType.VarChar, 500), new SqlParameter("@QMLDS", SqlDbType.Decimal, 9), new SqlParameter("@QSSQ", SqlDbType.DateTime, 8), new SqlParameter("@QZSB", SqlDbType.VarChar, 500), new SqlParameter("@SBBZ", SqlDbType.Int, 4), new SqlParameter("@SBFS_DM", SqlDbType.VarChar, 500), new SqlParameter("@SBRQ", SqlDbType.DateTime, 8), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500), new SqlParameter("@SWJG_DM", SqlDbType.VarChar, 500), new SqlParameter("@SZLB", SqlDbType.Int, 4), new SqlParameter("@XGRQ", SqlDbType.DateTime, 8), new SqlParameter("@XMDM", SqlDbType.VarChar, 500), new SqlParameter("@YBTSE", SqlDbType.Decimal, 9), new SqlParameter("@YHMC", SqlDbType.VarChar, 500), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@YSXSSR", SqlDbType.Decimal, 9), new SqlParameter("@YXBZ", SqlDbType.VarChar, 500), new SqlParameter("@YZPZXH", SqlDbType.VarChar, 500), new SqlParameter("@ZGSWRY_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSXM_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZZSQ", SqlDbType.DateTime, 8) };
            parameters[0].Value = model.BDNR;
            parameters[1].Value = model.BDQK;
            parameters[2].Value = model.BXH;
            parameters[3].Value = model.CKMDTXSE;
            parameters[4].Value = model.CKMSXSE;
            parameters[5].Value = model.CLTIMESTAMP;
            parameters[6].Value = model.CLYCDM;
            parameters[7].Value = model.CSBZ;
            parameters[8].Value = model.CSQK;
            parameters[9].Value = model.DJXH;
            parameters[10].Value = model.DJZCLX_DM;
            parameters[11].Value = model.FKBZ;
            parameters[12].Value = model.FKNOTE;
            parameters[13].Value = model.FKSJ;
            parameters[14].Value = model.HY_DM;
            parameters[15].Value = model.JMSE;
            parameters[16].Value = model.JMSR;
            parameters[17].Value = model.JMZT;
            parameters[18].Value = model.JZPath;
            parameters[19].Value = model.KKBZ;
            parameters[20].Value = model.KKJE;
            parameters[21].Value = model.KKJG;
            parameters[22].Value = model.KKZH;
            parameters[23].Value = model.LRRQ;
            parameters[24].Value = model.MSXSE;
            parameters[25].Value = model.NSRSBH;
            parameters[26].Value = model.PBBD_BZ;
            parameters[27].Value = model.PBBD_MS;
            parameters[28].Value = model.PBBD_NR;
            parameters[29].Value = model.PZZL_DM;
            parameters[30].Value = model.QBXSSR;
            parameters[31].Value = model.QJLSH;
            parameters[32].Value = model.QMLDS;
            parameters[33].Value = model.QSSQ;
            parameters[34].Value = model.QZSB;
            parameters[35].Value = model.SBBZ;
            parameters[36].Value = model.SBFS_DM;
            parameters[37].Value = model.SBRQ;
            parameters[38].Value = model.SSSQ;
            parameters[39].Value = model.SWJG_DM;
            parameters[40].Value = model.SZLB;
            parameters[41].Value = model.XGRQ;
            parameters[42].Value = model.XMDM;
            parameters[43].Value = model.YBTSE;
            parameters[44].Value = model.YHMC;
            parameters[45].Value = model.YJSE;
            parameters[46].Value = model.YNSE;
            parameters[47].Value = model.YSXSSR;
            parameters[48].Value = model.YXBZ;
            parameters[49].Value = model.YZPZXH;
            parameters[50].Value = model.ZGSWRY_DM;
            parameters[51].Value = model.ZSXM_DM;
            parameters[52].Value = model.ZZSQ;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Overwrites obj.BXH with GetMaxID's result before the insert is built, so the caller's
        /// object carries that value afterwards even when no row is written. On a count above zero
        /// it returns that BXH widened to long; otherwise it returns 0. The SQL text and the
        /// parameter array come from two GetAddSql calls on the same object, so both see the BXH
        /// just set.
        /// </summary>
        public long Add(DeclarationInfo obj)
        {
            obj.BXH = DbHelperSQL.GetMaxID("BXH", "TS_SB_SBXX");
            if (DbHelperSQL.ExecuteSql(this.GetAddSql(obj).Key, (SqlParameter[])this.GetAddSql(obj).Value) > 0)
            {
                return obj.BXH;
            }
            return 0;
        }
        /// <summary>
        /// Removes every row whose BXH matches. Returns true when ExecuteSql reports a count above
        /// zero.
        /// </summary>
        public bool Delete(long BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SB_SBXX ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public bool Update(DeclarationInfo sbxx)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_SB_SBXX set ");
            builder.Append("BDNR=@BDNR,BDQK=@BDQK,CKMDTXSE=@CKMDTXSE,CKMSXSE=@CKMSXSE,CLTIMESTAMP=@CLTIMESTAMP,CLYCDM=@CLYCDM,CSBZ=@CSBZ,CSQK=@CSQK,DJXH=@DJXH,DJZCLX_DM=@DJZCLX_DM,FKBZ=@FKBZ,FKNOTE=@FKNOTE,FKSJ=@FKSJ,HY_DM=@HY_DM,JMSE=@JMSE,JMSR=@JMSR,JMZT=@JMZT,JZPath=@JZPath,KKBZ=@KKBZ,KKJE=@KKJE,KKJG=@KKJG,KKZH=@KKZH,LRRQ=@LRRQ,MSXSE=@MSXSE,NSRSBH=@NSRSBH,PBBD_BZ=@PBBD_BZ,PBBD_MS=@PBBD_MS,PBBD_NR=@PBBD_NR,PZZL_DM=@PZZL_DM,QBXSSR=@QBXSSR,QJLSH=@QJLSH,QMLDS=@QMLDS,QSSQ=@QSSQ,QZSB=@QZSB,SBBZ=@SBBZ,SBFS_DM=@SBFS_DM,SBRQ=@SBRQ,SSSQ=@SSSQ,SWJG_DM=@SWJG_DM,SZLB=@SZLB,XGRQ=@XGRQ,XMDM=@XMDM,YBTSE=@YBTSE,YHMC=@YHMC,YJSE=@YJSE,YNSE=@YNSE,YSXSSR=@YSXSSR,YXBZ=@YXBZ,YZPZXH=@YZPZXH,ZGSWRY_DM=@ZGSWRY_DM,ZSXM_DM=@ZSXM_DM,ZZSQ=@ZZSQ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDNR", SqlDbType.VarChar, 500), new SqlParameter("@BDQK", SqlDbType.VarChar, 500), new SqlParameter("@CKMDTXSE", SqlDbType.Decimal, 9), new SqlParameter("@CKMSXSE", SqlDbType.Decimal, 9), new SqlParameter("@CLTIMESTAMP", SqlDbType.DateTime, 8), new SqlParameter("@CLYCDM", SqlDbType.VarChar, 500), new SqlParameter("@CSBZ", SqlDbType.VarChar, 500), new SqlParameter("@CSQK", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@DJZCLX_DM", SqlDbType.VarChar, 500), new SqlParameter("@FKBZ", SqlDbType.VarChar, 500), new SqlParameter("@FKNOTE", SqlDbType.VarChar, 500), new SqlParameter("@FKSJ", SqlDbType.VarChar, 500), new SqlParameter("@HY_DM", SqlDbType.VarChar, 500), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSR", SqlDbType.Decimal, 9), new SqlParameter("@JMZT", SqlDbType.VarChar, 500), new SqlParameter("@JZPath", SqlDbType.VarChar, 500), new SqlParameter("@KKBZ", SqlDbType.VarChar, 500), new SqlParameter("@KKJE", SqlDbType.Decimal, 9), new SqlParameter("@KKJG", SqlDbType.VarChar, 500), new SqlParameter("@KKZH", SqlDbType.VarChar, 500), new SqlParameter("@LRRQ", SqlDbType.DateTime, 8), new SqlParameter("@MSXSE", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@PBBD_BZ", SqlDbType.VarChar, 500), new SqlParameter("@PBBD_MS", SqlDbType.VarChar, 500), new SqlParameter("@PBBD_NR", SqlDbType.VarChar, 500), new SqlParameter("@PZZL_DM", SqlDbType.VarChar, 500), new SqlParameter("@QBXSSR", SqlDbType.Decimal, 9), new SqlParameter("@QJLSH", SqlDbType.VarChar, 500), new SqlParameter("@QMLDS", SqlDbType.Decimal, 9), new SqlParameter("@QSSQ", SqlDbType.DateTime, 8), new SqlParameter("@QZSB", SqlDbType.VarChar, 500), new SqlParameter("@SBBZ", SqlDbType.Int, 4), new SqlParameter("@SBFS_DM", SqlDbType.VarChar, 500), new SqlParameter("@SBRQ", SqlDbType.DateTime, 8), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500), new SqlParameter("@SWJG_DM", SqlDbType.VarChar, 500), new SqlParameter("@SZLB", SqlDbType.Int, 4), new SqlParameter("@XGRQ", SqlDbType.DateTime, 8), new SqlParameter("@XMDM", SqlDbType.VarChar, 500), new SqlParameter("@YBTSE", SqlDbType.Decimal, 9), new SqlParameter("@YHMC", SqlDbType.VarChar, 500), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@YSXSSR", SqlDbType.Decimal, 9), new SqlParameter("@YXBZ", SqlDbType.VarChar, 500), new SqlParameter("@YZPZXH", SqlDbType.VarChar, 500), new SqlParameter("@ZGSWRY_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSXM_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZZSQ", SqlDbType.DateTime, 8), new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = sbxx.BDNR;
            parameters[1].Value = sbxx.BDQK;
            parameters[2].Value = sbxx.CKMDTXSE;
            parameters[3].Value = sbxx.CKMSXSE;
            parameters[4].Value = sbxx.CLTIMESTAMP;
            parameters[5].Value = sbxx.CLYCDM;
            parameters[6].Value = sbxx.CSBZ;
            parameters[7].Value = sbxx.CSQK;
            parameters[8].Value = sbxx.DJXH;
            parameters[9].Value = sbxx.DJZCLX_DM;
            parameters[10].Value = sbxx.FKBZ;
            parameters[11].Value = sbxx.FKNOTE;
            parameters[12].Value = sbxx.FKSJ;
            parameters[13].Value = sbxx.HY_DM;
            parameters[14].Value = sbxx.JMSE;
            parameters[15].Value = sbxx.JMSR;
            parameters[16].Value = sbxx.JMZT;
            parameters[17].Value = sbxx.JZPath;
            parameters[18].Value = sbxx.KKBZ;
            parameters[19].Value = sbxx.KKJE;
            parameters[20].Value = sbxx.KKJG;
            parameters[21].Value = sbxx.KKZH;
            parameters[22].Value = sbxx.LRRQ;
            parameters[23].Value = sbxx.MSXSE;
            parameters[24].Value = sbxx.NSRSBH;
            parameters[25].Value = sbxx.PBBD_BZ;
            parameters[26].Value = sbxx.PBBD_MS;
            parameters[27].Value = sbxx.PBBD_NR;
            parameters[28].Value = sbxx.PZZL_DM;
            parameters[29].Value = sbxx.QBXSSR;
            parameters[30].Value = sbxx.QJLSH;
            parameters[31].Value = sbxx.QMLDS;
            parameters[32].Value = sbxx.QSSQ;
            parameters[33].Value = sbxx.QZSB;
            parameters[34].Value = sbxx.SBBZ;
            parameters[35].Value = sbxx.SBFS_DM;
            parameters[36].Value = sbxx.SBRQ;
            parameters[37].Value = sbxx.SSSQ;
            parameters[38].Value = sbxx.SWJG_DM;
            parameters[39].Value = sbxx.SZLB;
            parameters[40].Value = sbxx.XGRQ;
            parameters[41].Value = sbxx.XMDM;
            parameters[42].Value = sbxx.YBTSE;
            parameters[43].Value = sbxx.YHMC;
            parameters[44].Value = sbxx.YJSE;
            parameters[45].Value = sbxx.YNSE;
            parameters[46].Value = sbxx.YSXSSR;
            parameters[47].Value = sbxx.YXBZ;
            parameters[48].Value = sbxx.YZPZXH;
            parameters[49].Value = sbxx.ZGSWRY_DM;
            parameters[50].Value = sbxx.ZSXM_DM;
            parameters[51].Value = sbxx.ZZSQ;
            parameters[52].Value = sbxx.BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// All three values are bound as VarChar. SZLB, an int on the model, must therefore be
        /// passed as its text, for example "1". When several rows share these three values, only
        /// the first returned is converted; the overload below narrows the match with XMDM. No
        /// match returns null.
        /// </summary>
        public Model.DeclarationInfo GetModel(string DJXH, string SZLB, string SSSQ)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDNR,BDQK,BXH,CKMDTXSE,CKMSXSE,CLTIMESTAMP,CLYCDM,CSBZ,CSQK,DJXH,DJZCLX_DM,FKBZ,FKNOTE,FKSJ,HY_DM,JMSE,JMSR,JMZT,JZPath,KKBZ,KKJE,KKJG,KKZH,LRRQ,MSXSE,NSRSBH,PBBD_BZ,PBBD_MS,PBBD_NR,PZZL_DM,QBXSSR,QJLSH,QMLDS,QSSQ,QZSB,SBBZ,SBFS_DM,SBRQ,SSSQ,SWJG_DM,SZLB,XGRQ,XMDM,YBTSE,YHMC,YJSE,YNSE,YSXSSR,YXBZ,YZPZXH,ZGSWRY_DM,ZSXM_DM,ZZSQ from TS_SB_SBXX ");
            builder.Append(" where DJXH=@DJXH and SZLB=@SZLB and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@SZLB", SqlDbType.VarChar, 500), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500) };
            parameters[0].Value = DJXH;
            parameters[1].Value = SZLB;
            parameters[2].Value = SSSQ;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Same lookup with XMDM added to the condition; first row or null.
        /// </summary>
        public Model.DeclarationInfo GetModel(string DJXH, string SZLB, string SSSQ, string XMDM)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDNR,BDQK,BXH,CKMDTXSE,CKMSXSE,CLTIMESTAMP,CLYCDM,CSBZ,CSQK,DJXH,DJZCLX_DM,FKBZ,FKNOTE,FKSJ,HY_DM,JMSE,JMSR,JMZT,JZPath,KKBZ,KKJE,KKJG,KKZH,LRRQ,MSXSE,NSRSBH,PBBD_BZ,PBBD_MS,PBBD_NR,PZZL_DM,QBXSSR,QJLSH,QMLDS,QSSQ,QZSB,SBBZ,SBFS_DM,SBRQ,SSSQ,SWJG_DM,SZLB,XGRQ,XMDM,YBTSE,YHMC,YJSE,YNSE,YSXSSR,YXBZ,YZPZXH,ZGSWRY_DM,ZSXM_DM,ZZSQ from TS_SB_SBXX ");
            builder.Append(" where DJXH=@DJXH and SZLB=@SZLB and SSSQ=@SSSQ and XMDM=@XMDM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@SZLB", SqlDbType.VarChar, 500), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500), new SqlParameter("@XMDM", SqlDbType.VarChar, 500) };
            parameters[0].Value = DJXH;
            parameters[1].Value = SZLB;
            parameters[2].Value = SSSQ;
            parameters[3].Value = XMDM;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public Model.DeclarationInfo GetModelQJLSH(string BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDNR,BDQK,BXH,CKMDTXSE,CKMSXSE,CLTIMESTAMP,CLYCDM,CSBZ,CSQK,DJXH,DJZCLX_DM,FKBZ,FKNOTE,FKSJ,HY_DM,JMSE,JMSR,JMZT,JZPath,KKBZ,KKJE,KKJG,KKZH,LRRQ,MSXSE,NSRSBH,PBBD_BZ,PBBD_MS,PBBD_NR,PZZL_DM,QBXSSR,QJLSH,QMLDS,QSSQ,QZSB,SBBZ,SBFS_DM,SBRQ,SSSQ,SWJG_DM,SZLB,XGRQ,XMDM,YBTSE,YHMC,YJSE,YNSE,YSXSSR,YXBZ,YZPZXH,ZGSWRY_DM,ZSXM_DM,ZZSQ from TS_SB_SBXX ");
            builder.Append(" where QJLSH=@QJLSH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@QJLSH", SqlDbType.VarChar, 500) };
            parameters[0].Value = BXH;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public DataSet GetDataSetByBxxLst(string Nsrsbh, List<Model.TS_BB_BXX> bmclst, string SSSQ)
        {
            DataSet result = new DataSet();
            foreach (Model.TS_BB_BXX bxx in bmclst)
            {
                // Skips null entries, blank BMC values and names already loaded, so only the first
                // entry per name is queried. For example, entries A with BDH 1, A with BDH 2 and B
                // give table A filled for BDH 1, plus table B.
                if ((bxx == null) || string.IsNullOrEmpty(bxx.BMC) || result.Tables.Contains(bxx.BMC))
                {
                    continue;
                }
                StringBuilder builder = new StringBuilder();
                // BMC is concatenated in as the table name, because a table name cannot be a SQL
                // parameter. It must name an existing table that has a BXH column.
                builder.Append("select * from " + bxx.BMC);
                builder.Append(" where BXH in (select BXH from TS_BB_BSY where DJXH=@DJXH and BDH=@BDH and SSSQ=@SSSQ) ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500) };
                parameters[0].Value = Nsrsbh;
                parameters[1].Value = bxx.BDH;
                parameters[2].Value = SSSQ;
                // The result table is copied because a DataTable already inside one DataSet cannot
                // be added to another. Renaming the copy to BMC lets the Contains check above
                // recognise it for later entries.
                DataTable table = DbHelperSQL.Query(builder.ToString(), parameters).Tables[0].Copy();
                table.TableName = bxx.BMC;
                result.Tables.Add(table);
            }
            return result;
        }
    }
}
