/*
 * Reads attachment, message-header and folder rows from the open ESENT database, writes attachment
 * bytes under tempPath, builds header lists and fills the folder tree. TableColumnList first picks
 * the column definitions whose names appear in a comma-separated list. ExtractMailBoxTableData or
 * ExtractMailBoxTableDataSingleRow then returns rows as lists of Hashtables, and GetColumnValue
 * reads each field out of them as text. AppendLog and LogStatus report progress to logview,
 * callback or loadingStatus, using Invoke when called off the UI thread. The class-level state
 * shared here includes tempPath, MailBoxList, MailBoxFolderList, callback and treeView1. The
 * folder list is built only while MailBoxFolderList is null and is reused after that.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Microsoft.Isam.Esent;
using Microsoft.Isam.Esent.Interop;
using dramezo;
using System.Drawing;
using System.Linq;


namespace VelmeVio
{

	using StringTable = global::Resources.StringTable;
	public partial class libesedb
	{
		/// <summary>
		/// Each attachment is looked up on its own, by attachment_id, in the table whose name is a
		/// fixed prefix plus the folder's table_name. An exception for one attachment leaves that
		/// attachment's fields as they were and the loop goes on to the next one.
		/// </summary>
		void SaveAttachmentsFromFolder(List<clsAttachment> attachmentList, MailboxFolder folder)
		{

			string table_name = StringTable.GetString1139() + folder.table_name;
			var Table_info = this.GetTableInfo(table_name, StringTable.GetString1());

			if (Table_info != null)
			{
				// When the table lookup returns null, no attachment in the list is touched.
				var columnlist = TableColumnList(table_name, DatabaseHeaderInfo.ATTACHMENT_2013_2016_2019_COLUMN.Split(','));

				if (columnlist != null)
				{


					foreach (var attachment in attachmentList)
					{
						try
						{


							// A null result skips only this attachment, and its filename and
							// filepath stay unchanged.
							var data = this.ExtractMailBoxTableDataSingleRow(table_name, columnlist, true, StringTable.GetString1140(), attachment.attachment_id);

							if (data != null)
							{
								try
								{

									var rows = data.Rows;

									// GetColumnValue returns an empty string when the column is
									// absent, so a row without a name column gives an empty file
									// name, and GetAttachmentFilePath then picks a random one.
									string attachmentfilename = this.GetColumnValue(StringTable.GetString1141(), rows);
									string attachementdata = GetColumnValue(StringTable.GetString1142(), rows);
									// This replacement runs before GetAttachmentFilePath, so the
									// stored attachment_filename is the replaced text and not the
									// raw column value.
									attachmentfilename = attachmentfilename.Replace(StringTable.GetString364(), StringTable.GetString1143());
									// The check runs for every attachment, so the folder exists
									// before each path check and write, even if it is removed
									// between attachments.
									if (!Directory.Exists(tempPath))
									{
										Directory.CreateDirectory(tempPath);
									}
									string filepath = GetAttachmentFilePath(attachmentfilename);
									// Write errors have their own catch, so filename and filepath
									// are still set below even when the write fails.
									try
									{
										if (!string.IsNullOrEmpty(attachementdata))
										{
											// The stored value is a string of characters, and
											// HexToByteArray turns it back into bytes before
											// writing.
											byte[] bytes = HexToByteArray(attachementdata);

											// GetAttachmentFilePath never returns a file that
											// already exists, so two attachments with the same
											// name are written to two files.
											File.WriteAllBytes(filepath, bytes);

										}
									}
									catch
									{

									}
									// filepath is recorded even when the data column was empty and
									// no file was written, so the path may not exist on disk.
									attachment.attachment_filename = attachmentfilename;
									attachment.attachment_filepath = filepath;
								}
								catch
								{

								}
							}

						}
						catch
						{

						}
					}
				}
			}
			}




		/// <summary>
		/// Path.GetFileName keeps only the last path segment, so a stored name such as
		/// "sub\\..\\x.doc" becomes "x.doc" and the result always sits directly under tempPath.
		/// </summary>
		string GetAttachmentFilePath(string attachmentfilename)
		{
			string filename = Path.GetFileName(attachmentfilename);
			// "." and ".." survive GetFileName but would name the folder itself or its parent. The
			// replacement maps them to "_" and "__".
			if (filename == "." || filename == "..")
			{
				filename = filename.Replace('.', '_');
			}
			// An empty name would give tempPath itself, and a name already on disk would be
			// overwritten, so both take a random file name. The attachment keeps its stored name.
			if (string.IsNullOrEmpty(filename) || File.Exists(Path.Combine(tempPath, filename)))
			{
				filename = Path.GetRandomFileName();
			}
			return Path.Combine(tempPath, filename);
		}

		/// <summary>
		/// Follows the same per-attachment steps as SaveAttachmentsFromFolder, with three
		/// differences. The table name is used as given, with no GetTableInfo check. The column
		/// list is the older one. The key, name and data columns come from different string-table
		/// entries.
		/// </summary>
		void SaveAttachmentsFromTable(List<clsAttachment> attachmentList, string table_name)
		{
			// A missing or empty table_name makes TableColumnList return null, and then nothing is
			// done.
			var columnlist = TableColumnList(table_name, DatabaseHeaderInfo.ATTACHMENT_20032007_COLUMN.Split(','));

			if (columnlist != null)
			{


				foreach (var attachment in attachmentList)
				{
					try
					{


						var data = this.ExtractMailBoxTableDataSingleRow(table_name, columnlist, true, StringTable.GetString1043(), attachment.attachment_id);

						if (data != null)
						{
							try
							{
								var rows = data.Rows;

								string attachmentfilename = this.GetColumnValue(StringTable.GetString969(), rows);
								string attachementdata = GetColumnValue(StringTable.GetString1144(), rows);
								attachmentfilename = attachmentfilename.Replace(StringTable.GetString364(), StringTable.GetString1143());
								if (!Directory.Exists(tempPath))
								{
									Directory.CreateDirectory(tempPath);
								}
								string filepath = GetAttachmentFilePath(attachmentfilename);
								try
								{
									if (!string.IsNullOrEmpty(attachementdata))
									{
										byte[] bytes = HexToByteArray(attachementdata);

										File.WriteAllBytes(filepath, bytes);

									}
								}
								catch
								{

								}
								attachment.attachment_filename = attachmentfilename;
								attachment.attachment_filepath = filepath;
							}
							catch
							{

							}
						}

					}
					catch
					{

					}
				}
			}
		}
		/// <summary>
		/// Matches SaveAttachmentsFromTable, except that the table name comes from the
		/// attachment_table_name20032007 field and the key column is a different string-table
		/// entry.
		/// </summary>
		void SaveAttachments20032007(List<clsAttachment> attachmentList)
		{
			var columnlist = TableColumnList(attachment_table_name20032007, DatabaseHeaderInfo.ATTACHMENT_20032007_COLUMN.Split(','));

			if (columnlist != null)
			{


				foreach (var attachment in attachmentList)
				{
					try
					{


						var data = this.ExtractMailBoxTableDataSingleRow(attachment_table_name20032007, columnlist, true, StringTable.GetString1145(), attachment.attachment_id);

						if (data != null)
						{
							try
							{

								var rows = data.Rows;

								string attachmentfilename = this.GetColumnValue(StringTable.GetString969(), rows);
								string attachementdata = GetColumnValue(StringTable.GetString1144(), rows);
								attachmentfilename = attachmentfilename.Replace(StringTable.GetString364(), StringTable.GetString1143());
								if (!Directory.Exists(tempPath))
								{
									Directory.CreateDirectory(tempPath);
								}
								string filepath = GetAttachmentFilePath(attachmentfilename);
								try
								{
									if (!string.IsNullOrEmpty(attachementdata))
									{
										byte[] bytes = HexToByteArray(attachementdata);

										File.WriteAllBytes(filepath, bytes);

									}
								}
								catch
								{

								}
								attachment.attachment_filename = attachmentfilename;
								attachment.attachment_filepath = filepath;
							}
							catch
							{

							}
						}

					}
					catch
					{

					}
				}
			}
		}


		/// <summary>
		/// The version string is compared with fixed string-table entries. When none matches, the
		/// result is the empty list created below, never null.
		/// </summary>
		public List<MailBoxMessageHeader> getFolderHeaderList(MailboxFolder currentSelectedFolder,Mailbox currentSelectedMailbox)
		{
			List<MailBoxMessageHeader> message_header_list = new List<MailBoxMessageHeader>();
			if (exchange_database_version == StringTable.GetText499() || exchange_database_version == StringTable.GetText500())
			{
				message_header_list = this.LoadMessageHeader20032007(currentSelectedFolder);
			}
			else if (exchange_database_version == StringTable.GetText502())
			{
				// Only this branch also passes the mailbox to the loader.
				message_header_list = this.LoadMessageHeader2010(currentSelectedFolder,currentSelectedMailbox);
			}
			else if (exchange_database_version == StringTable.GetString807() || exchange_database_version == StringTable.GetString1146() || exchange_database_version == StringTable.GetString1147())
			{
				message_header_list = this.LoadMessageHeader2013(currentSelectedFolder);
			}

			return message_header_list;
		}


		/// <summary>
		/// Scans the rows in order, and the first Hashtable holding a key equal to column_name
		/// supplies the value, so later duplicates are ignored. The value goes through a format
		/// string, has one substring removed, and is reset to the GetString1 value when it equals a
		/// particular marker text. A column found in no row gives the starting GetString1 value.
		/// </summary>
		string GetColumnValue(string column_name, List<System.Collections.Hashtable> data)
		{
			string ret = StringTable.GetString1();
			bool found = false;
			foreach (var item in data)
			{
				// found is tested at the top of the outer loop, so scanning stops right after the
				// row that matched.
				if (found)
				{
					break;
				}

				foreach (var key in item.Keys)
				{
					// The key is cast to string, so a non-string key throws here. Callers catch
					// that, and the whole row is then skipped.
					if ((string)key == column_name)
					{
						ret=string.Format(StringTable.GetText488(), item[key]);
						found = true;
						break;
					}

				}

			}

			ret = ret.Replace(StringTable.GetText489(), StringTable.GetString1());
			if(ret == StringTable.GetText490())
            {
				ret = StringTable.GetString1();
				
			}

			return ret;

		}

		/// <summary>
		/// Filters column descriptions that were already fetched, so the order of the result
		/// follows esedb_Table_Column_Infos and not collist. With a null esedb_Table_Column_Infos
		/// the outer foreach throws and the method returns null. With a null collist each inner
		/// foreach throws inside the per-item catch, which gives an empty list. If nothing matches,
		/// the result is also an empty list.
		/// </summary>
		public List<ColumnInfo> TableColumnList(List<Esedb_table_column_info> esedb_Table_Column_Infos, string[] collist)
		{
			List<ColumnInfo> coulmnInfolist = new List<ColumnInfo>();
			try
			{

				foreach (var item in esedb_Table_Column_Infos)
				{
					try
					{

						foreach (var col in collist)
						{
							if(item.Column_Name==col)
                            {
								coulmnInfolist.Add(item.columnInfo);
								break;
                            }
						}
                      

					}
					catch
					{

					}
				}

				return coulmnInfolist;
			}
			catch
			{

			}
			return null;

		}
		/// <summary>
		/// Reads the live column definitions through Api.GetTableColumns on the session's
		/// Esedb_session and DatabaseId. The result keeps the order in which ESENT lists the
		/// columns, not the order of collist.
		/// </summary>
		public List<ColumnInfo> TableColumnList(string table_name, string[] collist)
		{
			try
			{

				List<ColumnInfo> coulmnInfolist = new List<ColumnInfo>();

				// A null or empty table_name skips this block and falls through to return null.
				if (!string.IsNullOrEmpty(table_name))
				{

					try
					{
						foreach (ColumnInfo c in Api.GetTableColumns(Esedb_session, DatabaseId, table_name))
						{

							try
							{
								foreach (var col in collist)
								{
									if (c.Name == col)
									{
										coulmnInfolist.Add(c);
										break;
									}
								}
							}
							catch
							{

							}

						}

						// An empty list is returned when no names match. Callers test only for
						// null, so they still go on to extract rows with no columns selected.
						return coulmnInfolist;
					}
					catch
					{
						// A failed column lookup, for example on a table that does not exist,
						// returns null instead of an empty list.
						return null;
					}
				}

			}
			catch
			{

			}

			return null;

		}


		/// <summary>
		/// Loads every row of the folder's table, keeps only rows whose message type is not in a
		/// fixed exclusion set, and builds one header per kept row. The sender, date and subject
		/// each come from a chain of fallback columns. Progress starts with Begin over the total
		/// row count but steps by the number of kept headers only. An abort request is checked
		/// after every row.
		/// </summary>
		public List<MailBoxMessageHeader> LoadMessageHeader20032007(MailboxFolder currentSelectedFolder)
		{


			List<MailBoxMessageHeader> listmessageheader = new List<MailBoxMessageHeader>();


			if (currentSelectedFolder != null)
			{
				Esedb_table_info tableinfo = null;

				if (!string.IsNullOrEmpty(currentSelectedFolder.table_name))
				{
					// A non-empty table_name is looked up by name alone.
					tableinfo = this.GetTableInfo(currentSelectedFolder.table_name, StringTable.GetString1());
				}
				else
				{
					// With no table name, the folder_id is passed as the second argument, so the
					// table is found through the folder instead.
					tableinfo = this.GetTableInfo(currentSelectedFolder.table_name, currentSelectedFolder.folder_id);
				}


				if (tableinfo != null)
				{
					var columnlist = TableColumnList(tableinfo.Table_Name, DatabaseHeaderInfo.HEADER_2003_2007_COLUMN.Split(','));

					if (columnlist != null)
					{


						AppendLog(StringTable.GetString1148());
						var smesedbdata = this.ExtractMailBoxTableData(tableinfo.Table_Name, columnlist, false, StringTable.GetString1(), StringTable.GetString1());

						if (smesedbdata != null)
						{

							try
							{

								if (callback != null)
								{
									// Callback errors are caught on their own, so a failing
									// progress UI does not stop the load.
									callback.Begin(0, smesedbdata.Count);
								}

							}
							catch { }

							// i counts kept headers, not rows scanned, and is passed to LogStatus
							// as the progress position.
							int i = 0;
							foreach (var esedbdata in smesedbdata)
							{

								try
								{
									var emailobj = new MailBoxMessageHeader();
									var rows = esedbdata.Rows;
									if (rows != null)
									{

										string id = this.GetColumnValue(StringTable.GetString1149(), rows);
										string message_type = this.GetColumnValue(StringTable.GetString1150(), rows);
										string message_from = this.GetColumnValue(StringTable.GetString1151(), rows);
										string displayname = this.GetColumnValue(StringTable.GetString1152(), rows);
										string shortbody = this.GetColumnValue(StringTable.GetString920(), rows);
										string hasattachment = this.GetColumnValue(StringTable.GetString1153(), rows);


										// With no display name, the sender is read from another
										// column and passed through DecodeHexField.
										if (string.IsNullOrEmpty(displayname))
										{
											message_from = this.GetColumnValue(StringTable.GetString1154(), rows);
											if (!string.IsNullOrEmpty(message_from))
											{
												message_from = DecodeHexField(message_from);
											}
										}
										// ExtractEmailAddresses runs only when the sender text
										// holds both markers. Otherwise displayname keeps the
										// value found so far.
										if (message_from.Contains(StringTable.GetString1127()) && message_from.Contains(StringTable.GetString1128()))
										{
											displayname = ExtractEmailAddresses(message_from);
										}
										// This fallback and the one below each run only while
										// displayname is still empty or lacks the marker string
										// GetString1127, and each runs its column through
										// DecodeHexField.
										if (string.IsNullOrEmpty(displayname) || !displayname.Contains(StringTable.GetString1127()))
										{
											displayname = this.GetColumnValue(StringTable.GetString1155(), rows);
											if (!string.IsNullOrEmpty(displayname))
											{
												displayname = DecodeHexField(displayname);
											}
										}
										if (string.IsNullOrEmpty(displayname) || !displayname.Contains(StringTable.GetString1127()))
										{
											displayname = this.GetColumnValue(StringTable.GetString1156(), rows);
											if (!string.IsNullOrEmpty(displayname))
											{
												displayname = DecodeHexField(displayname);
											}
										}




										// Five date columns are tried in turn. A column is used
										// only if its value is non-empty after FormatTimestamp, so
										// an empty formatting result moves on to the next column.
										// All five use the same format string.
										string messagedate = this.GetColumnValue(StringTable.GetString967(), rows);
										if (!string.IsNullOrEmpty(messagedate))
										{
											messagedate = FormatTimestamp(messagedate, StringTable.GetString941());
										}

										if (string.IsNullOrEmpty(messagedate))
										{
											messagedate = this.GetColumnValue(StringTable.GetString1157(), rows);
											if (!string.IsNullOrEmpty(messagedate))
											{
												messagedate = FormatTimestamp(messagedate, StringTable.GetString941());
											}
										}

										if (string.IsNullOrEmpty(messagedate))
										{
											messagedate = this.GetColumnValue(StringTable.GetString1158(), rows);
											if (!string.IsNullOrEmpty(messagedate))
											{
												messagedate = FormatTimestamp(messagedate, StringTable.GetString941());
											}
										}

										if (string.IsNullOrEmpty(messagedate))
										{
											messagedate = this.GetColumnValue(StringTable.GetString1159(), rows);
											if (!string.IsNullOrEmpty(messagedate))
											{
												messagedate = FormatTimestamp(messagedate, StringTable.GetString941());
											}
										}

										if (string.IsNullOrEmpty(messagedate))
										{
											messagedate = this.GetColumnValue(StringTable.GetString1160(), rows);
											if (!string.IsNullOrEmpty(messagedate))
											{
												messagedate = FormatTimestamp(messagedate, StringTable.GetString941());
											}
										}

										// subject is used only in the exclusion test below. The
										// stored subject is the prefix joined to the normalized
										// subject.
										string subject = this.GetColumnValue(StringTable.GetString1161(), rows);
										string subject_prefix = this.GetColumnValue(StringTable.GetString1162(), rows);
										string normalized_subject = this.GetColumnValue(StringTable.GetString1163(), rows);


										if (!string.IsNullOrEmpty(displayname))
										{
											// When the sender has no opening delimiter, the
											// address is appended in delimiters. When it has one,
											// a non-empty invalid address between the delimiters
											// is replaced by the first valid entry of the
											// comma-separated display name.
											if (!message_from.Contains(StringTable.GetString2()))
											{
												if (displayname.Contains(StringTable.GetString1127()))
												{
													message_from = message_from + StringTable.GetString2() + displayname + StringTable.GetString3();
												}
											}
											else
											{
												if (!string.IsNullOrEmpty(displayname))
												{
													// FindTextBetween reads the text between the opening
													// and closing delimiters. A failing isValidEmail
													// check on a non-empty result triggers the
													// replacement.
													var emailaddress = FindTextBetween(message_from, StringTable.GetString2(), StringTable.GetString3());
													if (!string.IsNullOrEmpty(emailaddress) && !isValidEmail(emailaddress))
													{
														// Example: for displayname "p,q", where p fails
														// isValidEmail and q passes, displayname becomes "q"
														// and replaces the bracketed text. If no item
														// passes, the whole displayname replaces it. Items
														// are not trimmed, so a space after a comma is kept.
														var emailarr = displayname.Split(',');
														foreach (var item in emailarr)
														{
															if (!string.IsNullOrEmpty(item) && isValidEmail(item))
															{
																displayname = item; break;
															}
														}
														message_from = message_from.Replace(emailaddress, displayname);
													}


												}

											}
										}

										// The separator is added only when a prefix exists, so an
										// empty prefix gives just the normalized subject.
										if (!string.IsNullOrEmpty(subject_prefix))
										{
											subject_prefix = subject_prefix + StringTable.GetString65();
										}

										subject_prefix = subject_prefix + normalized_subject;


										// The row is excluded when message_type equals any listed
										// value or when the lowercased subject equals one fixed
										// value. Every other row, including one with an empty
										// type, is kept.
										if (!(message_type == StringTable.GetString1164() || message_type == StringTable.GetString1165()
										   || message_type == StringTable.GetString1166() || message_type == StringTable.GetString1167()
										   || message_type == StringTable.GetString1168() || message_type == StringTable.GetString1169()
										   || message_type == StringTable.GetString1170() || message_type == StringTable.GetString1171()
										   || message_type == StringTable.GetString1172() || message_type == StringTable.GetString1173()
										   || message_type == StringTable.GetString1174() || message_type == StringTable.GetString1175()
										   || message_type == StringTable.GetString1176() || message_type == StringTable.GetString1177()
										   || message_type == StringTable.GetString1178() || message_type == StringTable.GetString1179()
										   || message_type == StringTable.GetString1180() || message_type == StringTable.GetString1181()
										   || message_type == StringTable.GetString1182() || message_type == StringTable.GetString1183()
										   || message_type == StringTable.GetString1184()
										   || message_type == StringTable.GetString1185() || message_type == StringTable.GetString1186()
										   || message_type == StringTable.GetString1187() || message_type == StringTable.GetString1188()
										   || message_type == StringTable.GetString1189() || message_type == StringTable.GetString1190()
										   || message_type == StringTable.GetString1191() || message_type == StringTable.GetString1192()
										   || message_type == StringTable.GetString1193()
										   || subject.ToLower() == StringTable.GetString1194()
														)
										   )
										{
											emailobj.message_header_id = id;
											emailobj.message_type = message_type;
											emailobj.message_from = message_from;
											emailobj.message_hasattachment = hasattachment;
											emailobj.message_subject = subject_prefix;
											emailobj.message_date = messagedate;
											emailobj.short_body = shortbody;
											listmessageheader.Add(emailobj);
											LogStatus(StringTable.GetString1195() + subject_prefix, i);
											i = i + 1;

										}
									}


									// The abort check also runs for excluded rows. break ends the
									// loop, and the headers collected so far are returned.
									try
									{
										if (callback != null && callback.IsAborting)
										{
											break;
										}
									}
									catch { }
								}
								catch
								{

								}
							}
						}
					}
				}
			}

			return listmessageheader;

		}




		/// <summary>
		/// Off the UI thread, the method re-enters itself through logview.Invoke, which blocks
		/// until the UI thread has added the line. The message has two substrings removed before
		/// display.
		/// </summary>
		void AppendLog(string message)
		{

			try
			{
				if (logview != null)
				{
					if (logview.InvokeRequired)
					{
						logview.Invoke((MethodInvoker)delegate () { AppendLog(message); });
					}
					else
					{
						try
						{
							message = message.Replace(StringTable.GetText486(), StringTable.GetString1()).Replace(StringTable.GetText487(), StringTable.GetString1());
							var item = new ListViewItem(message);
							// Lines at even positions turn green. FontStyle.Regular is zero, so
							// OR-ing it in leaves the font style unchanged and only the colour
							// alternates.
							if (logview.Items.Count % 2 == 0)
							{
								item.Font = new Font(item.Font, item.Font.Style | FontStyle.Regular);
								item.ForeColor = Color.Green;

							}


							logview.Items.Add(item);
							// EnsureVisible scrolls to the newest line. Invalidate plus Update
							// repaints at once, so lines appear during long loops running on the
							// UI thread.
							logview.EnsureVisible(logview.Items.Count - 1);
							logview.Invalidate();
							logview.Update();

						}
						catch
						{

						}
					}


				}
				else if (callback != null)
				{
					message = message.Replace(StringTable.GetText486(), StringTable.GetString1()).Replace(StringTable.GetText487(), StringTable.GetString1());
					callback.SetText(message);
				}


			}
			catch
			{

			}

		}


		/// <summary>
		/// Behaves like AppendLog when logview is set. Without a logview, it also moves the
		/// callback's progress to currentrecord and writes the message to loadingStatus and
		/// prStatus.
		/// </summary>
		void LogStatus(string message, int currentrecord)
		{

			try
			{
				if (logview != null)
				{
					if (logview.InvokeRequired)
					{
						logview.Invoke((MethodInvoker)delegate () { LogStatus(message, currentrecord); });
					}
					else
					{
						try
						{
							message = message.Replace(StringTable.GetText486(), StringTable.GetString1()).Replace(StringTable.GetText487(), StringTable.GetString1());
							var item = new ListViewItem(message);
							if (logview.Items.Count % 2 == 0)
							{
								item.Font = new Font(item.Font, item.Font.Style | FontStyle.Regular);
								item.ForeColor = Color.Green;

							}

							logview.Items.Add(item);



							logview.EnsureVisible(logview.Items.Count - 1);

							logview.Invalidate();
							logview.Update();

						}
						catch
						{

						}
					}
				}
				else
				{

					if (callback != null)
					{
						message = message.Replace(StringTable.GetText486(), StringTable.GetString1()).Replace(StringTable.GetText487(), StringTable.GetString1());
						callback.SetText(message);
						// currentrecord is the value the caller counts. LoadMessageHeader20032007
						// passes the number of headers kept, not the number of rows read.
						callback.StepTo(currentrecord);
					}
					if (loadingStatus != null)
					{
						// Marshalling re-enters the whole method on the UI thread, so the callback
						// lines above run again there.
						if (loadingStatus.InvokeRequired)
						{
							loadingStatus.Invoke((MethodInvoker)delegate () { LogStatus(message, currentrecord); });
						}
						else
						{
							message = message.Replace(StringTable.GetText486(), StringTable.GetString1()).Replace(StringTable.GetText487(), StringTable.GetString1());
							loadingStatus.Text = message;
							loadingStatus.Update();
							loadingStatus.Refresh();
							if (prStatus != null)
								prStatus.Text = message;
						}

					}

				}



			}
			catch
			{

			}

		}

		/// <summary>
		/// Returns the fixed GetString1196 name unless the object table yields a better one. The
		/// first pass records the parent id from the last row with one key value and collects the
		/// rows with a second key value. The second pass takes the name from the last collected row
		/// whose parent column equals that id. Two passes are needed because the parent row can
		/// come after its children in table order.
		/// </summary>
		public string get20032007AttachmentTableName()
		{


			string attachment_table_name = StringTable.GetString1196();

			var tableinfo = this.GetTableInfo(StringTable.GetString1197(), StringTable.GetString1());
			if (tableinfo != null)
			{
				var columnlist = TableColumnList(tableinfo.Table_Name, DatabaseHeaderInfo.MYOBJECT_COLUMNS.Split(','));
				if (columnlist != null)
				{
					var smesedbdata = this.ExtractMailBoxTableData(tableinfo.Table_Name, columnlist, false, StringTable.GetString1(), StringTable.GetString1());
					if (smesedbdata != null)
					{
						List<Esedb_Data_Rows> Esedb_Data_Rows_list_updated = new List<Esedb_Data_Rows>();
						string parentid = StringTable.GetString1();
						foreach (var esedbdata in smesedbdata)
						{
							var rows = esedbdata.Rows;
							if (rows != null)
							{
								string id = this.GetColumnValue(StringTable.GetString1141(), rows);
								string key = this.GetColumnValue(StringTable.GetString1198(), rows);
								// If several rows carry this key, the last one wins, because
								// parentid is overwritten each time.
								if (key == StringTable.GetString1199())
								{
									parentid = this.GetColumnValue(StringTable.GetString1200(), rows);
								}
								if (key == StringTable.GetString1201())
								{
									Esedb_Data_Rows_list_updated.Add(esedbdata);
								}
							}
						}
						foreach (var esedbdata in Esedb_Data_Rows_list_updated)
						{
							var rows = esedbdata.Rows;
							if (rows != null)
							{

								string recordparentid = this.GetColumnValue(StringTable.GetString1200(), rows);
								// With no parent row found, parentid keeps its GetString1 start
								// value, so only children whose parent column reads the same way
								// can match.
								if (recordparentid == parentid)
								{
									attachment_table_name = this.GetColumnValue(StringTable.GetString1141(), rows);
								}
							}
						}
					}

				}
			}

			return attachment_table_name;
		}
		/// <summary>
		/// Takes the name of the first mailbox whose id matches. For one database_type, a name
		/// equal to the GetString1 value is replaced by a fixed fallback.
		/// </summary>
		public string Get_mailbox_name(string mailbox_id)
		{
			string mail_box_name = StringTable.GetString1();
			if (MailBoxList != null)
			{
				foreach (Mailbox mbox in MailBoxList)
				{
					if (mbox.mailbox_id == mailbox_id)
					{
						mail_box_name = mbox.mailbox_name;
						break;
					}
				}
			}

			if (database_type == StringTable.GetString806())
			{
				if (mail_box_name == StringTable.GetString1())
					mail_box_name = StringTable.GetString1202();
			}
			return mail_box_name;

		}

		/// <summary>
		/// Returns null when MailBoxFolderList is null. Otherwise it returns a list, empty when no
		/// folder has this mailbox_id.
		/// </summary>
		List<MailboxFolder> GetMailboxFolders(string mailbox_id)
		{

			List<MailboxFolder> rfolderlist = null;
			if (MailBoxFolderList != null)
			{
				rfolderlist = new List<MailboxFolder>();
				foreach (MailboxFolder folder in MailBoxFolderList)
				{
					if (folder.mailbox_id == mailbox_id)
					{
						rfolderlist.Add(folder);
					}

				}
			}

			return rfolderlist;
		}

		/// <summary>
		/// Collects the folders whose parent_folder_id equals the given id. It also collects
		/// folders whose mailbox_id equals it and whose parent id is the fixed GetString1203 value,
		/// so passing a mailbox id yields that mailbox's folders at the first level. A null input
		/// list returns null.
		/// </summary>
		List<MailboxFolder> FilterFoldersByParent(List<MailboxFolder> folderlist, string folder_parent_id)
		{

			List<MailboxFolder> rfolderlist = null;
			if (folderlist != null)
			{
				rfolderlist = new List<MailboxFolder>();
				foreach (MailboxFolder folder in folderlist)
				{
					if (folder.parent_folder_id == folder_parent_id)
					{
						rfolderlist.Add(folder);
					}

					if (folder.mailbox_id == folder_parent_id && folder.parent_folder_id == StringTable.GetString1203())
					{
						rfolderlist.Add(folder);
					}
				}
			}

			return rfolderlist;
		}
		/// <summary>
		/// Builds the tree depth-first. Each child folder gets a node, and the method then recurses
		/// into that folder's id. A folder with no children whose name equals one of two fixed
		/// names gets no node, and its folder_node stays unchanged. The parent links must not form
		/// a cycle, or the recursion never ends.
		/// </summary>
		void AddFolderNodes(TreeNode RootNade, string folder_parent_id, List<MailboxFolder> folderlist)
		{


			var subfolders = FilterFoldersByParent(folderlist, folder_parent_id);
			if (subfolders != null)
			{
				if (subfolders.Count > 0)
				{
					foreach (var folder in subfolders)
					{
						AppendLog(StringTable.GetString1204() + folder.folder_name);
						if (treeView1.InvokeRequired)
						{
							// The whole node step, recursion included, runs inside Invoke on the
							// UI thread. There InvokeRequired is false, so deeper levels take the
							// direct branch.
							treeView1.Invoke((MethodInvoker)delegate ()
							{
								try
								{
									// Every folder rescans the whole list to count its children,
									// so the work grows with the square of the folder count.
									int subfolder_count = FilterFoldersByParent(folderlist, folder.folder_id).Count;

									if (subfolder_count != 0 || (folder.folder_name != StringTable.GetString1205() && folder.folder_name != StringTable.GetString1206()))
									{
										int imageindex = GetFolderIconIndex(folder.folder_class, folder.folder_name);
										// The node key is the folder name, and the same image
										// index is used for both the normal and the selected
										// state.
										var node = RootNade.Nodes.Add(folder.folder_name, folder.folder_name, imageindex, imageindex);
										folder.folder_node = node;
										AddFolderNodes(node, folder.folder_id, folderlist);
									}
								}
								catch
								{

								}
							});
						}
						else
						{

							try
							{
								int subfolder_count = FilterFoldersByParent(folderlist, folder.folder_id).Count;

								if (subfolder_count != 0 || (folder.folder_name != StringTable.GetString1205() && folder.folder_name != StringTable.GetString1206()))
								{
									int imageindex = GetFolderIconIndex(folder.folder_class, folder.folder_name);
									var node = RootNade.Nodes.Add(folder.folder_name, folder.folder_name, imageindex, imageindex);
									folder.folder_node = node;
									AddFolderNodes(node, folder.folder_id, folderlist);
								}
							}
							catch
							{

							}
						}

					}


				}
			}

		}

		/// <summary>
		/// The checks run in order and the first match wins, so a folder matching several groups
		/// gets the earliest one. Class and name are lowercased before comparing, so a table string
		/// containing an uppercase letter can never match. A null folder_class throws, and in
		/// AddFolderNodes that is caught and the folder gets no node.
		/// </summary>
		int GetFolderIconIndex(string folder_class, string folder_name)
		{
			int image_index = 0;


			if (folder_class.ToLower() == StringTable.GetString1207() || folder_class.ToLower() == StringTable.GetString205() || folder_class.ToLower().Contains(StringTable.GetString205()) || folder_name.ToLower().Contains(StringTable.GetString205()))
			{
				image_index = 4;
			}
			else if (folder_class.ToLower() == StringTable.GetString1208() || folder_class.ToLower() == StringTable.GetString1209() || folder_class.ToLower().Contains(StringTable.GetString1209()) || folder_name.ToLower().Contains(StringTable.GetString193()))
			{
				image_index = 3;
			}
			else if (folder_class.ToLower() == StringTable.GetString1210() || folder_class.ToLower() == StringTable.GetString1211() || folder_name.ToLower().Contains(StringTable.GetString1212()))
			{
				image_index = 9;
			}
			else if (folder_class.ToLower() == StringTable.GetString1213() || folder_class.ToLower() == StringTable.GetString199() || folder_class.ToLower().Contains(StringTable.GetString199()) || folder_name.ToLower().Contains(StringTable.GetString1214()))
			{
				image_index = 13;
			}
			else if (folder_class.ToLower() == StringTable.GetString1215() || folder_class.ToLower() == StringTable.GetString196() || folder_class.ToLower().Contains(StringTable.GetString196()) || folder_name.ToLower().Contains(StringTable.GetString196()))
			{
				image_index = 7;
			}
			else if (folder_name.ToLower().Contains(StringTable.GetString1216()) || folder_name.ToLower().Contains(StringTable.GetString1217()))
			{
				image_index = 5;
			}
			else if (folder_name.ToLower().Contains(StringTable.GetString1218()) || folder_name.ToLower().Contains(StringTable.GetString1219()))
			{
				image_index = 12;
			}
			else if (folder_name.ToLower().Contains(StringTable.GetString1220()))
			{
				image_index = 8;
			}
			else if (folder_name.ToLower().Contains(StringTable.GetText735()))
			{
				image_index = 2;
			}
			else
			{
				image_index = 0;
			}

			return image_index;
		}
		/// <summary>
		/// Builds MailBoxFolderList from the folder table only while it is null, so later calls
		/// reuse the cached list. Every folder gets the same fixed mailbox_id and uses it as its
		/// table_name. After that, each mailbox gets a root node, its folders are attached, and the
		/// tree is expanded.
		/// </summary>
		public void Load_ESEDB_2013_2016_2016_PublicFolderInformation(TreeNode RootNode)
		{

			if (MailBoxFolderList == null)
			{
				// The list is created before the lookups. If the table or columns are missing, it
				// stays empty and later calls do not retry.
				MailBoxFolderList = new List<MailboxFolder>();
				var tableinfo = this.GetTableInfo(StringTable.GetString1221(), StringTable.GetString1());

				if (tableinfo != null)
				{

					var columnlist = TableColumnList(tableinfo.Table_Name, DatabaseHeaderInfo.FOLDER_2013_2016_2019_COLUMN.Split(','));

					if (columnlist != null)
					{
						var smesedbdata = this.ExtractMailBoxTableData(tableinfo.Table_Name, columnlist, false, StringTable.GetString1(), StringTable.GetString1());
						if (smesedbdata != null)
						{
							foreach (var esedbdata in smesedbdata)
							{

								var mfolder = new MailboxFolder();

								var rows = esedbdata.Rows;
								if (rows != null)
								{
									string folder_id = this.GetColumnValue(StringTable.GetString1222(), rows);
									string parent_folder_id = this.GetColumnValue(StringTable.GetString1223(), rows);
									string mailbox_id = StringTable.GetString1224();
									string folder_name = this.GetColumnValue(StringTable.GetString244(), rows);
									string folder_class = this.GetColumnValue(StringTable.GetString1225(), rows);
									string message_count = this.GetColumnValue(StringTable.GetString1226(), rows);
									string mailbox_name = Get_mailbox_name(mailbox_id);


									// The folder name has several fixed substrings removed and
									// then goes through ReplaceInvalidChars, in that order, before
									// it is used as the node text.
									folder_name = folder_name.Replace(StringTable.GetString1227(), StringTable.GetString1());
									folder_name = folder_name.Replace(StringTable.GetString225(), StringTable.GetString1());
									folder_name = folder_name.Replace(StringTable.GetText381(), StringTable.GetString1());
									folder_name = folder_name.Replace(StringTable.GetString364(), StringTable.GetString1());
									folder_name = folder_name.Replace(StringTable.GetString60(), StringTable.GetString1());
									folder_name = folder_name.Replace(StringTable.GetString59(), StringTable.GetString1());

									folder_name = folder_name.Replace(StringTable.GetString1134(), StringTable.GetString1());
									folder_name = folder_name.Replace(StringTable.GetString1228(), StringTable.GetString1());
									folder_name = folder_name.Replace(StringTable.GetString1229(), StringTable.GetString1());
									folder_name = ReplaceInvalidChars(folder_name);
									mfolder.folder_id = folder_id;
									mfolder.parent_folder_id = parent_folder_id;
									mfolder.folder_name = folder_name;
									mfolder.mailbox_id = mailbox_id;
									mfolder.mailbox_name = mailbox_name;
									mfolder.folder_class = folder_class;
									mfolder.message_count = message_count;
									mfolder.table_name = mailbox_id;
									MailBoxFolderList.Add(mfolder);
								}

							}
						}
					}
				}
			}

			// Runs on every call, including calls that reuse a cached list, so AddMailbox sees
			// each folder again each time.
			foreach (MailboxFolder mf in MailBoxFolderList)
			{
				AddMailbox(mf.mailbox_id, mf.parent_folder_id, mf.folder_name);
			}



			if (MailBoxList != null)
			{
				foreach (var mb in MailBoxList)
				{
					var mb_id = mb.mailbox_id;
					AppendLog(StringTable.GetString1230() + mb.mailbox_name);
					if (treeView1.InvokeRequired)
					{
						treeView1.Invoke((MethodInvoker)delegate ()
						{
							try
							{
								// Reusing an existing root node keeps repeated calls from adding a
								// second top-level node for the same mailbox.
								if (mb.RootMailBoxNode == null)
								{
									mb.RootMailBoxNode = RootNode.Nodes.Add(mb.mailbox_name);
								}
							}
							catch
							{

							}
						});
					}
					else
					{
						try
						{
							if (mb.RootMailBoxNode == null)
							{
								mb.RootMailBoxNode = RootNode.Nodes.Add(mb.mailbox_name);
							}
						}
						catch
						{

						}
					}
					// MailBoxFolderList is non-null by this point, so folderlist is a list and may
					// be empty.
					var folderlist = GetMailboxFolders(mb_id);
					mb.FolderList = folderlist;
					AddFolderNodes(folderlist, mb.RootMailBoxNode, mb_id);
					if (treeView1.InvokeRequired)
					{
						treeView1.Invoke((MethodInvoker)delegate ()
						{
							try
							{
								// If the root node was never created, ExpandAll throws a
								// NullReferenceException, which is caught.
								mb.RootMailBoxNode.ExpandAll();
							}
							catch
							{

							}
						});
					}
					else
					{
						try
						{
							mb.RootMailBoxNode.ExpandAll();
						}
						catch
						{

						}
					}
				}
			}

		}


	}
}
