/*
 * Builds and sends the immediate-cancellation registration data for the current company.
 * JxBwData_HXZG_DJ_00857_tmp merges three check-item lists into CnRecords, copies each failed row
 * with a recognised check code into CommitmentOrgList, and adds to FlowCount or CheckCount.
 * SaveBwData_HXZG_DJ_00860 creates three new GUIDs, fills an XML template from PublicInfo.Sys_Comp
 * and ApplicationList[0], compresses it and submits it through SxSoapClient.
 * SaveBwData_HXZG_DJ_00861 fills a second template with the same fields, reuses those GUIDs, and
 * submits it to a different service name. Both save methods return "1" when the response flag is
 * set and "0" otherwise.
 */
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using 
FarPoint.Win.Spread;
using 
FarPoint.Win.Spread.Model;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// HXZGDJ00857-即办注销登记
    /// </summary>
    public partial class CancelRegistrationForm : Form
    {
		#region 方法
		
		/// <summary>
		/// 绑定数据_即办注销登记
		/// </summary>
		public void JxBwData_HXZG_DJ_00857_tmp()
		{
			
			// nsdjdm and qsdm hold the trimmed jkxmDm and jkjgdm of the row being classified in
			// the second loop.
			string nsdjdm = "";
			string qsdm = "";
			// serialNo counts only the failures found in this call and starts at 0 each time.
			// FlowCount and CheckCount are only ever incremented here and never reset, so their
			// totals carry over from earlier calls.
			int serialNo = 0;
			// lst_cn_all collects copies of all three sources in the order FlowItems, then
			// TaxCheckItems, then ExtraItems. That order fixes the row positions the
			// classification loop sees.
			List<SW_SX_ZXDJ_CNS> lst_cn_all = new List<SW_SX_ZXDJ_CNS>();
			// CommitmentOrgList is replaced by a new empty list on every call, so it holds only
			// the failures found in this run.
			CommitmentOrgList = new List<SW_SX_ZXDJ_CNS_JG>();
			SW_SX_ZXDJ_CNS cn = new SW_SX_ZXDJ_CNS();
            SW_SX_ZXDJ_CNS cn_qs = new SW_SX_ZXDJ_CNS();
            
            // Each source is optional. A null list contributes no rows, and copying continues with
            // the other sources.
            if (this.FlowItems != null)
            {
                for (int i = 0; i < this.FlowItems.Count; i++)
                {
                    SW_SX_ZXDJ_CNS cn_300 = new SW_SX_ZXDJ_CNS();
                    // Every field is converted with ToString, so each copy holds strings whatever
                    // the source field types are. The method catches no exceptions, so any failure
                    // while copying goes straight to the caller.
                    cn_300 = new SW_SX_ZXDJ_CNS
                    {
                        xh = this.FlowItems[i].xh.ToString(),
                        jkxmDm = this.FlowItems[i].jkxmDm.ToString(),
                        jkxmlxDm = this.FlowItems[i].jkxmlxDm.ToString(),
                        jkxmms = this.FlowItems[i].jkxmms.ToString(),
                        mxxx = this.FlowItems[i].mxxx.ToString(),
                        jkflbz = this.FlowItems[i].jkflbz.ToString(),
                        gzsxbz = this.FlowItems[i].gzsxbz.ToString(),
                        cnsxbz = this.FlowItems[i].cnsxbz.ToString(),
                        jkjgdm = this.FlowItems[i].jkjgdm.ToString()

                    };
                    // Rows are appended without any duplicate check. An item present in two
                    // sources appears twice and is classified twice below.
                    lst_cn_all.Add(cn_300);

                }
            }
            if (this.TaxCheckItems != null)
            {
                // CnRecords refers to the TaxCheckItems list itself only until the merged list
                // replaces it after all three loops.
                CnRecords = this.TaxCheckItems;
                for (int i = 0; i < this.TaxCheckItems.Count; i++)
                {
                    cn = new SW_SX_ZXDJ_CNS
                    {
                        xh = this.TaxCheckItems[i].xh.ToString(),
                        jkxmDm = this.TaxCheckItems[i].jkxmDm.ToString(),
                        jkxmlxDm = this.TaxCheckItems[i].jkxmlxDm.ToString(),
                        jkxmms = this.TaxCheckItems[i].jkxmms.ToString(),
                        mxxx = this.TaxCheckItems[i].mxxx.ToString(),
                        jkflbz = this.TaxCheckItems[i].jkflbz.ToString(),
                        gzsxbz = this.TaxCheckItems[i].gzsxbz.ToString(),
                        cnsxbz = this.TaxCheckItems[i].cnsxbz.ToString(),
                        jkjgdm = this.TaxCheckItems[i].jkjgdm.ToString()
                    };


                    // TaxCheckItems rows follow all FlowItems rows in the merged list.
                    lst_cn_all.Add(cn);
                }
            }
            if (this.ExtraItems != null)
            {
                for (int i = 0; i < this.ExtraItems.Count; i++)
                {
                    // ExtraItems rows go last, after all FlowItems and TaxCheckItems rows.
                    cn_qs = new SW_SX_ZXDJ_CNS
                    {
                        xh = this.ExtraItems[i].xh.ToString(),
                        jkxmDm = this.ExtraItems[i].jkxmDm.ToString(),
                        jkxmlxDm = this.ExtraItems[i].jkxmlxDm.ToString(),
                        jkxmms = this.ExtraItems[i].jkxmms.ToString(),
                        mxxx = this.ExtraItems[i].mxxx.ToString(),
                        jkflbz = this.ExtraItems[i].jkflbz.ToString(),
                        gzsxbz = this.ExtraItems[i].gzsxbz.ToString(),
                        cnsxbz = this.ExtraItems[i].cnsxbz.ToString(),
                        jkjgdm = this.ExtraItems[i].jkjgdm.ToString()
                    };


                    lst_cn_all.Add(cn_qs);
                }
            }
            // From here on, CnRecords is the merged list, so the null check below always passes.
            // If all three sources are null or empty, the list is empty, nothing is classified,
            // and the counters stay as they were.
            this.CnRecords = lst_cn_all;
            

			if (CnRecords != null)
			{
				
				// Each row is matched against a fixed set of check codes. The if blocks are
				// independent, but the codes all differ, so at most one block can match a row. A
				// row with a code outside the set is ignored whatever its result.
				for (int i = 0; i < CnRecords.Count; i++)
				{
					// Both values are trimmed before comparison, so surrounding spaces in the code
					// or result do not affect matching or the pass test.
					nsdjdm = CnRecords[i].jkxmDm.Trim();
					qsdm = CnRecords[i].jkjgdm.Trim();
					///判断是否清缴
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKNSRZTZCQSTY")
					{
						// A result of exactly "1" after trimming counts as passed, and the row is
						// skipped. Any other result value counts as a failure and is recorded.
						if (qsdm != "1")
						{
							// The first ten codes, from CHECKNSRZTZCQSTY through CHECKDCXC, add to
							// FlowCount. The remaining codes add to CheckCount. Every failure in
							// either group also increments serialNo.
							FlowCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							// Unlike every other branch, this one numbers its entry by the row's
							// one-based position in the merged list, not by serialNo. For example,
							// if this row sits at index 4 and is the first failure, its xh is "5"
							// while serialNo becomes 1. The next failing row then gets "2".
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = (i + 1).ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							// The entry copies every field of the row with leading and trailing
							// whitespace trimmed.
							CommitmentOrgList.Add(cn_jg);


						}

					}


					// From here on, each failing branch increments serialNo first and then uses it
					// as xh, giving consecutive numbers from 1 in list order. Example: rows
					// CHECKQS with "0", CHECKDJ with "1" and CHECKWSB with "0" give entries "1"
					// and "2". FlowCount rises by one and CheckCount rises by one.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKQS")
					{
						if (qsdm != "1")
						{
							FlowCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							// Entries are added in the order rows appear in the merged list, not
							// in the order the code checks are written.
							CommitmentOrgList.Add(cn_jg);


						}
					}


					// Same pattern as the branch above: a failure adds one to FlowCount and
					// serialNo and records a trimmed copy.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKQJGF")
					{
						if (qsdm != "1")
						{
							FlowCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);



						}
					}
					// Same FlowCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKWZXFWSKZG")
					{
						if (qsdm != "1")
						{
							FlowCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// Same FlowCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKCNSWYX")
					{
						if (qsdm != "1")
						{
							FlowCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// Same FlowCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKFXYD")
					{
						if (qsdm != "1")
						{
							FlowCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// Same FlowCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKNSPG")
					{
						if (qsdm != "1")
						{
							FlowCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// Same FlowCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKWBJTBNSDC")
					{
						if (qsdm != "1")
						{
							FlowCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}

					// Same FlowCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKWFXWCL")
					{
						if (qsdm != "1")
						{
							FlowCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// CHECKDCXC is the last code whose failures add to FlowCount.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKDCXC")
					{
						if (qsdm != "1")
						{
							FlowCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// From this code on, failures increment CheckCount instead of FlowCount.
					// serialNo keeps running across both groups, so numbering does not restart.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKWBJDBRW")
					{
						if (qsdm != "1")
						{
							CheckCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// Same CheckCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKDJ")
					{
						if (qsdm != "1")
						{
							CheckCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// Same CheckCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKTDZZSQS")
					{
						if (qsdm != "1")
						{
							CheckCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// Same CheckCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKSSPZJB")
					{
						if (qsdm != "1")
						{
							CheckCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// Same CheckCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKQYSDSQSSB")
					{
						if (qsdm != "1")
						{
							CheckCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// Same CheckCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKFYHZSB")
					{
						if (qsdm != "1")
						{
							CheckCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// Same CheckCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKWSB")
					{
						if (qsdm != "1")
						{
							CheckCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// Same CheckCount pattern applies to this code.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKWZXCKTS")
					{
						if (qsdm != "1")
						{
							CheckCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
					// CHECKFZJGSFZX is the last recognised code. Its failures go to CheckCount
					// like those of the codes before it back to CHECKWBJDBRW.
					if (nsdjdm == "SWZJ.HXZG.DJ.CHECKFZJGSFZX")
					{
						if (qsdm != "1")
						{
							CheckCount++;
							serialNo++;
							SW_SX_ZXDJ_CNS_JG cn_jg = new SW_SX_ZXDJ_CNS_JG();
							cn_jg = new SW_SX_ZXDJ_CNS_JG
							{
								xh = serialNo.ToString(),
								jkxmDm = CnRecords[i].jkxmDm.Trim(),
								jkxmlxDm = CnRecords[i].jkxmlxDm.Trim(),
								jkxmms = CnRecords[i].jkxmms.Trim(),
								mxxx = CnRecords[i].mxxx.Trim(),
								jkflbz = CnRecords[i].jkflbz.Trim(),
								gzsxbz = CnRecords[i].gzsxbz.Trim(),
								cnsxbz = CnRecords[i].cnsxbz.Trim(),
								jkjgdm = CnRecords[i].jkjgdm.Trim()
							};


							CommitmentOrgList.Add(cn_jg);

						}
					}
				}

			}


			
		}
		
		/// <summary>
		/// 报文保存_即办注销登记
		/// </summary>
		public string SaveBwData_HXZG_DJ_00860(string ls_czbz)
		{
			// The result is a string flag. It is "1" when the service reports success, and "0" for
			// a failed response or any exception.
			string ls_result = "0";
			try
			{

				Sys_Comp currentCompanyVO = PublicInfo.Sys_Comp;
				// Three new 32-digit hex GUIDs (format "N", no hyphens) are stored in form fields
				// before anything else can fail. So even a call that later returns "0" replaces
				// the previous values. SaveBwData_HXZG_DJ_00861 reads these fields without
				// creating new ones.
				CancellationUuid = Guid.NewGuid().ToString("N");
				cnid = Guid.NewGuid().ToString("N");
				lcslid = Guid.NewGuid().ToString("N");

				XmlDocument xmlDoc = new XmlDocument();
				// The template is read from TaxManagement\SBMB under the application's startup
				// folder. A missing or malformed file throws, and the method returns "0".
				xmlDoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_ZXDJ_HXZGDJ00860.xml"));
				XmlNode xmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
				#region 数据包

                SxParm.GetTranSeq("0140");


				// Fields are written by child position, not by element name, so the template's
				// child order must match these indexes. An index past the end makes Item return
				// null, the InnerText assignment throws, and the catch turns that into "0". In
				// this block, the child labelled cnid receives lcslid, while cnuuid receives cnid.
				xmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/DJJyzxVO");
				//djxh
				xmlNode.ChildNodes.Item(0).InnerText = currentCompanyVO.FxDjxh;
				//zxlsh
				xmlNode.ChildNodes.Item(1).InnerText = CancellationUuid;
				//cnid
				xmlNode.ChildNodes.Item(2).InnerText = lcslid;
				//djlxDm
				xmlNode.ChildNodes.Item(3).InnerText = ApplicationList[0].zxyydm.ToString();
				//cnlsh
				xmlNode.ChildNodes.Item(4).InnerText = LocalRegistrationNo;
				//SFCNE
				xmlNode.ChildNodes.Item(5).InnerText = "Y";
				//sfcnbj 
				xmlNode.ChildNodes.Item(6).InnerText = "Y";
				//cnuuid
				xmlNode.ChildNodes.Item(7).InnerText = cnid;
				//操作标志
				xmlNode.ChildNodes.Item(11).InnerText = ls_czbz;

				// Only the first ApplicationList entry is read. An empty list throws, and the call
				// returns "0". The same CancellationUuid and lcslid written above are repeated
				// here, so all blocks of one request refer to the same ids.
				xmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/DJZxswdjsqVO");
				//zxlsh
				xmlNode.ChildNodes.Item(0).InnerText = CancellationUuid;
				//djxh
				xmlNode.ChildNodes.Item(1).InnerText = currentCompanyVO.FxDjxh;
				//cnid
				xmlNode.ChildNodes.Item(2).InnerText = lcslid;
				//zxyydm
				xmlNode.ChildNodes.Item(3).InnerText = ApplicationList[0].zxyydm.ToString();
				//zxyysm
				xmlNode.ChildNodes.Item(6).InnerText = ApplicationList[0].zxyysm;
				//lrrDm
				xmlNode.ChildNodes.Item(14).InnerText = currentCompanyVO.FxLrrDm;
				//lrrq
				xmlNode.ChildNodes.Item(15).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
				//主管税务机关
				xmlNode.ChildNodes.Item(18).InnerText = currentCompanyVO.FxSjgsdq;

				//是否预处理
				xmlNode.ChildNodes.Item(34).InnerText = "";
				//征管所
				xmlNode.ChildNodes.Item(35).InnerText = currentCompanyVO.ZGSWJG;


				// The third block takes the clerk code from SxParm.Entry_Clerk rather than from
				// Sys_Comp. All date fields use today's local date as yyyy-MM-dd.
				xmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/DJYsqywslxxbVO");

				//swDjzh
				xmlNode.ChildNodes.Item(1).InnerText = currentCompanyVO.FxDjxh;
				//cnid
				xmlNode.ChildNodes.Item(3).InnerText = lcslid;
				//jsztjrdm
				xmlNode.ChildNodes.Item(4).InnerText = SxParm.Entry_Clerk.ToString();
				//swztjrq	
				xmlNode.ChildNodes.Item(5).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
				//zgswjGDm
				xmlNode.ChildNodes.Item(6).InnerText = currentCompanyVO.ZGSWJG;
				//jbrxm
				xmlNode.ChildNodes.Item(12).InnerText = ApplicationList[0].jbr.ToString();
				//lrrDm
				xmlNode.ChildNodes.Item(18).InnerText = SxParm.Entry_Clerk.ToString();
				//lrrq
				xmlNode.ChildNodes.Item(19).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
				//sjgsdq
				xmlNode.ChildNodes.Item(22).InnerText = currentCompanyVO.FxSjgsdq;
				//jbrzjlx
				xmlNode.ChildNodes.Item(28).InnerText = ApplicationList[0].jbrzjlx.ToString();
				//jbrzjhm
				xmlNode.ChildNodes.Item(29).InnerText = ApplicationList[0].jbrzjhm.ToString();

				string xml_data = xmlDoc.InnerXml;
				#endregion

				// The serialized XML is compressed by SB_CompressStr, and the compressed string,
				// not the raw XML, is what gets submitted.
				string ls_aftercompress = SB_CompressStr.Compress(xmlDoc.InnerXml);

				// A new SOAP client is created for each call, and the service name string selects
				// the operation. Network or service exceptions fall into the catch and give "0".
				SxResult rs = new SxSoapClient().Submit_Request("SJJZ.DJ.SAVESQXXBANDQTZJXX.Submit", ls_aftercompress);
				// Only rs.Flag decides the returned value.
				if (rs.Flag)
				{

					ls_result = "1";
				}
				else
				{
					ls_result = "0";

				}
			}
			catch
			{
				// The catch is untyped, so every failure, from template loading to the SOAP call,
				// is reported only as "0", with no detail kept.
				ls_result = "0";
			}
			return ls_result;
			
		}
        /// <summary>
        /// 报文保存_即办注销登记
        /// </summary>
        public string SaveBwData_HXZG_DJ_00861(string ls_czbz)
        {
            // Returns "1" or "0" with the same meaning as SaveBwData_HXZG_DJ_00860.
            string ls_result = "0";
            try
            {

                // Unlike SaveBwData_HXZG_DJ_00860, this method creates no GUIDs and does not call
                // GetTranSeq. CancellationUuid, cnid and lcslid keep the values from the most
                // recent SaveBwData_HXZG_DJ_00860 call on this form. If that method has not run,
                // they hold whatever the fields held before.
                Sys_Comp currentCompanyVO = PublicInfo.Sys_Comp;
                string ls_zsxm_dm = "";
                XmlDocument xmlDoc = new XmlDocument();
                // This method uses its own template file, but writes the same node paths and child
                // indexes as SaveBwData_HXZG_DJ_00860, so this template must share that child
                // layout.
                xmlDoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_ZXDJ_HXZGDJ00861.xml"));
                XmlNode xmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
                #region 数据包
                // The first block is filled exactly as in SaveBwData_HXZG_DJ_00860, including
                // lcslid in the cnid position and cnid in the cnuuid position.
                xmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/DJJyzxVO");
                //djxh
                xmlNode.ChildNodes.Item(0).InnerText = currentCompanyVO.FxDjxh;
                //zxlsh
                xmlNode.ChildNodes.Item(1).InnerText = CancellationUuid;
                //cnid
                xmlNode.ChildNodes.Item(2).InnerText = lcslid;
                //djlxDm
                xmlNode.ChildNodes.Item(3).InnerText = ApplicationList[0].zxyydm.ToString();
                //cnlsh
                xmlNode.ChildNodes.Item(4).InnerText = LocalRegistrationNo;
                //SFCNE
                xmlNode.ChildNodes.Item(5).InnerText = "Y";
                //sfcnbj 
                xmlNode.ChildNodes.Item(6).InnerText = "Y";
                //cnuuid
                xmlNode.ChildNodes.Item(7).InnerText = cnid;
                //操作标志
                xmlNode.ChildNodes.Item(11).InnerText = ls_czbz;

                // The second block is also identical to SaveBwData_HXZG_DJ_00860. ApplicationList
                // must again hold at least one entry, or the call returns "0".
                xmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/DJZxswdjsqVO");
                //zxlsh
                xmlNode.ChildNodes.Item(0).InnerText = CancellationUuid;
                //djxh
                xmlNode.ChildNodes.Item(1).InnerText = currentCompanyVO.FxDjxh;
                //cnid
                xmlNode.ChildNodes.Item(2).InnerText = lcslid;
                //zxyydm
                xmlNode.ChildNodes.Item(3).InnerText = ApplicationList[0].zxyydm.ToString();
                //zxyysm
                xmlNode.ChildNodes.Item(6).InnerText = ApplicationList[0].zxyysm;
                //lrrDm
                xmlNode.ChildNodes.Item(14).InnerText = currentCompanyVO.FxLrrDm;
                //lrrq
                xmlNode.ChildNodes.Item(15).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                //主管税务机关
                xmlNode.ChildNodes.Item(18).InnerText = currentCompanyVO.FxSjgsdq;

                //是否预处理
                xmlNode.ChildNodes.Item(34).InnerText = "";
                //征管所
                xmlNode.ChildNodes.Item(35).InnerText = currentCompanyVO.ZGSWJG;


                // The third block again takes the clerk code from SxParm.Entry_Clerk and uses
                // today's local date.
                xmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/DJYsqywslxxbVO");

                //swDjzh
                xmlNode.ChildNodes.Item(1).InnerText = currentCompanyVO.FxDjxh;
                //cnid
                xmlNode.ChildNodes.Item(3).InnerText = lcslid;
                //jsztjrdm
                xmlNode.ChildNodes.Item(4).InnerText = SxParm.Entry_Clerk.ToString();
                //swztjrq	
                xmlNode.ChildNodes.Item(5).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                //zgswjGDm
                xmlNode.ChildNodes.Item(6).InnerText = currentCompanyVO.ZGSWJG;
                //jbrxm
                xmlNode.ChildNodes.Item(12).InnerText = ApplicationList[0].jbr.ToString();
                //lrrDm
                xmlNode.ChildNodes.Item(18).InnerText = SxParm.Entry_Clerk.ToString();
                //lrrq
                xmlNode.ChildNodes.Item(19).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                //sjgsdq
                xmlNode.ChildNodes.Item(22).InnerText = currentCompanyVO.FxSjgsdq;
                //jbrzjlx
                xmlNode.ChildNodes.Item(28).InnerText = ApplicationList[0].jbrzjlx.ToString();
                //jbrzjhm
                xmlNode.ChildNodes.Item(29).InnerText = ApplicationList[0].jbrzjhm.ToString();

                string xml_data = xmlDoc.InnerXml;
                #endregion

                // This is the same compression step as in SaveBwData_HXZG_DJ_00860.
                string ls_aftercompress = SB_CompressStr.Compress(xmlDoc.InnerXml);

                // Only the service name differs from SaveBwData_HXZG_DJ_00860. Together with the
                // template file and the missing GUID generation, it is what separates the two
                // methods.
                SxResult rs = new SxSoapClient().Submit_Request("SJJZ.DJ.BCJYZXDJ.Submit", ls_aftercompress);
                if (rs.Flag)
                {

                    ls_result = "1";
                }
                else
                {
                    ls_result = "0";

                }
            }
            catch
            {
                // As in SaveBwData_HXZG_DJ_00860, any exception is reduced to "0".
                ls_result = "0";
            }
            return ls_result;

        }
		
		#endregion
    }
}
