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
    public class EWSMapiCls
    {
        public ExchangeService exservices { get; set; }
        public string default_user_name { get; set; }
        public string user_type { get; set; }
        public string tempPath { get; set; }
        public string auth_type { get; set; }
        public List<string> MailBoxList { get; set; }
        public bool connecting_thread { get; set; }
        public string errormessage { get; set; }
        public Folder CurrentFolder { get; set; }
        public Folder RootFolder { get; set; }
        public FolderId RootFolderId { get; set; }
        public Folder ContactCurrentFolder { get; set; }
        public Folder CalendarCurrentFolder { get; set; }
        public Folder TaskCurrentFolder { get; set; }
        public string currentmailbox { get; set; }

        #region mailbox function

        /// <summary>
        /// 根据账号获取邮箱文件夹
        /// </summary>
        /// <param name="usermailbox"></param>
        /// <returns></returns>
        public bool checkMailBoxFolder(string usermailbox)
        {
            var result = false;
            var message = StringTable.GetString1();
            if (exservices != null)
            {
                if (auth_type == StringTable.GetString189())
                {
                    try
                    {
                        var folderid = new FolderId(WellKnownFolderName.MsgFolderRoot, usermailbox);
                        var folderResult = exservices.FindFolders(folderid, new FolderView(int.MaxValue));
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
                    try
                    {
                        var folderid = new FolderId(WellKnownFolderName.MsgFolderRoot, usermailbox);
                        var folderResult = exservices.FindFolders(folderid, new FolderView(int.MaxValue));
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
                    try
                    {
                        // Impersonation set here stays on the shared ExchangeService after this
                        // method returns and applies to every later call.
                        exservices.ImpersonatedUserId =
                            new ImpersonatedUserId(ConnectingIdType.SmtpAddress, usermailbox);
                        var folderid = new FolderId(WellKnownFolderName.MsgFolderRoot, usermailbox);
                        var folderResult = exservices.FindFolders(folderid, new FolderView(int.MaxValue));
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

                // Only the last error text is shown. A mailbox that answered but has no child
                // folders gives false without a message box if the text is empty.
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
            try
            {
                if (auth_type == StringTable.GetString189())
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(currentmailbox))
                        {
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot, currentmailbox);
                            // Binding here also makes a server round trip, so a mailbox the
                            // account cannot open throws at this point rather than later during
                            // import.
                            RootFolder = Folder.Bind(exservices, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Contacts, currentmailbox));
                            CalendarCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Calendar, currentmailbox));
                            TaskCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Tasks, currentmailbox));
                        }
                        else
                        {
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot);
                            RootFolder = Folder.Bind(exservices, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exservices, WellKnownFolderName.Contacts);
                            CalendarCurrentFolder = Folder.Bind(exservices, WellKnownFolderName.Calendar);
                            TaskCurrentFolder = Folder.Bind(exservices, WellKnownFolderName.Tasks);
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
                            RootFolder = Folder.Bind(exservices, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Contacts, currentmailbox));
                            CalendarCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Calendar, currentmailbox));
                            TaskCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Tasks, currentmailbox));
                        }
                        else
                        {
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot);
                            RootFolder = Folder.Bind(exservices, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Contacts, currentmailbox));
                            CalendarCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Calendar, currentmailbox));
                            TaskCurrentFolder = Folder.Bind(exservices,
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
                            RootFolder = Folder.Bind(exservices, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Contacts, currentmailbox));
                            CalendarCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Calendar, currentmailbox));
                            TaskCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Tasks, currentmailbox));
                        }
                        else
                        {
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot);
                            RootFolder = Folder.Bind(exservices, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exservices, WellKnownFolderName.Contacts);
                            CalendarCurrentFolder = Folder.Bind(exservices, WellKnownFolderName.Calendar);
                            TaskCurrentFolder = Folder.Bind(exservices, WellKnownFolderName.Tasks);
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
                            RootFolder = Folder.Bind(exservices, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Contacts, currentmailbox));
                            CalendarCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Calendar, currentmailbox));
                            TaskCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Tasks, currentmailbox));
                        }
                        else
                        {
                            RootFolderId = new FolderId(WellKnownFolderName.MsgFolderRoot);
                            RootFolder = Folder.Bind(exservices, RootFolderId);
                            ContactCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Contacts, currentmailbox));
                            CalendarCurrentFolder = Folder.Bind(exservices,
                                new FolderId(WellKnownFolderName.Calendar, currentmailbox));
                            TaskCurrentFolder = Folder.Bind(exservices,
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
                // The path is split on two separator strings with StringSplitOptions.None.
                // Leading, trailing or doubled separators therefore produce empty segments, which
                // the loop below skips.
                var splits1 = folderpath.Split(new[] { StringTable.GetString59(), StringTable.GetString60() },
                    StringSplitOptions.None);
                // Each pair of accepted type names collapses to one folder class value, so the
                // later comparisons only need the normalized form.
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
                var parentFolder = RootFolder;
                var folderId = RootFolderId;
                // Lookup only happens while errormessage is empty, that is, after a successful
                // mailbox listing. Otherwise RootFolder is returned unchanged.
                if (string.IsNullOrEmpty(errormessage))
                {
                    // Paths naming these special folders go straight to the folders bound in
                    // _set_root_folder instead of being created under the root. A segment must be
                    // the name, ignoring case; one that only contains it is an ordinary folder.
                    if (splits1.Any(split => split.ToLower() == StringTable.GetString205()))
                        return ContactCurrentFolder;
                    if (splits1.Any(split => split.ToLower() == StringTable.GetString193()))
                        return CalendarCurrentFolder;
                    if (splits1.Any(split => split.ToLower() == StringTable.GetString199()))
                        return TaskCurrentFolder;
                    // Walks the path one segment at a time. Each segment is looked up among the
                    // children of the folder reached so far and is created when it is missing, so
                    // repeated imports reuse folders that already exist.
                    foreach (var split in splits1)
                        if (!string.IsNullOrEmpty(split) && exservices != null)
                            try
                            {
                                // FolderView(int.MaxValue) asks for all children in one page. If
                                // several children share the display name, the last one found
                                // wins.
                                var folderResult = exservices.FindFolders(folderId, new FolderView(int.MaxValue));
                                var exits = false;
                                foreach (var folder in folderResult)
                                    if (folder.DisplayName == split)
                                    {
                                        exits = true;
                                        parentFolder = folder;
                                        folderId = folder.Id;
                                    }


                                if (!exits)
                                {
                                    // When no type was given, the class is chosen from the name of
                                    // the first segment that has to be created. It is then kept
                                    // for every deeper segment created later in the same path.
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

                                    var newFolder = new Folder(exservices)
                                    {
                                        DisplayName = split,
                                        FolderClass = folderType
                                    };
                                    // The new folder is saved under the current parent. Its id
                                    // becomes the parent for the next segment, so creation
                                    // proceeds top-down.
                                    newFolder.Save(folderId);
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
        /// Public entry point for resolving a target folder. Inbox is the fallback only if
        /// mailbox_create_folder itself throws, and it never does because it catches everything and
        /// returns null instead.
        /// </summary>
        public Folder InitFolderPathID(string folderpath, string folderType)
        {
            try
            {
                return mailbox_create_folder(folderpath, folderType);
            }
            catch (Exception)
            {
                return Folder.Bind(exservices, WellKnownFolderName.Inbox);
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
                connecting_thread = false;
                // When auth_type does not match, the service is left untouched and false is
                // returned.
                if (auth_type == StringTable.GetString189())
                {
                    exservices = new ExchangeService();
                    exservices.UseDefaultCredentials = false;
                    exservices.Credentials = new WebCredentials(_username, _password);
                    exservices.Url = new Uri(StringTable.GetString213());
                    var mb = new Mailbox(_username);
                    var view = new FolderView(int.MaxValue);
                    exservices.FindFolders(WellKnownFolderName.MsgFolderRoot, view);
                    default_user_name = _username;
                    connecting_thread = true;
                }

                return connecting_thread;
            }
            catch (Exception ex)
            {
                // The rethrow resets the stack trace but passes the error up to the caller for
                // display.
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
                connecting_thread = false;
                if (auth_type == StringTable.GetString189())
                {
                    exservices = new ExchangeService();
                    exservices.UseDefaultCredentials = false;
                    exservices.Credentials = new WebCredentials(_username, _password);
                    // The on-premises endpoint is built from a fixed prefix, the given domain name
                    // and a fixed suffix, so domain_name must be a bare host name without a scheme
                    // or path.
                    exservices.Url = new Uri(StringTable.GetString214() + domain_name + StringTable.GetString215());
                    var mb = new Mailbox(_username);
                    var view = new FolderView(int.MaxValue);
                    exservices.FindFolders(WellKnownFolderName.MsgFolderRoot, view);
                    default_user_name = _username;
                    connecting_thread = true;
                }

                return connecting_thread;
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
                connecting_thread = false;
                if (auth_type == StringTable.GetString216())
                {
                    // A null token result returns false before the existing service is replaced.
                    if (authResult == null) return false;
// Use the access token from the authentication result to call EWS by using OAuth Credentials, 
// and impersonate the authenticated user.
                    exservices = new ExchangeService();
                    exservices.Url = new Uri(StringTable.GetString213());
                    exservices.Credentials = new OAuthCredentials(authResult.AccessToken);
// Make an EWS call as the impersonated user.
                    exservices.HttpHeaders.Add(StringTable.GetString217(), authResult.Account.Username);
                    var mb = new Mailbox(authResult.Account.Username);
                    default_user_name = authResult.Account.Username;
                    var view = new FolderView(int.MaxValue);
                    exservices.FindFolders(WellKnownFolderName.MsgFolderRoot, view);
                    connecting_thread = true;
                }

                return connecting_thread;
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
            // Fills MailBoxList from a directory-only name resolution. Only entries with an alias
            // are taken, and the list is added to, never cleared, across calls.
            if (exservices != null)
                try
                {
                    errormessage = StringTable.GetString1();
                    if (MailBoxList == null) MailBoxList = new List<string>();
                    var namePropertySet = new PropertySet(BasePropertySet.FirstClassProperties);
                    var nameResolutionCollection =
                        exservices.ResolveName(StringTable.GetString218(), ResolveNameSearchLocation.DirectoryOnly,
                            true, namePropertySet);
                    foreach (var nameResolution in nameResolutionCollection)
                        if (nameResolution.Contact.Alias != null)
                        {
                            var add = nameResolution.Mailbox.Address;
                            populate_mailbox(add);
                        }

                    // More than one resolved mailbox marks an admin-style user type. Otherwise the
                    // signed-in user's own address is added, so the list is never left without it.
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
                    // Failures are kept in errormessage. mailbox_create_folder checks that field,
                    // so a failed listing later stops folder creation.
                    errormessage = ex.Message;
                }
        }

        /// <summary>
        /// Adds an address only if it is not already listed. The comparison is exact and
        /// case-sensitive, and each call scans the whole list.
        /// </summary>
        private void populate_mailbox(string mailboxaddress)
        {
            var exist = false;
            foreach (var list in MailBoxList)
                if (list == mailboxaddress)
                {
                    exist = true;
                    break;
                }

            if (!exist) MailBoxList.Add(mailboxaddress);
        }

        #endregion

        #region item function

        /// <summary>
        /// 获取FORMNUMBER
        /// </summary>
        /// <returns></returns>
        public string GetFormNumber()
        {
            // Folds the 16 GUID bytes into one 32-bit value by XOR-ing its four 4-byte words. For
            // example, words 1, 2, 4 and 8 give 15. Collisions are possible but unlikely for the
            // number of items in one run.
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
                if (tempPath == null) tempPath = Path.GetTempPath();
                if (connecting_thread && exservices != null)
                {
                    // The file name is a random hex-style form number plus a fixed suffix in the
                    // temp folder, so parallel imports do not share a file name.
                    var fileName = mailbox_add_name_to_path(tempPath, GetFormNumber() + StringTable.GetString221());
                    message.Save(fileName, SaveOptions.DefaultEml);
                    var offit = new EmailMessage(exservices);
                    using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        // The cast to int limits this to files under 2 GB. Larger lengths overflow
                        // and the buffer size no longer matches.
                        var fileData = new byte[fileStream.Length];
                        var len = (int)fileStream.Length;
                        var offset = 0;
                        // Stream.Read may return fewer bytes than asked for, so the loop keeps
                        // reading until the buffer is full. A zero return means end of stream and
                        // stops it early, leaving the rest of the buffer as zeros.
                        while (len > 0)
                        {
                            var read = fileStream.Read(fileData, offset, len);
                            if (read == 0) break;

                            offset += read;
                            len -= read;
                        }

                        offit.MimeContent = new MimeContent(StringTable.GetString222(), fileData);
                        fileStream.Close();
                    }

                    // These two extended properties are set after the MIME content so they apply
                    // to the saved item. The integer tag gets the value 1, and the system-time tag
                    // carries the source message's delivery time, so the item keeps its original
                    // date rather than the upload time.
                    var Definition =
                        new ExtendedPropertyDefinition(0x0E07, MapiPropertyType.Integer);
                    offit.SetExtendedProperty(Definition, 1);
                    offit.SetExtendedProperty(
                        new ExtendedPropertyDefinition(0x0E06, MapiPropertyType.SystemTime),
                        message.DeliveryTime);
                    try
                    {
                        // The temp file is deleted after the save, or before a failed save is
                        // passed on.
                        offit.Save(folder);
                        File.Delete(fileName);
                    }
                    catch (Exception E)
                    {
                        File.Delete(fileName);
                        throw;
                    }

                    offit = null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies the fields of a MAPI contact onto a new EWS contact. Each group sits in its own
        /// try, so a failing group drops only its own fields and the contact is still saved.
        /// </summary>
        public void ImportContactItems(FolderId folder, MapiContact message)
        {
            try
            {
                if (connecting_thread && exservices != null)
                {
                    var x = new Contact(exservices);
                    var mfsi = new MapiContact();
                    var mpae = new PhysicalAddressEntry();
                    var mpae2 = new PhysicalAddressEntry();
                    var mpae3 = new PhysicalAddressEntry();
                    var mer = new EmailAddress();
                    var mer2 = new EmailAddress();
                    var mer3 = new EmailAddress();
                    mfsi = message;

                    // The display name is copied only when it is not empty, leaving the server
                    // default otherwise.
                    var Homepage = mfsi.NameInfo.DisplayName;
                    if (!string.IsNullOrEmpty(Homepage))
                        try
                        {
                            x.DisplayName = Homepage;
                        }
                        catch
                        {
                        }

                    try
                    {
                        x.GivenName = mfsi.NameInfo.GivenName;
                        x.MiddleName = mfsi.NameInfo.MiddleName;
                        x.Surname = mfsi.NameInfo.Surname;
                    }
                    catch
                    {
                    }


                    try
                    {
                        var a1 = mfsi.ProfessionalInfo.CompanyName;
                        if (!string.IsNullOrEmpty(a1)) x.CompanyName = a1;

                        var g = mfsi.ProfessionalInfo.DepartmentName;
                        if (!string.IsNullOrEmpty(g)) x.Department = g;

                        var a3 = mfsi.ProfessionalInfo.ManagerName;
                        if (!string.IsNullOrEmpty(a3)) x.Manager = a3;

                        var al = mfsi.ProfessionalInfo.OfficeLocation;
                        if (!string.IsNullOrEmpty(al)) x.OfficeLocation = al;

                        var a4 = mfsi.ProfessionalInfo.Profession;
                        if (!string.IsNullOrEmpty(a4)) x.Profession = a4;

                        var a5 = mfsi.ProfessionalInfo.Title;
                        if (!string.IsNullOrEmpty(a5)) x.JobTitle = a5;

                        var asns = mfsi.ProfessionalInfo.Assistant;
                        if (!string.IsNullOrEmpty(asns)) x.AssistantName = asns;

                        var p1 = mfsi.PersonalInfo.PersonalHomePage;

                        var p2 = mfsi.PersonalInfo.BusinessHomePage;
                        if (!string.IsNullOrEmpty(p2)) x.BusinessHomePage = p2;

                        var p3 = mfsi.PersonalInfo.SpouseName;
                        if (!string.IsNullOrEmpty(p3)) x.SpouseName = p3;

                        var h1 = mfsi.PhysicalAddresses.HomeAddress.Address;
                        if (!string.IsNullOrEmpty(h1)) mpae2.Street = h1;

                        var h2 = mfsi.PhysicalAddresses.HomeAddress.City;
                        if (!string.IsNullOrEmpty(h2)) mpae2.City = h2;

                        var h3 = mfsi.PhysicalAddresses.HomeAddress.Country;
                        if (!string.IsNullOrEmpty(h3)) mpae2.CountryOrRegion = h3;

                        var h4 = mfsi.PhysicalAddresses.HomeAddress.CountryCode;
                        // The country code stands in only when there is no country text.
                        if (!string.IsNullOrEmpty(h4) && string.IsNullOrEmpty(h3)) mpae2.CountryOrRegion = h4;

                        var h5 = mfsi.PhysicalAddresses.HomeAddress.PostalCode;
                        if (!string.IsNullOrEmpty(h5)) mpae2.PostalCode = h5;

                        var h6 = mfsi.PhysicalAddresses.HomeAddress.PostOfficeBox;

                        var h7 = mfsi.PhysicalAddresses.HomeAddress.StateOrProvince;
                        if (!string.IsNullOrEmpty(h7)) mpae2.State = h7;

                        // Street is assigned after Address, so a non-empty Street overwrites the
                        // Address value.
                        var h8 = mfsi.PhysicalAddresses.HomeAddress.Street;
                        if (!string.IsNullOrEmpty(h8)) mpae2.Street = h8;

                        var w1 = mfsi.PhysicalAddresses.WorkAddress.Address;
                        if (!string.IsNullOrEmpty(w1)) mpae.Street = w1;

                        var w2 = mfsi.PhysicalAddresses.WorkAddress.City;
                        if (!string.IsNullOrEmpty(w2)) mpae.City = w2;

                        var w3 = mfsi.PhysicalAddresses.WorkAddress.Country;
                        if (!string.IsNullOrEmpty(w3)) mpae.CountryOrRegion = w3;

                        var w4 = mfsi.PhysicalAddresses.WorkAddress.CountryCode;

                        var w5 = mfsi.PhysicalAddresses.WorkAddress.PostalCode;
                        if (!string.IsNullOrEmpty(w5)) mpae.PostalCode = w5;

                        var w6 = mfsi.PhysicalAddresses.WorkAddress.PostOfficeBox;

                        var w7 = mfsi.PhysicalAddresses.WorkAddress.StateOrProvince;
                        if (!string.IsNullOrEmpty(w7)) mpae.State = w7;

                        var w8 = mfsi.PhysicalAddresses.WorkAddress.Street;
                        if (!string.IsNullOrEmpty(w8)) mpae.Street = w8;

                        var o1 = mfsi.PhysicalAddresses.OtherAddress.Address;
                        if (!string.IsNullOrEmpty(o1)) mpae3.Street = o1;

                        var o2 = mfsi.PhysicalAddresses.OtherAddress.City;
                        if (!string.IsNullOrEmpty(o2)) mpae3.City = o2;

                        var o3 = mfsi.PhysicalAddresses.OtherAddress.Country;
                        if (!string.IsNullOrEmpty(o3)) mpae3.CountryOrRegion = o3;

                        var o4 = mfsi.PhysicalAddresses.OtherAddress.CountryCode;

                        var o5 = mfsi.PhysicalAddresses.OtherAddress.PostalCode;
                        if (!string.IsNullOrEmpty(o5)) mpae3.PostalCode = o5;

                        var o6 = mfsi.PhysicalAddresses.OtherAddress.PostOfficeBox;

                        var o7 = mfsi.PhysicalAddresses.OtherAddress.StateOrProvince;
                        if (!string.IsNullOrEmpty(o7)) mpae3.State = o7;

                        var o8 = mfsi.PhysicalAddresses.OtherAddress.Street;
                        if (!string.IsNullOrEmpty(o8)) mpae3.Street = o8;

                        // All three address entries are always assigned, even when they are empty.
                        x.PhysicalAddresses[PhysicalAddressKey.Home] = mpae2;
                        x.PhysicalAddresses[PhysicalAddressKey.Business] = mpae;
                        x.PhysicalAddresses[PhysicalAddressKey.Other] = mpae3;
                    }
                    catch
                    {
                    }

                    try
                    {
                        var a = false;
                        var b = false;
                        var c = false;
                        var aName = mfsi.ElectronicAddresses.Email1.DisplayName;
                        var aAdd = mfsi.ElectronicAddresses.Email1.EmailAddress;
                        var bName = mfsi.ElectronicAddresses.Email2.DisplayName;
                        var bAdd = mfsi.ElectronicAddresses.Email2.EmailAddress;
                        var cName = mfsi.ElectronicAddresses.Email3.DisplayName;
                        var cAdd = mfsi.ElectronicAddresses.Email3.EmailAddress;
                        // A missing name falls back to the address and a missing address falls
                        // back to the name. An entry is written only when at least one of the two
                        // is present.
                        if (string.IsNullOrEmpty(aName)) aName = aAdd;
                        if (string.IsNullOrEmpty(aAdd)) aAdd = aName;
                        if (string.IsNullOrEmpty(bName)) bName = bAdd;
                        if (string.IsNullOrEmpty(bAdd)) bAdd = bName;
                        if (string.IsNullOrEmpty(cName)) cName = cAdd;
                        if (string.IsNullOrEmpty(cAdd)) cAdd = cName;
                        if (!string.IsNullOrEmpty(aName) && !string.IsNullOrEmpty(aAdd))
                        {
                            mer.Name = aName;
                            mer.Address = aAdd;
                            a = true;
                        }

                        if (!string.IsNullOrEmpty(bName) && !string.IsNullOrEmpty(bAdd))
                        {
                            mer2.Name = bName;
                            mer2.Address = bAdd;
                            b = true;
                        }

                        if (!string.IsNullOrEmpty(cName) && !string.IsNullOrEmpty(cAdd))
                        {
                            mer3.Name = cName;
                            mer3.Address = cAdd;
                            c = true;
                        }

                        if (a) x.EmailAddresses[EmailAddressKey.EmailAddress1] = mer;
                        if (b) x.EmailAddresses[EmailAddressKey.EmailAddress2] = mer2;
                        if (c) x.EmailAddresses[EmailAddressKey.EmailAddress3] = mer3;
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Only non-empty numbers are written, because assigning a key creates that
                        // entry on the contact.
                        var tel2 = mfsi.Telephones.AssistantTelephoneNumber;
                        if (!string.IsNullOrEmpty(tel2)) x.PhoneNumbers[PhoneNumberKey.AssistantPhone] = tel2;

                        var tel3 = mfsi.Telephones.Business2TelephoneNumber;
                        if (!string.IsNullOrEmpty(tel3)) x.PhoneNumbers[PhoneNumberKey.BusinessPhone2] = tel3;

                        var tel4 = mfsi.Telephones.BusinessTelephoneNumber;
                        if (!string.IsNullOrEmpty(tel4)) x.PhoneNumbers[PhoneNumberKey.BusinessPhone] = tel4;

                        var tel5 = mfsi.Telephones.CallbackTelephoneNumber;
                        if (!string.IsNullOrEmpty(tel5)) x.PhoneNumbers[PhoneNumberKey.Callback] = tel5;

                        var tel6 = mfsi.ElectronicAddresses.HomeFax.FaxNumber;
                        if (!string.IsNullOrEmpty(tel6)) x.PhoneNumbers[PhoneNumberKey.HomeFax] = tel6;

                        var tel7 = mfsi.ElectronicAddresses.BusinessFax.FaxNumber;
                        if (!string.IsNullOrEmpty(tel7)) x.PhoneNumbers[PhoneNumberKey.BusinessFax] = tel7;

                        var tel8 = mfsi.Telephones.CarTelephoneNumber;
                        if (!string.IsNullOrEmpty(tel8)) x.PhoneNumbers[PhoneNumberKey.CarPhone] = tel8;

                        var tel9 = mfsi.Telephones.CompanyMainTelephoneNumber;
                        if (!string.IsNullOrEmpty(tel9)) x.PhoneNumbers[PhoneNumberKey.CompanyMainPhone] = tel9;

                        var tel10 = mfsi.Telephones.Home2TelephoneNumber;
                        if (!string.IsNullOrEmpty(tel10)) x.PhoneNumbers[PhoneNumberKey.HomePhone2] = tel10;

                        var tel11 = mfsi.Telephones.HomeTelephoneNumber;
                        if (!string.IsNullOrEmpty(tel11)) x.PhoneNumbers[PhoneNumberKey.HomePhone] = tel11;

                        var tel12 = mfsi.Telephones.IsdnNumber;
                        if (!string.IsNullOrEmpty(tel12)) x.PhoneNumbers[PhoneNumberKey.Isdn] = tel12;

                        var tel13 = mfsi.Telephones.MobileTelephoneNumber;
                        if (!string.IsNullOrEmpty(tel13)) x.PhoneNumbers[PhoneNumberKey.MobilePhone] = tel13;

                        var tel14 = mfsi.Telephones.OtherTelephoneNumber;
                        if (!string.IsNullOrEmpty(tel14)) x.PhoneNumbers[PhoneNumberKey.OtherTelephone] = tel14;

                        var tel15 = mfsi.Telephones.PagerTelephoneNumber;
                        if (!string.IsNullOrEmpty(tel15)) x.PhoneNumbers[PhoneNumberKey.Pager] = tel15;

                        var tel16 = mfsi.Telephones.PrimaryTelephoneNumber;
                        if (!string.IsNullOrEmpty(tel16)) x.PhoneNumbers[PhoneNumberKey.PrimaryPhone] = tel16;

                        var tel17 = mfsi.Telephones.RadioTelephoneNumber;
                        if (!string.IsNullOrEmpty(tel17)) x.PhoneNumbers[PhoneNumberKey.RadioPhone] = tel17;

                        var tel18 = mfsi.Telephones.TelexNumber;
                        if (!string.IsNullOrEmpty(tel18)) x.PhoneNumbers[PhoneNumberKey.Telex] = tel18;

                        var tel19 = mfsi.Telephones.TtyTddPhoneNumber;
                        if (!string.IsNullOrEmpty(tel19)) x.PhoneNumbers[PhoneNumberKey.TtyTddPhone] = tel19;

                        var name1 = mfsi.NameInfo.Initials;
                        if (!string.IsNullOrEmpty(name1)) x.Initials = name1;

                        var name2 = mfsi.NameInfo.Nickname;
                        if (!string.IsNullOrEmpty(name2)) x.NickName = name2;

                        var m_body = message.Body;
                        if (!string.IsNullOrEmpty(m_body)) x.Body = m_body;
                    }
                    catch
                    {
                    }

                    try
                    {
                        x.Save(folder);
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
                if (connecting_thread && exservices != null)
                {
                    var a = new Appointment(exservices);

                    try
                    {
                        a.Body = mAppointment.Body;
                        if (mAppointment.Attachments.Count > 0)
                            foreach (var att in mAppointment.Attachments)
                                try
                                {
                                    a.Attachments.AddFileAttachment(att.FileName, att.BinaryData);
                                }
                                catch
                                {
                                }

                        // Start is set before End. Because all four assignments share one try, an
                        // exception in any of them leaves the later fields unset.
                        a.Start = mAppointment.StartDate;
                        a.Subject = mAppointment.Subject;
                        a.Location = mAppointment.Location;
                        a.End = mAppointment.EndDate;
                    }
                    catch
                    {
                    }

                    try
                    {
                        a.Save(folder);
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
        /// Creates a plain-text message and gives it the item class from the string table, so the
        /// server stores it with that class instead of as ordinary mail.
        /// </summary>
        public void ImportStickyNoteItems(FolderId folder, MapiMessage message)
        {
            try
            {
                if (connecting_thread && exservices != null)
                {
                    var e = new EmailMessage(exservices);
                    try
                    {
                        e.Body = new MessageBody(BodyType.Text, message.Body);
                        e.ItemClass = StringTable.GetString223();
                        e.Subject = message.Subject;
                    }
                    catch
                    {
                    }

                    try
                    {
                        e.Save(folder);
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
                if (connecting_thread && exservices != null)
                {
                    var t = new Task(exservices);
                    var mfsi = new MapiTask();
                    mfsi = (MapiTask)message.ToMapiMessageItem();
                    try
                    {
                        t.Body = mfsi.Body;
                        if (mfsi.Attachments.Count > 0)
                            foreach (var att in mfsi.Attachments)
                                try
                                {
                                    t.Attachments.AddFileAttachment(att.FileName, att.BinaryData);
                                }
                                catch
                                {
                                }

                        t.StartDate = mfsi.StartDate;
                        t.Subject = mfsi.Subject;
                        t.DueDate = mfsi.DueDate;
                    }
                    catch
                    {
                    }

                    try
                    {
                        t.Save(folder);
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
        /// Same field copy as ImportActivityItems, but from a ready-made MapiTask. StartDate and
        /// DueDate are copied as they are, with no check that the start comes before the due date.
        /// </summary>
        public void ImportTaskItems(FolderId folder, MapiTask mMapiTask)
        {
            try
            {
                if (connecting_thread && exservices != null)
                {
                    var newTask = new Task(exservices);
                    try
                    {
                        newTask.Body = mMapiTask.Body;
                        if (mMapiTask.Attachments.Count > 0)
                            foreach (var att in mMapiTask.Attachments)
                                try
                                {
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
