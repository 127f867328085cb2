/*
 * Fills freight invoice list views, either row by row from OV_TaxDataYS records or as merged
 * statistics from a DataSet. ListViewDetailedShow returns at once and adds rows from a new thread,
 * passing each addition to the UI thread through Invoke. ListViewStaticalShow runs on the calling
 * thread and writes rows matching StatisticalTableFormat. Both use NumToCH.ResultStr for the text
 * shown for JG.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineVerify.Model;
using System.Data;
using System.Linq;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class YSDataShowInListView : DataShowInListView
    {
        public void ListViewDetailedShow(List<OV_TaxDataYS> list, DBListView livSearch, OV_Enum_Invoice invoice)
        {
            // A null list throws here. An empty list starts no thread and leaves the view
            // unchanged. The worker reads the list afterwards, so the list must not change while
            // rows load.
            if (list.Count > 0)
            {
                new System.Threading.Thread(() =>
                {
                    // index is incremented only inside the Invoke delegate, which runs on the UI
                    // thread while the worker waits. Rows are therefore numbered 1, 2, 3 in list
                    // order.
                    int index = 1;
                    foreach (OV_TaxDataYS oys in list)
                    {
                        string kprq = "";
                        if (oys.KPRQ.ToString() != "")
                        {
                            kprq = Convert.ToDateTime(oys.KPRQ).ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            kprq = oys.KPRQ.ToString();
                        }
                        NumToCH CToNum = new NumToCH();
                        string strJG = oys.JG;
                        strJG = string.Empty;
                        if (oys.JG != "")
                        {
                            strJG = CToNum.ResultStr(oys.JG, invoice);
                        }
                        else
                        {
                            strJG = "";
                        }
                        DateTime dt = oys.LRRQ;
                        string rzrq = "";
                        // A null RZRQ leaves the 认证日期 cell empty.
                        if (oys.RZRQ != null)
                        {
                            rzrq = Convert.ToDateTime(oys.RZRQ).ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            rzrq = "";
                        }
                        string currFpKind = CToNum.TypeStr(oys.FpKind, invoice);
                        try
                        {
                        // Invoke is synchronous, so the worker adds one row at a time. The wait
                        // cursor is set on the UI thread with each row.
                        livSearch.Invoke((MethodInvoker)delegate
                        {
                            // JE and SE are printed with two decimals (1234.5 gives 1234.50) and
                            // SL with none (13.0 gives 13). All three must convert to double.
                            livSearch.Items.Add(new ListViewItem(new string[]{"", (index++).ToString()
				                                                                 , oys.CZY, oys.SY, oys.DM, oys.HM, strJG, oys.RZSM, rzrq, currFpKind
				                                                                 , Convert.ToDouble(oys.JE).ToString("f2"), Convert.ToDouble(oys.SE).ToString("f2"), kprq, dt.ToString("yyyy-MM-dd HH:mm:ss"),
				                                                                 oys.MW,oys.SHRNSR,oys.FHRNSR,oys.CURNSR,oys.SWJGDM,oys.MCode,oys.Accept,oys.DKDWDM,oys.TXWJ,Convert.ToDouble(oys.SL).ToString("f0")}));
                            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        });
                        }
                        catch (ObjectDisposedException)
                        {
                            // If the view has been disposed, the worker stops quietly and the
                            // remaining records are not shown.
                            return;
                        }
                        catch (InvalidOperationException)
                        {
                            // Invoke throws this when the control has no handle, for example after
                            // it closes, and that case ends the worker like disposal does. Any
                            // other cause is rethrown on the worker thread.
                            if (livSearch.IsDisposed || livSearch.Disposing || !livSearch.IsHandleCreated)
                            {
                                return;
                            }
                            throw;
                        }
                    }
                }).Start();
            }
        }

        public override void ListViewStaticalShow(DBListView livSearch, DataSet ds, string strUser, OV_Enum_Invoice invoice)
        {
            // Reads only the first table of ds; if it has no rows, nothing is added. Rows are
            // appended without clearing the view and without Invoke, so this must run on the UI
            // thread.
            if (ds.Tables[0].Rows.Count > 0)
            {
                List<JGStatic> lst = new List<JGStatic>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    JGStatic jcs = new JGStatic();
                    string strJG = dr["JG"].ToString();
                    string strJGCH = string.Empty;
                    if (strJG != "")
                    {
                        NumToCH CToNum = new NumToCH();
                        strJGCH = CToNum.ResultStr(strJG, invoice);
                    }
                    else
                    {
                        strJGCH = "";
                    }
                    jcs.JG1 = strJGCH;
                    jcs.SumC1 = dr[ "COUNT1" ].ToString();
                    jcs.SumJ1 = dr[ "SUMJ" ].ToString();
                    jcs.SumS1 = dr[ "SUMS" ].ToString();
                    lst.Add(jcs);
                }
                // Each of 重复认证, 等待认证 and 多次认证 collapses into a single row, written first and in
                // that order, with its values parsed as double and summed. For example, two 重复认证
                // rows with COUNT1 3 and 2 and SUMJ 100 and 50.5 give count 5 and amount 150.50.
                List<JGStatic> lstnum = lst.Where(r => r.JG1 == "重复认证").ToList();
                if (lstnum.Count > 0)
                {
                    double sumc1 = lstnum.Sum(r => Convert.ToDouble(r.SumC1));
                    double sums1 = lstnum.Sum(r => Convert.ToDouble(r.SumS1));
                    double sumj1 = lstnum.Sum(r => Convert.ToDouble(r.SumJ1));
                    ListViewItem listviewitem = new ListViewItem();
                    listviewitem.Text = strUser;
                    listviewitem.SubItems.Add("重复认证");
                    listviewitem.SubItems.Add(sumc1.ToString());
                    listviewitem.SubItems.Add(sumj1.ToString("f2"));
                    listviewitem.SubItems.Add(sums1.ToString("f2"));
                    livSearch.Items.Add(listviewitem);
                }

                List<JGStatic> lstnum2 = lst.Where(r => r.JG1 == "等待认证").ToList();
                if (lstnum2.Count > 0)
                {
                    double sumc1 = lstnum2.Sum(r => Convert.ToDouble(r.SumC1));
                    double sums1 = lstnum2.Sum(r => Convert.ToDouble(r.SumS1));
                    double sumj1 = lstnum2.Sum(r => Convert.ToDouble(r.SumJ1));
                    ListViewItem listviewitem = new ListViewItem();
                    listviewitem.Text = strUser;
                    listviewitem.SubItems.Add("等待认证");
                    listviewitem.SubItems.Add(sumc1.ToString());
                    listviewitem.SubItems.Add(sumj1.ToString("f2"));
                    listviewitem.SubItems.Add(sums1.ToString("f2"));
                    livSearch.Items.Add(listviewitem);
                }

                List<JGStatic> lstnum3 = lst.Where(r => r.JG1 == "多次认证").ToList();
                if (lstnum3.Count > 0)
                {
                    double sumc1 = lstnum3.Sum(r => Convert.ToDouble(r.SumC1));
                    double sums1 = lstnum3.Sum(r => Convert.ToDouble(r.SumS1));
                    double sumj1 = lstnum3.Sum(r => Convert.ToDouble(r.SumJ1));
                    ListViewItem listviewitem = new ListViewItem();
                    listviewitem.Text = strUser;
                    listviewitem.SubItems.Add("多次认证");
                    listviewitem.SubItems.Add(sumc1.ToString());
                    listviewitem.SubItems.Add(sumj1.ToString("f2"));
                    listviewitem.SubItems.Add(sums1.ToString("f2"));
                    livSearch.Items.Add(listviewitem);
                }

                // All other labels follow in dataset order, one row each. Their values are copied
                // as the raw strings, without two-decimal formatting.
                foreach (JGStatic jcs in lst)
                {
                    if (jcs.JG1 != "重复认证" && jcs.JG1 != "多次认证" && jcs.JG1 != "等待认证")
                    {
                        ListViewItem listviewitem = new ListViewItem();
                        listviewitem.Text = strUser;
                        listviewitem.SubItems.Add(jcs.JG1);
                        listviewitem.SubItems.Add(jcs.SumC1);
                        listviewitem.SubItems.Add(jcs.SumJ1);
                        listviewitem.SubItems.Add(jcs.SumS1);
                        livSearch.Items.Add(listviewitem);
                    }
                }
            }
        }
    }
}
