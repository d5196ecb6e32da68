/*
 * Copies one company's sales register from the current accounting database to a remote store
 * reached through FillTablePHPSwift and ExecutePHPSwift. TranferGeneralSaleReg first reads the
 * invoice headers with per-invoice totals from the detail lines. It then looks up the company's
 * entry email in the common database's CompMst. It matches that email and the current database
 * name against a remote compmst row. On a match it deletes that company's earlier saleregmst rows,
 * inserts the new ones in one statement, and stamps the upload time in entryupdatemst, in that
 * order.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;
namespace Liabrary
{
	public partial class frmTransferMobileAppData : BaseForm
	{
		private void TranferGeneralSaleReg()
		{
			// Refresh forces the label to repaint now, because the long work that follows runs on
			// the UI thread.
			txtProgBar.Text = "...Sales Register Data Transfer...Please Wait...";
			txtProgBar.Refresh();
			ProgressBar1.Value = 0;
			FDate = txtFDate.Text.ToDateTime();
			TDate = txtTDate.Text.ToDateTime();
			// The always-true "1 = 1" lets each filter below start with "And", whether or not a
			// date range is added.
			string str = " where 1 = 1 ";
			// If either date's year is not above 1911, no date filter is added and every invoice
			// is selected.
			if (FDate.Year > 1911 && TDate.Year > 1911)
			{
				if (chkOpening.Checked)
				{
					// With the opening option checked, rows whose Code is 'OPEN' are kept whatever
					// their invoice date; the rest must fall inside the range.
					str = str + " And ( isnull(SaleMst.Code,'') In('OPEN') or  convert(date,SaleMst.InvDt,106) between " + FDate.Tostring().v2c("D") + " And " + TDate.Tostring().v2c("D") + ")";
				}
				else
				{
					str = str + " And convert(date,SaleMst.InvDt,106) between " + FDate.Tostring().v2c("D") + " And " + TDate.Tostring().v2c("D");
				}
			}

			// SaleDet is collapsed to one row per SaleId (sums, and a rounded average rate), so
			// each invoice header yields one row. NewGstNo is filled only when the invoice date is
			// on or after the party's NewGstDate; otherwise it is empty. TGstAmt adds the SGST,
			// CGST and IGST amounts. MonthName counts April as 01: May gives 5-3=2, so "02-May";
			// January gives 1+9=10, so "10-January".
			string Qry = " Select  isnull(BookMst.AccName,'') BookName,isnull(SaleMst.SerialNo,0) SerialNo,isnull(SaleMst.InvNo,0) InvNo, " +
						" isnull(SaleMst.InvChr,'') InvChr,SaleMst.InvDt InvDate, isnull(SaleMst.TaxType,'')  TaxType," +
						" isnull(AccMst.AccName,'') AccName, isnull(SaleMst.AccId, 0) AccId,isnull(AccMst.Pan,'') Pan, case when convert(date,SaleMst.InvDt,106) >= convert(date,AccMst.NewGstDate,106) then isnull(AccMst.NewGstNo,'') else '' end NewGstNo, isnull(SaleMst.TAmt, 0) TAmt,isnull(SaleMst.TAddAmt, 0) TAddAmt,isnull(SaleMst.TDiscAmt, 0) TDiscAmt, " +
						" isnull(SaleMst.TDisc1Amt, 0) TDisc1Amt,isnull(SaleMst.TDisc2Amt, 0) TDisc2Amt, " +
						"  isnull(SaleMst.TVatAmt, 0) TVatAmt,isnull(SaleMst.TCessAmt, 0) TCessAmt,isnull(SaleMst.TGAmt, 0) TGAmt, " +
						" isnull(SaleMst.TSGstAmt, 0) TSGstAmt,isnull(SaleMst.TCGstAmt, 0) TCGstAmt,isnull(SaleMst.TIGstAmt, 0) TIGstAmt," +
						"  isnull(SaleMst.TSGstAmt, 0) + isnull(SaleMst.TCGstAmt, 0) + isnull(SaleMst.TIGstAmt, 0) TGstAmt, " +
						"  isnull(SaleMst.TCSPer, 0) TCSPer,  isnull(SaleMst.TCSAmt, 0) TCSAmt,isnull(SaleMst.LessAmt, 0) LessAmt,isnull(SaleMst.AddAmt, 0) AddAmt,isnull(SaleMst.NetAmt, 0) BillAmt, " +
						" isnull(SaleMst.FinalAmt, 0) FinalAmt,  " +
						" isnull(SaleDet.GstGAmt, 0) GstGAmt,isnull(SaleDet.Pcs, 0) Pcs, isnull(SaleDet.Qty, 0) Qty, " +
						" isnull(SaleDet.Weight, 0) Weight, Round(isnull(SaleDet.Rate, 0), 2) AvgRate,  " +
						" isnull(CityMst.CityName, '') City,isnull(StateMst.StateName, '') State,isnull(SaleMst.Code, '') Code,isnull(SaleMst.Entry, '') Entry,  " +
						" isnull(AdjBillMst.FormName, '') FormName,isnull(AdjBillMst.RecordId, 0) RecordId,  isnull(SaleMst.Status, '') Status, " +
						" convert(nvarchar,case when Month(SaleMst.InvDt) > 3 then RIGHT(CONCAT('0',(Month(SaleMst.InvDt) - 3)),2) else  RIGHT(CONCAT('0',(Month(SaleMst.InvDt) + 9)),2) end ) + '-' + " +
						" DateName(month,SaleMst.InvDt) as MonthName, " +
						" isnull(UserMst.Username,'') Username " +

						" From " + GlobalVars.gCurDatabase + ".dbo.SaleMst" +
						" left join(select isnull(SaleDet.SaleId, 0) SaleId, isnull(sum(SaleDet.GstGAmt), 0) GstGAmt, " +
						" isnull(sum(SaleDet.Pcs), 0) Pcs, isnull(sum(SaleDet.Qty), 0) Qty, " +
						" isnull(sum(SaleDet.Weight), 0) Weight, Round(isnull(avg(SaleDet.Rate), 0), 2) Rate, isnull(Sum(SaleDet.PRate), 0) PRate " +
						" from " + GlobalVars.gCurDatabase + ".dbo.SaleDet group by isnull(SaleDet.SaleId, 0)) SaleDet on SaleDet.SaleId = SaleMst.SaleId" +
						" left join " + GlobalVars.gCurDatabase + ".dbo.TableMst on TableMst.TableId = SaleMst.TableId " +
						" left join " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst on AdjBillMst.RecordId = SaleMst.SaleId " +
						"                                                        And AdjBillMst.Entry = SaleMst.Entry And AdjBillMst.Code = SaleMst.Code " +
						" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId" +
						" left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId" +
						" left join " + GlobalVars.gCurDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId" +
						" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId " +
						" left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = SaleMst.CrtBy" +

						str;

			// The query joins tables from the current database and user names from the common
			// database, both named in GlobalVars.
			DataTable tbl = new DataTable();
			BaseClass.FillTable(tbl, Qry);
			// With no matching invoices, the method skips every remote step and shows "Record Not
			// Found".
			if (tbl.Rows.Count > 0)
			{
				try
				{
					using (DataTable tbldbname = new DataTable())
					{
						string entemailPhp = "";
						string dbnamePhp = "";
						string compnamePhp = "";
						string dbname = "";
						// Only a CompMst row for the current database with a non-empty ExRCMCNo
						// counts; its ExRCMCNo is used as the entry email on the remote side.
						string str2 = " Select isnull(ExRCMCNo,'') ExRCMCNo,isnull(DbName,'') DbName,isnull(CompName,'') CompName  from " + GlobalVars.gComDatabase + ".dbo.CompMst " +
							" where isnull(Dbname,'') = '" + GlobalVars.gCurDatabase + "' and  isnull(EXRCMCNo,'') <> '' and DbName = '" + GlobalVars.gCurDatabase + "' ";
						BaseClass.FillTable(tbldbname, str2);
						if (tbldbname.Rows.Count > 0)
						{
							entemailPhp = tbldbname.Rows[0]["ExRCMCNo"].ToString();
							dbnamePhp = GlobalVars.gCurDatabase;
							compnamePhp = tbldbname.Rows[0]["CompName"].ToString();
							dbname = GlobalVars.gComDatabase;
							using (DataTable dt = new DataTable())
							{
								// Text values in the remote queries are passed through
								// MySqlHelper.EscapeString before they are placed inside quotes.
								string Qry3 = " Select * from compmst where entryemail = '" + MySqlHelper.EscapeString(entemailPhp) + "'  and compyeardbname = '" + MySqlHelper.EscapeString(dbnamePhp) + "' ";
								FillTablePHPSwift(dt, Qry3);
								// If no remote company row is found, or the check below fails,
								// nothing is uploaded and no message is shown, yet the progress
								// text still reads "Transferred".
								if (dt.Rows.Count > 0)
								{
									int compid = dt.Rows[0]["compid"].ToInt32();
									string entemail = dt.Rows[0]["entryemail"].ToString().Trim();
									string compname = dt.Rows[0]["compname"].ToString();
									string cur_dbname = dt.Rows[0]["compyeardbname"].ToString().Trim();
									string dbname1 = dt.Rows[0]["compmaindb"].ToString();
									// compnamePhp1 holds the current database name, not the
									// company name. It is compared with compyeardbname after
									// trimming and upper-casing both sides, as the email is.
									string compnamePhp1 = dbnamePhp.ToString().Trim().ToUpper();
									string entemailPhp1 = entemailPhp.ToString().Trim().ToUpper();
									if (entemailPhp1 == entemail.ToString().Trim().ToUpper() && compnamePhp1 == cur_dbname.ToString().Trim().ToUpper())
									{
										string SqlMain;
										// A failure in the check or delete shows its message and
										// stops the transfer before the insert below.
										try
										{
											using (DataTable tblserial = new DataTable())
											{
												string Qry4 = " Select entryemail,compid from saleregmst where entryemail = '" + MySqlHelper.EscapeString(entemailPhp) + "' and  compid = " + compid.ToString() + " group by entryemail,compid";
												FillTablePHPSwift(tblserial, Qry4);
												// Existing rows for this email and company are
												// removed before the insert, so running the transfer
												// again replaces that company's earlier upload
												// rather than adding to it.
												if (tblserial.Rows.Count > 0)
												{
													string Qry5 = "Delete From saleregmst Where entryemail = '" + MySqlHelper.EscapeString(entemail) + "' and compid = " + compid.ToString();
													// If the delete reports failure, the method returns
													// at once: nothing is inserted and the progress text
													// is left unchanged.
													if (!ExecutePHPSwift(Qry5)) return;
												}
											}
										}
										catch (Exception ex)
										{
											MessageBox.Show(ex.Message);
											return;
										}
										// Every invoice is added to this single INSERT as one
										// parenthesised tuple followed by a comma.
										SqlMain = "Insert into saleregmst(EntryId,EntryEmail,CompId,AccId,BookName,CompName,InvNo,InvChr,InvDate, " +
													"TaxType,AccName,Pan,NewGstNo,CityName,StateName,Compcode,TAmt,TAddAmt, " +
													"TDiscAmt,TDisc1Amt,TDisc2Amt,TVatAmt,TCessAmt,TGAmt,TSGstAmt,TCGstAmt, " +
													"TIGstAmt,TGstAmt,TCSPer,TCSAmt,LessAmt,AddAmt,BillAmt,FinalAmt,GstGAmt, " +
													"Pcs,Qty,Weight,AvgRate) Values ";
										foreach (DataRowView tblrow in tbl.DefaultView)
										{
											// EntryId is sent as 0 for every row.
											int entryid = 0;
											string bookname = tblrow["BookName"].Tostring();
											int accid = tblrow["AccId"].ToInt32();
											int invno = tblrow["InvNo"].ToInt32();
											string invchr = tblrow["InvChr"].Tostring();
											DateTime invdt = tblrow["InvDate"].ToDateTime();
											string accname = tblrow["AccName"].Tostring();
											string pan = tblrow["Pan"].Tostring();
											string gstno1 = tblrow["NewGstNo"].Tostring();
											string taxtype = tblrow["TaxType"].Tostring();
											string city = tblrow["City"].Tostring();
											string state = tblrow["State"].Tostring();
											double tamt = tblrow["TAmt"].ToDouble();
											double taddamt = tblrow["TAddAmt"].ToDouble();
											double tdiscamt = tblrow["TDiscAmt"].ToDouble();
											double tdisc1amt = tblrow["TDisc1Amt"].ToDouble();
											double tdisc2amt = tblrow["TDisc2Amt"].ToDouble();
											double tvatamt = tblrow["TVatAmt"].ToDouble();
											double tcessamt = tblrow["TCessAmt"].ToDouble();
											double tgamt = tblrow["TGAmt"].ToDouble();
											double tsgstamt = tblrow["TSGstAmt"].ToDouble();
											double tcgstamt = tblrow["TCGstAmt"].ToDouble();
											double tigstamt = tblrow["TIGstAmt"].ToDouble();
											double tgstamt = tblrow["TGstAmt"].ToDouble();
											double tcsper = tblrow["TCSPer"].ToDouble();
											double tcsamt = tblrow["TCSAmt"].ToDouble();
											double lessamt = tblrow["LessAmt"].ToDouble();
											double addamt = tblrow["AddAmt"].ToDouble();
											double billamt = tblrow["BillAmt"].ToDouble();
											double finalamt = tblrow["FinalAmt"].ToDouble();
											double gstgamt = tblrow["GstGAmt"].ToDouble();
											double pcs = tblrow["Pcs"].ToDouble();
											double qty = tblrow["Qty"].ToDouble();
											double weight = tblrow["Weight"].ToDouble();
											double avgrate = tblrow["AvgRate"].ToDouble();
											// The company name and code come from GlobalVars and
											// are the same on every row.
											string CompName = GlobalVars.gcCompName;
											string compCode = GlobalVars.gcCompCode;
											// The numbers are written with the default
											// double.ToString().
											SqlMain = SqlMain + "(" + entryid.ToString() + "," + entemail.v2c("C") + "," + compid.ToString() + "," + accid.ToString() + "," + bookname.v2c("C") + "," + CompName.v2c("C") + "," +
																invno.ToString() + "," + invchr.v2c("C") + "," + invdt.Tostring().v2c("D") + "," + taxtype.v2c("C") + "," + accname.v2c("C") + "," + pan.v2c("C") + "," +
																gstno1.v2c("C") + "," + city.v2c("C") + "," + state.v2c("C") + "," + compCode.v2c("C") + "," + tamt.ToString() + "," + taddamt.ToString() + "," +
																tdiscamt.ToString() + "," + tdisc1amt.ToString() + "," + tdisc2amt.ToString() + "," + tvatamt.ToString() + "," + tcessamt.ToString() + "," +
																tgamt.ToString() + "," + tsgstamt.ToString() + "," + tcgstamt.ToString() + "," + tigstamt.ToString() + "," + tgstamt.ToString() + "," +
																tcsper.ToString() + "," + tcsamt.ToString() + "," + lessamt.ToString() + "," + addamt.ToString() + "," + billamt.ToString() + "," +
																finalamt.ToString() + "," + gstgamt.ToString() + "," + pcs.ToString() + "," + qty.ToString() + "," + weight.ToString() + "," +
																avgrate.ToString() + "),";
										}
										if (SqlMain != "")
										{
											// Dropping the last character removes the comma after
											// the final tuple, so "Values (..),(..)," becomes
											// "Values (..),(..)". The header already makes SqlMain
											// non-empty, and the rows found earlier add at least
											// one tuple.
											var sqlmainsplit = SqlMain.Remove(SqlMain.Length - 1);
											ExecutePHPSwift(sqlmainsplit);
										}
										using (DataTable tblupdate = new DataTable())
										{
											var postdate = DateTime.Now;
											// The timestamp is written as text, for example
											// 2:05:09 PM becomes "14:05:09".
											var postformat = "yyyy-MM-dd HH:mm:ss";
											var reportname = "saleregmst";
											// Upload times are kept per entry email and report
											// name, with the report name fixed to "saleregmst".
											// This decides whether an existing row is updated or a
											// new one is inserted.
											string Qry6 = " Select * from entryupdatemst where entryemail = '" + MySqlHelper.EscapeString(entemailPhp) + "'  and reportname = '" + reportname + "' ";
											FillTablePHPSwift(tblupdate, Qry6);
											if (tblupdate.Rows.Count > 0)
											{
												string Qry7 = " Update entryupdatemst set entrydate = '" + postdate.ToString(postformat) + "'  where entryemail = '" + MySqlHelper.EscapeString(entemail) + "' and reportname = '" + reportname + "' ";
												ExecutePHPSwift(Qry7);
											}
											else
											{
												string Qry8 = " Insert into entryupdatemst  (entryemail,reportname,entrydate) Values(" + entemail.v2c("C") + "," + reportname.v2c("C") + ",'" + postdate.ToString(postformat) + "' )";
												ExecutePHPSwift(Qry8);
											}
										}
										// SuccessMsg collects the messages from each step; this
										// method only appends its own line to it.
										SuccessMsg = SuccessMsg + "Upload Sale Register Data Successfully.\n\n";
									}
								}
							}
						}
						else
						{
							// Reached when the current database has no CompMst row with a
							// non-empty ExRCMCNo; nothing is uploaded.
							MessageBox.Show("Please check EntryEmail or DBName.", "Alert Message!");
						}
					}
				}
				catch (Exception ex)
				{
					// The exception is shown and then rethrown, so the caller receives it and the
					// "Transferred" text below is not set.
					MessageBox.Show(ex.Message, "Alert Message!!");
					throw;
				}
				txtProgBar.Text = "...Sales Register Data Transferred...";
				txtProgBar.Refresh();
				return;
			}
			MessageBox.Show("Record Not Found !!!", "Alert Message!");
		}
	}
}
