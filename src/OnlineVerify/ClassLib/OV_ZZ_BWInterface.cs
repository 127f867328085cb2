/*
 * Builds and reads the XML messages for invoice verification. Outgoing files are assembled from
 * the head values in m_head and the invoice records in m_arData, and incoming result files are
 * parsed back into those fields or into m_tn. Each export method creates a document with a body
 * root, lets SaveHeadDaiRenZheng fill head and one of the data builders fill data, then saves it.
 * The import methods walk the head and data children by element name. ExportFileTechnology and
 * ExportFileCommunication write separate envelope files from strings the caller supplies. All
 * builder, export and import methods catch their own exceptions, log them and show a message box
 * instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// Holds state between calls. Callers fill m_head and m_arData before exporting, and the
    /// importers append into m_arData, m_head or m_tn, so an instance carries whatever earlier
    /// calls left behind.
    /// </summary>
    public class OV_ZZ_BWInterface
    {

        /// <summary>
        /// Invoice records, one per row element. Every data builder reads them in list order, so
        /// row ids follow list positions. The two result importers append to this list and nothing
        /// here clears it, so importing twice into one instance doubles the records.
        /// </summary>
        public List<TaxDataZZ> m_arData = new List<TaxDataZZ>();         //发票数据集合
        /// <summary>
        /// Head values. SaveHeadDaiRenZheng writes them out, and the result importers overwrite
        /// them field by field. A head tag absent from an imported file leaves the earlier value in
        /// place.
        /// </summary>
        public TaxHead m_head = new TaxHead();
        /// <summary>
        /// Filled only by ImportAll, which appends one OV_TaxDataNet per data row. No method here
        /// reads or clears it.
        /// </summary>
        public List<OV_TaxDataNet> m_tn = new List<OV_TaxDataNet>();     //查询窗体

        public OV_ZZ_BWInterface()
        {

        }

        /// <summary>
        /// 封装头结点的信息
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public bool SaveHeadDaiRenZheng(XmlElement parent)
        {
                      
            // 识别认证的报文信息
            try
            {
                XmlElement child;
                XmlText text;

                // The head elements are appended in this fixed order: code, title, nsr, qymc,
                // scrq, rows. The strYF value that the importers read is not written back out.
                child = parent.OwnerDocument.CreateElement("code");
                text = child.OwnerDocument.CreateTextNode(m_head.strCode);
                child.AppendChild(text);
                parent.AppendChild(child);

                child = parent.OwnerDocument.CreateElement("title");
                text = child.OwnerDocument.CreateTextNode(m_head.strTitle);
                child.AppendChild(text);
                parent.AppendChild(child);

                child = parent.OwnerDocument.CreateElement("nsr");
                text = child.OwnerDocument.CreateTextNode(m_head.strNSR);
                child.AppendChild(text);
                parent.AppendChild(child);

                child = parent.OwnerDocument.CreateElement("qymc");
                text = child.OwnerDocument.CreateTextNode(m_head.strQYMC);
                child.AppendChild(text);
                parent.AppendChild(child);

                DateTime T = System.DateTime.Now.ToLocalTime();

                // scrq is copied from m_head.strSCRQ as it stands, so the caller must set that
                // text beforehand.
                child = parent.OwnerDocument.CreateElement("scrq");
                text = child.OwnerDocument.CreateTextNode(m_head.strSCRQ);
                child.AppendChild(text);
                parent.AppendChild(child);

                // rows is not counted from m_arData. It is whatever text the caller put in
                // m_head.strRows, so keep the two in step when the record list changes.
                child = parent.OwnerDocument.CreateElement("rows");
                text = child.OwnerDocument.CreateTextNode(m_head.strRows);
                child.AppendChild(text);
                parent.AppendChild(child);

                // true means every head element was appended. On an exception, elements added
                // before it stay under parent, and false is returned after logging and showing an
                // error box.
                return true;
            }
            catch (System.Exception err)
            {
                Log.Error("封装增值税发票的头结点异常!", err);
                MessageEx.ShowErrorMsg("封装头结点报文失败!");
                return false;
            }
        }

        //识别认证的文本信息
        /// <summary>
        /// 封装数据结点的信息
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public bool SaveDataDaiRenZheng(XmlElement parent)
        {
            // r and c are declared outside the try so the catch can log the record and goods index
            // that failed. If the failing record has no goods loop, c still holds its last value
            // from an earlier record.
            int r = 0;
            int c = 0;

            try
            {
                XmlElement child = null;
                XmlElement elRow = null;
                XmlText text = null;

                string strRow = string.Empty;
                for (r = 0; r < m_arData.Count; r++)
                {
                    // Row ids are 1-based list positions, so the third record becomes row id 3.
                    strRow = string.Format("{0}", r + 1);

                    // The row element is attached to parent before its children are built, so a
                    // failure midway leaves a partly filled row in the document.
                    elRow = parent.OwnerDocument.CreateElement("row");
                    elRow.SetAttribute("id", strRow);
                    parent.AppendChild(elRow);

                    child = elRow.OwnerDocument.CreateElement("dm");
                    // These tag names are shared with the result files the importers read: dm, hm,
                    // gf, xf, kr, je, se and sy reappear there under the same names.
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strDM);// 发票代码
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("hm");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strHM);//发票号码
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("gf");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strGF);//购方识别号
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("xf");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strXF);//销方识别号
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("kr");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strKR);//开票日期
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("je");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strJE);//金额
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("se");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strSE);//税额
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    // For mw, a StrHZFW of exactly "N" sends only strMW1. Any other value,
                    // including null, sends strMW1 through strMW4 joined. A null part contributes
                    // nothing, because string concatenation treats null as empty.
                    child = elRow.OwnerDocument.CreateElement("mw");
                    if (m_arData[r].StrHZFW == "N")
                    {
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strMW1);
                    }
                    else
                    {
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strMW1 + m_arData[r].strMW2
                        + m_arData[r].strMW3 + m_arData[r].strMW4);
                    }
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("sy");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strSY);//使用类型
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("bb");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strBB);//版本
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    // gd is always the constant 01 in this layout. SaveDataDaiRenZhengNew does not
                    // write it.
                    child = elRow.OwnerDocument.CreateElement("gd");
                    text = child.OwnerDocument.CreateTextNode("01");//校验认证
                    child.AppendChild(text);
                    elRow.AppendChild(child);
                    
                    // The goods block is added only when StrHZFW is exactly "Y". With "N", null or
                    // any other value, the row keeps just its eleven common elements.
                    if (m_arData[r].StrHZFW == "Y")
                    {
                        child = elRow.OwnerDocument.CreateElement("hzfw");
                        text = child.OwnerDocument.CreateTextNode("Y");//区分是否是货物劳务
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        child = elRow.OwnerDocument.CreateElement("xfmc");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strSN);//销方名称
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        child = elRow.OwnerDocument.CreateElement("gfmc");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strBN);//购方名称
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        // wphs is written from strHS, and the same text drives the loop below.
                        // strHS must therefore be a decimal integer no larger than the lengths of
                        // ArrMC, ArrDW and ArrSL. For example, strHS "2" yields wpxx ids 1 and 2,
                        // built from index 0 and index 1 of each list.
                        child = elRow.OwnerDocument.CreateElement("wphs");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strHS);//物品行数
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        string strWp = string.Empty;
                        // Convert.ToInt32 turns a null strHS into 0, so no goods are written. A
                        // non-numeric value throws FormatException, and a count above a list's
                        // length throws ArgumentOutOfRangeException. Both land in the catch with r
                        // and c logged.
                        for (c = 0; c < Convert.ToInt32(m_arData[r].strHS); c++)
                        {
                            strWp = string.Format("{0}", c + 1);

                            // Each goods entry is a wpxx element placed directly under the row,
                            // not wrapped in a container element.
                            XmlElement elWp = elRow.OwnerDocument.CreateElement("wpxx");
                            elWp.SetAttribute("id", strWp);
                            elRow.AppendChild(elWp);

                            child = elWp.OwnerDocument.CreateElement("wpmc");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].ArrMC[c]);
                            child.AppendChild(text);
                            elWp.AppendChild(child);

                            child = elWp.OwnerDocument.CreateElement("wpdw");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].ArrDW[c]);
                            child.AppendChild(text);
                            elWp.AppendChild(child);

                            child = elWp.OwnerDocument.CreateElement("wpsl");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].ArrSL[c]);
                            child.AppendChild(text);
                            elWp.AppendChild(child);
                        }
                    }

                }

                return true;
            }
            catch (System.Exception err)
            {
                // The log text embeds the zero-based r and c at the failure point. A message
                // showing 行数为2 and 列数3 points at the third record and its fourth goods entry.
                Log.Error("封装增值税数据结点异常!行数为" + r + "列数" + c, err);
                MessageEx.ShowErrorMsg("封装报文数据结点失败");
                return false;
            }
        }


        /// <summary>
        /// 按照新接口的方式来封装报文
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public bool SaveDataDaiRenZhengNew(XmlElement parent)
        {
            try
            {
                XmlElement child = null;
                XmlElement elRow = null;
                XmlText text = null;

                string strRow = string.Empty;
                // Unlike the older builder, the elements of each row depend on the length of the
                // trimmed mw parts joined together, and on StrHZFW only for the goods part.
                for (int r = 0; r < m_arData.Count; r++)
                {
                    // 货运发票的情况按照206进行报文的封装
                    string strMWLength = m_arData[r].strMW1.Trim() + m_arData[r].strMW2.Trim()
                        + m_arData[r].strMW3.Trim() + m_arData[r].strMW4.Trim();
                    // strMWLength, built just above, is the joined text itself, not a number; its
                    // Length picks the branches below. Trim is called on each of strMW1 to strMW4,
                    // so any of them being null throws NullReferenceException and the whole call
                    // returns false.
                    strRow = string.Format("{0}", r + 1);
                    elRow = parent.OwnerDocument.CreateElement("row");
                    elRow.SetAttribute("id", strRow);
                    // The row is appended before any test. A record whose mw length matches none
                    // of the checks and whose StrHZFW is not "Y" still produces an empty row
                    // element with only its id.
                    parent.AppendChild(elRow);

                    // Lengths 84, 108, 112 and 780 get the twelve invoice elements below. Length
                    // 880 is not in this list and is handled only inside the StrHZFW "Y" branch.
                    if (strMWLength.Length == 84 || strMWLength.Length == 108 || strMWLength.Length == 112 || strMWLength.Length == 780)
                    {
                        child = elRow.OwnerDocument.CreateElement("dm");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strDM);// 发票代码
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        child = elRow.OwnerDocument.CreateElement("hm");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strHM);//发票号码
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        child = elRow.OwnerDocument.CreateElement("gf");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strGF);//购方识别号
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        child = elRow.OwnerDocument.CreateElement("xf");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strXF);//销方识别号
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        child = elRow.OwnerDocument.CreateElement("kr");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strKR);//开票日期
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        child = elRow.OwnerDocument.CreateElement("je");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strJE);//金额
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        child = elRow.OwnerDocument.CreateElement("se");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strSE);//税额
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        child = elRow.OwnerDocument.CreateElement("mw");
                        // In the non-"N" case this sends the trimmed joined text, whereas the
                        // older builder joins the untrimmed parts. The "N" case still sends strMW1
                        // untrimmed.
                        if (m_arData[r].StrHZFW == "N")
                        {
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].strMW1);
                        }
                        else
                        {
                            text = child.OwnerDocument.CreateTextNode(strMWLength);
                        }
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        child = elRow.OwnerDocument.CreateElement("sy");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strSY);//使用类型
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        child = elRow.OwnerDocument.CreateElement("bb");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strBB);//版本
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        // mytx and jqbh are written only by this builder, taken from StrMYTX and
                        // StrJQBH.
                        child = elRow.OwnerDocument.CreateElement("mytx");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].StrMYTX);//防伪码
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        child = elRow.OwnerDocument.CreateElement("jqbh");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].StrJQBH);//机器编号
                        child.AppendChild(text);
                        elRow.AppendChild(child);
                    }                   

                    // The goods part depends on StrHZFW being exactly "Y". Within it, the mw
                    // length chooses which extra elements come first, and wphs with its wpxx
                    // entries follows in every case.
                    if (m_arData[r].StrHZFW == "Y")
                    {
                        // At length 780 the twelve elements above are already present, so this
                        // adds hzfw 01 and the seller and buyer names after them. For lengths 84,
                        // 108 and 112, a "Y" record goes straight from those twelve elements to
                        // wphs.
                        if (Convert.ToInt32(strMWLength.Length) == 780)
                        {
                            child = elRow.OwnerDocument.CreateElement("hzfw");
                            text = child.OwnerDocument.CreateTextNode("01");//区分是否是货物劳务
                            child.AppendChild(text);
                            elRow.AppendChild(child);

                            child = elRow.OwnerDocument.CreateElement("xfmc");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].strSN);//销方名称
                            child.AppendChild(text);
                            elRow.AppendChild(child);

                            child = elRow.OwnerDocument.CreateElement("gfmc");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].strBN);//购方名称
                            child.AppendChild(text);
                            elRow.AppendChild(child);
                        }
                        // At length 880 the first block was skipped, so the shorter set listed in
                        // the comment below is written here, ending with hzfw 02. A "Y" record
                        // whose length is none of the five checked values gets no invoice fields
                        // and no hzfw, only wphs and its goods.
                        if (Convert.ToInt32(strMWLength.Length) == 880)
                        {
                            // 增加下列信息
                            /*
                            <dm>增值税专用发票代码20位</dm>
                            <hm>增值税专用发票号码8位</hm>
                            <mw>防伪码240位</mw>
                            <sy>使用类型1位</sy>
                            <bb>版本1位</bb>
                            <mytx>买卖图形1位</mytx>
                            <jqbh>机器编号12位</jqbh>
                            <hzfw>数据类型1位</hzfw>
                            */
                            child = elRow.OwnerDocument.CreateElement("dm");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].strDM);// 发票代码
                            child.AppendChild(text);
                            elRow.AppendChild(child);

                            child = elRow.OwnerDocument.CreateElement("hm");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].strHM);//发票号码
                            child.AppendChild(text);
                            elRow.AppendChild(child);

                            child = elRow.OwnerDocument.CreateElement("mw");
                            text = child.OwnerDocument.CreateTextNode(strMWLength);
                            child.AppendChild(text);
                            elRow.AppendChild(child);

                            child = elRow.OwnerDocument.CreateElement("sy");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].strSY);//使用类型
                            child.AppendChild(text);
                            elRow.AppendChild(child);

                            child = elRow.OwnerDocument.CreateElement("bb");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].strBB);//版本
                            child.AppendChild(text);
                            elRow.AppendChild(child);

                            child = elRow.OwnerDocument.CreateElement("mytx");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].StrMYTX);//防伪码
                            child.AppendChild(text);
                            elRow.AppendChild(child);

                            child = elRow.OwnerDocument.CreateElement("jqbh");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].StrJQBH);//机器编号
                            child.AppendChild(text);
                            elRow.AppendChild(child);

                            child = elRow.OwnerDocument.CreateElement("hzfw");
                            text = child.OwnerDocument.CreateTextNode("02");//区分是否是货物劳务
                            child.AppendChild(text);
                            elRow.AppendChild(child);
                        }

                        // wphs and the loop below work as in the older builder. strHS gives the
                        // count, a null strHS means zero goods, and each wpxx reads index c of
                        // ArrMC, ArrDW and ArrSL.
                        child = elRow.OwnerDocument.CreateElement("wphs");
                        text = child.OwnerDocument.CreateTextNode(m_arData[r].strHS);//物品行数
                        child.AppendChild(text);
                        elRow.AppendChild(child);

                        string strWp = string.Empty;
                        XmlElement elWp;
                        for (int c = 0; c < Convert.ToInt32(m_arData[r].strHS); c++)
                        {
                            strWp = string.Format("{0}", c + 1);

                            elWp = elRow.OwnerDocument.CreateElement("wpxx");
                            elWp.SetAttribute("id", strWp);
                            elRow.AppendChild(elWp);

                            child = elWp.OwnerDocument.CreateElement("wpmc");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].ArrMC[c]);
                            child.AppendChild(text);
                            elWp.AppendChild(child);

                            child = elWp.OwnerDocument.CreateElement("wpdw");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].ArrDW[c]);
                            child.AppendChild(text);
                            elWp.AppendChild(child);

                            child = elWp.OwnerDocument.CreateElement("wpsl");
                            text = child.OwnerDocument.CreateTextNode(m_arData[r].ArrSL[c]);
                            child.AppendChild(text);
                            elWp.AppendChild(child);
                        }
                    }

                }

                return true;
            }
            catch (System.Exception err)
            {
                // Unlike the older builder, the log has no row or column position, because r and c
                // are scoped to their loops.
                Log.Error("封装增值税数据结点异常!", err);
                MessageEx.ShowErrorMsg("封装报文数据结点失败");
                return false;
            }
        }

        /// <summary>
        /// 封装报文数据结点
        /// </summary> 
        /// <returns></returns>
        public bool SaveDataFL(XmlElement parent)
        {
            try
            {
                XmlElement child = null;
                XmlElement elRow = null;
                XmlText text = null;

                string strRow = string.Empty;

                // Every record yields one row with the same eleven elements in fixed order. There
                // is no branch on StrHZFW or mw length and no goods.
                for (int r = 0; r < m_arData.Count; r++)
                {
                    strRow = string.Format("{0}", r + 1);

                    //添加主键
                    elRow = parent.OwnerDocument.CreateElement("row");
                    elRow.SetAttribute("id", strRow);
                    parent.AppendChild(elRow);

                    child = elRow.OwnerDocument.CreateElement("dm");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strDM);
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("hm");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strHM);
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("gf");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strGF);
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("xf");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strXF);
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("kr");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strKR);
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("je");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strJE);
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("se");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strSE);
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("rq");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strRQ);
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    // fldm carries the strSY value, the same field the other builders write as sy.
                    child = elRow.OwnerDocument.CreateElement("fldm");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].strSY);
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    // hzfw here is the raw StrHZFW text, not the 01 or 02 codes that
                    // SaveDataDaiRenZhengNew writes.
                    child = elRow.OwnerDocument.CreateElement("hzfw");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].StrHZFW);
                    child.AppendChild(text);
                    elRow.AppendChild(child);

                    child = elRow.OwnerDocument.CreateElement("sl");
                    text = child.OwnerDocument.CreateTextNode(m_arData[r].StrSL);
                    child.AppendChild(text);
                    elRow.AppendChild(child);
                }

                return true;
            }
            catch (System.Exception err)
            {
                Log.Error("查询窗体的报文封装异常！", err);
                // Failure is reported with an information box, while the other data builders use
                // the error box.
                MessageEx.ShowInfoMsg("封装数据结点报文失败!");
                return false;
            }
        }

        /// <summary>
        /// 导出服务器上查询信息报文(给国税服务器传送的报文)
        /// </summary> 
        public void ExportXmlQuery(string szFileName)
        {
            try
            {
                // Assembles body, head and data, with the head from SaveHeadDaiRenZheng and the
                // rows from SaveDataFL, then saves to szFileName. If the head builder returns
                // false, the method returns before anything is written.
                XmlDocument xmldoc = new XmlDocument();
                XmlElement xmlBody = null;
                XmlElement xmlnode = null;
                XmlElement xmlDataNode = null;
                XmlProcessingInstruction xmlInstruction;

                bool f = false;
                // The declaration is added as a processing instruction with target xml and UTF-8
                // in its text. ExportFileDaiRenZheng instead uses a real XmlDeclaration naming
                // GBK.
                xmlInstruction = xmldoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\"");
                xmldoc.AppendChild(xmlInstruction);

                // The DOCTYPE text sits only inside an XML comment. The saved file therefore
                // mentions RZ00102.dtd without declaring a document type, and no DTD is loaded or
                // checked.
                XmlComment xmlComment = xmldoc.CreateComment(" DOCTYPE RZ00102 SYSTEM \"RZ00102.dtd\" ");
                xmldoc.AppendChild(xmlComment);

                // body is the document element holding head and then data, the same shape the
                // importers in this class walk.
                xmlBody = xmldoc.CreateElement("body");
                xmldoc.AppendChild(xmlBody);

                xmlnode = xmlBody.OwnerDocument.CreateElement("head");
                xmlBody.AppendChild(xmlnode);
                f = SaveHeadDaiRenZheng(xmlnode);
                if (!f) return;


                xmlDataNode = xmlBody.OwnerDocument.CreateElement("data");
                xmlBody.AppendChild(xmlDataNode);
                SaveDataFL(xmlDataNode);
                if (!f) return;

                // The file at szFileName is created or overwritten. A bad path or locked file
                // throws into the catch, which logs and shows a message; the method returns
                // nothing either way, so callers cannot tell success from failure.
                xmldoc.Save(szFileName);
            }
            catch (System.Exception err)
            {
                Log.Error("查询窗体的报文封装异常!", err);
                MessageEx.ShowInfoMsg("报文封装失败!");
            }
        }

        /// <summary>
        /// 导出服务器上认证后报文
        /// </summary> 
        public bool ExportFileDaiRenZheng(string szFileName)
        {
            try
            {
                // Builds the batch verification request: the head from SaveHeadDaiRenZheng and the
                // rows from SaveDataDaiRenZhengNew, under a GBK declaration.
                XmlDocument xmldoc = new XmlDocument();
                XmlElement xmlBody = null;
                XmlElement xmlnode = null;
                XmlElement xmlDataNode = null;

                XmlDeclaration xmldecl;
                // The declaration names GBK with standalone yes. XmlDocument.Save writes the file
                // in the encoding named by the document's XmlDeclaration, so Chinese names are
                // stored as GBK bytes.
                xmldecl = xmldoc.CreateXmlDeclaration("1.0", "GBK", "yes");
                xmldoc.AppendChild(xmldecl);

                // As in ExportXmlQuery, the DOCTYPE for RZ00100.dtd is only a comment.
                XmlComment xmlComment = xmldoc.CreateComment(" DOCTYPE RZ00100 SYSTEM \"RZ00100.dtd\" ");
                xmldoc.AppendChild(xmlComment);

                xmlBody = xmldoc.CreateElement("body");
                xmldoc.AppendChild(xmlBody);

                xmlnode = xmlBody.OwnerDocument.CreateElement("head");
                xmlBody.AppendChild(xmlnode);
                // f from the head builder is overwritten by the next step. The file is saved
                // whatever either builder returns, and the method's result reports only the data
                // builder's outcome. Both builders already log and show their own message on
                // failure.
                bool f = SaveHeadDaiRenZheng(xmlnode);

                xmlDataNode = xmlBody.OwnerDocument.CreateElement("data");
                xmlBody.AppendChild(xmlDataNode);
                f = SaveDataDaiRenZhengNew(xmlDataNode);

                xmldoc.Save(szFileName);
                // false also comes back from the catch when creating or saving the document
                // throws, for example on an unwritable szFileName.
                return f;
            }
            catch (System.Exception err)
            {
                Log.Error("封装报送国税业务报文异常!", err);
                MessageEx.ShowInfoMsg("业务报文封装失败!");
                return false;
            }
        }

        /// <summary>
        /// 导入报文通过传入xml的名字来解析认证结果报文
        /// </summary>
        /// <param name="szFileName"></param>
        public bool ImportFileRenZhengJieGuo(string strFileName, string strBSFS)
        {
            try
            {
                // Parses a verification result file into m_head and m_arData. The file is either
                // the caller's path or, when strBSFS is "1", a name derived from wlpz.xml.
                XmlDocument doc = new XmlDocument();
                // This changes the process-wide current directory to the application base
                // directory. That also affects how a relative strFileName is resolved, here and
                // anywhere else in the process.
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

                //根据wlpczml.xml 决定发给接文件的压缩文件名
                XmlDocument wlpz = new XmlDocument();

                // wlpz.xml is read on every call, even when strBSFS is not "1" and the derived
                // name goes unused. If the file is missing, Load throws; if the SB_wlpzxx/rz_name
                // node is missing, SelectSingleNode returns null and InnerText throws. Either way
                // the catch returns false.
                string strWlpzPath = Application.StartupPath + @"\OnlineVerify\wlpz.xml";//考虑到生成的xml文件中的读取地址，地址的相对性
                wlpz.Load(strWlpzPath);

                XmlNode wlpznode = wlpz.SelectSingleNode("SB_wlpzxx/rz_name");
                string szPAckName = wlpznode.InnerText;
                StringBuilder myname = new StringBuilder(); myname.Append("RZ00101");
                // The derived name is "RZ00101" followed by rz_name from index 7 onward. An
                // rz_name of "ABCDEFG_2" gives RZ00101_2, while an rz_name shorter than seven
                // characters makes Substring throw.
                myname.Append(szPAckName.Substring(7));

                if (strBSFS == "1")//通用的数据文件TAX1000.xml
                {
                    // The caller's strFileName is replaced by the startup folder's
                    // OnlineVerify\tmpfiles path with the derived name and an .xml extension.
                    strFileName = Application.StartupPath + @"\OnlineVerify\tmpfiles\" + myname.ToString() + ".xml";
                }
                //读取的文件不再是本机的路径而是win.xml文件中的相对地址节点
                string strXMLText = File.Exists(strFileName) ? File.ReadAllText(strFileName, Encoding.GetEncoding("GBK")).Replace('&', '{') : string.Empty;

                // The text above was read as GBK, with every '&' replaced by '{' before parsing.
                // Entity references such as &amp; therefore cannot make LoadXml fail, but imported
                // values contain '{' wherever the file had '&'. If the file is missing the text
                // stays empty and this branch is skipped.
                if (File.Exists(strFileName))
                {

                    //替换掉特殊字符
                    doc.LoadXml(strXMLText);

                    // Only direct children of the root named head or data are read, whatever the
                    // root itself is called; other children are ignored.
                    XmlNode node = doc.DocumentElement;
                    XmlNodeList dl = node.ChildNodes;  //此时的报文结构 head,data
                    XmlNode tt;

                    for (int s = 0; s < dl.Count; s++)
                    {
                        tt = dl[s];
                        if (tt.Name.Equals("head"))
                        {
                            // Head children are matched by exact tag name. Unknown tags are
                            // skipped, and a repeated tag overwrites the earlier value.
                            for (int w = 0; w < tt.ChildNodes.Count; w++)
                            {
                                string strVar = tt.ChildNodes[w].Name;
                                if (strVar == "code")
                                {
                                    m_head.strCode = tt.ChildNodes[w].InnerText;
                                }
                                else if (strVar == "title")
                                {
                                    m_head.strTitle = tt.ChildNodes[w].InnerText;
                                }
                                else if (strVar == "nsr")
                                {
                                    m_head.strNSR = tt.ChildNodes[w].InnerText;
                                }
                                else if (strVar == "qymc")
                                {
                                    m_head.strQYMC = tt.ChildNodes[w].InnerText;
                                }
                                else if (strVar == "yf")
                                {
                                    m_head.strYF = tt.ChildNodes[w].InnerText;
                                }
                                else if (strVar == "scrq")
                                {
                                    m_head.strSCRQ = tt.ChildNodes[w].InnerText;
                                }
                                else if (strVar == "rows")
                                {
                                    m_head.strRows = tt.ChildNodes[w].InnerText;
                                }
                            }
                        }
                        else if (tt.Name.Equals("data"))
                        {
                            XmlNodeList dm = tt.ChildNodes;
                            // Every child of data, whatever its name, becomes one new TaxDataZZ
                            // appended to m_arData, after anything already in the list.
                            for (int h = 0; h < dm.Count; h++)
                            {
                                // tt is reassigned to the row here. The outer loop is not
                                // disturbed, because it fetches dl[s] afresh on each pass.
                                tt = dm[h];  //此时的结点为row

                                TaxDataZZ bt = new TaxDataZZ();  //添加一个结点
                                // Row tags are matched exactly. Unknown tags leave the record's
                                // fields unset, and for every tag except wpxx a repeated tag
                                // overwrites the earlier value.
                                for (int j = 0; j < tt.ChildNodes.Count; j++)
                                {
                                    if (tt.ChildNodes[j].Name == "dm")
                                    {
                                        bt.strDM = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "hm")
                                    {
                                        bt.strHM = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "gf")
                                    {
                                        bt.strGF = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "xf")
                                    {
                                        bt.strXF = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "kr")
                                    {
                                        bt.strKR = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "je")
                                    {
                                        bt.strJE = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "se")
                                    {
                                        bt.strSE = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "mw")
                                    {
                                        // mw goes to strMW1 and hzmw to strMW2. strMW3 and strMW4
                                        // are not filled by this importer.
                                        bt.strMW1 = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "hzmw")
                                    {
                                        bt.strMW2 = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "sy")
                                    {
                                        bt.strSY = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "jg")
                                    {
                                        bt.strJG = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "rq")
                                    {
                                        bt.strRQ = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "hzfw")
                                    {
                                        // hzfw is stored in StrHZFW, the field the export builders
                                        // branch on. ImportFileRenZhengJieGuoNew stores it in
                                        // StrHZFWType instead.
                                        bt.StrHZFW = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "xfmc")
                                    {
                                        bt.strSN = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "gfmc")
                                    {
                                        bt.strBN = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "wphs")
                                    {
                                        bt.strHS = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "wpxx")         //这里的数据可能存在很多套存在一个队列里
                                    {

                                        // The ?? keeps lists created by an earlier wpxx in the
                                        // same row, so all goods of a row accumulate in order. Two
                                        // wpxx entries give two items in each list, at indexes 0
                                        // and 1.
                                        bt.ArrMC = bt.ArrMC ?? new List<string>();
                                        bt.ArrDW = bt.ArrDW ?? new List<string>();
                                        bt.ArrSL = bt.ArrSL ?? new List<string>();

                                        // Items are appended per tag. If a wpxx lacks, say, wpdw,
                                        // the three lists drift out of step, and index c no longer
                                        // refers to one goods entry across all of them.
                                        for (int q = 0; q < tt.ChildNodes[j].ChildNodes.Count; q++)
                                        {
                                            if (tt.ChildNodes[j].ChildNodes[q].Name == "wpmc")
                                            {
                                                bt.ArrMC.Add(tt.ChildNodes[j].ChildNodes[q].InnerText);
                                            }
                                            else if (tt.ChildNodes[j].ChildNodes[q].Name == "wpdw")
                                            {
                                                bt.ArrDW.Add(tt.ChildNodes[j].ChildNodes[q].InnerText);
                                            }
                                            else if (tt.ChildNodes[j].ChildNodes[q].Name == "wpsl")
                                            {
                                                bt.ArrSL.Add(tt.ChildNodes[j].ChildNodes[q].InnerText);
                                            }
                                        }

                                    }
                                }

                                m_arData.Add(bt);  //添加结点存集合
                            }
                        }
                    }
                    // true only says the file was parsed; the number of records added can be zero.
                    return true;
                }
                else
                {
                    // A missing file shows an information box and returns false without touching
                    // m_head or m_arData.
                    MessageEx.ShowInfoMsg("找不到xml文件");
                    return false; ;
                }
            }
            catch (System.Exception err)
            {
                Log.Error("查询窗体中导入认证结果异常!", err);
                MessageEx.ShowErrorMsg("导入结果失败!");
                return false;
            }
        }


        /// <summary>
        /// 导入认证的数据按照新接口的方式读取
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public bool ImportFileRenZhengJieGuoNew(string strFileName, string strBSFS)
        {
            try
            {
                // Same flow, file selection and '&' handling as ImportFileRenZhengJieGuo,
                // including the wlpz.xml read on every call. Only the set of row tags and their
                // target fields differ.
                XmlDocument doc = new XmlDocument();
                // 修改了这行设置的工作目录不对导致取文件失败
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

                //根据wlpczml.xml 决定发给接文件的压缩文件名
                XmlDocument wlpz = new XmlDocument();

                string strWlpzPath = Application.StartupPath + @"\OnlineVerify\wlpz.xml";
                wlpz.Load(strWlpzPath);

                XmlNode wlpznode = wlpz.SelectSingleNode("SB_wlpzxx/rz_name");
                string szPAckName = wlpznode.InnerText;
                StringBuilder myname = new StringBuilder(); myname.Append("RZ00101");
                myname.Append(szPAckName.Substring(7));

                if (strBSFS == "1")//通用的数据文件TAX1000.xml
                {
                    strFileName = Application.StartupPath + @"\OnlineVerify\tmpfiles\" + myname.ToString() + ".xml";
                }
                //读取的文件不再是本机的路径而是win.xml文件中的相对地址节点
                string strXMLText = File.Exists(strFileName) ? File.ReadAllText(strFileName, Encoding.GetEncoding("GBK")).Replace('&', '{') : string.Empty;

                if (File.Exists(strFileName))
                {

                    //替换掉特殊字符
                    doc.LoadXml(strXMLText);

                    XmlNode node = doc.DocumentElement;
                    XmlNodeList dl = node.ChildNodes;  //此时的报文结构 head,data
                    XmlNode tt;

                    for (int s = 0; s < dl.Count; s++)
                    {
                        tt = dl[s];
                        if (tt.Name.Equals("head"))
                        {
                            for (int w = 0; w < tt.ChildNodes.Count; w++)
                            {
                                string strVar = tt.ChildNodes[w].Name;
                                if (strVar == "code")
                                {
                                    m_head.strCode = tt.ChildNodes[w].InnerText;
                                }
                                else if (strVar == "title")
                                {
                                    m_head.strTitle = tt.ChildNodes[w].InnerText;
                                }
                                else if (strVar == "nsr")
                                {
                                    m_head.strNSR = tt.ChildNodes[w].InnerText;
                                }
                                else if (strVar == "qymc")
                                {
                                    m_head.strQYMC = tt.ChildNodes[w].InnerText;
                                }
                                else if (strVar == "yf")
                                {
                                    m_head.strYF = tt.ChildNodes[w].InnerText;
                                }
                                else if (strVar == "scrq")
                                {
                                    m_head.strSCRQ = tt.ChildNodes[w].InnerText;
                                }
                                else if (strVar == "rows")
                                {
                                    m_head.strRows = tt.ChildNodes[w].InnerText;
                                }
                            }
                        }
                        else if (tt.Name.Equals("data"))
                        {
                            XmlNodeList dm = tt.ChildNodes;
                            for (int h = 0; h < dm.Count; h++)
                            {
                                tt = dm[h];  //此时的结点为row

                                TaxDataZZ bt = new TaxDataZZ();  //添加一个结点
                                for (int j = 0; j < tt.ChildNodes.Count; j++)
                                {
                                    if (tt.ChildNodes[j].Name == "dm")
                                    {
                                        bt.strDM = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "hm")
                                    {
                                        bt.strHM = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "gf")
                                    {
                                        bt.strGF = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "xf")
                                    {
                                        bt.strXF = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "kr")
                                    {
                                        bt.strKR = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "je")
                                    {
                                        bt.strJE = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "se")
                                    {
                                        bt.strSE = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "mw")
                                    {
                                        bt.strMW1 = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "jqbh")
                                    {
                                        // jqbh, mytx, hzerr and qdyh are read only by this
                                        // importer, into StrJQBH, StrMYTX, StrHZerror and StrQdyh.
                                        // hzmw is not read here, so strMW2 is left unset.
                                        bt.StrJQBH = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "sy")
                                    {
                                        bt.strSY = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "jg")
                                    {
                                        bt.strJG = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "rq")
                                    {
                                        bt.strRQ = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "hzfw")
                                    {
                                        // hzfw is kept in StrHZFWType and StrHZFW is left
                                        // untouched. The export builders branch on StrHZFW, not on
                                        // this field.
                                        bt.StrHZFWType = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "xfmc")
                                    {
                                        bt.strSN = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "hzerr")
                                    {
                                        bt.StrHZerror = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "qdyh")
                                    {
                                        bt.StrQdyh = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "gfmc")
                                    {
                                        bt.strBN = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "wphs")
                                    {
                                        bt.strHS = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "mytx")
                                    {
                                        bt.StrMYTX = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "wpxx")         //这里的数据可能存在很多套存在一个队列里
                                    {

                                        // Goods lists accumulate across wpxx entries exactly as in
                                        // the older importer, with the same need for each wpxx to
                                        // carry all three tags.
                                        bt.ArrMC = bt.ArrMC ?? new List<string>();
                                        bt.ArrDW = bt.ArrDW ?? new List<string>();
                                        bt.ArrSL = bt.ArrSL ?? new List<string>();

                                        for (int q = 0; q < tt.ChildNodes[j].ChildNodes.Count; q++)
                                        {
                                            if (tt.ChildNodes[j].ChildNodes[q].Name == "wpmc")
                                            {
                                                bt.ArrMC.Add(tt.ChildNodes[j].ChildNodes[q].InnerText);
                                            }
                                            else if (tt.ChildNodes[j].ChildNodes[q].Name == "wpdw")
                                            {
                                                bt.ArrDW.Add(tt.ChildNodes[j].ChildNodes[q].InnerText);
                                            }
                                            else if (tt.ChildNodes[j].ChildNodes[q].Name == "wpsl")
                                            {
                                                bt.ArrSL.Add(tt.ChildNodes[j].ChildNodes[q].InnerText);
                                            }
                                        }

                                    }
                                }

                                m_arData.Add(bt);  //添加结点存集合
                            }
                        }
                    }
                    // As in the older importer, true means the file parsed; records are appended,
                    // never replaced.
                    return true;
                }
                else
                {
                    MessageEx.ShowInfoMsg("找不到xml文件");
                    return false; ;
                }
            }
            catch (System.Exception err)
            {
                Log.Error("查询窗体中导入认证结果异常!", err);
                MessageEx.ShowErrorMsg("导入结果失败!");
                return false;
            }
        }

        /// <summary>
        /// Reads the data rows of a result file into typed OV_TaxDataNet records in m_tn, stamping
        /// each with name and strUser. Unlike the other importers it ignores head, needs no
        /// wlpz.xml and always uses the path it is given.
        /// </summary>
        public bool ImportAll(string strFileName, string name, string strUser)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                // Reads the file as GBK with the same '&' to '{' swap as the other importers, so
                // text fields may contain '{' where the file had '&'.
                string strXMLText = File.Exists(strFileName) ? File.ReadAllText(strFileName, Encoding.GetEncoding("GBK")).Replace('&', '{') : string.Empty;
                CCommon common = new CCommon();

                if (File.Exists(strFileName))
                {
                    doc.LoadXml(strXMLText);

                    XmlNode node = doc.DocumentElement;
                    XmlNodeList dl = node.ChildNodes;
                    XmlNode tt;

                    for (int s = 0; s < dl.Count; s++)
                    {
                        tt = dl[s];
                        if (tt.Name.Equals("data"))
                        {
                            XmlNodeList dm = tt.ChildNodes;
                            for (int h = 0; h < dm.Count; h++)
                            {
                                tt = dm[h];

                                //添加一个节点
                                OV_TaxDataNet bt = new OV_TaxDataNet();

                                // Tags are matched exactly. dm, hm, gf, xf, kr, je, se, jqbh, sy,
                                // jg, rq, hzfw, hzerr and mytx are recognised; mw, the party names
                                // and the goods entries are ignored.
                                for (int j = 0; j < tt.ChildNodes.Count; j++)
                                {
                                    if (tt.ChildNodes[j].Name == "dm")
                                    {
                                        bt.DM = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "hm")
                                    {
                                        bt.HM = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "gf")
                                    {
                                        bt.GF = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "xf")
                                    {
                                        bt.XF = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "kr")
                                    {
                                        // kr and rq go through common.strToDate. je and se go
                                        // through Convert.ToDecimal, which uses the current
                                        // culture and throws on empty or non-numeric text. Such a
                                        // throw fails the whole import after earlier rows were
                                        // already added to m_tn.
                                        bt.KPRQ = common.strToDate(tt.ChildNodes[j].InnerText);
                                    }
                                    else if (tt.ChildNodes[j].Name == "je")
                                    {
                                        bt.JE = Convert.ToDecimal(tt.ChildNodes[j].InnerText);
                                    }
                                    else if (tt.ChildNodes[j].Name == "se")
                                    {
                                        bt.SE = Convert.ToDecimal(tt.ChildNodes[j].InnerText);
                                    }
                                    else if (tt.ChildNodes[j].Name == "jqbh")
                                    {
                                        bt.JQBH = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "sy")
                                    {
                                        bt.SY = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "jg")
                                    {
                                        // jg goes to RZJG and rq to RZRQ, the typed counterparts
                                        // of strJG and strRQ in the other importers.
                                        bt.RZJG = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "rq")
                                    {
                                        bt.RZRQ = common.strToDate(tt.ChildNodes[j].InnerText);
                                    }
                                    else if (tt.ChildNodes[j].Name == "hzfw")
                                    {
                                        bt.HZFW = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "hzerr")
                                    {
                                       bt.ERROR = tt.ChildNodes[j].InnerText;
                                    }
                                    else if (tt.ChildNodes[j].Name == "mytx")
                                    {
                                        bt.MYTX = tt.ChildNodes[j].InnerText;
                                    }
                                    // DatName and VUser are set inside the inner loop, once per
                                    // child element. A row with no children is therefore added
                                    // with them unset.
                                    bt.DatName = name;
                                    bt.VUser = strUser;
                                }
                                // Each row is appended even if none of its tags matched.
                                m_tn.Add(bt);
                            }
                        }
                    }
                    return true;
                }
                else
                {
                    MessageEx.ShowInfoMsg("找不到xml文件");
                    return false; ;
                }
            }
            catch (System.Exception err)
            {
                // On any exception the method logs, shows an error box and returns false. Rows
                // already added to m_tn stay there.
                Log.Error("往期数据汇总导入认证结果异常!", err);
                MessageEx.ShowErrorMsg("导入结果失败!");
                return false;
            }
        }



        #region "国税派发的报文集成通信平台规范"
        /// <summary>
        /// 导出技术报文
        /// </summary>
        public void ExportFileTechnology(string strTechXmlFile, string strBusiDatFile, bool uploadFlag)
        {
            try
            {
                // Writes the technology envelope: identity fields, then an attachment whose keys
                // name strBusiDatFile and the transfer direction.
                XmlDocument xmlDoc = new XmlDocument();

                if (xmlDoc == null)
                {
                    MessageBox.Show("无法创建XMLDocument对象!");
                    return;
                }

                XmlElement child = null;
                XmlElement el = null;
                XmlElement subel = null;
                XmlText text = null;

                XmlProcessingInstruction xmlInstruction;
                xmlInstruction = xmlDoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\"");
                xmlDoc.AppendChild(xmlInstruction);

                child = xmlDoc.CreateElement("tripTechnologyPackage");//技术报文
                child.SetAttribute("version", "1.0");
                xmlDoc.AppendChild(child);

                el = child.OwnerDocument.CreateElement("identity");
                child.AppendChild(el);

                subel = el.OwnerDocument.CreateElement("applicationId");//申请ID
                CCommon ca = new CCommon();
                string strgetapp = ca.GetAppID();

                // If GetAppID returns null, the method returns silently. No file is written,
                // nothing is logged and no message is shown, so any earlier file at strTechXmlFile
                // is left as it was.
                if (strgetapp == null)
                {
                    return;
                }

                text = subel.OwnerDocument.CreateTextNode(strgetapp);
                subel.AppendChild(text);
                el.AppendChild(subel);

                subel = el.OwnerDocument.CreateElement("serviceId");
                // The service id is a fixed string for batch verification; every call sends the
                // same value.
                string strServiceId = "wsrz_batch_860001";//批量认证专用
                text = subel.OwnerDocument.CreateTextNode(strServiceId);
                subel.AppendChild(text);
                el.AppendChild(subel);

                subel = el.OwnerDocument.CreateElement("nsrsbh");//纳税人识别号
                // The taxpayer id is read from the shared PublicInfo.Sys_Comp at call time. If
                // that object is null, the exception goes to the catch and no file is written.
                string strSBH = PublicInfo.Sys_Comp.NSRSBH;
                text = subel.OwnerDocument.CreateTextNode(strSBH);
                subel.AppendChild(text);
                el.AppendChild(subel);

                subel = el.OwnerDocument.CreateElement("senderName");//来源系统
                // senderName is a fixed constant, independent of any argument.
                string strSenderName = "HRB";                        //固定的文件
                text = subel.OwnerDocument.CreateTextNode(strSenderName);
                subel.AppendChild(text);
                el.AppendChild(subel);

                subel = el.OwnerDocument.CreateElement("sendTime");  //认证时间
                DateTime T = System.DateTime.Now.ToLocalTime();
                // sendTime is the local clock formatted yyyyMMdd HH:mm:ss, with a space between
                // date and time.
                string strTime = T.ToString("yyyyMMdd HH:mm:ss");

                text = subel.OwnerDocument.CreateTextNode(strTime);
                subel.AppendChild(text);
                el.AppendChild(subel);
                

                subel = el.OwnerDocument.CreateElement("globalBusinessId");//全局唯一标示
                // globalBusinessId reuses the same T, so it agrees with sendTime to the second. It
                // is the taxpayer id, an underscore, then yyyyMMddHHmmss with no separators; a
                // time of 09:05:07 contributes 090507 at the end. Two calls within one second
                // produce the same id.
                string ss = T.ToString("yyyyMMddHHmmss");
                string strTripID = PublicInfo.Sys_Comp.NSRSBH + "_" + ss;
                text = subel.OwnerDocument.CreateTextNode(strTripID);
                subel.AppendChild(text);
                el.AppendChild(subel);

                subel = el.OwnerDocument.CreateElement("command");//命令
                // command is always SEND, even when uploadFlag is false and the mode below is get.
                text = subel.OwnerDocument.CreateTextNode("SEND");
                subel.AppendChild(text);
                el.AppendChild(subel);

                el = child.OwnerDocument.CreateElement("attachment");//附加属性
                child.AppendChild(el);

                subel = el.OwnerDocument.CreateElement("Properties");//参数属性群
                el.AppendChild(subel);

                XmlElement subsubel = null;

                subsubel = subel.OwnerDocument.CreateElement("Key");
                subsubel.SetAttribute("Name", "FRAMEWORK_CURRENT_VERSION");
                text = subsubel.OwnerDocument.CreateTextNode("4.3.43.10");
                subsubel.AppendChild(text);
                subel.AppendChild(subsubel);

                subsubel = subel.OwnerDocument.CreateElement("Key");
                subsubel.SetAttribute("Name", "FRAMEWORK_FS_FILE_NAME");
                // FRAMEWORK_FS_FILE_NAME carries strBusiDatFile exactly as given; no path handling
                // is done here.
                string strFrameworkFSFile = strBusiDatFile;
                text = subsubel.OwnerDocument.CreateTextNode(strFrameworkFSFile);
                subsubel.AppendChild(text);
                subel.AppendChild(subsubel);

                subsubel = subel.OwnerDocument.CreateElement("Key");
                subsubel.SetAttribute("Name", "FRAMEWORK_FS_MODE");
                // uploadFlag true writes put and false writes get. This key is the only place the
                // flag is used.
                if (uploadFlag)
                    text = subsubel.OwnerDocument.CreateTextNode("put");  //上传
                else
                    text = subsubel.OwnerDocument.CreateTextNode("get");  //下载
                subsubel.AppendChild(text);
                subel.AppendChild(subsubel);

                // Overwrites strTechXmlFile. A failure while saving is logged and shown by the
                // catch, and the method returns nothing either way.
                xmlDoc.Save(strTechXmlFile);
            }
            catch (System.Exception err)
            {
                Log.Error("增值税封装技术报文异常!", err);
                MessageEx.ShowInfoMsg("封装技术报文失败!");
            }
        }

        /// <summary>
        /// 导出通信报文
        /// </summary>
        public void ExportFileCommunication(string strCommXmlFile, string strTechBase64,
                string strBusiBase64, string strAbasBase64)
        {
            try
            {
                // Wraps three Base64 strings encoded by the caller into one tripPackage:
                // technology, businessContent and signature/messageDigest, in that order. No
                // encoding or digest is computed here; the strings are stored as text exactly as
                // passed.
                XmlDocument xmlDoc = new XmlDocument();

                if (xmlDoc == null)
                {
                    MessageBox.Show("创建XML文件错误");
                    return;
                }

                XmlElement child = null;
                XmlElement el = null;
                XmlText text = null;

                XmlProcessingInstruction xmlInstruction;
                xmlInstruction = xmlDoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\"");
                xmlDoc.AppendChild(xmlInstruction);

                child = xmlDoc.CreateElement("tripPackage");
                child.SetAttribute("version", "1.0");
                // The root carries version 1.0 and ssl OA as fixed attribute values.
                child.SetAttribute("ssl", "OA");

                xmlDoc.AppendChild(child);
                
                el = child.OwnerDocument.CreateElement("technology");
                text = el.OwnerDocument.CreateTextNode(strTechBase64);
                el.AppendChild(text);
                child.AppendChild(el);

                el = child.OwnerDocument.CreateElement("businessContent");
                text = el.OwnerDocument.CreateTextNode(strBusiBase64);
                el.AppendChild(text);
                child.AppendChild(el);

                el = child.OwnerDocument.CreateElement("signature");
                child.AppendChild(el);

                // messageDigest is the only child of signature and takes strAbasBase64 unchanged.
                XmlElement subel = el.OwnerDocument.CreateElement("messageDigest");
                text = subel.OwnerDocument.CreateTextNode(strAbasBase64);
                subel.AppendChild(text);
                el.AppendChild(subel);

                // Overwrites strCommXmlFile. On failure the catch logs and shows an information
                // box, and the caller gets no return value to check.
                xmlDoc.Save(strCommXmlFile);
            }
            catch (System.Exception err)
            {
                Log.Error("增值税封装通信报文异常!", err);
                MessageEx.ShowInfoMsg("封装通信报文失败!");
            }
        }

        #endregion
    }
}
