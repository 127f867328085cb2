/*
 * Reads and writes the OV_TaxDataZZ table, whose rows are keyed by SY. Each method builds its own
 * SQL text and hands it to DbHelperOV through Exists, ExecuteSql, Query, GetSingle or
 * ExecuteSqlTran; the class has no fields, so calls share no state and need no order. Single-row
 * methods bind values through SqlParameter arrays, while the list, count and paging methods paste
 * caller-supplied condition text straight after WHERE. GetAddSql and GetDeleteSql return (SQL,
 * parameters) pairs instead of running them. GetAddList, AddTran, DeleteTran, NewSave and
 * UpdateRZJG collect such pairs, some built by OV_GoodsDataZZ, into one list for a single
 * ExecuteSqlTran call.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace Pelbevio.eTax.OnlineVerify.DAL
{
	/// <summary>
	/// 数据访问类:OV_TaxDataZZ
	/// </summary>
	public class OV_TaxDataZZ
	{
		/// <summary>
		/// The class has no fields, so creating an instance needs no setup, and one can be made per
		/// call, as DeleteTran and NewSave do for OV_GoodsDataZZ.
		/// </summary>
		public OV_TaxDataZZ()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SY)
		{
			// Counts the rows whose SY equals the argument, and DbHelperOV.Exists turns that count
			// into the bool. SY is matched the same way as the row key by Update, Delete, GetModel
			// and GetDeleteSql.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OV_TaxDataZZ");
			strSql.Append(" where SY=@SY ");
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50)};
			parameters[0].Value = SY;

			return DbHelperOV.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ model)
		{
			// The column list and the VALUES placeholder list name the same 40 columns in the same
			// order. Adding a column means editing both lists, the parameter array and the index
			// assignments below, and doing the same again in GetAddSql.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OV_TaxDataZZ(");
			strSql.Append("SY,GF,XF,DM,HM,KPRQ,JE,SE,MW,BB,JG,Flag,RZRQ,TXWJ,SL,FN,GD,FLDM,JMH,LRRQ,PZH,LSH,PC,YH,Web,HZFW,MW1,MW2,MW3,XFMC,GFMC,WPHS,ValidFlag,CZY,NSR,MYTX,JQBH,HZFWType,QDYH,HZERR)");
			strSql.Append(" values (");
			strSql.Append("@SY,@GF,@XF,@DM,@HM,@KPRQ,@JE,@SE,@MW,@BB,@JG,@Flag,@RZRQ,@TXWJ,@SL,@FN,@GD,@FLDM,@JMH,@LRRQ,@PZH,@LSH,@PC,@YH,@Web,@HZFW,@MW1,@MW2,@MW3,@XFMC,@GFMC,@WPHS,@ValidFlag,@CZY,@NSR,@MYTX,@JQBH,@HZFWType,@QDYH,@HZERR)");
			// Parameters are matched to placeholders by name, but the Value assignments below fill
			// them by position, so this array's order must follow the assignment order: index 0 is
			// SY, 5 is KPRQ and 39 is HZERR.
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50),
					new SqlParameter("@GF", SqlDbType.VarChar, 50),
					new SqlParameter("@XF", SqlDbType.VarChar, 50),
					new SqlParameter("@DM", SqlDbType.VarChar, 50),
					new SqlParameter("@HM", SqlDbType.VarChar, 50),
					new SqlParameter("@KPRQ", SqlDbType.DateTime),
					new SqlParameter("@JE", SqlDbType.Decimal, 9),
					new SqlParameter("@SE", SqlDbType.Decimal, 9),
					new SqlParameter("@MW", SqlDbType.VarChar, 255),
					new SqlParameter("@BB", SqlDbType.VarChar, 50),
					new SqlParameter("@JG", SqlDbType.VarChar, 50),
					new SqlParameter("@Flag", SqlDbType.VarChar, 50),
					new SqlParameter("@RZRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@TXWJ", SqlDbType.VarChar, 255),
					new SqlParameter("@SL", SqlDbType.Decimal, 9),
					new SqlParameter("@FN", SqlDbType.VarChar, 50),
					new SqlParameter("@GD", SqlDbType.VarChar, 50),
					new SqlParameter("@FLDM", SqlDbType.VarChar, 50),
					new SqlParameter("@JMH", SqlDbType.VarChar, 255),
					new SqlParameter("@LRRQ", SqlDbType.DateTime),
					new SqlParameter("@PZH", SqlDbType.VarChar, 50),
					new SqlParameter("@LSH", SqlDbType.Decimal, 9),
					new SqlParameter("@PC", SqlDbType.Decimal, 9),
					new SqlParameter("@YH", SqlDbType.VarChar, 50),
					new SqlParameter("@Web", SqlDbType.VarChar, 50),
					new SqlParameter("@HZFW", SqlDbType.VarChar, 50),
					new SqlParameter("@MW1", SqlDbType.VarChar, 255),
					new SqlParameter("@MW2", SqlDbType.VarChar, 255),
					new SqlParameter("@MW3", SqlDbType.VarChar, 255),
					new SqlParameter("@XFMC", SqlDbType.VarChar, 255),
					new SqlParameter("@GFMC", SqlDbType.VarChar, 255),
					new SqlParameter("@WPHS", SqlDbType.VarChar, 50),
					new SqlParameter("@ValidFlag", SqlDbType.VarChar, 50),
					new SqlParameter("@CZY", SqlDbType.VarChar, 50),
					new SqlParameter("@NSR", SqlDbType.VarChar, 50),
					new SqlParameter("@MYTX", SqlDbType.VarChar, 50),
					new SqlParameter("@JQBH", SqlDbType.VarChar, 50),
					new SqlParameter("@HZFWType", SqlDbType.VarChar, 50),
					new SqlParameter("@QDYH", SqlDbType.VarChar, 50),
					new SqlParameter("@HZERR", SqlDbType.VarChar, 255)};
			// Each model property is copied by array index; putting a value at the wrong index
			// binds it to the wrong column without any error.
			parameters[0].Value = model.SY;
			parameters[1].Value = model.GF;
			parameters[2].Value = model.XF;
			parameters[3].Value = model.DM;
			parameters[4].Value = model.HM;
			parameters[5].Value = model.KPRQ;
			parameters[6].Value = model.JE;
			parameters[7].Value = model.SE;
			parameters[8].Value = model.MW;
			parameters[9].Value = model.BB;
			parameters[10].Value = model.JG;
			parameters[11].Value = model.Flag;
			parameters[12].Value = model.RZRQ;
			parameters[13].Value = model.TXWJ;
			parameters[14].Value = model.SL;
			parameters[15].Value = model.FN;
			parameters[16].Value = model.GD;
			parameters[17].Value = model.FLDM;
			parameters[18].Value = model.JMH;
			parameters[19].Value = model.LRRQ;
			parameters[20].Value = model.PZH;
			parameters[21].Value = model.LSH;
			parameters[22].Value = model.PC;
			parameters[23].Value = model.YH;
			parameters[24].Value = model.Web;
			parameters[25].Value = model.HZFW;
			parameters[26].Value = model.MW1;
			parameters[27].Value = model.MW2;
			parameters[28].Value = model.MW3;
			parameters[29].Value = model.XFMC;
			parameters[30].Value = model.GFMC;
			parameters[31].Value = model.WPHS;
			parameters[32].Value = model.ValidFlag;
			parameters[33].Value = model.CZY;
			parameters[34].Value = model.NSR;
			parameters[35].Value = model.MYTX;
			parameters[36].Value = model.JQBH;
			parameters[37].Value = model.HZFWType;
			parameters[38].Value = model.QDYH;
			parameters[39].Value = model.HZERR;

			// Returns true only when the affected-row count is above zero. Errors raised while
			// running the insert are left to DbHelperOV.ExecuteSql and are not caught here.
			int rows=DbHelperOV.ExecuteSql(strSql.ToString(),parameters);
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
		public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ model)
		{
			// Overwrites every column except SY, which stays in the WHERE clause. The row's key
			// therefore never changes here, and a model whose SY matches no row updates nothing
			// and returns false; it never inserts.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OV_TaxDataZZ set ");
			strSql.Append("GF=@GF,");
			strSql.Append("XF=@XF,");
			strSql.Append("DM=@DM,");
			strSql.Append("HM=@HM,");
			strSql.Append("KPRQ=@KPRQ,");
			strSql.Append("JE=@JE,");
			strSql.Append("SE=@SE,");
			strSql.Append("MW=@MW,");
			strSql.Append("BB=@BB,");
			strSql.Append("JG=@JG,");
			strSql.Append("Flag=@Flag,");
			strSql.Append("RZRQ=@RZRQ,");
			strSql.Append("TXWJ=@TXWJ,");
			strSql.Append("SL=@SL,");
			strSql.Append("FN=@FN,");
			strSql.Append("GD=@GD,");
			strSql.Append("FLDM=@FLDM,");
			strSql.Append("JMH=@JMH,");
			strSql.Append("LRRQ=@LRRQ,");
			strSql.Append("PZH=@PZH,");
			strSql.Append("LSH=@LSH,");
			strSql.Append("PC=@PC,");
			strSql.Append("YH=@YH,");
			strSql.Append("Web=@Web,");
			strSql.Append("HZFW=@HZFW,");
			strSql.Append("MW1=@MW1,");
			strSql.Append("MW2=@MW2,");
			strSql.Append("MW3=@MW3,");
			strSql.Append("XFMC=@XFMC,");
			strSql.Append("GFMC=@GFMC,");
			strSql.Append("WPHS=@WPHS,");
			strSql.Append("ValidFlag=@ValidFlag,");
			strSql.Append("CZY=@CZY,");
			strSql.Append("NSR=@NSR,");
			strSql.Append("MYTX=@MYTX,");
			strSql.Append("JQBH=@JQBH,");
			strSql.Append("HZFWType=@HZFWType,");
			strSql.Append("QDYH=@QDYH,");
			strSql.Append("HZERR=@HZERR");
			strSql.Append(" where SY=@SY ");
			// Unlike Add, @SY is the last entry here, so every other parameter sits one index
			// lower than in Add. For example, GF is at index 0 here and at index 1 in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@GF", SqlDbType.VarChar, 50),
					new SqlParameter("@XF", SqlDbType.VarChar, 50),
					new SqlParameter("@DM", SqlDbType.VarChar, 50),
					new SqlParameter("@HM", SqlDbType.VarChar, 50),
					new SqlParameter("@KPRQ", SqlDbType.DateTime),
					new SqlParameter("@JE", SqlDbType.Decimal, 9),
					new SqlParameter("@SE", SqlDbType.Decimal, 9),
					new SqlParameter("@MW", SqlDbType.VarChar, 255),
					new SqlParameter("@BB", SqlDbType.VarChar, 50),
					new SqlParameter("@JG", SqlDbType.VarChar, 50),
					new SqlParameter("@Flag", SqlDbType.VarChar, 50),
					new SqlParameter("@RZRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@TXWJ", SqlDbType.VarChar, 255),
					new SqlParameter("@SL", SqlDbType.Decimal, 9),
					new SqlParameter("@FN", SqlDbType.VarChar, 50),
					new SqlParameter("@GD", SqlDbType.VarChar, 50),
					new SqlParameter("@FLDM", SqlDbType.VarChar, 50),
					new SqlParameter("@JMH", SqlDbType.VarChar, 255),
					new SqlParameter("@LRRQ", SqlDbType.DateTime),
					new SqlParameter("@PZH", SqlDbType.VarChar, 50),
					new SqlParameter("@LSH", SqlDbType.Decimal, 9),
					new SqlParameter("@PC", SqlDbType.Decimal, 9),
					new SqlParameter("@YH", SqlDbType.VarChar, 50),
					new SqlParameter("@Web", SqlDbType.VarChar, 50),
					new SqlParameter("@HZFW", SqlDbType.VarChar, 50),
					new SqlParameter("@MW1", SqlDbType.VarChar, 255),
					new SqlParameter("@MW2", SqlDbType.VarChar, 255),
					new SqlParameter("@MW3", SqlDbType.VarChar, 255),
					new SqlParameter("@XFMC", SqlDbType.VarChar, 255),
					new SqlParameter("@GFMC", SqlDbType.VarChar, 255),
					new SqlParameter("@WPHS", SqlDbType.VarChar, 50),
					new SqlParameter("@ValidFlag", SqlDbType.VarChar, 50),
					new SqlParameter("@CZY", SqlDbType.VarChar, 50),
					new SqlParameter("@NSR", SqlDbType.VarChar, 50),
					new SqlParameter("@MYTX", SqlDbType.VarChar, 50),
					new SqlParameter("@JQBH", SqlDbType.VarChar, 50),
					new SqlParameter("@HZFWType", SqlDbType.VarChar, 50),
					new SqlParameter("@QDYH", SqlDbType.VarChar, 50),
					new SqlParameter("@HZERR", SqlDbType.VarChar, 255),
					new SqlParameter("@SY", SqlDbType.VarChar, 50)};
			// These index assignments follow this method's own array, not Add's, so code copied
			// between the two methods must be re-indexed.
			parameters[0].Value = model.GF;
			parameters[1].Value = model.XF;
			parameters[2].Value = model.DM;
			parameters[3].Value = model.HM;
			parameters[4].Value = model.KPRQ;
			parameters[5].Value = model.JE;
			parameters[6].Value = model.SE;
			parameters[7].Value = model.MW;
			parameters[8].Value = model.BB;
			parameters[9].Value = model.JG;
			parameters[10].Value = model.Flag;
			parameters[11].Value = model.RZRQ;
			parameters[12].Value = model.TXWJ;
			parameters[13].Value = model.SL;
			parameters[14].Value = model.FN;
			parameters[15].Value = model.GD;
			parameters[16].Value = model.FLDM;
			parameters[17].Value = model.JMH;
			parameters[18].Value = model.LRRQ;
			parameters[19].Value = model.PZH;
			parameters[20].Value = model.LSH;
			parameters[21].Value = model.PC;
			parameters[22].Value = model.YH;
			parameters[23].Value = model.Web;
			parameters[24].Value = model.HZFW;
			parameters[25].Value = model.MW1;
			parameters[26].Value = model.MW2;
			parameters[27].Value = model.MW3;
			parameters[28].Value = model.XFMC;
			parameters[29].Value = model.GFMC;
			parameters[30].Value = model.WPHS;
			parameters[31].Value = model.ValidFlag;
			parameters[32].Value = model.CZY;
			parameters[33].Value = model.NSR;
			parameters[34].Value = model.MYTX;
			parameters[35].Value = model.JQBH;
			parameters[36].Value = model.HZFWType;
			parameters[37].Value = model.QDYH;
			parameters[38].Value = model.HZERR;
			// SY fills the last slot because it is only used in the WHERE condition.
			parameters[39].Value = model.SY;

			int rows=DbHelperOV.ExecuteSql(strSql.ToString(),parameters);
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
		public bool Delete(string SY)
		{

			// Deletes the row with this SY and returns false when no row matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_TaxDataZZ ");
			strSql.Append(" where SY=@SY ");
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50)};
			parameters[0].Value = SY;

			int rows=DbHelperOV.ExecuteSql(strSql.ToString(),parameters);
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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string SYlist )
		{
			// SYlist is pasted inside IN ( ) as written, so it must already be a comma-separated
			// list of quoted keys such as 'A1','B2'. That is the same form GetIndexFromTaxDataZZ
			// writes into strPara. No parameters are bound, so this call uses the parameterless
			// ExecuteSql.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_TaxDataZZ ");
			strSql.Append(" where SY in ("+SYlist + ")  ");
			int rows=DbHelperOV.ExecuteSql(strSql.ToString());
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
		public Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ GetModel(string SY)
		{

			// Selects the same 40 columns that DataRowToModel reads by name, so the select list
			// and that method must stay in step.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SY,GF,XF,DM,HM,KPRQ,JE,SE,MW,BB,JG,Flag,RZRQ,TXWJ,SL,FN,GD,FLDM,JMH,LRRQ,PZH,LSH,PC,YH,Web,HZFW,MW1,MW2,MW3,XFMC,GFMC,WPHS,ValidFlag,CZY,NSR,MYTX,JQBH,HZFWType,QDYH,HZERR from OV_TaxDataZZ ");
			strSql.Append(" where SY=@SY ");
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50)};
			parameters[0].Value = SY;

			DataSet ds=DbHelperOV.Query(strSql.ToString(),parameters);
			// Only the first returned row is mapped; if several rows share the SY, the others are
			// ignored. When there is no match, the method returns null instead of an empty model.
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
		public Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ DataRowToModel(DataRow row)
		{
			// Always returns a new model; a null row gives one with every property at its default.
			// Reading a column by name throws when the row has no such column, so the row must
			// carry all 40 columns, as rows from GetModel, GetList or a select * do.
			Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ model=new Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ();
			if (row != null)
			{
				// The DataRow indexer returns DBNull.Value rather than null for a SQL NULL, so
				// this check passes. DBNull.ToString() yields an empty string, so NULL text
				// columns arrive in the model as "".
				if(row["SY"]!=null)
				{
					model.SY=row["SY"].ToString();
				}
				if(row["GF"]!=null)
				{
					model.GF=row["GF"].ToString();
				}
				if(row["XF"]!=null)
				{
					model.XF=row["XF"].ToString();
				}
				if(row["DM"]!=null)
				{
					model.DM=row["DM"].ToString();
				}
				if(row["HM"]!=null)
				{
					model.HM=row["HM"].ToString();
				}
				// Date and decimal columns also need the empty-string test, because a NULL gives
				// "" and Parse would throw on that. Such properties keep their default instead.
				if(row["KPRQ"]!=null && row["KPRQ"].ToString()!="")
				{
					model.KPRQ=DateTime.Parse(row["KPRQ"].ToString());
				}
				if(row["JE"]!=null && row["JE"].ToString()!="")
				{
					// Values go through a string round trip: a stored 123.45 becomes the text
					// "123.45" and parses back to 123.45. Both ToString and Parse use the current
					// culture, so they must agree on the decimal separator.
					model.JE=decimal.Parse(row["JE"].ToString());
				}
				if(row["SE"]!=null && row["SE"].ToString()!="")
				{
					model.SE=decimal.Parse(row["SE"].ToString());
				}
				if(row["MW"]!=null)
				{
					model.MW=row["MW"].ToString();
				}
				if(row["BB"]!=null)
				{
					model.BB=row["BB"].ToString();
				}
				if(row["JG"]!=null)
				{
					model.JG=row["JG"].ToString();
				}
				if(row["Flag"]!=null)
				{
					model.Flag=row["Flag"].ToString();
				}
				if(row["RZRQ"]!=null)
				{
					model.RZRQ=row["RZRQ"].ToString();
				}
				if(row["TXWJ"]!=null)
				{
					model.TXWJ=row["TXWJ"].ToString();
				}
				// SL, LSH and PC are decimal columns and are handled like JE and SE: a NULL is
				// skipped, and anything else is parsed from its text.
				if(row["SL"]!=null && row["SL"].ToString()!="")
				{
					model.SL=decimal.Parse(row["SL"].ToString());
				}
				if(row["FN"]!=null)
				{
					model.FN=row["FN"].ToString();
				}
				if(row["GD"]!=null)
				{
					model.GD=row["GD"].ToString();
				}
				if(row["FLDM"]!=null)
				{
					model.FLDM=row["FLDM"].ToString();
				}
				if(row["JMH"]!=null)
				{
					model.JMH=row["JMH"].ToString();
				}
				// LRRQ follows the same rule as KPRQ: a NULL leaves the default DateTime, and
				// other values are parsed with DateTime.Parse under the current culture.
				if(row["LRRQ"]!=null && row["LRRQ"].ToString()!="")
				{
					model.LRRQ=DateTime.Parse(row["LRRQ"].ToString());
				}
				if(row["PZH"]!=null)
				{
					model.PZH=row["PZH"].ToString();
				}
				if(row["LSH"]!=null && row["LSH"].ToString()!="")
				{
					model.LSH=decimal.Parse(row["LSH"].ToString());
				}
				if(row["PC"]!=null && row["PC"].ToString()!="")
				{
					model.PC=decimal.Parse(row["PC"].ToString());
				}
				if(row["YH"]!=null)
				{
					model.YH=row["YH"].ToString();
				}
				if(row["Web"]!=null)
				{
					model.Web=row["Web"].ToString();
				}
				if(row["HZFW"]!=null)
				{
					model.HZFW=row["HZFW"].ToString();
				}
				if(row["MW1"]!=null)
				{
					model.MW1=row["MW1"].ToString();
				}
				if(row["MW2"]!=null)
				{
					model.MW2=row["MW2"].ToString();
				}
				if(row["MW3"]!=null)
				{
					model.MW3=row["MW3"].ToString();
				}
				if(row["XFMC"]!=null)
				{
					model.XFMC=row["XFMC"].ToString();
				}
				if(row["GFMC"]!=null)
				{
					model.GFMC=row["GFMC"].ToString();
				}
				if(row["WPHS"]!=null)
				{
					model.WPHS=row["WPHS"].ToString();
				}
				if(row["ValidFlag"]!=null)
				{
					model.ValidFlag=row["ValidFlag"].ToString();
				}
				if(row["CZY"]!=null)
				{
					model.CZY=row["CZY"].ToString();
				}
				if(row["NSR"]!=null)
				{
					model.NSR=row["NSR"].ToString();
				}
				if(row["MYTX"]!=null)
				{
					model.MYTX=row["MYTX"].ToString();
				}
				if(row["JQBH"]!=null)
				{
					model.JQBH=row["JQBH"].ToString();
				}
				if(row["HZFWType"]!=null)
				{
					model.HZFWType=row["HZFWType"].ToString();
				}
				if(row["QDYH"]!=null)
				{
					model.QDYH=row["QDYH"].ToString();
				}
				if(row["HZERR"]!=null)
				{
					model.HZERR=row["HZERR"].ToString();
				}
			}
			// The model is returned even when some columns were NULL; callers cannot tell a
			// skipped field from a real default value.
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is raw SQL condition text placed after WHERE; pass "" to get every row. A
			// null strWhere throws at Trim before any query runs, and whitespace alone counts as
			// no filter.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SY,GF,XF,DM,HM,KPRQ,JE,SE,MW,BB,JG,Flag,RZRQ,TXWJ,SL,FN,GD,FLDM,JMH,LRRQ,PZH,LSH,PC,YH,Web,HZFW,MW1,MW2,MW3,XFMC,GFMC,WPHS,ValidFlag,CZY,NSR,MYTX,JQBH,HZFWType,QDYH,HZERR ");
			strSql.Append(" FROM OV_TaxDataZZ ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOV.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Top limits the number of rows only when it is above zero; with 0 or a negative value
			// all matching rows come back. For example, Top=10 appends " limit 10". filedOrder is
			// always appended after "order by", so it must hold an ordering expression.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SY,GF,XF,DM,HM,KPRQ,JE,SE,MW,BB,JG,Flag,RZRQ,TXWJ,SL,FN,GD,FLDM,JMH,LRRQ,PZH,LSH,PC,YH,Web,HZFW,MW1,MW2,MW3,XFMC,GFMC,WPHS,ValidFlag,CZY,NSR,MYTX,JQBH,HZFWType,QDYH,HZERR ");
			strSql.Append(" FROM OV_TaxDataZZ ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by " + filedOrder);
			if(Top>0)
			{
				strSql.Append(" limit "+Top.ToString());
			}
			return DbHelperOV.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// The filter works as in GetList. A null result from GetSingle is reported as 0;
			// otherwise the count is converted with Convert.ToInt32.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OV_TaxDataZZ ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperOV.GetSingle(strSql.ToString());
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
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// Numbers the filtered rows with ROW_NUMBER, which starts at 1, and keeps those whose
			// number lies between startIndex and endIndex inclusive. For example, page 2 with 20
			// rows per page needs startIndex 21 and endIndex 40. The result carries an extra Row
			// column before the table's columns.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				// orderby gets "T." put in front of it, so it must start with one column of the
				// aliased table. For example, "LRRQ desc" becomes "order by T.LRRQ desc". Without
				// it, rows are ordered by SY descending. A null orderby throws at Trim.
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.SY desc");
			}
			strSql.Append(")AS Row, T.*  from OV_TaxDataZZ T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// startIndex and endIndex are ints, so AppendFormat writes them into the text as plain
			// numbers.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperOV.Query(strSql.ToString());
		}

		/// <summary>
		/// 增加一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ model)
		{
			// Builds the same INSERT and parameters as Add but does not run it. The SQL text is
			// the pair's key and the SqlParameter array, boxed as object, is its value, ready to
			// join a list for ExecuteSqlTran. Any column change made in Add has to be repeated
			// here.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OV_TaxDataZZ(");
			strSql.Append("SY,GF,XF,DM,HM,KPRQ,JE,SE,MW,BB,JG,Flag,RZRQ,TXWJ,SL,FN,GD,FLDM,JMH,LRRQ,PZH,LSH,PC,YH,Web,HZFW,MW1,MW2,MW3,XFMC,GFMC,WPHS,ValidFlag,CZY,NSR,MYTX,JQBH,HZFWType,QDYH,HZERR)");
			strSql.Append(" values (");
			strSql.Append("@SY,@GF,@XF,@DM,@HM,@KPRQ,@JE,@SE,@MW,@BB,@JG,@Flag,@RZRQ,@TXWJ,@SL,@FN,@GD,@FLDM,@JMH,@LRRQ,@PZH,@LSH,@PC,@YH,@Web,@HZFW,@MW1,@MW2,@MW3,@XFMC,@GFMC,@WPHS,@ValidFlag,@CZY,@NSR,@MYTX,@JQBH,@HZFWType,@QDYH,@HZERR)");
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50),
					new SqlParameter("@GF", SqlDbType.VarChar, 50),
					new SqlParameter("@XF", SqlDbType.VarChar, 50),
					new SqlParameter("@DM", SqlDbType.VarChar, 50),
					new SqlParameter("@HM", SqlDbType.VarChar, 50),
					new SqlParameter("@KPRQ", SqlDbType.DateTime),
					new SqlParameter("@JE", SqlDbType.Decimal, 9),
					new SqlParameter("@SE", SqlDbType.Decimal, 9),
					new SqlParameter("@MW", SqlDbType.VarChar, 255),
					new SqlParameter("@BB", SqlDbType.VarChar, 50),
					new SqlParameter("@JG", SqlDbType.VarChar, 50),
					new SqlParameter("@Flag", SqlDbType.VarChar, 50),
					new SqlParameter("@RZRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@TXWJ", SqlDbType.VarChar, 255),
					new SqlParameter("@SL", SqlDbType.Decimal, 9),
					new SqlParameter("@FN", SqlDbType.VarChar, 50),
					new SqlParameter("@GD", SqlDbType.VarChar, 50),
					new SqlParameter("@FLDM", SqlDbType.VarChar, 50),
					new SqlParameter("@JMH", SqlDbType.VarChar, 255),
					new SqlParameter("@LRRQ", SqlDbType.DateTime),
					new SqlParameter("@PZH", SqlDbType.VarChar, 50),
					new SqlParameter("@LSH", SqlDbType.Decimal, 9),
					new SqlParameter("@PC", SqlDbType.Decimal, 9),
					new SqlParameter("@YH", SqlDbType.VarChar, 50),
					new SqlParameter("@Web", SqlDbType.VarChar, 50),
					new SqlParameter("@HZFW", SqlDbType.VarChar, 50),
					new SqlParameter("@MW1", SqlDbType.VarChar, 255),
					new SqlParameter("@MW2", SqlDbType.VarChar, 255),
					new SqlParameter("@MW3", SqlDbType.VarChar, 255),
					new SqlParameter("@XFMC", SqlDbType.VarChar, 255),
					new SqlParameter("@GFMC", SqlDbType.VarChar, 255),
					new SqlParameter("@WPHS", SqlDbType.VarChar, 50),
					new SqlParameter("@ValidFlag", SqlDbType.VarChar, 50),
					new SqlParameter("@CZY", SqlDbType.VarChar, 50),
					new SqlParameter("@NSR", SqlDbType.VarChar, 50),
					new SqlParameter("@MYTX", SqlDbType.VarChar, 50),
					new SqlParameter("@JQBH", SqlDbType.VarChar, 50),
					new SqlParameter("@HZFWType", SqlDbType.VarChar, 50),
					new SqlParameter("@QDYH", SqlDbType.VarChar, 50),
					new SqlParameter("@HZERR", SqlDbType.VarChar, 255)};
			parameters[0].Value = model.SY;
			parameters[1].Value = model.GF;
			parameters[2].Value = model.XF;
			parameters[3].Value = model.DM;
			parameters[4].Value = model.HM;
			parameters[5].Value = model.KPRQ;
			parameters[6].Value = model.JE;
			parameters[7].Value = model.SE;
			parameters[8].Value = model.MW;
			parameters[9].Value = model.BB;
			parameters[10].Value = model.JG;
			parameters[11].Value = model.Flag;
			parameters[12].Value = model.RZRQ;
			parameters[13].Value = model.TXWJ;
			parameters[14].Value = model.SL;
			parameters[15].Value = model.FN;
			parameters[16].Value = model.GD;
			parameters[17].Value = model.FLDM;
			parameters[18].Value = model.JMH;
			parameters[19].Value = model.LRRQ;
			parameters[20].Value = model.PZH;
			parameters[21].Value = model.LSH;
			parameters[22].Value = model.PC;
			parameters[23].Value = model.YH;
			parameters[24].Value = model.Web;
			parameters[25].Value = model.HZFW;
			parameters[26].Value = model.MW1;
			parameters[27].Value = model.MW2;
			parameters[28].Value = model.MW3;
			parameters[29].Value = model.XFMC;
			parameters[30].Value = model.GFMC;
			parameters[31].Value = model.WPHS;
			parameters[32].Value = model.ValidFlag;
			parameters[33].Value = model.CZY;
			parameters[34].Value = model.NSR;
			parameters[35].Value = model.MYTX;
			parameters[36].Value = model.JQBH;
			parameters[37].Value = model.HZFWType;
			parameters[38].Value = model.QDYH;
			parameters[39].Value = model.HZERR;
			// A new parameter array is built on every call, so the pairs returned for different
			// models never share SqlParameter objects.
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetDeleteSql(string SY)
		{
			// The command-building counterpart of Delete: it returns the DELETE by SY with its
			// parameter so DeleteTran can queue it next to the goods delete.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_TaxDataZZ ");
			strSql.Append(" where SY=@SY ");
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50)};
			parameters[0].Value = SY;
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 最大批次号(没有数据时为0)
		/// </summary>
		public int GetTaxDatapcMax()
		{
			// Returns 0 only when GetSingle yields null; any other result goes through
			// Convert.ToInt32. That conversion rounds a fractional decimal to the nearest even
			// integer, so 7.5 gives 8 and 6.5 gives 6.
			object obj = DbHelperOV.GetSingle("select max(PC) from OV_TaxDataZZ");
			if (obj == null)
			{
				return 0;
			}
			return Convert.ToInt32(obj);
		}
		/// <summary>
		/// 取符合条件的索引号(SY)，以'SY1','SY2'的形式放入strPara
		/// </summary>
		public bool GetIndexFromTaxDataZZ(string strWhere, ref string strPara, string DataBase)
		{
			// DataBase names the table to read SY from; when it is null or empty, OV_TaxDataZZ is
			// used. strWhere is raw condition text, as in GetList.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select SY from " + (string.IsNullOrEmpty(DataBase) ? "OV_TaxDataZZ" : DataBase));
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			DataSet ds = DbHelperOV.Query(strSql.ToString());
			List<string> lst = new List<string>();
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				// Each SY is wrapped in single quotes, with any quote inside it doubled. For
				// example, the keys A1 and O'2 give 'A1' and 'O''2', joined as 'A1','O''2', the
				// form DeleteList expects.
				lst.Add("'" + row["SY"].ToString().Replace("'", "''") + "'");
			}
			strPara = string.Join(",", lst.ToArray());
			// With no matching rows, strPara is set to an empty string and the method returns
			// false.
			return lst.Count > 0;
		}
		/// <summary>
		/// 某纳税人下录入过数据的操作员
		/// </summary>
		public bool GetUName(string NSR, ref IList<string> lst)
		{
			// Adds the distinct CZY values for the given NSR to the caller's list without clearing
			// it first. The returned bool tests the whole list, so a list that already has entries
			// returns true even when nothing matched.
			SqlParameter[] parameters = { new SqlParameter("@NSR", SqlDbType.VarChar, 50) };
			parameters[0].Value = NSR;
			DataSet ds = DbHelperOV.Query("select distinct CZY from OV_TaxDataZZ where NSR=@NSR", parameters);
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				lst.Add(row["CZY"].ToString());
			}
			return lst.Count > 0;
		}
		/// <summary>
		/// 一个数据包的份数、金额合计、税额合计(SCount,SJE,SSE)
		/// </summary>
		public DataSet GetTotal(string FN)
		{
			// Returns a single row with SCount, SJE and SSE for the package FN. ifnull turns the
			// sums into 0 when the package has no rows, and that row is the shape TableToObject
			// expects.
			SqlParameter[] parameters = { new SqlParameter("@FN", SqlDbType.VarChar, 50) };
			parameters[0].Value = FN;
			return DbHelperOV.Query("select count(1) as SCount,ifnull(sum(JE),0) as SJE,ifnull(sum(SE),0) as SSE from OV_TaxDataZZ where FN=@FN", parameters);
		}
		public Pelbevio.eTax.OnlineVerify.Model.SumOV_TaxDataZZ TableToObject(DataRow row)
		{
			// Maps a GetTotal row. SCount is kept as text, and SJE and SSE are parsed as decimals
			// only when their text is not empty, so a NULL leaves them at default.
			Pelbevio.eTax.OnlineVerify.Model.SumOV_TaxDataZZ model = new Pelbevio.eTax.OnlineVerify.Model.SumOV_TaxDataZZ();
			if (row != null)
			{
				model.SCount = row["SCount"].ToString();
				if (row["SJE"].ToString() != "")
				{
					model.SJE = decimal.Parse(row["SJE"].ToString());
				}
				if (row["SSE"].ToString() != "")
				{
					model.SSE = decimal.Parse(row["SSE"].ToString());
				}
			}
			return model;
		}
		/// <summary>
		/// 按纳税人分组的统计行(NSR,Total[,SumJ,SumS])转为实体
		/// </summary>
		public Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel TableToObject1(DataRow row)
		{
			// Reads NSR and Total unconditionally, so both columns must exist. SumJ and SumS are
			// optional: rows from ReturnCount1 lack them, and a NULL sum from ReturnVerifyData1
			// gives "", so in both cases StrSUMJ and StrSUMS keep their defaults. Sums that are
			// present are parsed as double, not decimal.
			Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel model = new Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel();
			if (row != null)
			{
				model.StrNSR = row["NSR"].ToString();
				model.Total1 = row["Total"].ToString();
				if (row.Table.Columns.Contains("SumJ") && row["SumJ"].ToString() != "")
				{
					model.StrSUMJ = double.Parse(row["SumJ"].ToString());
				}
				if (row.Table.Columns.Contains("SumS") && row["SumS"].ToString() != "")
				{
					model.StrSUMS = double.Parse(row["SumS"].ToString());
				}
			}
			return model;
		}
		/// <summary>
		/// 数据包打包失败时，把包内发票退回未打包状态
		/// </summary>
		public bool RecoverPackage(string FileName)
		{
			// Sets FN to an empty string on every row of the package, which is how the other
			// queries here recognise rows that are not in a package (FN<>''). It returns true
			// whatever the affected-row count was.
			SqlParameter[] parameters = { new SqlParameter("@FN", SqlDbType.VarChar, 50) };
			parameters[0].Value = FileName;
			DbHelperOV.ExecuteSql("update OV_TaxDataZZ set FN='' where FN=@FN", parameters);
			return true;
		}
		/// <summary>
		/// 认证结果文件处理失败时，把结果文件对应数据包的认证结果清掉
		/// </summary>
		public bool RecoverPackage1(string FileName)
		{
			// Clears only the result columns JG and RZRQ; FN is kept, so the rows stay in their
			// package and can receive a new result later. It always returns true.
			SqlParameter[] parameters = { new SqlParameter("@FN", SqlDbType.VarChar, 50) };
			parameters[0].Value = FileName;
			DbHelperOV.ExecuteSql("update OV_TaxDataZZ set JG='',RZRQ='' where FN=@FN", parameters);
			return true;
		}
		/// <summary>
		/// 操作员在某纳税人下处于某认证结果的数据包名
		/// </summary>
		public bool GetPackageName(string JG, ref List<string> lst, string CZY, string NSH)
		{
			// The NSH argument is bound to @NSR. Package names are appended to the caller's list
			// without clearing it, and rows with an empty FN are left out. As in GetUName, the
			// returned bool reflects entries already in the list.
			SqlParameter[] parameters = { new SqlParameter("@JG", SqlDbType.VarChar, 50), new SqlParameter("@CZY", SqlDbType.VarChar, 50), new SqlParameter("@NSR", SqlDbType.VarChar, 50) };
			parameters[0].Value = JG;
			parameters[1].Value = CZY;
			parameters[2].Value = NSH;
			DataSet ds = DbHelperOV.Query("select distinct FN from OV_TaxDataZZ where JG=@JG and CZY=@CZY and NSR=@NSR and FN<>''", parameters);
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				lst.Add(row["FN"].ToString());
			}
			return lst.Count > 0;
		}
		/// <summary>
		/// Collects every distinct non-empty package name in the table into the caller's list,
		/// under the same append and return rule as GetPackageName.
		/// </summary>
		public bool GetPackageName1(ref List<string> lst)
		{
			DataSet ds = DbHelperOV.Query("select distinct FN from OV_TaxDataZZ where FN<>''");
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				lst.Add(row["FN"].ToString());
			}
			return lst.Count > 0;
		}
		/// <summary>
		/// 按认证结果分组的份数、金额、税额(JG,COUNT1,SUMJ,SUMS)
		/// </summary>
		public DataSet GetCount(string strFilter)
		{
			// Gives one row per distinct JG value, with its count and ifnull-guarded sums. Rows
			// that have no result yet (JG '') form their own group. strFilter is raw condition
			// text.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select JG,count(1) as COUNT1,ifnull(sum(JE),0) as SUMJ,ifnull(sum(SE),0) as SUMS from OV_TaxDataZZ");
			if (strFilter.Trim() != "")
			{
				strSql.Append(" where " + strFilter);
			}
			strSql.Append(" group by JG");
			return DbHelperOV.Query(strSql.ToString());
		}
		/// <summary>
		/// 一个数据包中认证通过、认证未通过的份数
		/// </summary>
		public List<int> GetPassCount(string FN)
		{
			// Returns two counts for the package: index 0 counts rows whose JG is 00, 01 or 03,
			// and index 1 counts rows with any other non-empty JG. Rows with an empty JG are in
			// neither. For example, JG values 00, 01, '', 02, 02 give [2, 2].
			SqlParameter[] parameters = { new SqlParameter("@FN", SqlDbType.VarChar, 50) };
			parameters[0].Value = FN;
			List<int> lst = new List<int>();
			lst.Add(Convert.ToInt32(DbHelperOV.GetSingle("select count(1) from OV_TaxDataZZ where FN=@FN and JG in ('00','01','03')", parameters)));
			// A fresh parameter array is built for the second query instead of reusing the first,
			// because ADO.NET rejects a SqlParameter that already belongs to another command's
			// parameter collection.
			parameters = new SqlParameter[] { new SqlParameter("@FN", SqlDbType.VarChar, 50) };
			parameters[0].Value = FN;
			lst.Add(Convert.ToInt32(DbHelperOV.GetSingle("select count(1) from OV_TaxDataZZ where FN=@FN and JG<>'' and JG not in ('00','01','03')", parameters)));
			return lst;
		}
		/// <summary>
		/// 按纳税人、子条件分组的份数、金额、税额
		/// </summary>
		public DataSet GetOwnerCount(string strFilter, string strChildFilter)
		{
			// Counts and sums rows per NSR and JG pair, applying both filters when they are
			// non-empty.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select NSR,JG,count(1) as COUNT1,ifnull(sum(JE),0) as SUMJ,ifnull(sum(SE),0) as SUMS from OV_TaxDataZZ");
			List<string> where = new List<string>();
			if (strFilter.Trim() != "")
			{
				where.Add("(" + strFilter + ")");
			}
			if (strChildFilter.Trim() != "")
			{
				where.Add("(" + strChildFilter + ")");
			}
			if (where.Count > 0)
			{
				strSql.Append(" where " + string.Join(" and ", where.ToArray()));
			}
			strSql.Append(" group by NSR,JG");
			return DbHelperOV.Query(strSql.ToString());
		}
		/// <summary>
		/// 从第n行起的一页(30行)明细
		/// </summary>
		public DataSet GetDetail(string strFilter, int n)
		{
			// n is the number of rows to skip, not a page number: the third page of 30 rows needs
			// n=60. Rows are ordered by LRRQ, and strFilter is raw condition text.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select * from OV_TaxDataZZ");
			if (strFilter.Trim() != "")
			{
				strSql.Append(" where " + strFilter);
			}
			strSql.Append(" order by LRRQ limit 30 offset " + n.ToString());
			return DbHelperOV.Query(strSql.ToString());
		}
		/// <summary>
		/// flag为0:数据包(strWhere为包名)退回未打包、未认证；其他:一张发票(strSY)只恢复认证结果
		/// </summary>
		public bool UpdateData(string strWhere, int flag, string strSY)
		{
			// The single @Key parameter is matched against a different column depending on flag.
			// With flag 0, strWhere is a package name (not a condition) and FN, JG and RZRQ are
			// cleared for all its rows. With any other flag, strWhere is ignored and only JG and
			// RZRQ of the row SY=strSY are cleared.
			SqlParameter[] parameters = { new SqlParameter("@Key", SqlDbType.VarChar, 50) };
			if (flag == 0)
			{
				parameters[0].Value = strWhere;
				return DbHelperOV.ExecuteSql("update OV_TaxDataZZ set FN='',JG='',RZRQ='' where FN=@Key", parameters) > 0;
			}
			parameters[0].Value = strSY;
			return DbHelperOV.ExecuteSql("update OV_TaxDataZZ set JG='',RZRQ='' where SY=@Key", parameters) > 0;
		}
		/// <summary>
		/// Both amounts are converted before the SQL runs, using the current culture. Text that is
		/// not a number throws a FormatException and nothing is written; a null string converts to
		/// 0. Returns true when the row SY was found and updated.
		/// </summary>
		public bool UpdateJESE(string strJE, string strSE, string strSY)
		{
			SqlParameter[] parameters = { new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@SE", SqlDbType.Decimal, 9), new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			parameters[0].Value = Convert.ToDecimal(strJE);
			parameters[1].Value = Convert.ToDecimal(strSE);
			parameters[2].Value = strSY;
			return DbHelperOV.ExecuteSql("update OV_TaxDataZZ set JE=@JE,SE=@SE where SY=@SY", parameters) > 0;
		}
		/// <summary>
		/// 修改八要素(代码、号码、金额、税额、开票日期、密文、销方、购方)及机器编号
		/// </summary>
		public bool UpdateEight(string strDM, string strHM, string strJE,
			string strSE, string strKPRQ, string strMW, string strXF,
			string strGF, string strSY, string strJQBH)
		{
			// Writes DM, HM, JE, SE, KPRQ, MW, XF, GF and JQBH for the row SY. JE, SE and KPRQ are
			// converted from text first, so unreadable input throws before the update.
			// Convert.ToDateTime on a null string gives DateTime.MinValue.
			SqlParameter[] parameters = { new SqlParameter("@DM", SqlDbType.VarChar, 50), new SqlParameter("@HM", SqlDbType.VarChar, 50), new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@SE", SqlDbType.Decimal, 9), new SqlParameter("@KPRQ", SqlDbType.DateTime), new SqlParameter("@MW", SqlDbType.VarChar, 255), new SqlParameter("@XF", SqlDbType.VarChar, 50), new SqlParameter("@GF", SqlDbType.VarChar, 50), new SqlParameter("@JQBH", SqlDbType.VarChar, 50), new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			parameters[0].Value = strDM;
			parameters[1].Value = strHM;
			parameters[2].Value = Convert.ToDecimal(strJE);
			parameters[3].Value = Convert.ToDecimal(strSE);
			parameters[4].Value = Convert.ToDateTime(strKPRQ);
			parameters[5].Value = strMW;
			parameters[6].Value = strXF;
			parameters[7].Value = strGF;
			parameters[8].Value = strJQBH;
			parameters[9].Value = strSY;
			return DbHelperOV.ExecuteSql("update OV_TaxDataZZ set DM=@DM,HM=@HM,JE=@JE,SE=@SE,KPRQ=@KPRQ,MW=@MW,XF=@XF,GF=@GF,JQBH=@JQBH where SY=@SY", parameters) > 0;
		}
		/// <summary>
		/// 修改十要素(代码、号码、金额、税额、开票日期、销方、购方、版本号、序号)及货物行数
		/// </summary>
		public bool UpdateTen(string strDM, string strHM, string strJE,
			string strSE, string strKPRQ, string strXF,
			string strGF, string strBN, string strSN, string strSY, string strHS)
		{
			// The arguments are stored under other column names: strBN goes to BB, strSN goes to
			// PZH and strHS goes to WPHS. The values are assigned by array index, so the order in
			// this array decides which argument reaches which column.
			SqlParameter[] parameters = { new SqlParameter("@DM", SqlDbType.VarChar, 50), new SqlParameter("@HM", SqlDbType.VarChar, 50), new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@SE", SqlDbType.Decimal, 9), new SqlParameter("@KPRQ", SqlDbType.DateTime), new SqlParameter("@XF", SqlDbType.VarChar, 50), new SqlParameter("@GF", SqlDbType.VarChar, 50), new SqlParameter("@BB", SqlDbType.VarChar, 50), new SqlParameter("@PZH", SqlDbType.VarChar, 50), new SqlParameter("@WPHS", SqlDbType.VarChar, 50), new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			parameters[0].Value = strDM;
			parameters[1].Value = strHM;
			parameters[2].Value = Convert.ToDecimal(strJE);
			parameters[3].Value = Convert.ToDecimal(strSE);
			parameters[4].Value = Convert.ToDateTime(strKPRQ);
			parameters[5].Value = strXF;
			parameters[6].Value = strGF;
			parameters[7].Value = strBN;
			parameters[8].Value = strSN;
			parameters[9].Value = strHS;
			parameters[10].Value = strSY;
			return DbHelperOV.ExecuteSql("update OV_TaxDataZZ set DM=@DM,HM=@HM,JE=@JE,SE=@SE,KPRQ=@KPRQ,XF=@XF,GF=@GF,BB=@BB,PZH=@PZH,WPHS=@WPHS where SY=@SY", parameters) > 0;
		}
		/// <summary>
		/// 接收到的认证结果写回(按代码、号码)
		/// </summary>
		public bool UpdateRZJG(List<Pelbevio.eTax.OnlineVerify.Model.TaxDataZZ> data)
		{
			// Builds one UPDATE per item, matched on DM and HM rather than SY, so every row
			// sharing that code and number receives the result. All the updates go to DbHelperOV
			// in a single ExecuteSqlTran call, and the method returns true whatever the outcome.
			// An empty data list sends an empty command list.
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			foreach (Pelbevio.eTax.OnlineVerify.Model.TaxDataZZ item in data)
			{
				SqlParameter[] parameters = { new SqlParameter("@JG", SqlDbType.VarChar, 50), new SqlParameter("@RZRQ", SqlDbType.VarChar, 50), new SqlParameter("@DM", SqlDbType.VarChar, 50), new SqlParameter("@HM", SqlDbType.VarChar, 50) };
				parameters[0].Value = item.strJG;
				parameters[1].Value = item.strRQ;
				parameters[2].Value = item.strDM;
				parameters[3].Value = item.strHM;
				cmdList.Add(new KeyValuePair<string, object>("update OV_TaxDataZZ set JG=@JG,RZRQ=@RZRQ where DM=@DM and HM=@HM", parameters));
			}
			DbHelperOV.ExecuteSqlTran(cmdList);
			return true;
		}
		/// <summary>
		/// 一张发票的图像文件名
		/// </summary>
		public string QueryTXWJ(string strSY)
		{
			// Returns the TXWJ value as text for the row SY, or null when GetSingle yields null,
			// for example when no row matches.
			SqlParameter[] parameters = { new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			parameters[0].Value = strSY;
			object obj = DbHelperOV.GetSingle("select TXWJ from OV_TaxDataZZ where SY=@SY", parameters);
			return obj == null ? null : obj.ToString();
		}
		/// <summary>
		/// Returns only SY, DM and HM for the rows matching strWhere, which is raw condition text;
		/// pass "" for all rows.
		/// </summary>
		public DataSet GetDmHm(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select SY,DM,HM from OV_TaxDataZZ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbHelperOV.Query(strSql.ToString());
		}
		/// <summary>
		/// 某纳税人数据中某列(如XF/GF)出现过的不同取值
		/// </summary>
		public List<string> ReturnNSR(string strText, string strNSR)
		{
			// strText is pasted into the select list as a column name, while NSR is bound as a
			// parameter. Values are read by position with row[0], so any column name works, and a
			// new list is returned rather than filling one passed in.
			SqlParameter[] parameters = { new SqlParameter("@NSR", SqlDbType.VarChar, 50) };
			parameters[0].Value = strNSR;
			DataSet ds = DbHelperOV.Query("select distinct " + strText + " from OV_TaxDataZZ where NSR=@NSR", parameters);
			List<string> lst = new List<string>();
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				lst.Add(row[0].ToString());
			}
			return lst;
		}
		public DataSet ReturnCZYAccordNSR(string strKey, string strText)
		{
			SqlParameter[] parameters = { new SqlParameter("@NSR", SqlDbType.VarChar, 50) };
			parameters[0].Value = strText;
			return DbHelperOV.Query("select distinct " + strKey + " from OV_TaxDataZZ where NSR=@NSR", parameters);
		}
		/// <summary>
		/// 份数、金额合计、税额合计(Total,SumJ,SumS)
		/// </summary>
		public DataSet ReturnVerifyData(string strText)
		{
			// Unlike GetTotal and GetCount, these sums are not wrapped in ifnull, so SumJ and SumS
			// come back NULL when no row matches, while Total is 0.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) as Total,sum(JE) as SumJ,sum(SE) as SumS from OV_TaxDataZZ");
			if (strText.Trim() != "")
			{
				strSql.Append(" where " + strText);
			}
			return DbHelperOV.Query(strSql.ToString());
		}
		/// <summary>
		/// 按纳税人分组的份数、金额合计、税额合计(NSR,Total,SumJ,SumS)
		/// </summary>
		public DataSet ReturnVerifyData1(string strText)
		{
			// Gives one row per NSR with the columns NSR, Total, SumJ and SumS, the shape
			// TableToObject1 reads. Sums are not ifnull-guarded, which TableToObject1 handles by
			// skipping empty text.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select NSR,count(1) as Total,sum(JE) as SumJ,sum(SE) as SumS from OV_TaxDataZZ");
			if (strText.Trim() != "")
			{
				strSql.Append(" where " + strText);
			}
			strSql.Append(" group by NSR");
			return DbHelperOV.Query(strSql.ToString());
		}
		/// <summary>
		/// 份数(Total)
		/// </summary>
		public DataSet ReturnCount(string strWhere)
		{
			// A single row with the Total column for rows matching strWhere, which is raw
			// condition text.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) as Total from OV_TaxDataZZ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbHelperOV.Query(strSql.ToString());
		}
		/// <summary>
		/// 按纳税人分组的份数(NSR,Total)
		/// </summary>
		public DataSet ReturnCount1(string strWhere)
		{
			// One row per NSR with only NSR and Total; TableToObject1 accepts these rows and
			// leaves the sum fields at their defaults.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select NSR,count(1) as Total from OV_TaxDataZZ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			strSql.Append(" group by NSR");
			return DbHelperOV.Query(strSql.ToString());
		}
		#region 事物执行序列
		/// <summary>
		/// Turns each model into a GetAddSql pair, keeping the input order; an empty input gives an
		/// empty list.
		/// </summary>
		public List<KeyValuePair<string, object>> GetAddList(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> inList)
		{
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			foreach (Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ item in inList)
			{
				cmdList.Add(GetAddSql(item));
			}
			return cmdList;
		}
		/// <summary>
		/// Sends all the inserts for the list to DbHelperOV in one ExecuteSqlTran call instead of
		/// one Add call per model.
		/// </summary>
		public void AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> inList)
		{
			DbHelperOV.ExecuteSqlTran(GetAddList(inList));
		}
		/// <summary>
		/// For each SY, queues the invoice delete and then the goods delete built by
		/// OV_GoodsDataZZ. The commands therefore alternate per key, and all of them go to a single
		/// ExecuteSqlTran call.
		/// </summary>
		public void DeleteTran(List<string> inList)
		{
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			foreach (string SY in inList)
			{
				cmdList.Add(GetDeleteSql(SY));
				cmdList.Add(new Pelbevio.eTax.OnlineVerify.DAL.OV_GoodsDataZZ().GetDeleteGoodsSql(SY));
			}
			DbHelperOV.ExecuteSqlTran(cmdList);
		}
		/// <summary>
		/// 发票和它的货物明细在一个事务中保存
		/// </summary>
		public void NewSave(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> lstTaxData, List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> lstGoodsData)
		{
			// Invoice inserts come first and all goods inserts follow them in the same list, so
			// within the ExecuteSqlTran call every invoice row is inserted before any goods row.
			List<KeyValuePair<string, object>> cmdList = GetAddList(lstTaxData);
			cmdList.AddRange(new Pelbevio.eTax.OnlineVerify.DAL.OV_GoodsDataZZ().GetAddList(lstGoodsData));
			DbHelperOV.ExecuteSqlTran(cmdList);
		}
		#endregion 事物执行序列
		#endregion  ExtensionMethod

	}
}
