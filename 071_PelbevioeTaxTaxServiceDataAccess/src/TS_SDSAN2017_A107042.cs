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
    /// 数据访问类:TS_SDSAN2017_A107042
    /// </summary>
    public class TS_SDSAN2017_A107042
    {
        public Model.TS_SDSAN2017_A107042 DataRowToModel(DataRow row)
        {
            Model.TS_SDSAN2017_A107042 model = new Model.TS_SDSAN2017_A107042();
            if (row != null)
            {
                if ((row["SerialNumber"] != null) && (row["SerialNumber"].ToString() != ""))
                {
                    model.SerialNumber = int.Parse(row["SerialNumber"].ToString());
                }
                if ((row["LineNumber"] != null) && (row["LineNumber"].ToString() != ""))
                {
                    model.LineNumber = int.Parse(row["LineNumber"].ToString());
                }
                if ((row["SmallScaleEnterpriseFlag"] != null) && (row["SmallScaleEnterpriseFlag"].ToString() != ""))
                {
                    model.SmallScaleEnterpriseFlag = row["SmallScaleEnterpriseFlag"].ToString();
                }
                if ((row["SmallScaleEnterpriseNote"] != null) && (row["SmallScaleEnterpriseNote"].ToString() != ""))
                {
                    model.SmallScaleEnterpriseNote = row["SmallScaleEnterpriseNote"].ToString();
                }
                if ((row["EnterpriseCategory25Flag"] != null) && (row["EnterpriseCategory25Flag"].ToString() != ""))
                {
                    model.EnterpriseCategory25Flag = row["EnterpriseCategory25Flag"].ToString();
                }
                if ((row["EnterpriseCategory25Note"] != null) && (row["EnterpriseCategory25Note"].ToString() != ""))
                {
                    model.EnterpriseCategory25Note = row["EnterpriseCategory25Note"].ToString();
                }
                if ((row["InvestmentEnterpriseFlag"] != null) && (row["InvestmentEnterpriseFlag"].ToString() != ""))
                {
                    model.InvestmentEnterpriseFlag = row["InvestmentEnterpriseFlag"].ToString();
                }
                if ((row["InvestmentEnterpriseNote"] != null) && (row["InvestmentEnterpriseNote"].ToString() != ""))
                {
                    model.InvestmentEnterpriseNote = row["InvestmentEnterpriseNote"].ToString();
                }
                if ((row["NonSmallScaleEnterpriseFlag"] != null) && (row["NonSmallScaleEnterpriseFlag"].ToString() != ""))
                {
                    model.NonSmallScaleEnterpriseFlag = row["NonSmallScaleEnterpriseFlag"].ToString();
                }
                if ((row["NonSmallScaleEnterpriseNote"] != null) && (row["NonSmallScaleEnterpriseNote"].ToString() != ""))
                {
                    model.NonSmallScaleEnterpriseNote = row["NonSmallScaleEnterpriseNote"].ToString();
                }
                if ((row["KeyNonSmallScaleEnterpriseFlag"] != null) && (row["KeyNonSmallScaleEnterpriseFlag"].ToString() != ""))
                {
                    model.KeyNonSmallScaleEnterpriseFlag = row["KeyNonSmallScaleEnterpriseFlag"].ToString();
                }
                if ((row["KeyNonSmallScaleEnterpriseNote"] != null) && (row["KeyNonSmallScaleEnterpriseNote"].ToString() != ""))
                {
                    model.KeyNonSmallScaleEnterpriseNote = row["KeyNonSmallScaleEnterpriseNote"].ToString();
                }
                if ((row["SmallEnterpriseFlag"] != null) && (row["SmallEnterpriseFlag"].ToString() != ""))
                {
                    model.SmallEnterpriseFlag = row["SmallEnterpriseFlag"].ToString();
                }
                if ((row["SmallEnterpriseNote"] != null) && (row["SmallEnterpriseNote"].ToString() != ""))
                {
                    model.SmallEnterpriseNote = row["SmallEnterpriseNote"].ToString();
                }
                if ((row["SmallEnterpriseNonKeyFlag"] != null) && (row["SmallEnterpriseNonKeyFlag"].ToString() != ""))
                {
                    model.SmallEnterpriseNonKeyFlag = row["SmallEnterpriseNonKeyFlag"].ToString();
                }
                if ((row["SmallEnterpriseNonKeyNote"] != null) && (row["SmallEnterpriseNonKeyNote"].ToString() != ""))
                {
                    model.SmallEnterpriseNonKeyNote = row["SmallEnterpriseNonKeyNote"].ToString();
                }
                if ((row["SmallEnterpriseKeyFlag"] != null) && (row["SmallEnterpriseKeyFlag"].ToString() != ""))
                {
                    model.SmallEnterpriseKeyFlag = row["SmallEnterpriseKeyFlag"].ToString();
                }
                if ((row["SmallEnterpriseKeyNote"] != null) && (row["SmallEnterpriseKeyNote"].ToString() != ""))
                {
                    model.SmallEnterpriseKeyNote = row["SmallEnterpriseKeyNote"].ToString();
                }
                if ((row["CrossBorderEnterpriseFlag"] != null) && (row["CrossBorderEnterpriseFlag"].ToString() != ""))
                {
                    model.CrossBorderEnterpriseFlag = row["CrossBorderEnterpriseFlag"].ToString();
                }
                if ((row["CrossBorderEnterpriseNote"] != null) && (row["CrossBorderEnterpriseNote"].ToString() != ""))
                {
                    model.CrossBorderEnterpriseNote = row["CrossBorderEnterpriseNote"].ToString();
                }
                if ((row["ForeignFinancedHighTechFlag"] != null) && (row["ForeignFinancedHighTechFlag"].ToString() != ""))
                {
                    model.ForeignFinancedHighTechFlag = row["ForeignFinancedHighTechFlag"].ToString();
                }
                if ((row["ForeignFinancedHighTechNote"] != null) && (row["ForeignFinancedHighTechNote"].ToString() != ""))
                {
                    model.ForeignFinancedHighTechNote = row["ForeignFinancedHighTechNote"].ToString();
                }
                if ((row["ForeignFinancedReliefFlag"] != null) && (row["ForeignFinancedReliefFlag"].ToString() != ""))
                {
                    model.ForeignFinancedReliefFlag = row["ForeignFinancedReliefFlag"].ToString();
                }
                if ((row["ForeignFinancedReliefNote"] != null) && (row["ForeignFinancedReliefNote"].ToString() != ""))
                {
                    model.ForeignFinancedReliefNote = row["ForeignFinancedReliefNote"].ToString();
                }
                if ((row["StartYearDate"] != null) && (row["StartYearDate"].ToString() != ""))
                {
                    model.StartYearDate = DateTime.Parse(row["StartYearDate"].ToString());
                }
                if ((row["StartYearNote"] != null) && (row["StartYearNote"].ToString() != ""))
                {
                    model.StartYearNote = row["StartYearNote"].ToString();
                }
                if ((row["Reserved1"] != null) && (row["Reserved1"].ToString() != ""))
                {
                    model.Reserved1 = row["Reserved1"].ToString();
                }
                if ((row["Reserved2"] != null) && (row["Reserved2"].ToString() != ""))
                {
                    model.Reserved2 = row["Reserved2"].ToString();
                }
                if ((row["Reserved3"] != null) && (row["Reserved3"].ToString() != ""))
                {
                    model.Reserved3 = row["Reserved3"].ToString();
                }
                if ((row["Reserved4"] != null) && (row["Reserved4"].ToString() != ""))
                {
                    model.Reserved4 = row["Reserved4"].ToString();
                }
                if ((row["Reserved5"] != null) && (row["Reserved5"].ToString() != ""))
                {
                    model.Reserved5 = row["Reserved5"].ToString();
                }
                if ((row["Reserved6"] != null) && (row["Reserved6"].ToString() != ""))
                {
                    model.Reserved6 = row["Reserved6"].ToString();
                }
                if ((row["Reserved7"] != null) && (row["Reserved7"].ToString() != ""))
                {
                    model.Reserved7 = row["Reserved7"].ToString();
                }
                if ((row["Reserved8"] != null) && (row["Reserved8"].ToString() != ""))
                {
                    model.Reserved8 = row["Reserved8"].ToString();
                }
                if ((row["Reserved9"] != null) && (row["Reserved9"].ToString() != ""))
                {
                    model.Reserved9 = row["Reserved9"].ToString();
                }
                if ((row["Reserved10"] != null) && (row["Reserved10"].ToString() != ""))
                {
                    model.Reserved10 = row["Reserved10"].ToString();
                }
                if ((row["Reserved11"] != null) && (row["Reserved11"].ToString() != ""))
                {
                    model.Reserved11 = row["Reserved11"].ToString();
                }
                if ((row["Reserved12"] != null) && (row["Reserved12"].ToString() != ""))
                {
                    model.Reserved12 = row["Reserved12"].ToString();
                }
                if ((row["Reserved13"] != null) && (row["Reserved13"].ToString() != ""))
                {
                    model.Reserved13 = row["Reserved13"].ToString();
                }
                if ((row["Reserved14"] != null) && (row["Reserved14"].ToString() != ""))
                {
                    model.Reserved14 = row["Reserved14"].ToString();
                }
                if ((row["Reserved15"] != null) && (row["Reserved15"].ToString() != ""))
                {
                    model.Reserved15 = row["Reserved15"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select SerialNumber,LineNumber,SmallScaleEnterpriseFlag,SmallScaleEnterpriseNote,EnterpriseCategory25Flag,EnterpriseCategory25Note,InvestmentEnterpriseFlag,InvestmentEnterpriseNote,NonSmallScaleEnterpriseFlag,NonSmallScaleEnterpriseNote,KeyNonSmallScaleEnterpriseFlag,KeyNonSmallScaleEnterpriseNote,SmallEnterpriseFlag,SmallEnterpriseNote,SmallEnterpriseNonKeyFlag,SmallEnterpriseNonKeyNote,SmallEnterpriseKeyFlag,SmallEnterpriseKeyNote,CrossBorderEnterpriseFlag,CrossBorderEnterpriseNote,ForeignFinancedHighTechFlag,ForeignFinancedHighTechNote,ForeignFinancedReliefFlag,ForeignFinancedReliefNote,StartYearDate,StartYearNote,Reserved1,Reserved2,Reserved3,Reserved4,Reserved5,Reserved6,Reserved7,Reserved8,Reserved9,Reserved10,Reserved11,Reserved12,Reserved13,Reserved14,Reserved15 ");
            builder.Append(" FROM TS_SDSAN2017_A107042 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SDSAN2017_A107042 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SDSAN2017_A107042(");
            builder.Append("SerialNumber,LineNumber,SmallScaleEnterpriseFlag,SmallScaleEnterpriseNote,EnterpriseCategory25Flag,EnterpriseCategory25Note,InvestmentEnterpriseFlag,InvestmentEnterpriseNote,NonSmallScaleEnterpriseFlag,NonSmallScaleEnterpriseNote,KeyNonSmallScaleEnterpriseFlag,KeyNonSmallScaleEnterpriseNote,SmallEnterpriseFlag,SmallEnterpriseNote,SmallEnterpriseNonKeyFlag,SmallEnterpriseNonKeyNote,SmallEnterpriseKeyFlag,SmallEnterpriseKeyNote,CrossBorderEnterpriseFlag,CrossBorderEnterpriseNote,ForeignFinancedHighTechFlag,ForeignFinancedHighTechNote,ForeignFinancedReliefFlag,ForeignFinancedReliefNote,StartYearDate,StartYearNote,Reserved1,Reserved2,Reserved3,Reserved4,Reserved5,Reserved6,Reserved7,Reserved8,Reserved9,Reserved10,Reserved11,Reserved12,Reserved13,Reserved14,Reserved15)");
            builder.Append(" values (");
            builder.Append("@SerialNumber,@LineNumber,@SmallScaleEnterpriseFlag,@SmallScaleEnterpriseNote,@EnterpriseCategory25Flag,@EnterpriseCategory25Note,@InvestmentEnterpriseFlag,@InvestmentEnterpriseNote,@NonSmallScaleEnterpriseFlag,@NonSmallScaleEnterpriseNote,@KeyNonSmallScaleEnterpriseFlag,@KeyNonSmallScaleEnterpriseNote,@SmallEnterpriseFlag,@SmallEnterpriseNote,@SmallEnterpriseNonKeyFlag,@SmallEnterpriseNonKeyNote,@SmallEnterpriseKeyFlag,@SmallEnterpriseKeyNote,@CrossBorderEnterpriseFlag,@CrossBorderEnterpriseNote,@ForeignFinancedHighTechFlag,@ForeignFinancedHighTechNote,@ForeignFinancedReliefFlag,@ForeignFinancedReliefNote,@StartYearDate,@StartYearNote,@Reserved1,@Reserved2,@Reserved3,@Reserved4,@Reserved5,@Reserved6,@Reserved7,@Reserved8,@Reserved9,@Reserved10,@Reserved11,@Reserved12,@Reserved13,@Reserved14,@Reserved15)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SerialNumber", SqlDbType.Int, 4), new SqlParameter("@LineNumber", SqlDbType.Int, 4), new SqlParameter("@SmallScaleEnterpriseFlag", SqlDbType.VarChar, 500), new SqlParameter("@SmallScaleEnterpriseNote", SqlDbType.VarChar, 500), new SqlParameter("@EnterpriseCategory25Flag", SqlDbType.VarChar, 500), new SqlParameter("@EnterpriseCategory25Note", SqlDbType.VarChar, 500), new SqlParameter("@InvestmentEnterpriseFlag", SqlDbType.VarChar, 500), new SqlParameter("@InvestmentEnterpriseNote", SqlDbType.VarChar, 500), new SqlParameter("@NonSmallScaleEnterpriseFlag", SqlDbType.VarChar, 500), new SqlParameter("@NonSmallScaleEnterpriseNote", SqlDbType.VarChar, 500), new SqlParameter("@KeyNonSmallScaleEnterpriseFlag", SqlDbType.VarChar, 500), new SqlParameter("@KeyNonSmallScaleEnterpriseNote", SqlDbType.VarChar, 500), new SqlParameter("@SmallEnterpriseFlag", SqlDbType.VarChar, 500), new SqlParameter("@SmallEnterpriseNote", SqlDbType.VarChar, 500), new SqlParameter("@SmallEnterpriseNonKeyFlag", SqlDbType.VarChar, 500), new SqlParameter("@SmallEnterpriseNonKeyNote", SqlDbType.VarChar, 500), new SqlParameter("@SmallEnterpriseKeyFlag", SqlDbType.VarChar, 500), new SqlParameter("@SmallEnterpriseKeyNote", SqlDbType.VarChar, 500), new SqlParameter("@CrossBorderEnterpriseFlag", SqlDbType.VarChar, 500), new SqlParameter("@CrossBorderEnterpriseNote", SqlDbType.VarChar, 500), new SqlParameter("@ForeignFinancedHighTechFlag", SqlDbType.VarChar, 500), new SqlParameter("@ForeignFinancedHighTechNote", SqlDbType.VarChar, 500), new SqlParameter("@ForeignFinancedReliefFlag", SqlDbType.VarChar, 500), new SqlParameter("@ForeignFinancedReliefNote", SqlDbType.VarChar, 500), new SqlParameter("@StartYearDate", SqlDbType.DateTime, 8), new SqlParameter("@StartYearNote", SqlDbType.VarChar, 500), new SqlParameter("@Reserved1", SqlDbType.VarChar, 500), new SqlParameter("@Reserved2", SqlDbType.VarChar, 500), new SqlParameter("@Reserved3", SqlDbType.VarChar, 500), new SqlParameter("@Reserved4", SqlDbType.VarChar, 500), new SqlParameter("@Reserved5", SqlDbType.VarChar, 500), new SqlParameter("@Reserved6", SqlDbType.VarChar, 500), new SqlParameter("@Reserved7", SqlDbType.VarChar, 500), new SqlParameter("@Reserved8", SqlDbType.VarChar, 500), new SqlParameter("@Reserved9", SqlDbType.VarChar, 500), new SqlParameter("@Reserved10", SqlDbType.VarChar, 500), new SqlParameter("@Reserved11", SqlDbType.VarChar, 500), new SqlParameter("@Reserved12", SqlDbType.VarChar, 500), new SqlParameter("@Reserved13", SqlDbType.VarChar, 500), new SqlParameter("@Reserved14", SqlDbType.VarChar, 500), new SqlParameter("@Reserved15", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.SerialNumber;
            parameters[1].Value = model.LineNumber;
            parameters[2].Value = model.SmallScaleEnterpriseFlag;
            parameters[3].Value = model.SmallScaleEnterpriseNote;
            parameters[4].Value = model.EnterpriseCategory25Flag;
            parameters[5].Value = model.EnterpriseCategory25Note;
            parameters[6].Value = model.InvestmentEnterpriseFlag;
            parameters[7].Value = model.InvestmentEnterpriseNote;
            parameters[8].Value = model.NonSmallScaleEnterpriseFlag;
            parameters[9].Value = model.NonSmallScaleEnterpriseNote;
            parameters[10].Value = model.KeyNonSmallScaleEnterpriseFlag;
            parameters[11].Value = model.KeyNonSmallScaleEnterpriseNote;
            parameters[12].Value = model.SmallEnterpriseFlag;
            parameters[13].Value = model.SmallEnterpriseNote;
            parameters[14].Value = model.SmallEnterpriseNonKeyFlag;
            parameters[15].Value = model.SmallEnterpriseNonKeyNote;
            parameters[16].Value = model.SmallEnterpriseKeyFlag;
            parameters[17].Value = model.SmallEnterpriseKeyNote;
            parameters[18].Value = model.CrossBorderEnterpriseFlag;
            parameters[19].Value = model.CrossBorderEnterpriseNote;
            parameters[20].Value = model.ForeignFinancedHighTechFlag;
            parameters[21].Value = model.ForeignFinancedHighTechNote;
            parameters[22].Value = model.ForeignFinancedReliefFlag;
            parameters[23].Value = model.ForeignFinancedReliefNote;
            parameters[24].Value = model.StartYearDate;
            parameters[25].Value = model.StartYearNote;
            parameters[26].Value = model.Reserved1;
            parameters[27].Value = model.Reserved2;
            parameters[28].Value = model.Reserved3;
            parameters[29].Value = model.Reserved4;
            parameters[30].Value = model.Reserved5;
            parameters[31].Value = model.Reserved6;
            parameters[32].Value = model.Reserved7;
            parameters[33].Value = model.Reserved8;
            parameters[34].Value = model.Reserved9;
            parameters[35].Value = model.Reserved10;
            parameters[36].Value = model.Reserved11;
            parameters[37].Value = model.Reserved12;
            parameters[38].Value = model.Reserved13;
            parameters[39].Value = model.Reserved14;
            parameters[40].Value = model.Reserved15;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SDSAN2017_A107042 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_SDSAN2017_A107042 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select SerialNumber,LineNumber,SmallScaleEnterpriseFlag,SmallScaleEnterpriseNote,EnterpriseCategory25Flag,EnterpriseCategory25Note,InvestmentEnterpriseFlag,InvestmentEnterpriseNote,NonSmallScaleEnterpriseFlag,NonSmallScaleEnterpriseNote,KeyNonSmallScaleEnterpriseFlag,KeyNonSmallScaleEnterpriseNote,SmallEnterpriseFlag,SmallEnterpriseNote,SmallEnterpriseNonKeyFlag,SmallEnterpriseNonKeyNote,SmallEnterpriseKeyFlag,SmallEnterpriseKeyNote,CrossBorderEnterpriseFlag,CrossBorderEnterpriseNote,ForeignFinancedHighTechFlag,ForeignFinancedHighTechNote,ForeignFinancedReliefFlag,ForeignFinancedReliefNote,StartYearDate,StartYearNote,Reserved1,Reserved2,Reserved3,Reserved4,Reserved5,Reserved6,Reserved7,Reserved8,Reserved9,Reserved10,Reserved11,Reserved12,Reserved13,Reserved14,Reserved15 from TS_SDSAN2017_A107042 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_SDSAN2017_A107042> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SDSAN2017_A107042 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SDSAN2017_A107042 item in lst)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("insert into TS_SDSAN2017_A107042(");
                builder.Append("SerialNumber,LineNumber,SmallScaleEnterpriseFlag,SmallScaleEnterpriseNote,EnterpriseCategory25Flag,EnterpriseCategory25Note,InvestmentEnterpriseFlag,InvestmentEnterpriseNote,NonSmallScaleEnterpriseFlag,NonSmallScaleEnterpriseNote,KeyNonSmallScaleEnterpriseFlag,KeyNonSmallScaleEnterpriseNote,SmallEnterpriseFlag,SmallEnterpriseNote,SmallEnterpriseNonKeyFlag,SmallEnterpriseNonKeyNote,SmallEnterpriseKeyFlag,SmallEnterpriseKeyNote,CrossBorderEnterpriseFlag,CrossBorderEnterpriseNote,ForeignFinancedHighTechFlag,ForeignFinancedHighTechNote,ForeignFinancedReliefFlag,ForeignFinancedReliefNote,StartYearDate,StartYearNote,Reserved1,Reserved2,Reserved3,Reserved4,Reserved5,Reserved6,Reserved7,Reserved8,Reserved9,Reserved10,Reserved11,Reserved12,Reserved13,Reserved14,Reserved15,BXH)");
                builder.Append(" values (");
                builder.Append("@SerialNumber,@LineNumber,@SmallScaleEnterpriseFlag,@SmallScaleEnterpriseNote,@EnterpriseCategory25Flag,@EnterpriseCategory25Note,@InvestmentEnterpriseFlag,@InvestmentEnterpriseNote,@NonSmallScaleEnterpriseFlag,@NonSmallScaleEnterpriseNote,@KeyNonSmallScaleEnterpriseFlag,@KeyNonSmallScaleEnterpriseNote,@SmallEnterpriseFlag,@SmallEnterpriseNote,@SmallEnterpriseNonKeyFlag,@SmallEnterpriseNonKeyNote,@SmallEnterpriseKeyFlag,@SmallEnterpriseKeyNote,@CrossBorderEnterpriseFlag,@CrossBorderEnterpriseNote,@ForeignFinancedHighTechFlag,@ForeignFinancedHighTechNote,@ForeignFinancedReliefFlag,@ForeignFinancedReliefNote,@StartYearDate,@StartYearNote,@Reserved1,@Reserved2,@Reserved3,@Reserved4,@Reserved5,@Reserved6,@Reserved7,@Reserved8,@Reserved9,@Reserved10,@Reserved11,@Reserved12,@Reserved13,@Reserved14,@Reserved15,@BXH)");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SerialNumber", SqlDbType.Int, 4), new SqlParameter("@LineNumber", SqlDbType.Int, 4), new SqlParameter("@SmallScaleEnterpriseFlag", SqlDbType.VarChar, 500), new SqlParameter("@SmallScaleEnterpriseNote", SqlDbType.VarChar, 500), new SqlParameter("@EnterpriseCategory25Flag", SqlDbType.VarChar, 500), new SqlParameter("@EnterpriseCategory25Note", SqlDbType.VarChar, 500), new SqlParameter("@InvestmentEnterpriseFlag", SqlDbType.VarChar, 500), new SqlParameter("@InvestmentEnterpriseNote", SqlDbType.VarChar, 500), new SqlParameter("@NonSmallScaleEnterpriseFlag", SqlDbType.VarChar, 500), new SqlParameter("@NonSmallScaleEnterpriseNote", SqlDbType.VarChar, 500), new SqlParameter("@KeyNonSmallScaleEnterpriseFlag", SqlDbType.VarChar, 500), new SqlParameter("@KeyNonSmallScaleEnterpriseNote", SqlDbType.VarChar, 500), new SqlParameter("@SmallEnterpriseFlag", SqlDbType.VarChar, 500), new SqlParameter("@SmallEnterpriseNote", SqlDbType.VarChar, 500), new SqlParameter("@SmallEnterpriseNonKeyFlag", SqlDbType.VarChar, 500), new SqlParameter("@SmallEnterpriseNonKeyNote", SqlDbType.VarChar, 500), new SqlParameter("@SmallEnterpriseKeyFlag", SqlDbType.VarChar, 500), new SqlParameter("@SmallEnterpriseKeyNote", SqlDbType.VarChar, 500), new SqlParameter("@CrossBorderEnterpriseFlag", SqlDbType.VarChar, 500), new SqlParameter("@CrossBorderEnterpriseNote", SqlDbType.VarChar, 500), new SqlParameter("@ForeignFinancedHighTechFlag", SqlDbType.VarChar, 500), new SqlParameter("@ForeignFinancedHighTechNote", SqlDbType.VarChar, 500), new SqlParameter("@ForeignFinancedReliefFlag", SqlDbType.VarChar, 500), new SqlParameter("@ForeignFinancedReliefNote", SqlDbType.VarChar, 500), new SqlParameter("@StartYearDate", SqlDbType.DateTime, 8), new SqlParameter("@StartYearNote", SqlDbType.VarChar, 500), new SqlParameter("@Reserved1", SqlDbType.VarChar, 500), new SqlParameter("@Reserved2", SqlDbType.VarChar, 500), new SqlParameter("@Reserved3", SqlDbType.VarChar, 500), new SqlParameter("@Reserved4", SqlDbType.VarChar, 500), new SqlParameter("@Reserved5", SqlDbType.VarChar, 500), new SqlParameter("@Reserved6", SqlDbType.VarChar, 500), new SqlParameter("@Reserved7", SqlDbType.VarChar, 500), new SqlParameter("@Reserved8", SqlDbType.VarChar, 500), new SqlParameter("@Reserved9", SqlDbType.VarChar, 500), new SqlParameter("@Reserved10", SqlDbType.VarChar, 500), new SqlParameter("@Reserved11", SqlDbType.VarChar, 500), new SqlParameter("@Reserved12", SqlDbType.VarChar, 500), new SqlParameter("@Reserved13", SqlDbType.VarChar, 500), new SqlParameter("@Reserved14", SqlDbType.VarChar, 500), new SqlParameter("@Reserved15", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = item.SerialNumber;
                parameters[1].Value = item.LineNumber;
                parameters[2].Value = item.SmallScaleEnterpriseFlag;
                parameters[3].Value = item.SmallScaleEnterpriseNote;
                parameters[4].Value = item.EnterpriseCategory25Flag;
                parameters[5].Value = item.EnterpriseCategory25Note;
                parameters[6].Value = item.InvestmentEnterpriseFlag;
                parameters[7].Value = item.InvestmentEnterpriseNote;
                parameters[8].Value = item.NonSmallScaleEnterpriseFlag;
                parameters[9].Value = item.NonSmallScaleEnterpriseNote;
                parameters[10].Value = item.KeyNonSmallScaleEnterpriseFlag;
                parameters[11].Value = item.KeyNonSmallScaleEnterpriseNote;
                parameters[12].Value = item.SmallEnterpriseFlag;
                parameters[13].Value = item.SmallEnterpriseNote;
                parameters[14].Value = item.SmallEnterpriseNonKeyFlag;
                parameters[15].Value = item.SmallEnterpriseNonKeyNote;
                parameters[16].Value = item.SmallEnterpriseKeyFlag;
                parameters[17].Value = item.SmallEnterpriseKeyNote;
                parameters[18].Value = item.CrossBorderEnterpriseFlag;
                parameters[19].Value = item.CrossBorderEnterpriseNote;
                parameters[20].Value = item.ForeignFinancedHighTechFlag;
                parameters[21].Value = item.ForeignFinancedHighTechNote;
                parameters[22].Value = item.ForeignFinancedReliefFlag;
                parameters[23].Value = item.ForeignFinancedReliefNote;
                parameters[24].Value = item.StartYearDate;
                parameters[25].Value = item.StartYearNote;
                parameters[26].Value = item.Reserved1;
                parameters[27].Value = item.Reserved2;
                parameters[28].Value = item.Reserved3;
                parameters[29].Value = item.Reserved4;
                parameters[30].Value = item.Reserved5;
                parameters[31].Value = item.Reserved6;
                parameters[32].Value = item.Reserved7;
                parameters[33].Value = item.Reserved8;
                parameters[34].Value = item.Reserved9;
                parameters[35].Value = item.Reserved10;
                parameters[36].Value = item.Reserved11;
                parameters[37].Value = item.Reserved12;
                parameters[38].Value = item.Reserved13;
                parameters[39].Value = item.Reserved14;
                parameters[40].Value = item.Reserved15;
                parameters[41].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
