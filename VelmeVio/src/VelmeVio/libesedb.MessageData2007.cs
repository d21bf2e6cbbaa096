/*
 * Loads one stored message row and turns it into an ESEmessageInfo attached to the header it was
 * asked about. The column set to read is chosen from the header's message_type, and the single row
 * is fetched from table LoadString898 using the header's message_header_id. Recipients come either
 * from a MIME text column, which is written to a temp file and parsed with dramezo.Mime, or from
 * up to four hex-encoded columns tried in order until one yields addresses. After that the code
 * reads the body columns and the attachment ids, and then fills an appointment, task or contact
 * record through chains of fallback columns. Any attachment list is then handed to
 * SaveAttachments20032007 before messageInfo is stored on the header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using dramezo;
using Resources;
using Microsoft.Isam.Esent;
using Microsoft.Isam.Esent.Interop;
using ColumnInfo = Microsoft.Isam.Esent.Interop.ColumnInfo;
namespace VelmeVio
{
    public partial class libesedb
    {
		/// <summary>
		/// Fills objheader.messageInfo, and possibly message_to, message_cc, message_bcc and
		/// message_emlPath, from the database row for this header. It returns nothing. All of its
		/// results are written onto objheader.
		/// </summary>
		public void ESELoadESE2007MessageData(MailBoxMessageHeader objheader)
		{
			// The three body locals start as null and the other strings start as empty. Most of
			// the locals below are assigned in chained form, as in contact.x = x =
			// GetColumnValue(...), so the fallback tests check the local while the record field
			// receives the same value.
			string message_body_html = null;
			string message_body_rtf = null;
			string message_body_plain = null;
			// startDate and endDate hold FormatTimestamp output, so each fallback test below
			// checks the formatted value, not the raw column text.
			string startDate = "";
			string endDate = "";
			string subject = "";
			string message_timezone = "";
			string message_location = "";
			string message_subject = "";
			string message_showas = "";
			string fullname = "";
			string display_as = "";
			string file_as1 = "";
			string file_as2 = "";
			string email1 = "";
			string email2 = "";
			string email3 = "";
			string display_as2 = "";
			string displayas3 = "";
			string state = "";
			string city = "";
			string country = "";
			string job_title = "";
			string mobileno = "";
			string homeaddress = "";
			string homeaddressstreet = "";
			string homeaddressstate = "";
			string homeaddresscity = "";
			string homeaddresspostalcode = "";
			string homeaddresscountry = "";
			string homephone = "";
			string address = "";
			string street = "";
			string postal = "";
			string businessphone = "";
			string businessphone2 = "";
			string fax = "";
			string homepage = "";
			string businesshomepage = "";
			string company_name = "";
			string titlenickname = "";
			string nickname = "";
			string initials = "";
			string middlename = "";
			string lastname = "";
			string firstname = "";
			string suffix = "";
			string categories = "";
			string officelocation = "";
			string department = "";
			string profession = "";
			string otherphoneno = "";
			string otherfaxno = "";
			string homephone2 = "";
			string fallowupflag = "";
			// Stays null unless the MIME column has text and Mime.Parse returns an object.
			Mime mime = null;
			// A single list is shared by all four recipient passes. Each pass runs only while the
			// list is still empty. The contact block later reads the first three entries as email
			// fallbacks.
			List<string> receipentEmailAddressList = new List<string>();
			// Created up front so that objheader.messageInfo is always assigned at the end, even
			// when no column list or row is found. In that case it stays empty.
			ESEmessageInfo messageInfo = new ESEmessageInfo();
			if (objheader != null)
			{
				// The lowercased message_type picks which comma-separated column list to request.
				// The two contact-style types share one list, and any type not listed falls back
				// to the same list as the first branch.
				List<ColumnInfo> columnInfos = null;
				if (objheader.message_type.ToLower() == StringTable.LoadString897())
				{
					// Every branch reads table LoadString898 and differs only in the column names
					// passed, which are split on ','.
					columnInfos = TableColumnList(StringTable.LoadString898(), DatabaseHeaderInfo.MESSAGE_20032007_COLUMN.Split(','));
				}
				else if (objheader.message_type.ToLower() == StringTable.LoadString899())
				{
					columnInfos = TableColumnList(StringTable.LoadString898(), DatabaseHeaderInfo.MESSAGE_20032007_COLUMN_CONTACT.Split(','));
				}
				else if (objheader.message_type.ToLower() == StringTable.LoadString900())
				{
					columnInfos = TableColumnList(StringTable.LoadString898(), DatabaseHeaderInfo.MESSAGE_20032007_COLUMN_CONTACT.Split(','));
				}
				else if (objheader.message_type.ToLower() == StringTable.GetText688())
				{
					columnInfos = TableColumnList(StringTable.LoadString898(), DatabaseHeaderInfo.MESSAGE_20032007_COLUMN_APPOINTMENT.Split(','));
				}
				else if (objheader.message_type.ToLower() == StringTable.GetText689())
				{
					columnInfos = TableColumnList(StringTable.LoadString898(), DatabaseHeaderInfo.MESSAGE_20032007_COLUMN_TASK.Split(','));
				}
				else
				{
					columnInfos = TableColumnList(StringTable.LoadString898(), DatabaseHeaderInfo.MESSAGE_20032007_COLUMN.Split(','));
				}
				// A null column list skips all reading, so only the empty messageInfo is stored.
				if (columnInfos != null)
				{
					// Fetches the single row for this header, passing LoadString901 and the
					// header's message_header_id as the lookup. A null result also skips all
					// reading.
					Esedb_Data_Rows dataRows = ExtractMailBoxTableDataSingleRow(StringTable.LoadString898(), columnInfos, true, StringTable.LoadString901(), objheader.message_header_id);
					if (dataRows != null)
					{
						// Every later GetColumnValue call reads from this row collection by column
						// name.
						List<Hashtable> columnData = dataRows.Rows;
						if (columnData != null)
						{
							// Text in this column selects the MIME path (else branch). An empty or
							// null value selects the hex recipient passes.
							string messageMime = GetColumnValue(StringTable.LoadString902(), columnData);
							if (string.IsNullOrEmpty(messageMime))
							{
								// First recipient pass: the column is hex-decoded and split on
								// four separators. StringSplitOptions.None keeps empty pieces, and
								// those pieces are dropped by the IsNullOrEmpty test further down.
								string[] recepientData = HexToText(GetColumnValue(StringTable.LoadString903(), columnData)).Split(new string[] { StringTable.LoadString904(), StringTable.LoadString905(), StringTable.LoadString906(), StringTable.LoadString907() }, StringSplitOptions.None);
								foreach (string strreceipent in recepientData)
								{
									// Each piece has LoadString908 replaced. GetText488 is then
									// replaced by one of two strings, chosen by whether the piece
									// contains LoadString910.
									string receipent = strreceipent.Replace(StringTable.LoadString908(), StringTable.LoadString909());
									if (receipent.Contains(StringTable.LoadString910()))
									{
										receipent = receipent.Replace(StringTable.GetText488(), StringTable.GetString1());
									}
									else
									{
										receipent = receipent.Replace(StringTable.GetText488(), StringTable.GetString65());
									}
									if (!string.IsNullOrEmpty(receipent))
									{
										// ExtractTextBetweenTags supplies the candidate addresses.
										// A null or empty result adds nothing for this piece.
										List<string> lstrepient = ExtractTextBetweenTags(receipent);
										if (lstrepient != null && lstrepient.Count > 0)
										{
											foreach (string rep in lstrepient)
											{
												// IsInList checks the match against the list
												// built so far, which spans every column pass. A
												// match it already finds there is not added again.
												if (!IsInList(receipentEmailAddressList, rep))
												{
													// Candidates containing LoadString911 (tested on the
													// lowercased text) are rewritten before they are
													// stored. Other candidates are stored unchanged.
													if (rep.ToLower().Contains(StringTable.LoadString911()))
													{
														// Both replacements use GetString2, so the
														// LoadString909 and LoadString911 texts in the
														// candidate become that value.
														string email = rep.Replace(StringTable.LoadString909(), StringTable.GetString2());
														email = email.Replace(StringTable.LoadString911(), StringTable.GetString2());
														// Compares only the last character. When it differs
														// from GetText380, GetString3 is appended.
														if (email.Substring(email.Length - 1, 1) != StringTable.GetText380())
														{
															email = email + StringTable.GetString3();
														}
														// The stored entry is the rewritten form, while the
														// IsInList check above was made with the candidate
														// as it was before rewriting.
														receipentEmailAddressList.Add(email);
													}
													else
													{
														receipentEmailAddressList.Add(rep);
													}
												}
											}
										}
									}
								}

								// Second pass: it runs only if the first pass added nothing, and
								// reads column LoadString912 through the same split, replace,
								// extract and rewrite steps.
								if (receipentEmailAddressList.Count == 0)
								{
									foreach (string strreceipent in HexToText(GetColumnValue(StringTable.LoadString912(), columnData)).Split(new string[] { StringTable.LoadString904(), StringTable.LoadString905(), StringTable.LoadString906(), StringTable.LoadString907() }, StringSplitOptions.None))
									{
										string receipent = strreceipent.Replace(StringTable.LoadString908(), StringTable.LoadString909());
										if (receipent.Contains(StringTable.LoadString910()))
										{
											receipent = receipent.Replace(StringTable.GetText488(), StringTable.GetString1());
										}
										else
										{
											receipent = receipent.Replace(StringTable.GetText488(), StringTable.GetString65());
										}
										if (!string.IsNullOrEmpty(receipent))

										{
											List<string> lstrepient = ExtractTextBetweenTags(receipent);
											if (lstrepient != null && lstrepient.Count > 0)
											{
												foreach (string rep in lstrepient)
												{
													if (!IsInList(receipentEmailAddressList, rep))
													{
														if (rep.ToLower().Contains(StringTable.LoadString911()))
														{
															string email = rep.Replace(StringTable.LoadString909(), StringTable.GetString2());
															email = email.Replace(StringTable.LoadString911(), StringTable.GetString2());
															if (email.Substring(email.Length - 1, 1) != StringTable.GetText380())
															{
																email = email + StringTable.GetString3();
															}
															receipentEmailAddressList.Add(email);
														}
														else
														{
															receipentEmailAddressList.Add(rep);
														}
													}
												}
											}
										}
									}
								}
								// Third pass, on column LoadString913. It is reached only when
								// both earlier passes produced no entries.
								if (receipentEmailAddressList.Count == 0)
								{
									foreach (string strreceipent in HexToText(GetColumnValue(StringTable.LoadString913(), columnData)).Split(new string[] { StringTable.LoadString904(), StringTable.LoadString905(), StringTable.LoadString906(), StringTable.LoadString907() }, StringSplitOptions.None))
									{
										string receipent = strreceipent.Replace(StringTable.LoadString908(), StringTable.LoadString909());
										if (receipent.Contains(StringTable.LoadString910()))
										{
											receipent = receipent.Replace(StringTable.GetText488(), StringTable.GetString1());
										}
										else
										{
											receipent = receipent.Replace(StringTable.GetText488(), StringTable.GetString65());
										}
										if (!string.IsNullOrEmpty(receipent))

										{
											List<string> lstrepient = ExtractTextBetweenTags(receipent);
											if (lstrepient != null && lstrepient.Count > 0)
											{
												foreach (string rep in lstrepient)
												{
													if (!IsInList(receipentEmailAddressList, rep))
													{
														if (rep.ToLower().Contains(StringTable.LoadString911()))
														{
															string email = rep.Replace(StringTable.LoadString909(), StringTable.GetString2());
															email = email.Replace(StringTable.LoadString911(), StringTable.GetString2());
															if (email.Substring(email.Length - 1, 1) != StringTable.GetText380())
															{
																email = email + StringTable.GetString3();
															}
															receipentEmailAddressList.Add(email);
														}
														else
														{
															receipentEmailAddressList.Add(rep);
														}
													}
												}
											}
										}
									}
								}

								if (receipentEmailAddressList.Count == 0)
								{
									// This last pass splits on three separators. LoadString907 is
									// not among them, so text around it stays in one piece when
									// ExtractTextBetweenTags runs.
									foreach (string strreceipent in HexToText(GetColumnValue(StringTable.LoadString914(), columnData)).Split(new string[] { StringTable.LoadString904(), StringTable.LoadString905(), StringTable.LoadString906() }, StringSplitOptions.None))
									{
										// The per-piece steps here match the earlier passes. Only
										// the column and the separator set differ.
										string receipent = strreceipent.Replace(StringTable.LoadString908(), StringTable.LoadString909());
										if (receipent.Contains(StringTable.LoadString910()))
										{
											receipent = receipent.Replace(StringTable.GetText488(), StringTable.GetString1());
										}
										else
										{
											receipent = receipent.Replace(StringTable.GetText488(), StringTable.GetString65());
										}
										if (!string.IsNullOrEmpty(receipent))

										{
											List<string> lstrepient = ExtractTextBetweenTags(receipent);
											if (lstrepient != null && lstrepient.Count > 0)
											{
												foreach (string rep in lstrepient)
												{
													if (!IsInList(receipentEmailAddressList, rep))
													{
														if (rep.ToLower().Contains(StringTable.LoadString911()))
														{
															string email = rep.Replace(StringTable.LoadString909(), StringTable.GetString2());
															email = email.Replace(StringTable.LoadString911(), StringTable.GetString2());
															if (email.Substring(email.Length - 1, 1) != StringTable.GetText380())
															{
																email = email + StringTable.GetString3();
															}
															receipentEmailAddressList.Add(email);
														}
														else
														{
															receipentEmailAddressList.Add(rep);
														}
													}
												}
											}
										}
									}
								}

								// message_to is overwritten only when at least one address was
								// collected. Otherwise the header keeps whatever value it already
								// had.
								if (receipentEmailAddressList.Count > 0)
								{
									// The addresses are joined in the order they were added, with
									// GetString230 between them.
									objheader.message_to = string.Join(StringTable.GetString230(), receipentEmailAddressList.ToArray());
								}
							}
							else
							{
								// tempPath is a member of the partial class. The directory is
								// created on demand before the MIME text is written.
								if (!System.IO.Directory.Exists(tempPath))
								{
									System.IO.Directory.CreateDirectory(tempPath);
								}
								// Plain string concatenation, so no path separator is inserted
								// between tempPath and LoadString915.
								string messageMimePath = tempPath + StringTable.LoadString915();
								// Any existing file at this path is deleted first. WriteAllText
								// then writes the MIME text as UTF-8, which is its default
								// encoding.
								if (System.IO.File.Exists(messageMimePath))
								{
									System.IO.File.Delete(messageMimePath);
								}
								System.IO.File.WriteAllText(messageMimePath, messageMime);
								// The parser reads from the file path rather than from the string.
								// If it returns null, message_emlPath and MimeMessage stay unset
								// and the address fields are left untouched.
								mime = dramezo.Mime.Parse(messageMimePath);
								if (mime != null)
								{
									objheader.message_emlPath = messageMimePath;
									messageInfo.MimeMessage = mime;
									// Recipients with an empty display name get their email
									// address as the name before the list is formatted, so the
									// formatted string shows the address for them.
									if (mime.MainEntity.To != null)
									{
										// Errors while enumerating or renaming mailboxes are
										// swallowed, so message_to is still set from the list.
										try
										{
											if (mime.MainEntity.To.Mailboxes != null)
											{
												foreach (MailboxAddress m in mime.MainEntity.To.Mailboxes)
												{
													if (m != null && string.IsNullOrEmpty(m.DisplayName))
													{
														m.DisplayName = m.EmailAddress;
													}
												}
											}
										}
										catch
										{
										}
										objheader.message_to = mime.MainEntity.To.ToAddressListString();
									}
									// Cc follows the same display-name fill and formatting as To.
									if (mime.MainEntity.Cc != null)
									{
										try
										{
											if (mime.MainEntity.Cc.Mailboxes != null)
											{
												foreach (MailboxAddress m in mime.MainEntity.Cc.Mailboxes)
												{
													if (m != null && string.IsNullOrEmpty(m.DisplayName))
													{
														m.DisplayName = m.EmailAddress;
													}
												}
											}
										}
										catch
										{
										}
										objheader.message_cc = mime.MainEntity.Cc.ToAddressListString();
									}
									// Bcc follows the same steps. None of the three MIME lists
									// touches receipentEmailAddressList, so in this path the
									// contact email fallbacks find it empty.
									if (mime.MainEntity.Bcc != null)
									{
										try
										{
											if (mime.MainEntity.Bcc.Mailboxes != null)
											{
												foreach (MailboxAddress m in mime.MainEntity.Bcc.Mailboxes)
												{
													if (m != null && string.IsNullOrEmpty(m.DisplayName))
													{
														m.DisplayName = m.EmailAddress;
													}
												}
											}
										}
										catch
										{
										}
										objheader.message_bcc = mime.MainEntity.Bcc.ToAddressListString();
									}
								}
							}
							//update body 
							messageInfo.html_body = message_body_html = GetColumnValue(StringTable.LoadString916(), columnData);
							messageInfo.rtf_body = message_body_rtf = GetColumnValue(StringTable.LoadString917(), columnData);
							messageInfo.txt_body = message_body_plain = GetColumnValue(StringTable.LoadString918(), columnData);

							if (!string.IsNullOrEmpty(message_body_html))
							{
								messageInfo.html_body = HexToText(message_body_html);
							}
							else if (!string.IsNullOrEmpty(message_body_rtf))
							{
								messageInfo.rtf_body = DecompressRtf(message_body_rtf, false);
							}
							else if (!string.IsNullOrEmpty(message_body_plain))
							{
								// The plain body gets the same GetText488 to GetString1
								// replacement that the recipient pieces get when they contain
								// LoadString910.
								messageInfo.txt_body = message_body_plain.Replace(StringTable.GetText488(), StringTable.GetString1());
							}
							else
							{
								// With no body column filled, the header's short_body becomes the
								// text body.
								messageInfo.txt_body = objheader.short_body;
							}
							// Attachment ids are parsed only when the column has text and
							// messageInfo has no attachment list yet.
							string attachmentId = GetColumnValue(StringTable.LoadString919(), columnData);
							if (!string.IsNullOrEmpty(attachmentId) && messageInfo.message_attachments == null)
							{
								// Three replacements normalise the column text before it is split
								// on ','.
								attachmentId = attachmentId.Replace(StringTable.LoadString920(), StringTable.LoadString921());
								attachmentId = attachmentId.Replace(StringTable.LoadString922(), StringTable.GetString230());
								attachmentId = attachmentId.Replace(StringTable.LoadString923(), StringTable.LoadString924());
								string[] m_attachmentids = attachmentId.Split(',');
								List<clsAttachment> mailattachments = new List<clsAttachment>();
								foreach (string attch in m_attachmentids)
								{
									if (!string.IsNullOrEmpty(attch))
									{
										// Ids shorter than 16 characters are skipped, and longer
										// ones keep only their first 16 characters. For example, a
										// piece of 18 characters such as 0123456789ABCDEF99 is
										// stored as 0123456789ABCDEF.
										if (attch.Length >= 16)
										{
											clsAttachment mailattachment = new clsAttachment();
											mailattachment.attachment_id = attch.Substring(0, 16);
											mailattachments.Add(mailattachment);
										}
									}
								}
								// Assigned even when no piece passed the length test. An empty
								// list is still non-null, so SaveAttachments20032007 is called
								// with it below.
								messageInfo.message_attachments = mailattachments;
							}
							// Uses the same type test that selected the appointment column list,
							// so these columns were the ones requested.
							if (objheader.message_type.ToLower() == StringTable.GetText688())
							{
								clsAppointment appointment = new clsAppointment();
								// Timezone: the first non-empty value among five columns,
								// LoadString925 to LoadString929, wins.
								appointment.appointment_timezone = message_timezone = GetColumnValue(StringTable.LoadString925(), columnData);
								if (string.IsNullOrEmpty(message_timezone))
								{
									appointment.appointment_timezone = message_timezone = GetColumnValue(StringTable.LoadString926(), columnData);
								}
								if (string.IsNullOrEmpty(message_timezone))
								{
									appointment.appointment_timezone = message_timezone = GetColumnValue(StringTable.LoadString927(), columnData);
								}
								if (string.IsNullOrEmpty(message_timezone))
								{
									appointment.appointment_timezone = message_timezone = GetColumnValue(StringTable.LoadString928(), columnData);
								}
								if (string.IsNullOrEmpty(message_timezone))
								{
									appointment.appointment_timezone = message_timezone = GetColumnValue(StringTable.LoadString929(), columnData);
								}
								// Location is taken from columns LoadString930 to LoadString933 in
								// order, and show-as from columns LoadString935 to LoadString937.
								appointment.appointment_location = message_location = GetColumnValue(StringTable.LoadString930(), columnData);
								if (string.IsNullOrEmpty(message_location))
								{
									appointment.appointment_location = message_location = GetColumnValue(StringTable.LoadString931(), columnData);
								}
								if (string.IsNullOrEmpty(message_location))
								{
									appointment.appointment_location = message_location = GetColumnValue(StringTable.LoadString932(), columnData);
								}
								if (string.IsNullOrEmpty(message_location))
								{
									appointment.appointment_location = message_location = GetColumnValue(StringTable.LoadString933(), columnData);
								}
								appointment.appointment_subject = message_subject = GetColumnValue(StringTable.LoadString934(), columnData);
								appointment.appointment_showas = message_showas = GetColumnValue(StringTable.LoadString935(), columnData);
								if (string.IsNullOrEmpty(message_showas))
								{
									appointment.appointment_showas = message_showas = GetColumnValue(StringTable.LoadString936(), columnData);
								}
								if (string.IsNullOrEmpty(message_showas))
								{
									appointment.appointment_showas = message_showas = GetColumnValue(StringTable.LoadString937(), columnData);
								}
								// Start date: up to ten columns (LoadString938, then LoadString940
								// to LoadString948) are tried. Each is passed through
								// FormatTimestamp with format LoadString939 before the emptiness
								// test, so the next column is tried only if the formatted result
								// is empty.
								appointment.appointment_start = startDate = GetColumnValue(StringTable.LoadString938(), columnData);
								appointment.appointment_start = startDate = FormatTimestamp(startDate, StringTable.LoadString939());

								if (string.IsNullOrEmpty(startDate))
								{
									appointment.appointment_start = startDate = GetColumnValue(StringTable.LoadString940(), columnData);
									appointment.appointment_start = startDate = FormatTimestamp(startDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(startDate))
								{
									appointment.appointment_start = startDate = GetColumnValue(StringTable.LoadString941(), columnData);
									appointment.appointment_start = startDate = FormatTimestamp(startDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(startDate))
								{
									appointment.appointment_start = startDate = GetColumnValue(StringTable.LoadString942(), columnData);
									appointment.appointment_start = startDate = FormatTimestamp(startDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(startDate))
								{
									appointment.appointment_start = startDate = GetColumnValue(StringTable.LoadString943(), columnData);
									appointment.appointment_start = startDate = FormatTimestamp(startDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(startDate))
								{
									appointment.appointment_start = startDate = GetColumnValue(StringTable.LoadString944(), columnData);
									appointment.appointment_start = startDate = FormatTimestamp(startDate, StringTable.LoadString939());
								}

								if (string.IsNullOrEmpty(startDate))
								{
									appointment.appointment_start = startDate = GetColumnValue(StringTable.LoadString945(), columnData);
									appointment.appointment_start = startDate = FormatTimestamp(startDate, StringTable.LoadString939());
								}

								if (string.IsNullOrEmpty(startDate))
								{
									// Column LoadString945 is also the task reminder column
									// further down.
									appointment.appointment_start = startDate = GetColumnValue(StringTable.LoadString946(), columnData);
									appointment.appointment_start = startDate = FormatTimestamp(startDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(startDate))
								{
									appointment.appointment_start = startDate = GetColumnValue(StringTable.LoadString947(), columnData);
									appointment.appointment_start = startDate = FormatTimestamp(startDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(startDate))
								{
									appointment.appointment_start = startDate = GetColumnValue(StringTable.LoadString948(), columnData);
									appointment.appointment_start = startDate = FormatTimestamp(startDate, StringTable.LoadString939());
								}

								// End date uses the same format-then-test loop over nine columns,
								// LoadString949 to LoadString957. LoadString950 is also the first
								// task due-date column.
								appointment.appointment_end = endDate = GetColumnValue(StringTable.LoadString949(), columnData);
								appointment.appointment_end = endDate = FormatTimestamp(endDate, StringTable.LoadString939());
								if (string.IsNullOrEmpty(endDate))
								{
									appointment.appointment_end = endDate = GetColumnValue(StringTable.LoadString950(), columnData);
									appointment.appointment_end = endDate = FormatTimestamp(endDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(endDate))
								{
									appointment.appointment_end = endDate = GetColumnValue(StringTable.LoadString951(), columnData);
									appointment.appointment_end = endDate = FormatTimestamp(endDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(endDate))
								{
									appointment.appointment_end = endDate = GetColumnValue(StringTable.LoadString952(), columnData);
									appointment.appointment_end = endDate = FormatTimestamp(endDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(endDate))
								{
									appointment.appointment_end = endDate = GetColumnValue(StringTable.LoadString953(), columnData);
									appointment.appointment_end = endDate = FormatTimestamp(endDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(endDate))
								{
									appointment.appointment_end = endDate = GetColumnValue(StringTable.LoadString954(), columnData);
									appointment.appointment_end = endDate = FormatTimestamp(endDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(endDate))
								{
									appointment.appointment_end = endDate = GetColumnValue(StringTable.LoadString955(), columnData);
									appointment.appointment_end = endDate = FormatTimestamp(endDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(endDate))
								{
									appointment.appointment_end = endDate = GetColumnValue(StringTable.LoadString956(), columnData);
									appointment.appointment_end = endDate = FormatTimestamp(endDate, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(endDate))
								{
									appointment.appointment_end = endDate = GetColumnValue(StringTable.LoadString957(), columnData);
									appointment.appointment_end = endDate = FormatTimestamp(endDate, StringTable.LoadString939());
								}

								// An empty subject column falls back to the header's subject.
								if (string.IsNullOrEmpty(appointment.appointment_subject))
								{
									appointment.appointment_subject = objheader.message_subject;
								}

								messageInfo.calendar = appointment;

							}

							// The appointment block is a separate if, while task and contact form
							// an if / else-if pair. Because the type strings differ, at most one
							// of the three records is built.
							if (objheader.message_type.ToLower() == StringTable.GetText689())
							{
								clsTask task = new clsTask();
								// Owner falls back from LoadString958 to LoadString959, and the
								// contact block also tries LoadString959 as an email2 candidate.
								task.task_owner = GetColumnValue(StringTable.LoadString958(), columnData);

								if (string.IsNullOrEmpty(task.task_owner))
								{
									task.task_owner = GetColumnValue(StringTable.LoadString959(), columnData);
								}
								// Column LoadString960 feeds both task_category here and
								// contact.categories further down.
								task.task_category = GetColumnValue(StringTable.LoadString960(), columnData);
								task.task_start = GetColumnValue(StringTable.LoadString961(), columnData);
								// Task start uses the same format-then-test fallback as the
								// appointment dates, over columns LoadString961 to LoadString964.
								task.task_start = FormatTimestamp(task.task_start, StringTable.LoadString939());
								if (string.IsNullOrEmpty(task.task_start))
								{
									task.task_start = GetColumnValue(StringTable.LoadString962(), columnData);
									task.task_start = FormatTimestamp(task.task_start, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(task.task_start))
								{
									task.task_start = GetColumnValue(StringTable.LoadString963(), columnData);
									task.task_start = FormatTimestamp(task.task_start, StringTable.LoadString939());
								}
								if (string.IsNullOrEmpty(task.task_start))
								{
									task.task_start = GetColumnValue(StringTable.LoadString964(), columnData);
									task.task_start = FormatTimestamp(task.task_start, StringTable.LoadString939());
								}
								task.task_due = GetColumnValue(StringTable.LoadString950(), columnData);
								task.task_due = FormatTimestamp(task.task_due, StringTable.LoadString939());
								if (string.IsNullOrEmpty(task.task_due))
								{
									task.task_due = GetColumnValue(StringTable.LoadString965(), columnData);
									task.task_due = FormatTimestamp(task.task_due, StringTable.LoadString939());
								}
								// The reminder has a single column and no fallback, and it is
								// formatted even when empty.
								task.task_reminder = GetColumnValue(StringTable.LoadString945(), columnData);
								task.task_reminder = FormatTimestamp(task.task_reminder, StringTable.LoadString939());
								task.task_subject = GetColumnValue(StringTable.LoadString934(), columnData);
								if (string.IsNullOrEmpty(task.task_subject))
								{
									task.task_subject = objheader.message_subject;
								}
								messageInfo.task = task;
							}
							else if (objheader.message_type.ToLower() == StringTable.LoadString899() || objheader.message_type.ToLower() == StringTable.LoadString900())
							{
								clsContact contact = new clsContact();
								// Full name falls back from LoadString966 to LoadString967.
								// display_as is taken from LoadString968 to LoadString971 in
								// order.
								contact.fullname = fullname = GetColumnValue(StringTable.LoadString966(), columnData);
								if (string.IsNullOrEmpty(fullname))
								{
									contact.fullname = fullname = GetColumnValue(StringTable.LoadString967(), columnData);
								}
								contact.subject = subject = GetColumnValue(StringTable.LoadString934(), columnData);
								contact.display_as = display_as = GetColumnValue(StringTable.LoadString968(), columnData);
								if (string.IsNullOrEmpty(display_as))
								{
									contact.display_as = display_as = GetColumnValue(StringTable.LoadString969(), columnData);
								}
								if (string.IsNullOrEmpty(display_as))
								{
									contact.display_as = display_as = GetColumnValue(StringTable.LoadString970(), columnData);
								}
								if (string.IsNullOrEmpty(display_as))
								{
									contact.display_as = display_as = GetColumnValue(StringTable.LoadString971(), columnData);
								}
								// file_as2 is filled, from the subject column, only when file_as1
								// is empty. Otherwise it stays unset.
								contact.file_as1 = file_as1 = GetColumnValue(StringTable.LoadString972(), columnData);
								if (string.IsNullOrEmpty(file_as1))
								{
									contact.file_as2 = file_as2 = GetColumnValue(StringTable.LoadString934(), columnData);
								}
								// email1 takes the first non-empty value in its chain of columns.
								// If every column is empty, the recipient list is tried at the end
								// of the block.
								contact.email1 = email1 = GetColumnValue(StringTable.LoadString973(), columnData);
								if (string.IsNullOrEmpty(email1))
								{
									contact.email1 = email1 = GetColumnValue(StringTable.LoadString974(), columnData);
								}
								if (string.IsNullOrEmpty(email1))
								{
									contact.email1 = email1 = GetColumnValue(StringTable.LoadString975(), columnData);
								}
								if (string.IsNullOrEmpty(email1))
								{
									contact.email1 = email1 = GetColumnValue(StringTable.LoadString976(), columnData);
								}
								if (string.IsNullOrEmpty(email1))
								{
									contact.email1 = email1 = GetColumnValue(StringTable.LoadString977(), columnData);
								}
								if (string.IsNullOrEmpty(email1))
								{
									contact.email1 = email1 = GetColumnValue(StringTable.LoadString978(), columnData);
								}
								if (string.IsNullOrEmpty(email1))
								{
									contact.email1 = email1 = GetColumnValue(StringTable.LoadString979(), columnData);
								}
								if (string.IsNullOrEmpty(email1))
								{
									contact.email1 = email1 = GetColumnValue(StringTable.LoadString974(), columnData);
								}
								if (string.IsNullOrEmpty(email1))
								{
									contact.email1 = email1 = GetColumnValue(StringTable.LoadString976(), columnData);
								}
								if (string.IsNullOrEmpty(email1))
								{
									contact.email1 = email1 = GetColumnValue(StringTable.LoadString980(), columnData);
								}
								// email2 works the same way, over its own column chain.
								contact.email2 = email2 = GetColumnValue(StringTable.LoadString981(), columnData);
								if (string.IsNullOrEmpty(email2))
								{
									contact.email2 = email2 = GetColumnValue(StringTable.LoadString959(), columnData);
								}
								if (string.IsNullOrEmpty(email2))
								{
									contact.email2 = email2 = GetColumnValue(StringTable.LoadString982(), columnData);
								}
								if (string.IsNullOrEmpty(email2))
								{
									contact.email2 = email2 = GetColumnValue(StringTable.LoadString983(), columnData);
								}
								if (string.IsNullOrEmpty(email2))
								{
									contact.email2 = email2 = GetColumnValue(StringTable.LoadString979(), columnData);
								}
								if (string.IsNullOrEmpty(email2))
								{
									contact.email2 = email2 = GetColumnValue(StringTable.LoadString978(), columnData);
								}
								if (string.IsNullOrEmpty(email2))
								{
									contact.email2 = email2 = GetColumnValue(StringTable.LoadString984(), columnData);
								}
								// email3 gets one column here and one fallback column further
								// down, after display_as2.
								contact.email3 = email3 = GetColumnValue(StringTable.LoadString985(), columnData);
								// Birthday and anniversary are formatted only when the column has
								// text, so an empty value is stored as read.
								contact.birthday = GetColumnValue(StringTable.LoadString986(), columnData);
								if (!string.IsNullOrEmpty(contact.birthday))
								{
									contact.birthday = FormatTimestamp(contact.birthday, StringTable.LoadString939());
								}
								contact.anniversary = GetColumnValue(StringTable.LoadString987(), columnData);
								if (!string.IsNullOrEmpty(contact.anniversary))
								{
									contact.anniversary = FormatTimestamp(contact.anniversary, StringTable.LoadString939());
								}
								contact.display_as2 = display_as2 = GetColumnValue(StringTable.LoadString988(), columnData);
								if (string.IsNullOrEmpty(display_as2))
								{
									contact.display_as2 = display_as2 = GetColumnValue(StringTable.LoadString989(), columnData);
								}
								if (string.IsNullOrEmpty(display_as2))
								{
									contact.display_as2 = display_as2 = GetColumnValue(StringTable.LoadString990(), columnData);
								}
								if (string.IsNullOrEmpty(email3))
								{
									contact.email3 = email3 = GetColumnValue(StringTable.LoadString991(), columnData);
								}
								contact.displayas3 = displayas3 = GetColumnValue(StringTable.LoadString992(), columnData);
								// The state, city and country locals are reused for the business
								// fields below and overwritten there. contact.state, contact.city
								// and contact.country keep these first values because they are
								// separate fields.
								contact.state = state = GetColumnValue(StringTable.LoadString993(), columnData);
								contact.city = city = GetColumnValue(StringTable.LoadString994(), columnData);
								contact.country = country = GetColumnValue(StringTable.LoadString995(), columnData);
								contact.job_title = job_title = GetColumnValue(StringTable.LoadString996(), columnData);
								// If the mobile number is empty, the same column is read again.
								contact.mobile_no = mobileno = GetColumnValue(StringTable.LoadString997(), columnData);
								if (string.IsNullOrEmpty(mobileno))
								{
									contact.mobile_no = mobileno = GetColumnValue(StringTable.LoadString997(), columnData);
								}
								contact.home_address = homeaddress = GetColumnValue(StringTable.LoadString998(), columnData);
								if (string.IsNullOrEmpty(homeaddress))
								{
									contact.home_address = homeaddress = GetColumnValue(StringTable.LoadString999(), columnData);
								}
								if (string.IsNullOrEmpty(homeaddress))
								{
									contact.home_address = homeaddress = GetColumnValue(StringTable.LoadString1000(), columnData);
								}
								contact.home_address_street = homeaddressstreet = GetColumnValue(StringTable.LoadString1001(), columnData);
								if (string.IsNullOrEmpty(homeaddressstreet))
								{
									contact.home_address_street = homeaddressstreet = GetColumnValue(StringTable.LoadString1002(), columnData);
								}
								contact.home_address_state = homeaddressstate = GetColumnValue(StringTable.LoadString1003(), columnData);
								contact.home_address_city = homeaddresscity = GetColumnValue(StringTable.LoadString1004(), columnData);
								contact.home_address_postal_code = homeaddresspostalcode = GetColumnValue(StringTable.LoadString1005(), columnData);
								contact.home_address_country = homeaddresscountry = GetColumnValue(StringTable.LoadString1006(), columnData);
								contact.home_phone = homephone = GetColumnValue(StringTable.LoadString1007(), columnData);
								if (string.IsNullOrEmpty(homephone))
								{
									contact.home_phone = homephone = GetColumnValue(StringTable.LoadString1008(), columnData);
								}
								// Business city, state, postal code and country each try a second
								// column when the first is empty.
								contact.business_address = address = GetColumnValue(StringTable.LoadString1009(), columnData);
								contact.business_street = street = GetColumnValue(StringTable.LoadString1010(), columnData);
								contact.business_city = city = GetColumnValue(StringTable.LoadString1011(), columnData);
								if (string.IsNullOrEmpty(city))
								{
									contact.business_city = city = GetColumnValue(StringTable.LoadString1012(), columnData);
								}
								contact.business_state = state = GetColumnValue(StringTable.LoadString1013(), columnData);
								if (string.IsNullOrEmpty(state))
								{
									contact.business_state = state = GetColumnValue(StringTable.LoadString1014(), columnData);
								}
								contact.business_postal_code = postal = GetColumnValue(StringTable.LoadString1015(), columnData);
								if (string.IsNullOrEmpty(postal))
								{
									contact.business_postal_code = postal = GetColumnValue(StringTable.LoadString1016(), columnData);
								}
								contact.business_country = country = GetColumnValue(StringTable.LoadString1017(), columnData);
								if (string.IsNullOrEmpty(country))
								{
									contact.business_country = country = GetColumnValue(StringTable.LoadString1018(), columnData);
								}
								// Postal code has a third column, tried only after both earlier
								// postal columns came back empty.
								if (string.IsNullOrEmpty(postal))
								{
									contact.business_postal_code = postal = GetColumnValue(StringTable.LoadString1019(), columnData);
								}
								contact.business_phone = businessphone = GetColumnValue(StringTable.LoadString1020(), columnData);
								contact.business_phone2 = businessphone2 = GetColumnValue(StringTable.LoadString1021(), columnData);
								contact.business_fax_number = fax = GetColumnValue(StringTable.LoadString1022(), columnData);
								contact.personal_homepage = homepage = GetColumnValue(StringTable.LoadString1023(), columnData);
								contact.business_homepage = businesshomepage = GetColumnValue(StringTable.LoadString1024(), columnData);
								contact.company_name = company_name = GetColumnValue(StringTable.LoadString1025(), columnData);
								contact.title_nick_name = titlenickname = GetColumnValue(StringTable.LoadString1026(), columnData);
								contact.nickname = nickname = GetColumnValue(StringTable.LoadString1027(), columnData);
								contact.initials = initials = GetColumnValue(StringTable.LoadString1028(), columnData);
								contact.middle_name = middlename = GetColumnValue(StringTable.LoadString1029(), columnData);
								contact.last_name = lastname = GetColumnValue(StringTable.LoadString1030(), columnData);
								contact.first_name = firstname = GetColumnValue(StringTable.LoadString1031(), columnData);
								contact.suffix = suffix = GetColumnValue(StringTable.LoadString1032(), columnData);
								contact.categories = categories = GetColumnValue(StringTable.LoadString960(), columnData);
								contact.office_location = officelocation = GetColumnValue(StringTable.LoadString1033(), columnData);
								contact.department = department = GetColumnValue(StringTable.LoadString1034(), columnData);
								contact.profession = profession = GetColumnValue(StringTable.LoadString1035(), columnData);
								contact.otherphoneno = otherphoneno = GetColumnValue(StringTable.LoadString1036(), columnData);
								contact.otherfaxno = otherfaxno = GetColumnValue(StringTable.LoadString1037(), columnData);
								contact.homephone2 = homephone2 = GetColumnValue(StringTable.LoadString1038(), columnData);
								contact.fallowupflag = fallowupflag = GetColumnValue(StringTable.LoadString1039(), columnData);
								// The email fallbacks use the collected recipients by position and
								// test the locals, which hold the last column value read. For
								// example, with email1 empty, email2 set and two addresses
								// collected, only email1 takes an address, and it takes entry 0.
								if (string.IsNullOrEmpty(email1) && receipentEmailAddressList.Count > 0)
								{
									contact.email1 = receipentEmailAddressList[0];
								}
								if (string.IsNullOrEmpty(email2) && receipentEmailAddressList.Count > 1)
								{
									contact.email2 = receipentEmailAddressList[1];
								}
								if (string.IsNullOrEmpty(email3) && receipentEmailAddressList.Count > 2)
								{
									contact.email3 = receipentEmailAddressList[2];
								}
								// Exactly one contact record is attached, even when every column
								// was empty.
								messageInfo.contact = contact;
							}

							//get attchment from ese database table
							if (messageInfo.message_attachments != null)
							{
								// Runs whenever a list was assigned above, even an empty one. That
								// happens for any non-empty attachment column.
								SaveAttachments20032007(messageInfo.message_attachments);
							}
						}

					}
				}
			}
			// Assigned on every path, including when no column list or row was found, in which
			// case messageInfo is the empty object created at the start.
			objheader.messageInfo = messageInfo;
		}
	}
}
