/*
 * Moves items held in Aspose.Email MAPI objects into an Exchange mailbox through the EWS managed
 * API, and handles the connecting, mailbox discovery and folder lookup that come first. A
 * connection test builds the shared exchangeService and sets connected. _get_mailbox_list then
 * fills MailBoxList, checkMailBoxFolder confirms that a mailbox can be reached, and
 * _set_root_folder binds RootFolder and the contacts, calendar and tasks folders for
 * currentmailbox. GetOrCreateFolder walks a separated path under RootFolder and creates any
 * missing levels, and each Import method builds one EWS item from a MAPI object and saves it into
 * a given folder id. The Import methods do nothing while connected is false, and folder lookup
 * does nothing while errormessage holds text, so callers have to run these steps in that order.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;
using Resources;

using Folder = Microsoft.Exchange.WebServices.Data.Folder;
using FolderId = Microsoft.Exchange.WebServices.Data.FolderId;
using MapiAttachment = Aspose.Email.Mapi.MapiAttachment;
using MapiCalendar = Aspose.Email.Mapi.MapiCalendar;
using MapiContact = Aspose.Email.Mapi.MapiContact;
using MapiMessage = Aspose.Email.Mapi.MapiMessage;
using MapiMessageFlags = Aspose.Email.Mapi.MapiMessageFlags;
using MapiPropertyType = Microsoft.Exchange.WebServices.Data.MapiPropertyType;
using MapiTask = Aspose.Email.Mapi.MapiTask;
using PhysicalAddressEntry = Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry;
using SaveOptions = Aspose.Email.SaveOptions;
using Task = Microsoft.Exchange.WebServices.Data.Task;

#endregion

namespace VelmeVio
{
    /// <summary>
    /// Keeps all session state in public settable properties rather than passing it between calls,
    /// so what each method sees depends on which methods ran before it. For example, the folder
    /// fields only mean something after _set_root_folder has succeeded.
    /// </summary>
    public class EWSMapiCls
    {
        /// <summary>
        /// The EWS client that every method uses. Each connection test whose auth_type check passes
        /// replaces it with a new instance, even if its probe then fails. checkMailBoxFolder may
        /// leave an ImpersonatedUserId on it, and that user then applies to every later call.
        /// </summary>
        public ExchangeService exchangeService { get; set; }
        /// <summary>
        /// A basic connection test sets this only after its probe succeeds. _get_mailbox_list adds
        /// it to MailBoxList when the list holds at most one entry.
        /// </summary>
        public string default_user_name { get; set; }
        /// <summary>
        /// _get_mailbox_list writes StringTable.GetString219() here when MailBoxList ends up with
        /// more than one entry, and StringTable.GetString220() otherwise.
        /// </summary>
        public string user_type { get; set; }
        /// <summary>
        /// Directory for the EML files that ImportMailItems writes. If it is null at the first
        /// import it is set to the system temp path, and that value is kept.
        /// </summary>
        public string tempPath { get; set; }
        /// <summary>
        /// Must be set before a connection test is called. The two basic tests act only when it
        /// equals StringTable.GetString189(), the MFA test only when it equals
        /// StringTable.GetString216(), and otherwise they return false. checkMailBoxFolder and
        /// _set_root_folder also branch on it.
        /// </summary>
        public string auth_type { get; set; }
        /// <summary>
        /// _get_mailbox_list creates this on first use and only ever appends to it. Entries from
        /// earlier calls therefore stay and count toward its more-than-one test.
        /// </summary>
        public List<string> MailBoxList { get; set; }
        /// <summary>
        /// Gate for every Import method: while it is false they return without doing anything. Each
        /// connection test clears it before probing, so a probe that throws leaves it false.
        /// </summary>
        public bool connected { get; set; }
        /// <summary>
        /// _get_mailbox_list sets this to StringTable.GetString1() when it starts and to the
        /// exception text when it fails. mailbox_create_folder walks or creates folders only while
        /// it is null or empty.
        /// </summary>
        public string errormessage { get; set; }
        public Folder CurrentFolder { get; set; }
        /// <summary>
        /// Bound by _set_root_folder. Together with RootFolderId it is where mailbox_create_folder
        /// starts walking a path, and what that method returns when the path has no usable
        /// segments.
        /// </summary>
        public Folder RootFolder { get; set; }
        public FolderId RootFolderId { get; set; }
        /// <summary>
        /// Bound by _set_root_folder, together with the calendar and tasks folders below.
        /// mailbox_create_folder returns one of these three directly when a path segment names the
        /// matching special folder.
        /// </summary>
        public Folder ContactCurrentFolder { get; set; }
        public Folder CalendarCurrentFolder { get; set; }
        public Folder TaskCurrentFolder { get; set; }
        /// <summary>
        /// The mailbox that _set_root_folder binds into. When it is null or empty, the well-known
        /// folders are bound in whatever mailbox exchangeService addresses by default.
        /// </summary>
        public string currentmailbox { get; set; }

        #region mailbox function

        /// <summary>
        /// 根据账号获取邮箱文件夹
        /// </summary>
        /// <param name="usermailbox"></param>
        /// <returns></returns>
        public bool checkMailBoxFolder(string usermailbox)
        {
            // Starts false, so both a lookup that throws and one that succeeds but lists no
            // folders end with false.
            var result = false;
            // Only a caught exception replaces this starting text. Whether the box at the end
            // appears depends on whether the final value is null or empty.
            var message = StringTable.GetString1();
            // With no service nothing is tried, and the method returns false without showing
            // anything.
            if (exchangeService != null)
            {
                // When auth_type equals StringTable.GetString189(), only one direct lookup is made
                // and impersonation is never tried.
                if (auth_type == StringTable.GetString189())
                {
                    try
                    {
                        // The FolderId carries usermailbox, so the lookup lists the children of
                        // that mailbox's top folder rather than those of the service's default
                        // mailbox.
                        var folderid = new FolderId(WellKnownFolderName.MsgFolderRoot, usermailbox);
                        // FolderView(int.MaxValue) asks for every child folder in one page. The
                        // method only needs to know that at least one came back.
                        var folderResult = exchangeService.FindFolders(folderid, new FolderView(int.MaxValue));
                        if (folderResult != null && folderResult.Count() > 0)
                        {
                            result = true;
                            return result;
                        }
                    }
                    catch (Exception ex)
                    {
                        message = ex.Message;
                    }
                }
                else
                {
                    // First tries the mailbox with the current credentials and no impersonation.
                    try
                    {
                        var folderid = new FolderId(WellKnownFolderName.MsgFolderRoot, usermailbox);
                        var folderResult = exchangeService.FindFolders(folderid, new FolderView(int.MaxValue));
                        if (folderResult != null && folderResult.Count() > 0)
                        {
                            result = true;
                            return result;
                        }
                    }
                    catch (Exception ex)
                    {
                        message = ex.Message;
                    }
                    // Runs only if the direct lookup threw or found nothing, and retries while
                    // acting as usermailbox through EWS impersonation. The ImpersonatedUserId
                    // stays on exchangeService after the method returns, whether or not the retry
                    // worked.
                    try
                    {
                        exchangeService.ImpersonatedUserId =
                            new ImpersonatedUserId(ConnectingIdType.SmtpAddress, usermailbox);
                        var folderid = new FolderId(WellKnownFolderName.MsgFolderRoot, usermailbox);
                        var folderResult = exchangeService.FindFolders(folderid, new FolderView(int.MaxValue));
                        if (folderResult != null && folderResult.Count() > 0)
                        {
                            result = true;
                            return result;
                        }
                    }
                    catch (Exception ex)
                    {
                        message = ex.Message;
                    }
                }

                // Reached only when no attempt returned true. The box shows the last caught
                // exception's text, because a later attempt's error overwrites an earlier one.
                if (!string.IsNullOrEmpty(message))
                {
                    result = false;
                    MessageBox.Show(message, StringTable.GetString141(), MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
            }

            return result;
        }

        /// <summary>
        /// 根据用户邮箱，获取顶层和其他三个文件夹
        /// </summary>
        /// <returns></returns>
        public bool _set_root_folder()
        {
            // Binds four folders in a fixed order: root, contacts, calendar, tasks. If a bind
            // throws partway, the fields set before it keep their new values and the later fields
            // keep whatever they held before.
            try
            {
                // Each branch makes two attempts. The first failure is swallowed and all binds are
                // retried once from the start; only a failure of the retry reaches the outer
                // handler.
                if (auth_type == StringTable.GetString189())
                {
                    try
                    {
                        // With a target mailbox, every FolderId names that mailbox explicitly, so
                        // the binds resolve there rather than in the service's default mailbox.
                        if (!string.IsNullOrEmpty(currentmailbox))
                        {
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot, currentmailbox);
                            RootFolder = Folder.Bind(exchangeService, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Contacts, currentmailbox));
                            CalendarCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Calendar, currentmailbox));
                            TaskCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Tasks, currentmailbox));
                        }
                        else
                        {
                            // Without a target mailbox, the well-known names resolve against the
                            // mailbox exchangeService addresses by default. Impersonation left
                            // behind by checkMailBoxFolder may have changed which mailbox that is.
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot);
                            RootFolder = Folder.Bind(exchangeService, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exchangeService, WellKnownFolderName.Contacts);
                            CalendarCurrentFolder = Folder.Bind(exchangeService, WellKnownFolderName.Calendar);
                            TaskCurrentFolder = Folder.Bind(exchangeService, WellKnownFolderName.Tasks);
                        }

                        return true;
                    }
                    catch
                    {
                    }

                    // The second attempt repeats all four binds from scratch, because any one of
                    // them may have been the one that failed.
                    try
                    {
                        if (!string.IsNullOrEmpty(currentmailbox))
                        {
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot, currentmailbox);
                            RootFolder = Folder.Bind(exchangeService, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Contacts, currentmailbox));
                            CalendarCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Calendar, currentmailbox));
                            TaskCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Tasks, currentmailbox));
                        }
                        else
                        {
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot);
                            RootFolder = Folder.Bind(exchangeService, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Contacts, currentmailbox));
                            CalendarCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Calendar, currentmailbox));
                            TaskCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Tasks, currentmailbox));
                        }

                        return true;
                    }
                    catch
                    {
                        // The outer handler shows why the second attempt failed and returns false.
                        throw;
                    }
                }
                else
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(currentmailbox))
                        {
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot, currentmailbox);
                            RootFolder = Folder.Bind(exchangeService, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Contacts, currentmailbox));
                            CalendarCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Calendar, currentmailbox));
                            TaskCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Tasks, currentmailbox));
                        }
                        else
                        {
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot);
                            RootFolder = Folder.Bind(exchangeService, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exchangeService, WellKnownFolderName.Contacts);
                            CalendarCurrentFolder = Folder.Bind(exchangeService, WellKnownFolderName.Calendar);
                            TaskCurrentFolder = Folder.Bind(exchangeService, WellKnownFolderName.Tasks);
                        }

                        return true;
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (!string.IsNullOrEmpty(currentmailbox))
                        {
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot, currentmailbox);
                            RootFolder = Folder.Bind(exchangeService, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Contacts, currentmailbox));
                            CalendarCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Calendar, currentmailbox));
                            TaskCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Tasks, currentmailbox));
                        }
                        else
                        {
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot);
                            RootFolder = Folder.Bind(exchangeService, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Contacts, currentmailbox));
                            CalendarCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Calendar, currentmailbox));
                            TaskCurrentFolder = Folder.Bind(exchangeService,
                                new FolderId(WellKnownFolderName.Tasks, currentmailbox));
                        }

                        return true;
                    }
                    catch
                    {
                        // The outer handler shows why the second attempt failed and returns false.
                        throw;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure of a second attempt ends here. The user sees a box with the
                // StringTable.GetString190() prefix followed by the error text, and the caller
                // gets false.
                MessageBox.Show(StringTable.GetString190() + e.Message,
                    StringTable.GetString191(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }


        /// <summary>
        /// 根据字符串生成文件夹FOLDERID
        /// </summary>
        /// <param name="folderpath"></param>
        /// <param name="folderType"></param>
        /// <returns></returns>
        private Folder mailbox_create_folder(string folderpath, string folderType)
        {
            try
            {
                // Splits on either of two separator strings. StringSplitOptions.None keeps empty
                // segments, which the loop below skips, so leading, trailing or doubled separators
                // add no folder level.
                var pathSegments = folderpath.Split(new[] { StringTable.GetString59(), StringTable.GetString60() },
                    StringSplitOptions.None);
                // Normalizes folderType so that each pair of accepted spellings maps to one folder
                // class string; any other value passes through unchanged. The second value of
                // three of these pairs is also what the special-folder checks below compare
                // segments against.
                if (folderType == StringTable.GetString192() || folderType == StringTable.GetString193())
                    folderType = StringTable.GetString194();
                else if (folderType == StringTable.GetString195() || folderType == StringTable.GetString196())
                    folderType = StringTable.GetString197();
                else if (folderType == StringTable.GetString198() || folderType == StringTable.GetString199())
                    folderType = StringTable.GetString200();
                else if (folderType == StringTable.GetString201() || folderType == StringTable.GetString202())
                    folderType = StringTable.GetString203();
                else if (folderType == StringTable.GetString204() || folderType == StringTable.GetString205())
                    folderType = StringTable.GetString206();
                // Walking starts at the folder bound by _set_root_folder. If that method never
                // ran, both values are null.
                var parentFolder = RootFolder;
                var folderId = RootFolderId;
                // While errormessage holds text, nothing is looked up or created and RootFolder is
                // returned as it is.
                if (string.IsNullOrEmpty(errormessage))
                {
                    // Paths naming these special folders go straight to the folders bound in
                    // _set_root_folder instead of being created under the root. A segment must be
                    // the name, ignoring case; one that only contains it is an ordinary folder.
                    if (pathSegments.Any(split => split.ToLower() == StringTable.GetString205()))
                        return ContactCurrentFolder;
                    // The checks run in the order contacts, calendar, tasks. A path with segments
                    // matching both the contacts and calendar names therefore returns
                    // ContactCurrentFolder, and in every such case the other segments are ignored.
                    if (pathSegments.Any(split => split.ToLower() == StringTable.GetString193()))
                        return CalendarCurrentFolder;
                    if (pathSegments.Any(split => split.ToLower() == StringTable.GetString199()))
                        return TaskCurrentFolder;
                    // For each non-empty segment, lists the current folder's children and either
                    // descends into a match or creates the folder. Example: with segments A and B,
                    // where only A exists, A is found under the root, B is created under A, and B
                    // is returned. When exchangeService is null every segment is skipped and
                    // RootFolder is the result.
                    foreach (var split in pathSegments)
                        if (!string.IsNullOrEmpty(split) && exchangeService != null)
                            try
                            {
                                // The lookup repeats for every segment because each step's parent
                                // is the folder found or created by the step before it.
                                var folderResult = exchangeService.FindFolders(folderId, new FolderView(int.MaxValue));
                                var exits = false;
                                // The loop does not stop at the first match, so with several
                                // same-named children the last one listed becomes the parent. The
                                // comparison is case-sensitive, so a difference in case leads to a
                                // new folder being created.
                                foreach (var folder in folderResult)
                                    if (folder.DisplayName == split)
                                    {
                                        exits = true;
                                        parentFolder = folder;
                                        folderId = folder.Id;
                                    }


                                if (!exits)
                                {
                                    // When folderType equals StringTable.GetString1(), a class is
                                    // inferred from the name of the first segment that has to be
                                    // created, and unknown names get StringTable.GetString208().
                                    // Because folderType is overwritten, deeper segments created
                                    // later reuse that same class.
                                    if (folderType == StringTable.GetString1())
                                    {
                                        if (split == StringTable.GetString207())
                                            folderType = StringTable.GetString208();
                                        else if (split == StringTable.GetString209())
                                            folderType = StringTable.GetString206();
                                        else if (split == StringTable.GetString210())
                                            folderType = StringTable.GetString194();
                                        else if (split == StringTable.GetString211())
                                            folderType = StringTable.GetString197();
                                        else if (split == StringTable.GetString201())
                                            folderType = StringTable.GetString203();
                                        else if (split == StringTable.GetString212())
                                            folderType = StringTable.GetString200();
                                        else
                                            folderType = StringTable.GetString208();
                                    }

                                    // FolderClass tells Exchange which kind of items the new
                                    // folder holds.
                                    var newFolder = new Folder(exchangeService)
                                    {
                                        DisplayName = split,
                                        FolderClass = folderType
                                    };
                                    // Save creates the folder on the server under the current
                                    // parent. Its Id exists only after this call, which is why the
                                    // next lines can use it.
                                    newFolder.Save(folderId);
                                    // The new folder becomes the parent for the next segment, so
                                    // every missing level of the path is created in turn.
                                    parentFolder = newFolder;
                                    folderId = newFolder.Id;
                                }
                            }
                            catch (Exception E)
                            {
                                Console.WriteLine(E.Message);
                                // A segment that cannot be found or made leaves no parent for the
                                // deeper ones, so the path fails as a whole.
                                return null;
                            }
                }

                // This is RootFolder when no segment was processed, and otherwise the folder for
                // the last segment.
                return parentFolder;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Returns null when splitting or normalizing throws, for example when folderpath
                // is null, as it does when a segment fails above. Callers have to handle a null
                // folder.
                return null;
            }
        }

        /// <summary>
        /// Public entry point for folder lookup. It passes on mailbox_create_folder's result, null
        /// included, and binds the Inbox of the service's default mailbox only if an exception
        /// escapes that call.
        /// </summary>
        public Folder GetOrCreateFolder(string folderpath, string folderType)
        {
            try
            {
                return mailbox_create_folder(folderpath, folderType);
            }
            catch (Exception)
            {
                return Folder.Bind(exchangeService, WellKnownFolderName.Inbox);
            }
        }
        #endregion

        #region login function

        /// <summary>
        /// 基本认证连接测试 Basic 认证方式
        /// </summary>
        /// <param name="_username"></param>
        /// <param name="_password"></param>
        /// <returns></returns>
        public bool _basic_office365_connection_test(string _username, string _password)
        {
            try
            {
                // connected is cleared before anything else, so a probe that throws leaves it
                // false. The exception goes back to the caller instead of being turned into false.
                connected = false;
                if (auth_type == StringTable.GetString189())
                {
                    // Builds a fresh service with the given user name and password against the
                    // fixed URL from StringTable.GetString213(). It then proves the connection by
                    // listing the root folder's children and discards the listing.
                    exchangeService = new ExchangeService();
                    exchangeService.UseDefaultCredentials = false;
                    exchangeService.Credentials = new WebCredentials(_username, _password);
                    exchangeService.Url = new Uri(StringTable.GetString213());
                    var view = new FolderView(int.MaxValue);
                    // Any exception from this call propagates, so reaching the next line means the
                    // server answered using these credentials.
                    exchangeService.FindFolders(WellKnownFolderName.MsgFolderRoot, view);
                    // Set only after the probe has returned, so a failed login leaves
                    // default_user_name unchanged.
                    default_user_name = _username;
                    connected = true;
                }

                return connected;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 基本认证Exchange连接测试
        /// </summary>
        /// <param name="_username"></param>
        /// <param name="_password"></param>
        /// <returns></returns>
        public bool _basic_exchange_connection_test(string _username, string _password, string domain_name)
        {
            try
            {
                connected = false;
                if (auth_type == StringTable.GetString189())
                {
                    exchangeService = new ExchangeService();
                    exchangeService.UseDefaultCredentials = false;
                    exchangeService.Credentials = new WebCredentials(_username, _password);
                    // The service URL is built by placing domain_name between
                    // StringTable.GetString214() and StringTable.GetString215(). The remaining
                    // steps match _basic_office365_connection_test.
                    exchangeService.Url = new Uri(StringTable.GetString214() + domain_name + StringTable.GetString215());
                    var view = new FolderView(int.MaxValue);
                    exchangeService.FindFolders(WellKnownFolderName.MsgFolderRoot, view);
                    default_user_name = _username;
                    connected = true;
                }

                return connected;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// MFA多因素认证连接测试
        /// </summary>
        /// <param name="authResult"></param>
        /// <returns></returns>
        public bool _mfa_connection_test(AuthenticationResult authResult)
        {
            try
            {
                connected = false;
                if (auth_type == StringTable.GetString216())
                {
                    // A null token result fails the test quietly with false instead of throwing.
                    if (authResult == null) return false;
// Use the access token from the authentication result to call EWS by using OAuth Credentials, 
// and impersonate the authenticated user.
                    exchangeService = new ExchangeService();
                    // Uses the same fixed URL as _basic_office365_connection_test, but with the
                    // access token as OAuth credentials in place of a password.
                    exchangeService.Url = new Uri(StringTable.GetString213());
                    exchangeService.Credentials = new OAuthCredentials(authResult.AccessToken);
// Make an EWS call as the impersonated user.
                    exchangeService.HttpHeaders.Add(StringTable.GetString217(), authResult.Account.Username);
                    // Set before the probe, unlike in the basic tests, so the account name is
                    // recorded even when the probe throws. The header added above carries the same
                    // name on every request.
                    default_user_name = authResult.Account.Username;
                    var view = new FolderView(int.MaxValue);
                    exchangeService.FindFolders(WellKnownFolderName.MsgFolderRoot, view);
                    connected = true;
                }

                return connected;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        #region mailbox function

        /// <summary>
        /// 获取邮箱列表
        /// </summary>
        public void _get_mailbox_list()
        {
            // Without a service the method does nothing, and errormessage keeps its previous
            // value.
            if (exchangeService != null)
                try
                {
                    // Reset at the start, so an earlier failure stops blocking
                    // mailbox_create_folder once this call succeeds.
                    errormessage = StringTable.GetString1();
                    if (MailBoxList == null) MailBoxList = new List<string>();
                    var namePropertySet = new PropertySet(BasePropertySet.FirstClassProperties);
                    // Resolves the name StringTable.GetString218() in the directory only, with
                    // contact details requested. An exception here is stored in errormessage
                    // rather than thrown.
                    var nameResolutionCollection =
                        exchangeService.ResolveName(StringTable.GetString218(), ResolveNameSearchLocation.DirectoryOnly,
                            true, namePropertySet);
                    // Only resolutions whose contact has a non-null alias add their mailbox
                    // address.
                    foreach (var nameResolution in nameResolutionCollection)
                        if (nameResolution.Contact.Alias != null)
                        {
                            populate_mailbox(nameResolution.Mailbox.Address);
                        }

                    // Counts the whole list, including entries left from earlier calls. If the
                    // directory gave x and default_user_name is y, the count is 1 at this check,
                    // user_type gets StringTable.GetString220(), and the list then becomes {x, y}.
                    if (MailBoxList.Count() > 1)
                        user_type = StringTable.GetString219();
                    else
                    {
                        user_type = StringTable.GetString220();
                        populate_mailbox(default_user_name);
                    }
                }
                catch (Exception ex)
                {
                    // After a failure, MailBoxList keeps whatever was added before the throw, and
                    // user_type keeps its old value.
                    errormessage = ex.Message;
                }
        }

        /// <summary>
        /// Appends mailboxaddress only if no entry equals it under ordinal, case-sensitive
        /// comparison, so addresses that differ only in case are both added. MailBoxList must be
        /// non-null; _get_mailbox_list creates it before calling this.
        /// </summary>
        private void populate_mailbox(string mailboxaddress)
        {
            var exist = false;
            foreach (var listed in MailBoxList)
                if (listed == mailboxaddress)
                {
                    exist = true;
                    break;
                }

            if (!exist) MailBoxList.Add(mailboxaddress);
        }

        #endregion

        #region item function

        /// <summary>
        /// This method creates a random file name
        /// </summary>
        /// <returns></returns>
        public string GetRandomFileName()
        {
            // Folds the 16 GUID bytes into one 32-bit value by XOR-ing its four 4-byte words, then
            // formats that value with StringTable.GetString0(). Example: words 1, 2, 4 and 8 give
            // 1^2^4^8 = 15. The result has no extension, so callers append one.
            var guidBytes = Guid.NewGuid().ToByteArray();
            var ui32 = BitConverter.ToUInt32(guidBytes, 0) ^ BitConverter.ToUInt32(guidBytes, 4) ^
                       BitConverter.ToUInt32(guidBytes, 8) ^ BitConverter.ToUInt32(guidBytes, 12);
            return ui32.ToString(StringTable.GetString0());
        }

        /// <summary>
        /// 把两个字符串拼接成地址
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="subPath"></param>
        /// <returns></returns>
        private string mailbox_add_name_to_path(string srcPath, string subPath)
        {
            // Appends each backslash-separated part of subPath to srcPath with Path.Combine,
            // skipping empty parts. For example, C:\Temp and a\\b give C:\Temp\a\b. A null subPath
            // makes Split throw, the catch swallows it, and srcPath comes back unchanged.
            var result = srcPath;
            try
            {
                var splits = subPath.Split('\\');
                foreach (var split in splits)
                    if (!string.IsNullOrEmpty(split))
                        result = Path.Combine(result, split);
            }
            catch
            {
            }

            return result;
        }


        /// <summary>
        /// Uploads one mail message by saving it as EML to a temp file and sending those bytes as
        /// MIME content. A failure is passed on to the caller.
        /// </summary>
        public void ImportMailItems(FolderId folder, MapiMessage message)
        {
            try
            {
                // tempPath is filled once here and reused by later imports.
                if (tempPath == null) tempPath = Path.GetTempPath();
                // When not connected or when there is no service, the method returns without
                // importing anything and without an error.
                if (connected && exchangeService != null)
                {
                    // The file goes under tempPath with a random name from GetRandomFileName plus
                    // the StringTable.GetString221() suffix.
                    var fileName = mailbox_add_name_to_path(tempPath, GetRandomFileName() + StringTable.GetString221());
                    // Aspose's DefaultEml options decide how the MAPI message is serialized, and
                    // so what Exchange rebuilds from the bytes.
                    message.Save(fileName, SaveOptions.DefaultEml);
                    var emailMessage = new EmailMessage(exchangeService);
                    using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        // Read may return fewer bytes than requested, so the loop keeps reading
                        // until the whole length is in the buffer or Read returns 0; in the latter
                        // case the rest of the buffer stays zero. The length is cast to int, so
                        // this assumes a file shorter than int.MaxValue bytes.
                        var fileData = new byte[fileStream.Length];
                        var len = (int)fileStream.Length;
                        var offset = 0;
                        while (len > 0)
                        {
                            var read = fileStream.Read(fileData, offset, len);
                            if (read == 0) break;

                            offset += read;
                            len -= read;
                        }

                        // The charset comes from StringTable.GetString222(). Setting MimeContent
                        // lets Exchange build the item's headers, body and attachments from the
                        // EML rather than from separate properties.
                        emailMessage.MimeContent = new MimeContent(StringTable.GetString222(), fileData);
                        fileStream.Close();
                    }

                    // Sets the integer MAPI property 0x0E07 to 1 and the system-time property
                    // 0x0E06 to the source message's DeliveryTime. Both are set before the save,
                    // so they belong to the item that Save creates.
                    var Definition =
                        new ExtendedPropertyDefinition(0x0E07, MapiPropertyType.Integer);
                    emailMessage.SetExtendedProperty(Definition, 1);
                    emailMessage.SetExtendedProperty(
                        new ExtendedPropertyDefinition(0x0E06, MapiPropertyType.SystemTime),
                        message.DeliveryTime);
                    try
                    {
                        // The temp file is deleted after the save, or before a failed save is
                        // passed on.
                        emailMessage.Save(folder);
                        File.Delete(fileName);
                    }
                    catch (Exception E)
                    {
                        File.Delete(fileName);
                        throw;
                    }

                    emailMessage = null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void ImportContactItems(FolderId folder, MapiContact mapiContact)
        {
            try
            {
                // Like the other imports, this does nothing when not connected.
                if (connected && exchangeService != null)
                {
                    // Each group of fields below has its own try, so a null sub-object or a
                    // rejected value skips only the rest of that group. The contact is still saved
                    // with whatever was set, and only a Save failure reaches the caller.
                    var contact = new Contact(exchangeService);
                    // These three address entries are filled in the address group and attached to
                    // the contact, even when every part is empty.
                    var businessAddress = new PhysicalAddressEntry();
                    var homeAddress = new PhysicalAddressEntry();
                    var otherAddress = new PhysicalAddressEntry();
                    var email1 = new EmailAddress();
                    var email2 = new EmailAddress();
                    var email3 = new EmailAddress();

                    var displayName = mapiContact.NameInfo.DisplayName;
                    if (!string.IsNullOrEmpty(displayName))
                        try
                        {
                            contact.DisplayName = displayName;
                        }
                        catch
                        {
                        }

                    try
                    {
                        // Given, middle and surname are copied even when empty, unlike most other
                        // fields, which are skipped when null or empty.
                        contact.GivenName = mapiContact.NameInfo.GivenName;
                        contact.MiddleName = mapiContact.NameInfo.MiddleName;
                        contact.Surname = mapiContact.NameInfo.Surname;
                    }
                    catch
                    {
                    }


                    try
                    {
                        // This group also holds the personal fields and all three addresses. An
                        // exception on any professional field therefore leaves the contact with no
                        // addresses.
                        var companyName = mapiContact.ProfessionalInfo.CompanyName;
                        if (!string.IsNullOrEmpty(companyName)) contact.CompanyName = companyName;

                        var department = mapiContact.ProfessionalInfo.DepartmentName;
                        if (!string.IsNullOrEmpty(department)) contact.Department = department;

                        var manager = mapiContact.ProfessionalInfo.ManagerName;
                        if (!string.IsNullOrEmpty(manager)) contact.Manager = manager;

                        var officeLocation = mapiContact.ProfessionalInfo.OfficeLocation;
                        if (!string.IsNullOrEmpty(officeLocation)) contact.OfficeLocation = officeLocation;

                        var profession = mapiContact.ProfessionalInfo.Profession;
                        if (!string.IsNullOrEmpty(profession)) contact.Profession = profession;

                        var jobTitle = mapiContact.ProfessionalInfo.Title;
                        if (!string.IsNullOrEmpty(jobTitle)) contact.JobTitle = jobTitle;

                        var assistantName = mapiContact.ProfessionalInfo.Assistant;
                        if (!string.IsNullOrEmpty(assistantName)) contact.AssistantName = assistantName;

                        var businessHomePage = mapiContact.PersonalInfo.BusinessHomePage;
                        if (!string.IsNullOrEmpty(businessHomePage)) contact.BusinessHomePage = businessHomePage;

                        var spouseName = mapiContact.PersonalInfo.SpouseName;
                        if (!string.IsNullOrEmpty(spouseName)) contact.SpouseName = spouseName;

                        // Street is first set from the whole address text and then overwritten by
                        // the Street part when that is non-empty. Address X with Street Y ends as
                        // Street Y, while Address X with an empty Street stays X.
                        var homeAddressText = mapiContact.PhysicalAddresses.HomeAddress.Address;
                        if (!string.IsNullOrEmpty(homeAddressText)) homeAddress.Street = homeAddressText;

                        var homeCity = mapiContact.PhysicalAddresses.HomeAddress.City;
                        if (!string.IsNullOrEmpty(homeCity)) homeAddress.City = homeCity;

                        var homeCountry = mapiContact.PhysicalAddresses.HomeAddress.Country;
                        if (!string.IsNullOrEmpty(homeCountry)) homeAddress.CountryOrRegion = homeCountry;

                        var homeCountryCode = mapiContact.PhysicalAddresses.HomeAddress.CountryCode;
                        // The country code stands in only when there is no country text.
                        if (!string.IsNullOrEmpty(homeCountryCode) && string.IsNullOrEmpty(homeCountry)) homeAddress.CountryOrRegion = homeCountryCode;

                        var homePostalCode = mapiContact.PhysicalAddresses.HomeAddress.PostalCode;
                        if (!string.IsNullOrEmpty(homePostalCode)) homeAddress.PostalCode = homePostalCode;

                        var homeState = mapiContact.PhysicalAddresses.HomeAddress.StateOrProvince;
                        if (!string.IsNullOrEmpty(homeState)) homeAddress.State = homeState;

                        var homeStreet = mapiContact.PhysicalAddresses.HomeAddress.Street;
                        if (!string.IsNullOrEmpty(homeStreet)) homeAddress.Street = homeStreet;

                        var workAddressText = mapiContact.PhysicalAddresses.WorkAddress.Address;
                        if (!string.IsNullOrEmpty(workAddressText)) businessAddress.Street = workAddressText;

                        var workCity = mapiContact.PhysicalAddresses.WorkAddress.City;
                        if (!string.IsNullOrEmpty(workCity)) businessAddress.City = workCity;

                        var workCountry = mapiContact.PhysicalAddresses.WorkAddress.Country;
                        if (!string.IsNullOrEmpty(workCountry)) businessAddress.CountryOrRegion = workCountry;

                        var workPostalCode = mapiContact.PhysicalAddresses.WorkAddress.PostalCode;
                        if (!string.IsNullOrEmpty(workPostalCode)) businessAddress.PostalCode = workPostalCode;

                        var workState = mapiContact.PhysicalAddresses.WorkAddress.StateOrProvince;
                        if (!string.IsNullOrEmpty(workState)) businessAddress.State = workState;

                        var workStreet = mapiContact.PhysicalAddresses.WorkAddress.Street;
                        if (!string.IsNullOrEmpty(workStreet)) businessAddress.Street = workStreet;

                        var otherAddressText = mapiContact.PhysicalAddresses.OtherAddress.Address;
                        if (!string.IsNullOrEmpty(otherAddressText)) otherAddress.Street = otherAddressText;

                        var otherCity = mapiContact.PhysicalAddresses.OtherAddress.City;
                        if (!string.IsNullOrEmpty(otherCity)) otherAddress.City = otherCity;

                        var otherCountry = mapiContact.PhysicalAddresses.OtherAddress.Country;
                        if (!string.IsNullOrEmpty(otherCountry)) otherAddress.CountryOrRegion = otherCountry;

                        var otherPostalCode = mapiContact.PhysicalAddresses.OtherAddress.PostalCode;
                        if (!string.IsNullOrEmpty(otherPostalCode)) otherAddress.PostalCode = otherPostalCode;

                        var otherState = mapiContact.PhysicalAddresses.OtherAddress.StateOrProvince;
                        if (!string.IsNullOrEmpty(otherState)) otherAddress.State = otherState;

                        var otherStreet = mapiContact.PhysicalAddresses.OtherAddress.Street;
                        if (!string.IsNullOrEmpty(otherStreet)) otherAddress.Street = otherStreet;

                        // Stores the entries under the Home, Business and Other keys. These lines
                        // run only if every read above them in this group succeeded.
                        contact.PhysicalAddresses[PhysicalAddressKey.Home] = homeAddress;
                        contact.PhysicalAddresses[PhysicalAddressKey.Business] = businessAddress;
                        contact.PhysicalAddresses[PhysicalAddressKey.Other] = otherAddress;
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Each of the three slots is kept only if both a display name and an
                        // address can be formed for it.
                        var hasEmail1 = false;
                        var hasEmail2 = false;
                        var hasEmail3 = false;
                        var email1Name = mapiContact.ElectronicAddresses.Email1.DisplayName;
                        var email1Address = mapiContact.ElectronicAddresses.Email1.EmailAddress;
                        var email2Name = mapiContact.ElectronicAddresses.Email2.DisplayName;
                        var email2Address = mapiContact.ElectronicAddresses.Email2.EmailAddress;
                        var email3Name = mapiContact.ElectronicAddresses.Email3.DisplayName;
                        var email3Address = mapiContact.ElectronicAddresses.Email3.EmailAddress;
                        // Name and address fill in for each other. An entry with address a@b and
                        // no display name gets the name a@b, and one with a name but no address
                        // uses the name as the address. If both are empty, the slot stays unset.
                        if (string.IsNullOrEmpty(email1Name)) email1Name = email1Address;
                        if (string.IsNullOrEmpty(email1Address)) email1Address = email1Name;
                        if (string.IsNullOrEmpty(email2Name)) email2Name = email2Address;
                        if (string.IsNullOrEmpty(email2Address)) email2Address = email2Name;
                        if (string.IsNullOrEmpty(email3Name)) email3Name = email3Address;
                        if (string.IsNullOrEmpty(email3Address)) email3Address = email3Name;
                        if (!string.IsNullOrEmpty(email1Name) && !string.IsNullOrEmpty(email1Address))
                        {
                            email1.Name = email1Name;
                            email1.Address = email1Address;
                            hasEmail1 = true;
                        }

                        if (!string.IsNullOrEmpty(email2Name) && !string.IsNullOrEmpty(email2Address))
                        {
                            email2.Name = email2Name;
                            email2.Address = email2Address;
                            hasEmail2 = true;
                        }

                        if (!string.IsNullOrEmpty(email3Name) && !string.IsNullOrEmpty(email3Address))
                        {
                            email3.Name = email3Name;
                            email3.Address = email3Address;
                            hasEmail3 = true;
                        }

                        // The slots are set independently, so a contact can end up with
                        // EmailAddress2 but no EmailAddress1.
                        if (hasEmail1) contact.EmailAddresses[EmailAddressKey.EmailAddress1] = email1;
                        if (hasEmail2) contact.EmailAddresses[EmailAddressKey.EmailAddress2] = email2;
                        if (hasEmail3) contact.EmailAddresses[EmailAddressKey.EmailAddress3] = email3;
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Phones, faxes, initials, nickname and body share one try. A throw while
                        // reading any of these skips every later one in the list, the body
                        // included.
                        var assistantPhone = mapiContact.Telephones.AssistantTelephoneNumber;
                        if (!string.IsNullOrEmpty(assistantPhone)) contact.PhoneNumbers[PhoneNumberKey.AssistantPhone] = assistantPhone;

                        var business2Phone = mapiContact.Telephones.Business2TelephoneNumber;
                        if (!string.IsNullOrEmpty(business2Phone)) contact.PhoneNumbers[PhoneNumberKey.BusinessPhone2] = business2Phone;

                        var businessPhone = mapiContact.Telephones.BusinessTelephoneNumber;
                        if (!string.IsNullOrEmpty(businessPhone)) contact.PhoneNumbers[PhoneNumberKey.BusinessPhone] = businessPhone;

                        var callbackPhone = mapiContact.Telephones.CallbackTelephoneNumber;
                        if (!string.IsNullOrEmpty(callbackPhone)) contact.PhoneNumbers[PhoneNumberKey.Callback] = callbackPhone;

                        // Fax numbers come from ElectronicAddresses rather than Telephones, but
                        // they go into the same PhoneNumbers dictionary.
                        var homeFax = mapiContact.ElectronicAddresses.HomeFax.FaxNumber;
                        if (!string.IsNullOrEmpty(homeFax)) contact.PhoneNumbers[PhoneNumberKey.HomeFax] = homeFax;

                        var businessFax = mapiContact.ElectronicAddresses.BusinessFax.FaxNumber;
                        if (!string.IsNullOrEmpty(businessFax)) contact.PhoneNumbers[PhoneNumberKey.BusinessFax] = businessFax;

                        var carPhone = mapiContact.Telephones.CarTelephoneNumber;
                        if (!string.IsNullOrEmpty(carPhone)) contact.PhoneNumbers[PhoneNumberKey.CarPhone] = carPhone;

                        var companyMainPhone = mapiContact.Telephones.CompanyMainTelephoneNumber;
                        if (!string.IsNullOrEmpty(companyMainPhone)) contact.PhoneNumbers[PhoneNumberKey.CompanyMainPhone] = companyMainPhone;

                        var home2Phone = mapiContact.Telephones.Home2TelephoneNumber;
                        if (!string.IsNullOrEmpty(home2Phone)) contact.PhoneNumbers[PhoneNumberKey.HomePhone2] = home2Phone;

                        var homePhone = mapiContact.Telephones.HomeTelephoneNumber;
                        if (!string.IsNullOrEmpty(homePhone)) contact.PhoneNumbers[PhoneNumberKey.HomePhone] = homePhone;

                        var isdnNumber = mapiContact.Telephones.IsdnNumber;
                        if (!string.IsNullOrEmpty(isdnNumber)) contact.PhoneNumbers[PhoneNumberKey.Isdn] = isdnNumber;

                        var mobilePhone = mapiContact.Telephones.MobileTelephoneNumber;
                        if (!string.IsNullOrEmpty(mobilePhone)) contact.PhoneNumbers[PhoneNumberKey.MobilePhone] = mobilePhone;

                        var otherPhone = mapiContact.Telephones.OtherTelephoneNumber;
                        if (!string.IsNullOrEmpty(otherPhone)) contact.PhoneNumbers[PhoneNumberKey.OtherTelephone] = otherPhone;

                        var pagerNumber = mapiContact.Telephones.PagerTelephoneNumber;
                        if (!string.IsNullOrEmpty(pagerNumber)) contact.PhoneNumbers[PhoneNumberKey.Pager] = pagerNumber;

                        var primaryPhone = mapiContact.Telephones.PrimaryTelephoneNumber;
                        if (!string.IsNullOrEmpty(primaryPhone)) contact.PhoneNumbers[PhoneNumberKey.PrimaryPhone] = primaryPhone;

                        var radioPhone = mapiContact.Telephones.RadioTelephoneNumber;
                        if (!string.IsNullOrEmpty(radioPhone)) contact.PhoneNumbers[PhoneNumberKey.RadioPhone] = radioPhone;

                        var telexNumber = mapiContact.Telephones.TelexNumber;
                        if (!string.IsNullOrEmpty(telexNumber)) contact.PhoneNumbers[PhoneNumberKey.Telex] = telexNumber;

                        var ttyTddPhone = mapiContact.Telephones.TtyTddPhoneNumber;
                        if (!string.IsNullOrEmpty(ttyTddPhone)) contact.PhoneNumbers[PhoneNumberKey.TtyTddPhone] = ttyTddPhone;

                        var initials = mapiContact.NameInfo.Initials;
                        if (!string.IsNullOrEmpty(initials)) contact.Initials = initials;

                        var nickname = mapiContact.NameInfo.Nickname;
                        if (!string.IsNullOrEmpty(nickname)) contact.NickName = nickname;

                        var body = mapiContact.Body;
                        if (!string.IsNullOrEmpty(body)) contact.Body = body;
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Save creates the contact in the given folder. This is the only step
                        // whose failure is passed to the caller.
                        contact.Save(folder);
                    }
                    catch (Exception E)
                    {
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 导入日历数据
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="mAppointment"></param>
        public void ImportAppointmentItems(FolderId folder, MapiCalendar mAppointment)
        {
            try
            {
                // Does nothing when not connected or when there is no service.
                if (connected && exchangeService != null)
                {
                    var appointment = new Appointment(exchangeService);

                    // Fields are set in the order body, attachments, start, subject, location,
                    // end, all inside one try. If one throws, the fields after it keep their
                    // defaults, but the appointment is still saved.
                    try
                    {
                        appointment.Body = mAppointment.Body;
                        // Each attachment is added in its own try from its file name and raw
                        // bytes, so one bad attachment is dropped without stopping the others.
                        if (mAppointment.Attachments.Count > 0)
                            foreach (var att in mAppointment.Attachments)
                                try
                                {
                                    appointment.Attachments.AddFileAttachment(att.FileName, att.BinaryData);
                                }
                                catch
                                {
                                }

                        // Start and End are copied as the MAPI object holds them and reach the
                        // server only at Save.
                        appointment.Start = mAppointment.StartDate;
                        appointment.Subject = mAppointment.Subject;
                        appointment.Location = mAppointment.Location;
                        appointment.End = mAppointment.EndDate;
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Save failures are passed to the caller.
                        appointment.Save(folder);
                    }
                    catch (Exception E)
                    {
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void ImportStickyNoteItems(FolderId folder, MapiMessage message)
        {
            try
            {
                if (connected && exchangeService != null)
                {
                    // A plain EmailMessage is used, but its ItemClass is set to
                    // StringTable.GetString223(). That class string, not the EWS type, decides
                    // what kind of item is stored.
                    var stickyNote = new EmailMessage(exchangeService);
                    try
                    {
                        // The body is sent as plain text. If setting any of these three fields
                        // throws, the fields after it are skipped and the note is saved anyway.
                        stickyNote.Body = new MessageBody(BodyType.Text, message.Body);
                        stickyNote.ItemClass = StringTable.GetString223();
                        stickyNote.Subject = message.Subject;
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Save failures are passed to the caller.
                        stickyNote.Save(folder);
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Converts the message to a MAPI task before copying fields. The cast throws for non-task
        /// items, and the outer catch passes that on to the caller, as it does a failed save.
        /// </summary>
        public void ImportActivityItems(ExchangeService service, FolderId folder, MapiMessage message)
        {
            try
            {
                if (connected && exchangeService != null)
                {
                    var task = new Task(exchangeService);
                    var mapiTask = (MapiTask)message.ToMapiMessageItem();
                    try
                    {
                        // Copies body, attachments, start, subject and due date in that order
                        // inside one try. A throw skips the fields after it, but the task is still
                        // saved.
                        task.Body = mapiTask.Body;
                        // Attachments are added one at a time, and each failure is dropped on its
                        // own.
                        if (mapiTask.Attachments.Count > 0)
                            foreach (var att in mapiTask.Attachments)
                                try
                                {
                                    task.Attachments.AddFileAttachment(att.FileName, att.BinaryData);
                                }
                                catch
                                {
                                }

                        // StartDate and DueDate are copied as the MAPI task holds them.
                        task.StartDate = mapiTask.StartDate;
                        task.Subject = mapiTask.Subject;
                        task.DueDate = mapiTask.DueDate;
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Save failures are passed to the caller.
                        task.Save(folder);
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void ImportTaskItems(FolderId folder, MapiTask mMapiTask)
        {
            try
            {
                // Does nothing when not connected or when there is no service.
                if (connected && exchangeService != null)
                {
                    var newTask = new Task(exchangeService);
                    // Copies body, attachments, start, subject and due date in that order inside
                    // one try. A throw skips the fields after it, but the task is still saved.
                    try
                    {
                        newTask.Body = mMapiTask.Body;
                        if (mMapiTask.Attachments.Count > 0)
                            foreach (var att in mMapiTask.Attachments)
                                try
                                {
                                    // Each attachment gets its own try, so one that cannot be
                                    // added is dropped and the rest continue.
                                    newTask.Attachments.AddFileAttachment(att.FileName, att.BinaryData);
                                }
                                catch
                                {
                                }

                        newTask.StartDate = mMapiTask.StartDate;
                        newTask.Subject = mMapiTask.Subject;
                        newTask.DueDate = mMapiTask.DueDate;
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Save failures are passed to the caller.
                        newTask.Save(folder);
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion
    }
}
