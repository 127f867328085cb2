/*
 * Reads and writes rows of the OV_TaxDataYS table, keyed by SY, and maps each row to and from the
 * Model.OV_TaxDataYS entity through DbHelperOV. The basic methods build parameterized insert,
 * update, delete and select statements over the same 38 columns in one fixed order. DataRowToModel
 * turns a selected row back into an entity and is reused by GetModel and GetTransInvoiceRZJG. Many
 * list, count and update methods take a condition string from the caller and append it after
 * "where" as SQL text. GetAddSql and GetDeleteSql return pairs of statement and parameters, which
 * AddTran and DeleteTran collect and pass to DbHelperOV.ExecuteSqlTran in one call.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace Pelbevio.eTax.OnlineVerify.DAL
{
	/// <summary>
	/// 数据访问类:OV_TaxDataYS
	/// </summary>
	public class OV_TaxDataYS
	{
		/// <summary>
		/// The class has no fields, so every method depends only on its arguments and on what
		/// DbHelperOV returns.
		/// </summary>
		public OV_TaxDataYS()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SY)
		{
			// Counts the rows with the given SY, and DbHelperOV.Exists turns that count into the
			// bool result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OV_TaxDataYS");
			strSql.Append(" where SY=@SY ");
			// SY is bound as VarChar(50), the same type and size used for every SY parameter in
			// this class.
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50)};
			parameters[0].Value = SY;

			return DbHelperOV.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OV_TaxDataYS(");
			strSql.Append("SY,DM,HM,KPRQ,JE,SE,SL,MW,SHRNSR,FHRNSR,CYRNSR,SJSPFNSR,CURNSR,MCode,SWJGDM,DKDWDM,FpKind,Accept,CarCode,CJFS,JG,Flag,RZRQ,RZSM,TXWJ,FN,GD,GN,FLDM,JMH,LRRQ,PZH,LSH,PC,YH,Web,CZY,NSR)");
			strSql.Append(" values (");
			strSql.Append("@SY,@DM,@HM,@KPRQ,@JE,@SE,@SL,@MW,@SHRNSR,@FHRNSR,@CYRNSR,@SJSPFNSR,@CURNSR,@MCode,@SWJGDM,@DKDWDM,@FpKind,@Accept,@CarCode,@CJFS,@JG,@Flag,@RZRQ,@RZSM,@TXWJ,@FN,@GD,@GN,@FLDM,@JMH,@LRRQ,@PZH,@LSH,@PC,@YH,@Web,@CZY,@NSR)");
			// Values are assigned below by array index, not by parameter name. Adding a column
			// here means shifting every index after it, and the column list, the placeholder list
			// and this array must stay in the same order.
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50),
					new SqlParameter("@DM", SqlDbType.VarChar, 50),
					new SqlParameter("@HM", SqlDbType.VarChar, 50),
					new SqlParameter("@KPRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@JE", SqlDbType.Decimal, 9),
					new SqlParameter("@SE", SqlDbType.Decimal, 9),
					new SqlParameter("@SL", SqlDbType.Decimal, 9),
					new SqlParameter("@MW", SqlDbType.VarChar, 255),
					new SqlParameter("@SHRNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@FHRNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@CYRNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@SJSPFNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@CURNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@MCode", SqlDbType.VarChar, 50),
					new SqlParameter("@SWJGDM", SqlDbType.VarChar, 50),
					new SqlParameter("@DKDWDM", SqlDbType.VarChar, 50),
					new SqlParameter("@FpKind", SqlDbType.VarChar, 50),
					new SqlParameter("@Accept", SqlDbType.VarChar, 50),
					new SqlParameter("@CarCode", SqlDbType.VarChar, 50),
					new SqlParameter("@CJFS", SqlDbType.VarChar, 50),
					new SqlParameter("@JG", SqlDbType.VarChar, 50),
					new SqlParameter("@Flag", SqlDbType.Int, 4),
					new SqlParameter("@RZRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@RZSM", SqlDbType.VarChar, 255),
					new SqlParameter("@TXWJ", SqlDbType.VarChar, 255),
					new SqlParameter("@FN", SqlDbType.VarChar, 50),
					new SqlParameter("@GD", SqlDbType.VarChar, 50),
					new SqlParameter("@GN", SqlDbType.VarChar, 50),
					new SqlParameter("@FLDM", SqlDbType.VarChar, 50),
					new SqlParameter("@JMH", SqlDbType.VarChar, 255),
					new SqlParameter("@LRRQ", SqlDbType.DateTime),
					new SqlParameter("@PZH", SqlDbType.VarChar, 50),
					new SqlParameter("@LSH", SqlDbType.Int, 4),
					new SqlParameter("@PC", SqlDbType.Int, 4),
					new SqlParameter("@YH", SqlDbType.VarChar, 50),
					new SqlParameter("@Web", SqlDbType.VarChar, 50),
					new SqlParameter("@CZY", SqlDbType.VarChar, 50),
					new SqlParameter("@NSR", SqlDbType.VarChar, 50)};
			// SY is the key that Update, Delete, GetModel and the other single-row methods match
			// on.
			parameters[0].Value = model.SY;
			parameters[1].Value = model.DM;
			parameters[2].Value = model.HM;
			parameters[3].Value = model.KPRQ;
			parameters[4].Value = model.JE;
			parameters[5].Value = model.SE;
			parameters[6].Value = model.SL;
			parameters[7].Value = model.MW;
			parameters[8].Value = model.SHRNSR;
			parameters[9].Value = model.FHRNSR;
			parameters[10].Value = model.CYRNSR;
			parameters[11].Value = model.SJSPFNSR;
			parameters[12].Value = model.CURNSR;
			parameters[13].Value = model.MCode;
			parameters[14].Value = model.SWJGDM;
			parameters[15].Value = model.DKDWDM;
			parameters[16].Value = model.FpKind;
			parameters[17].Value = model.Accept;
			parameters[18].Value = model.CarCode;
			parameters[19].Value = model.CJFS;
			parameters[20].Value = model.JG;
			parameters[21].Value = model.Flag;
			parameters[22].Value = model.RZRQ;
			parameters[23].Value = model.RZSM;
			parameters[24].Value = model.TXWJ;
			parameters[25].Value = model.FN;
			parameters[26].Value = model.GD;
			parameters[27].Value = model.GN;
			parameters[28].Value = model.FLDM;
			parameters[29].Value = model.JMH;
			// LRRQ is the only DateTime column. KPRQ and RZRQ are stored as VarChar text.
			parameters[30].Value = model.LRRQ;
			parameters[31].Value = model.PZH;
			parameters[32].Value = model.LSH;
			parameters[33].Value = model.PC;
			parameters[34].Value = model.YH;
			parameters[35].Value = model.Web;
			parameters[36].Value = model.CZY;
			parameters[37].Value = model.NSR;

			// True when at least one affected row is reported. A zero count gives false rather
			// than an exception.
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
		public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS model)
		{
			// Rewrites every column except SY, which appears only in the where clause to pick the
			// row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OV_TaxDataYS set ");
			strSql.Append("DM=@DM,");
			strSql.Append("HM=@HM,");
			strSql.Append("KPRQ=@KPRQ,");
			strSql.Append("JE=@JE,");
			strSql.Append("SE=@SE,");
			strSql.Append("SL=@SL,");
			strSql.Append("MW=@MW,");
			strSql.Append("SHRNSR=@SHRNSR,");
			strSql.Append("FHRNSR=@FHRNSR,");
			strSql.Append("CYRNSR=@CYRNSR,");
			strSql.Append("SJSPFNSR=@SJSPFNSR,");
			strSql.Append("CURNSR=@CURNSR,");
			strSql.Append("MCode=@MCode,");
			strSql.Append("SWJGDM=@SWJGDM,");
			strSql.Append("DKDWDM=@DKDWDM,");
			strSql.Append("FpKind=@FpKind,");
			strSql.Append("Accept=@Accept,");
			strSql.Append("CarCode=@CarCode,");
			strSql.Append("CJFS=@CJFS,");
			strSql.Append("JG=@JG,");
			strSql.Append("Flag=@Flag,");
			strSql.Append("RZRQ=@RZRQ,");
			strSql.Append("RZSM=@RZSM,");
			strSql.Append("TXWJ=@TXWJ,");
			strSql.Append("FN=@FN,");
			strSql.Append("GD=@GD,");
			strSql.Append("GN=@GN,");
			strSql.Append("FLDM=@FLDM,");
			strSql.Append("JMH=@JMH,");
			strSql.Append("LRRQ=@LRRQ,");
			strSql.Append("PZH=@PZH,");
			strSql.Append("LSH=@LSH,");
			strSql.Append("PC=@PC,");
			strSql.Append("YH=@YH,");
			strSql.Append("Web=@Web,");
			strSql.Append("CZY=@CZY,");
			strSql.Append("NSR=@NSR");
			strSql.Append(" where SY=@SY ");
			// Unlike Add, @SY comes last here, so every index is shifted by one: DM is
			// parameters[0] and SY is parameters[37].
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar, 50),
					new SqlParameter("@HM", SqlDbType.VarChar, 50),
					new SqlParameter("@KPRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@JE", SqlDbType.Decimal, 9),
					new SqlParameter("@SE", SqlDbType.Decimal, 9),
					new SqlParameter("@SL", SqlDbType.Decimal, 9),
					new SqlParameter("@MW", SqlDbType.VarChar, 255),
					new SqlParameter("@SHRNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@FHRNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@CYRNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@SJSPFNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@CURNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@MCode", SqlDbType.VarChar, 50),
					new SqlParameter("@SWJGDM", SqlDbType.VarChar, 50),
					new SqlParameter("@DKDWDM", SqlDbType.VarChar, 50),
					new SqlParameter("@FpKind", SqlDbType.VarChar, 50),
					new SqlParameter("@Accept", SqlDbType.VarChar, 50),
					new SqlParameter("@CarCode", SqlDbType.VarChar, 50),
					new SqlParameter("@CJFS", SqlDbType.VarChar, 50),
					new SqlParameter("@JG", SqlDbType.VarChar, 50),
					new SqlParameter("@Flag", SqlDbType.Int, 4),
					new SqlParameter("@RZRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@RZSM", SqlDbType.VarChar, 255),
					new SqlParameter("@TXWJ", SqlDbType.VarChar, 255),
					new SqlParameter("@FN", SqlDbType.VarChar, 50),
					new SqlParameter("@GD", SqlDbType.VarChar, 50),
					new SqlParameter("@GN", SqlDbType.VarChar, 50),
					new SqlParameter("@FLDM", SqlDbType.VarChar, 50),
					new SqlParameter("@JMH", SqlDbType.VarChar, 255),
					new SqlParameter("@LRRQ", SqlDbType.DateTime),
					new SqlParameter("@PZH", SqlDbType.VarChar, 50),
					new SqlParameter("@LSH", SqlDbType.Int, 4),
					new SqlParameter("@PC", SqlDbType.Int, 4),
					new SqlParameter("@YH", SqlDbType.VarChar, 50),
					new SqlParameter("@Web", SqlDbType.VarChar, 50),
					new SqlParameter("@CZY", SqlDbType.VarChar, 50),
					new SqlParameter("@NSR", SqlDbType.VarChar, 50),
					new SqlParameter("@SY", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.DM;
			parameters[1].Value = model.HM;
			parameters[2].Value = model.KPRQ;
			parameters[3].Value = model.JE;
			parameters[4].Value = model.SE;
			parameters[5].Value = model.SL;
			parameters[6].Value = model.MW;
			parameters[7].Value = model.SHRNSR;
			parameters[8].Value = model.FHRNSR;
			parameters[9].Value = model.CYRNSR;
			parameters[10].Value = model.SJSPFNSR;
			parameters[11].Value = model.CURNSR;
			parameters[12].Value = model.MCode;
			parameters[13].Value = model.SWJGDM;
			parameters[14].Value = model.DKDWDM;
			parameters[15].Value = model.FpKind;
			parameters[16].Value = model.Accept;
			parameters[17].Value = model.CarCode;
			parameters[18].Value = model.CJFS;
			parameters[19].Value = model.JG;
			parameters[20].Value = model.Flag;
			parameters[21].Value = model.RZRQ;
			parameters[22].Value = model.RZSM;
			parameters[23].Value = model.TXWJ;
			parameters[24].Value = model.FN;
			parameters[25].Value = model.GD;
			parameters[26].Value = model.GN;
			parameters[27].Value = model.FLDM;
			parameters[28].Value = model.JMH;
			parameters[29].Value = model.LRRQ;
			parameters[30].Value = model.PZH;
			parameters[31].Value = model.LSH;
			parameters[32].Value = model.PC;
			parameters[33].Value = model.YH;
			parameters[34].Value = model.Web;
			parameters[35].Value = model.CZY;
			parameters[36].Value = model.NSR;
			parameters[37].Value = model.SY;

			// False when no row has the given SY.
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

			// Removes at most the rows whose SY equals the argument, and gives false when none
			// matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_TaxDataYS ");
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_TaxDataYS ");
			// SYlist is placed inside "in ( )" as written, without parameters. Callers must pass
			// an already formatted list of literals, such as 'A1','A2' for this VarChar column.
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
		public Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS GetModel(string SY)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SY,DM,HM,KPRQ,JE,SE,SL,MW,SHRNSR,FHRNSR,CYRNSR,SJSPFNSR,CURNSR,MCode,SWJGDM,DKDWDM,FpKind,Accept,CarCode,CJFS,JG,Flag,RZRQ,RZSM,TXWJ,FN,GD,GN,FLDM,JMH,LRRQ,PZH,LSH,PC,YH,Web,CZY,NSR from OV_TaxDataYS ");
			strSql.Append(" where SY=@SY ");
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50)};
			parameters[0].Value = SY;

			// Selects the same 38 columns that DataRowToModel reads by name, so the two lists must
			// change together.
			DataSet ds=DbHelperOV.Query(strSql.ToString(),parameters);
			// Only the first matching row is mapped. When none match, null is returned instead of
			// an empty entity.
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
		public Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS DataRowToModel(DataRow row)
		{
			// A null row gives an entity with default property values, not null.
			Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS model=new Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS();
			if (row != null)
			{
				// row["X"] throws when the column is missing, so the row must carry all 38
				// columns. A database NULL arrives as DBNull, which passes the null test and
				// becomes an empty string through ToString.
				if(row["SY"]!=null)
				{
					model.SY=row["SY"].ToString();
				}
				if(row["DM"]!=null)
				{
					model.DM=row["DM"].ToString();
				}
				if(row["HM"]!=null)
				{
					model.HM=row["HM"].ToString();
				}
				if(row["KPRQ"]!=null)
				{
					model.KPRQ=row["KPRQ"].ToString();
				}
				// Numeric and date cells also need nonempty text, so a DBNull cell leaves the
				// property at its default instead of failing inside Parse.
				if(row["JE"]!=null && row["JE"].ToString()!="")
				{
					// decimal.Parse reads the text with the current culture, the same culture
					// ToString just wrote it in.
					model.JE=decimal.Parse(row["JE"].ToString());
				}
				if(row["SE"]!=null && row["SE"].ToString()!="")
				{
					model.SE=decimal.Parse(row["SE"].ToString());
				}
				if(row["SL"]!=null && row["SL"].ToString()!="")
				{
					model.SL=decimal.Parse(row["SL"].ToString());
				}
				if(row["MW"]!=null)
				{
					model.MW=row["MW"].ToString();
				}
				if(row["SHRNSR"]!=null)
				{
					model.SHRNSR=row["SHRNSR"].ToString();
				}
				if(row["FHRNSR"]!=null)
				{
					model.FHRNSR=row["FHRNSR"].ToString();
				}
				if(row["CYRNSR"]!=null)
				{
					model.CYRNSR=row["CYRNSR"].ToString();
				}
				if(row["SJSPFNSR"]!=null)
				{
					model.SJSPFNSR=row["SJSPFNSR"].ToString();
				}
				if(row["CURNSR"]!=null)
				{
					model.CURNSR=row["CURNSR"].ToString();
				}
				if(row["MCode"]!=null)
				{
					model.MCode=row["MCode"].ToString();
				}
				if(row["SWJGDM"]!=null)
				{
					model.SWJGDM=row["SWJGDM"].ToString();
				}
				if(row["DKDWDM"]!=null)
				{
					model.DKDWDM=row["DKDWDM"].ToString();
				}
				if(row["FpKind"]!=null)
				{
					model.FpKind=row["FpKind"].ToString();
				}
				if(row["Accept"]!=null)
				{
					model.Accept=row["Accept"].ToString();
				}
				if(row["CarCode"]!=null)
				{
					model.CarCode=row["CarCode"].ToString();
				}
				if(row["CJFS"]!=null)
				{
					model.CJFS=row["CJFS"].ToString();
				}
				if(row["JG"]!=null)
				{
					model.JG=row["JG"].ToString();
				}
				// Flag, LSH and PC are Int columns, and int.Parse handles them the same way.
				if(row["Flag"]!=null && row["Flag"].ToString()!="")
				{
					model.Flag=int.Parse(row["Flag"].ToString());
				}
				if(row["RZRQ"]!=null)
				{
					model.RZRQ=row["RZRQ"].ToString();
				}
				if(row["RZSM"]!=null)
				{
					model.RZSM=row["RZSM"].ToString();
				}
				if(row["TXWJ"]!=null)
				{
					model.TXWJ=row["TXWJ"].ToString();
				}
				if(row["FN"]!=null)
				{
					model.FN=row["FN"].ToString();
				}
				if(row["GD"]!=null)
				{
					model.GD=row["GD"].ToString();
				}
				if(row["GN"]!=null)
				{
					model.GN=row["GN"].ToString();
				}
				if(row["FLDM"]!=null)
				{
					model.FLDM=row["FLDM"].ToString();
				}
				if(row["JMH"]!=null)
				{
					model.JMH=row["JMH"].ToString();
				}
				// DateTime.Parse reads back the text that ToString produced for the DateTime cell,
				// using the current culture both ways.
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
					model.LSH=int.Parse(row["LSH"].ToString());
				}
				if(row["PC"]!=null && row["PC"].ToString()!="")
				{
					model.PC=int.Parse(row["PC"].ToString());
				}
				if(row["YH"]!=null)
				{
					model.YH=row["YH"].ToString();
				}
				if(row["Web"]!=null)
				{
					model.Web=row["Web"].ToString();
				}
				if(row["CZY"]!=null)
				{
					model.CZY=row["CZY"].ToString();
				}
				if(row["NSR"]!=null)
				{
					model.NSR=row["NSR"].ToString();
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
			strSql.Append("select SY,DM,HM,KPRQ,JE,SE,SL,MW,SHRNSR,FHRNSR,CYRNSR,SJSPFNSR,CURNSR,MCode,SWJGDM,DKDWDM,FpKind,Accept,CarCode,CJFS,JG,Flag,RZRQ,RZSM,TXWJ,FN,GD,GN,FLDM,JMH,LRRQ,PZH,LSH,PC,YH,Web,CZY,NSR ");
			strSql.Append(" FROM OV_TaxDataYS ");
			// strWhere must not be null, because Trim is called on it. An empty or blank string
			// returns every row.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SY,DM,HM,KPRQ,JE,SE,SL,MW,SHRNSR,FHRNSR,CYRNSR,SJSPFNSR,CURNSR,MCode,SWJGDM,DKDWDM,FpKind,Accept,CarCode,CJFS,JG,Flag,RZRQ,RZSM,TXWJ,FN,GD,GN,FLDM,JMH,LRRQ,PZH,LSH,PC,YH,Web,CZY,NSR ");
			strSql.Append(" FROM OV_TaxDataYS ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is always appended, so it must be a nonempty order expression; otherwise
			// the statement ends in a bare "order by".
			strSql.Append(" order by " + filedOrder);
			// A Top of 0 or less leaves the row limit off. For example, Top=10 appends " limit 10"
			// after the ordering.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OV_TaxDataYS ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Counts the rows matching strWhere, and blank text counts every row.
			object obj = DbHelperOV.GetSingle(strSql.ToString());
			// A null scalar maps to 0. Any other value is converted with Convert.ToInt32.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// orderby is prefixed with "T.", so it must start with a column of T. For example,
			// "KPRQ desc" becomes "order by T.KPRQ desc". Blank text falls back to SY descending.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.SY desc");
			}
			strSql.Append(")AS Row, T.*  from OV_TaxDataYS T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// Row numbers start at 1 and "between" includes both ends, so startIndex=11 and
			// endIndex=20 return the second page of ten rows. Each result row also carries the
			// extra Row column ahead of the table's columns.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperOV.Query(strSql.ToString());
		}

		/// <summary>
		/// 增加一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS model)
		{
			// Builds the same insert as Add but does not run it. The key is the SQL text and the
			// value is the SqlParameter array, stored as object.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OV_TaxDataYS(");
			strSql.Append("SY,DM,HM,KPRQ,JE,SE,SL,MW,SHRNSR,FHRNSR,CYRNSR,SJSPFNSR,CURNSR,MCode,SWJGDM,DKDWDM,FpKind,Accept,CarCode,CJFS,JG,Flag,RZRQ,RZSM,TXWJ,FN,GD,GN,FLDM,JMH,LRRQ,PZH,LSH,PC,YH,Web,CZY,NSR)");
			strSql.Append(" values (");
			strSql.Append("@SY,@DM,@HM,@KPRQ,@JE,@SE,@SL,@MW,@SHRNSR,@FHRNSR,@CYRNSR,@SJSPFNSR,@CURNSR,@MCode,@SWJGDM,@DKDWDM,@FpKind,@Accept,@CarCode,@CJFS,@JG,@Flag,@RZRQ,@RZSM,@TXWJ,@FN,@GD,@GN,@FLDM,@JMH,@LRRQ,@PZH,@LSH,@PC,@YH,@Web,@CZY,@NSR)");
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50),
					new SqlParameter("@DM", SqlDbType.VarChar, 50),
					new SqlParameter("@HM", SqlDbType.VarChar, 50),
					new SqlParameter("@KPRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@JE", SqlDbType.Decimal, 9),
					new SqlParameter("@SE", SqlDbType.Decimal, 9),
					new SqlParameter("@SL", SqlDbType.Decimal, 9),
					new SqlParameter("@MW", SqlDbType.VarChar, 255),
					new SqlParameter("@SHRNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@FHRNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@CYRNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@SJSPFNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@CURNSR", SqlDbType.VarChar, 50),
					new SqlParameter("@MCode", SqlDbType.VarChar, 50),
					new SqlParameter("@SWJGDM", SqlDbType.VarChar, 50),
					new SqlParameter("@DKDWDM", SqlDbType.VarChar, 50),
					new SqlParameter("@FpKind", SqlDbType.VarChar, 50),
					new SqlParameter("@Accept", SqlDbType.VarChar, 50),
					new SqlParameter("@CarCode", SqlDbType.VarChar, 50),
					new SqlParameter("@CJFS", SqlDbType.VarChar, 50),
					new SqlParameter("@JG", SqlDbType.VarChar, 50),
					new SqlParameter("@Flag", SqlDbType.Int, 4),
					new SqlParameter("@RZRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@RZSM", SqlDbType.VarChar, 255),
					new SqlParameter("@TXWJ", SqlDbType.VarChar, 255),
					new SqlParameter("@FN", SqlDbType.VarChar, 50),
					new SqlParameter("@GD", SqlDbType.VarChar, 50),
					new SqlParameter("@GN", SqlDbType.VarChar, 50),
					new SqlParameter("@FLDM", SqlDbType.VarChar, 50),
					new SqlParameter("@JMH", SqlDbType.VarChar, 255),
					new SqlParameter("@LRRQ", SqlDbType.DateTime),
					new SqlParameter("@PZH", SqlDbType.VarChar, 50),
					new SqlParameter("@LSH", SqlDbType.Int, 4),
					new SqlParameter("@PC", SqlDbType.Int, 4),
					new SqlParameter("@YH", SqlDbType.VarChar, 50),
					new SqlParameter("@Web", SqlDbType.VarChar, 50),
					new SqlParameter("@CZY", SqlDbType.VarChar, 50),
					new SqlParameter("@NSR", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.SY;
			parameters[1].Value = model.DM;
			parameters[2].Value = model.HM;
			parameters[3].Value = model.KPRQ;
			parameters[4].Value = model.JE;
			parameters[5].Value = model.SE;
			parameters[6].Value = model.SL;
			parameters[7].Value = model.MW;
			parameters[8].Value = model.SHRNSR;
			parameters[9].Value = model.FHRNSR;
			parameters[10].Value = model.CYRNSR;
			parameters[11].Value = model.SJSPFNSR;
			parameters[12].Value = model.CURNSR;
			parameters[13].Value = model.MCode;
			parameters[14].Value = model.SWJGDM;
			parameters[15].Value = model.DKDWDM;
			parameters[16].Value = model.FpKind;
			parameters[17].Value = model.Accept;
			parameters[18].Value = model.CarCode;
			parameters[19].Value = model.CJFS;
			parameters[20].Value = model.JG;
			parameters[21].Value = model.Flag;
			parameters[22].Value = model.RZRQ;
			parameters[23].Value = model.RZSM;
			parameters[24].Value = model.TXWJ;
			parameters[25].Value = model.FN;
			parameters[26].Value = model.GD;
			parameters[27].Value = model.GN;
			parameters[28].Value = model.FLDM;
			parameters[29].Value = model.JMH;
			parameters[30].Value = model.LRRQ;
			parameters[31].Value = model.PZH;
			parameters[32].Value = model.LSH;
			parameters[33].Value = model.PC;
			parameters[34].Value = model.YH;
			parameters[35].Value = model.Web;
			parameters[36].Value = model.CZY;
			parameters[37].Value = model.NSR;
			// The pair is the form that ExecuteSqlTran receives from AddTran.
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetDeleteSql(string SY)
		{
			// Same delete as Delete, returned as a pair of statement and parameters for DeleteTran
			// instead of being run.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_TaxDataYS ");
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
			// Reads the largest PC over the whole table, with no filter.
			object obj = DbHelperOV.GetSingle("select max(PC) from OV_TaxDataYS");
			// Gives 0 when GetSingle yields null. Otherwise the maximum is converted to int.
			if (obj == null)
			{
				return 0;
			}
			return Convert.ToInt32(obj);
		}
		/// <summary>
		/// 按认证结果分组的份数、金额、税额(JG,COUNT1,SUMJ,SUMS)
		/// </summary>
		public DataSet GetCount(string strFilter)
		{
			StringBuilder strSql = new StringBuilder();
			// ifnull turns an all-NULL sum into 0, so SUMJ and SUMS hold a number for each JG
			// group. COUNT1 counts the rows in each group.
			strSql.Append("select JG,count(1) as COUNT1,ifnull(sum(JE),0) as SUMJ,ifnull(sum(SE),0) as SUMS from OV_TaxDataYS");
			if (strFilter.Trim() != "")
			{
				strSql.Append(" where " + strFilter);
			}
			// "group by" is appended after the filter, so strFilter must be a plain condition
			// without its own group or order clause.
			strSql.Append(" group by JG");
			return DbHelperOV.Query(strSql.ToString());
		}
		/// <summary>
		/// Returns only SY, DM and HM. Its rows cannot go through DataRowToModel, which reads all
		/// 38 columns by name.
		/// </summary>
		public DataSet GetDmHm(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select SY,DM,HM from OV_TaxDataYS");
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
			SqlParameter[] parameters = { new SqlParameter("@NSR", SqlDbType.VarChar, 50) };
			parameters[0].Value = strNSR;
			// strText is placed in the statement as the column list after "distinct", and only NSR
			// is bound as a parameter. Each row's first cell becomes one list entry, and a DBNull
			// cell becomes an empty string.
			DataSet ds = DbHelperOV.Query("select distinct " + strText + " from OV_TaxDataYS where NSR=@NSR", parameters);
			List<string> lst = new List<string>();
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				lst.Add(row[0].ToString());
			}
			return lst;
		}
		/// <summary>
		/// 份数、金额合计、税额合计(Total,SumJ,SumS)
		/// </summary>
		public DataSet ReturnVerifyData(string strText)
		{
			StringBuilder strSql = new StringBuilder();
			// Unlike GetCount, the sums are not wrapped in ifnull. When no row matches, Total is 0
			// while SumJ and SumS come back as NULL.
			strSql.Append("select count(1) as Total,sum(JE) as SumJ,sum(SE) as SumS from OV_TaxDataYS");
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
			StringBuilder strSql = new StringBuilder();
			// One row per NSR. Its NSR, Total, SumJ and SumS columns are the ones TableToObject1
			// reads.
			strSql.Append("select NSR,count(1) as Total,sum(JE) as SumJ,sum(SE) as SumS from OV_TaxDataYS");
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
			StringBuilder strSql = new StringBuilder();
			// A single row whose Total counts the rows matching strWhere.
			strSql.Append("select count(1) as Total from OV_TaxDataYS");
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
			StringBuilder strSql = new StringBuilder();
			// These rows have no SumJ or SumS columns, and TableToObject1 detects that through
			// Columns.Contains.
			strSql.Append("select NSR,count(1) as Total from OV_TaxDataYS");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			strSql.Append(" group by NSR");
			return DbHelperOV.Query(strSql.ToString());
		}
		/// <summary>
		/// 按纳税人分组的统计行(NSR,Total[,SumJ,SumS])转为实体
		/// </summary>
		public Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel TableToObject1(DataRow row)
		{
			Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel model = new Pelbevio.eTax.OnlineVerify.Model.OV_TW_StatcModel();
			if (row != null)
			{
				// NSR and Total are read without checks, so the row must have both columns. Total
				// is kept as text.
				model.StrNSR = row["NSR"].ToString();
				model.Total1 = row["Total"].ToString();
				// SumJ and SumS are optional. Each is parsed with double.Parse only when the
				// column exists and its text is nonempty, so a NULL sum leaves the property at its
				// default.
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
		public bool UpdateJESE(string strJE, string strSE, string strSY)
		{
			SqlParameter[] parameters = { new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@SE", SqlDbType.Decimal, 9), new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			// Convert.ToDecimal parses with the current culture and throws on text that is not a
			// number, before any update runs. A null string gives 0.
			parameters[0].Value = Convert.ToDecimal(strJE);
			parameters[1].Value = Convert.ToDecimal(strSE);
			parameters[2].Value = strSY;
			return DbHelperOV.ExecuteSql("update OV_TaxDataYS set JE=@JE,SE=@SE where SY=@SY", parameters) > 0;
		}
		/// <summary>
		/// 改认证结果(strSY为空时按条件strWhere)
		/// </summary>
		public bool UpdateData(string strWhere, string jg, string strSY)
		{
			SqlParameter[] parameters = { new SqlParameter("@JG", SqlDbType.VarChar, 50), new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			parameters[0].Value = jg;
			parameters[1].Value = strSY;
			// A nonempty strSY takes priority and targets that one row. Only when strSY is exactly
			// empty is strWhere used as the condition, and @SY stays bound in both cases.
			string where = strSY != "" ? "SY=@SY" : strWhere;
			return DbHelperOV.ExecuteSql("update OV_TaxDataYS set JG=@JG where " + where, parameters) > 0;
		}
		/// <summary>
		/// 改认证结果和标志(strSY为空时按条件strWhere)
		/// </summary>
		public bool UpdateData(string strWhere, string jg, string flag, string strSY)
		{
			SqlParameter[] parameters = { new SqlParameter("@JG", SqlDbType.VarChar, 50), new SqlParameter("@Flag", SqlDbType.Int, 4), new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			parameters[0].Value = jg;
			// Convert.ToInt32 throws FormatException on non-numeric flag text and gives 0 for
			// null, before the statement is built.
			parameters[1].Value = Convert.ToInt32(flag);
			parameters[2].Value = strSY;
			// Same choice as the two-argument overload: SY when strSY is nonempty, otherwise the
			// caller's condition.
			string where = strSY != "" ? "SY=@SY" : strWhere;
			return DbHelperOV.ExecuteSql("update OV_TaxDataYS set JG=@JG,Flag=@Flag where " + where, parameters) > 0;
		}
		/// <summary>
		/// 记下一张发票所在的数据包
		/// </summary>
		public bool updateRZJGFileName(string filename, string strSY)
		{
			SqlParameter[] parameters = { new SqlParameter("@FN", SqlDbType.VarChar, 50), new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			parameters[0].Value = filename;
			parameters[1].Value = strSY;
			// Changes only FN on the row with the given SY. False when no such row exists.
			return DbHelperOV.ExecuteSql("update OV_TaxDataYS set FN=@FN where SY=@SY", parameters) > 0;
		}
		/// <summary>
		/// 取符合条件的发票放入tsDataArray，有数据时返回true
		/// </summary>
		public bool GetTransInvoiceRZJG(string strFilter, List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> tsDataArray)
		{
			// Calls the one-argument GetList, so strFilter follows its rules: it must not be null,
			// and blank text selects every row.
			DataSet ds = GetList(strFilter);
			// Appends to the caller's list instead of replacing it, so entries from earlier calls
			// stay. The return value reflects only this query's rows.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				tsDataArray.Add(DataRowToModel(row));
			}
			return ds.Tables[0].Rows.Count > 0;
		}
		/// <summary>
		/// 是否有符合条件的发票
		/// </summary>
		public bool GetTransInvoiceRZJGData(string strFilter)
		{
			// Reuses GetRecordCount, so it counts rows rather than fetching them.
			return GetRecordCount(strFilter) > 0;
		}
		/// <summary>
		/// 按纳税人、子条件分组的份数、金额、税额
		/// </summary>
		public DataSet GetOwnerCount(string strFilter, string strChildFilter)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select NSR,JG,count(1) as COUNT1,ifnull(sum(JE),0) as SUMJ,ifnull(sum(SE),0) as SUMS from OV_TaxDataYS");
			List<string> where = new List<string>();
			// Each nonempty filter is wrapped in parentheses before the filters are joined with
			// "and", so an "or" inside one cannot bind to the other. For example, "A or B" and "C"
			// become "(A or B) and (C)".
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
			// One row per pair of NSR and JG, with ifnull sums as in GetCount.
			strSql.Append(" group by NSR,JG");
			return DbHelperOV.Query(strSql.ToString());
		}
		/// <summary>
		/// 写回认证结果、认证日期、认证说明
		/// </summary>
		public bool UpdateTransInvoiceRZJGData(string strFilter,
			string jg, string rq, string rjsm)
		{
			SqlParameter[] parameters = { new SqlParameter("@JG", SqlDbType.VarChar, 50), new SqlParameter("@RZRQ", SqlDbType.VarChar, 50), new SqlParameter("@RZSM", SqlDbType.VarChar, 255) };
			parameters[0].Value = jg;
			parameters[1].Value = rq;
			parameters[2].Value = rjsm;
			// strFilter is always appended after "where", so callers must pass a condition. It may
			// update many rows at once, and the result is true if any changed.
			return DbHelperOV.ExecuteSql("update OV_TaxDataYS set JG=@JG,RZRQ=@RZRQ,RZSM=@RZSM where " + strFilter, parameters) > 0;
		}
		/// <summary>
		/// 删除一张未认证通过的发票
		/// </summary>
		public bool DeleteNOTVerifiedData(string strSY)
		{
			SqlParameter[] parameters = { new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			parameters[0].Value = strSY;
			// The JG test makes this a conditional delete. A row whose JG is '1' or '2' stays, and
			// false is returned just as when SY is absent. A row whose JG is NULL also stays,
			// because "not in" on NULL is not true.
			return DbHelperOV.ExecuteSql("delete from OV_TaxDataYS where SY=@SY and JG not in ('1','2')", parameters) > 0;
		}
		public bool UpdateMW(string strMW, string strSY)
		{
			SqlParameter[] parameters = { new SqlParameter("@MW", SqlDbType.VarChar, 255), new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			parameters[0].Value = strMW;
			parameters[1].Value = strSY;
			// Changes only MW on the row with the given SY.
			return DbHelperOV.ExecuteSql("update OV_TaxDataYS set MW=@MW where SY=@SY", parameters) > 0;
		}
		/// <summary>
		/// 修改运输发票的十三项
		/// </summary>
		public bool UpdateThirteenModifyData(string strJeNew, string strSeNew, string strFpDM, string strFpHM, string strFHRNSR,
			string strSHRNSR, string strKPRQ, string strMW, string strCYRNSR, string strSWJGDM,
			string strMCode, string strDWDWDM, string strSJSPFNSR, string strSL, string strSY)
		{
			// Binds fourteen column values plus SY. The strDWDWDM argument is bound to the DKDWDM
			// column, and the array order matches the assignments below by index.
			SqlParameter[] parameters = { new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@SE", SqlDbType.Decimal, 9), new SqlParameter("@DM", SqlDbType.VarChar, 50), new SqlParameter("@HM", SqlDbType.VarChar, 50), new SqlParameter("@FHRNSR", SqlDbType.VarChar, 50), new SqlParameter("@SHRNSR", SqlDbType.VarChar, 50), new SqlParameter("@KPRQ", SqlDbType.VarChar, 50), new SqlParameter("@MW", SqlDbType.VarChar, 255), new SqlParameter("@CYRNSR", SqlDbType.VarChar, 50), new SqlParameter("@SWJGDM", SqlDbType.VarChar, 50), new SqlParameter("@MCode", SqlDbType.VarChar, 50), new SqlParameter("@DKDWDM", SqlDbType.VarChar, 50), new SqlParameter("@SJSPFNSR", SqlDbType.VarChar, 50), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			// JE, SE and SL are converted first, so text that is not numeric throws before the
			// update is sent.
			parameters[0].Value = Convert.ToDecimal(strJeNew);
			parameters[1].Value = Convert.ToDecimal(strSeNew);
			parameters[2].Value = strFpDM;
			parameters[3].Value = strFpHM;
			parameters[4].Value = strFHRNSR;
			parameters[5].Value = strSHRNSR;
			parameters[6].Value = strKPRQ;
			parameters[7].Value = strMW;
			parameters[8].Value = strCYRNSR;
			parameters[9].Value = strSWJGDM;
			parameters[10].Value = strMCode;
			parameters[11].Value = strDWDWDM;
			parameters[12].Value = strSJSPFNSR;
			parameters[13].Value = Convert.ToDecimal(strSL);
			parameters[14].Value = strSY;
			// Columns not named here, such as JG, Flag and FN, keep their stored values.
			return DbHelperOV.ExecuteSql("update OV_TaxDataYS set JE=@JE,SE=@SE,DM=@DM,HM=@HM,FHRNSR=@FHRNSR,SHRNSR=@SHRNSR,KPRQ=@KPRQ,MW=@MW,CYRNSR=@CYRNSR,SWJGDM=@SWJGDM,MCode=@MCode,DKDWDM=@DKDWDM,SJSPFNSR=@SJSPFNSR,SL=@SL where SY=@SY", parameters) > 0;
		}
		/// <summary>
		/// 一张发票的图像文件名(没有时为空串)
		/// </summary>
		public string GetTXWJ(string strSY)
		{
			SqlParameter[] parameters = { new SqlParameter("@SY", SqlDbType.VarChar, 50) };
			parameters[0].Value = strSY;
			// Reads the one TXWJ cell for this SY through GetSingle.
			object obj = DbHelperOV.GetSingle("select TXWJ from OV_TaxDataYS where SY=@SY", parameters);
			// Empty when GetSingle yields null, such as when no row matches. A DBNull cell also
			// gives empty text through ToString.
			return obj == null ? string.Empty : obj.ToString();
		}
		/// <summary>
		/// 某纳税人下录入过数据的操作员
		/// </summary>
		public IList<string> GetUName(string NSR)
		{
			SqlParameter[] parameters = { new SqlParameter("@NSR", SqlDbType.VarChar, 50) };
			parameters[0].Value = NSR;
			// distinct gives each CZY value once, in the order the database returns them.
			DataSet ds = DbHelperOV.Query("select distinct CZY from OV_TaxDataYS where NSR=@NSR", parameters);
			IList<string> lst = new List<string>();
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				// A DBNull CZY becomes an empty string in the list.
				lst.Add(row["CZY"].ToString());
			}
			return lst;
		}
		/// <summary>
		/// 某纳税人下的操作员
		/// </summary>
		public DataSet ReturnCZYAccordNSR(string strText)
		{
			SqlParameter[] parameters = { new SqlParameter("@NSR", SqlDbType.VarChar, 50) };
			parameters[0].Value = strText;
			// Same query as GetUName, returned as the raw DataSet instead of a list.
			return DbHelperOV.Query("select distinct CZY from OV_TaxDataYS where NSR=@NSR", parameters);
		}
		#region 事物执行序列
		public void AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> inList)
		{
			// Nothing runs until every model has been turned into a statement. The whole list then
			// goes to ExecuteSqlTran in one call, in list order.
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			foreach (Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS item in inList)
			{
				cmdList.Add(GetAddSql(item));
			}
			// An empty inList still calls ExecuteSqlTran, with an empty command list.
			DbHelperOV.ExecuteSqlTran(cmdList);
		}
		public void DeleteTran(List<string> inList)
		{
			// Builds one parameterized delete per SY, in list order, and sends them to
			// ExecuteSqlTran in one call.
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			foreach (string SY in inList)
			{
				cmdList.Add(GetDeleteSql(SY));
			}
			DbHelperOV.ExecuteSqlTran(cmdList);
		}
		#endregion 事物执行序列
		#endregion  ExtensionMethod

	}
}
