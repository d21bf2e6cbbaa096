// Replacement for Aspose.Email written for this program (members it calls only, not Aspose's code):
// an IMAP client over MailKit, and the EWS client type the program names.
using System;
using System.Collections.Generic;
using MailKit;
using MailKit.Security;
using MimeKit;
using MailKitImap = MailKit.Net.Imap.ImapClient;

namespace Aspose.Email.Clients
{
    public enum SecurityOptions { Auto, None, SSLExplicit, SSLImplicit }
}

namespace Aspose.Email.Clients.Exchange.WebService
{
    /// <summary>Named by the program as a property type only.</summary>
    public interface IEWSClient { }
}

namespace Aspose.Email.Clients.Imap
{
    public class ImapFolderInfo
    {
        internal ImapFolderInfo(IMailFolder folder) { Folder = folder; }
        internal IMailFolder Folder { get; }
        /// <summary>The folder's full path on the server.</summary>
        public string Name => Folder.FullName;
    }

    public class ImapFolderInfoCollection : List<ImapFolderInfo> { }

    public class ImapClient : IDisposable
    {
        readonly MailKitImap client = new MailKitImap();

        /// <summary>Connects to the server and logs in; on a failure the connection is closed and the error thrown.</summary>
        public ImapClient(string host, int port, string username, string password, SecurityOptions securityOptions)
        {
            try
            {
                client.Connect(host, port, securityOptions == SecurityOptions.None ? SecureSocketOptions.None
                    : securityOptions == SecurityOptions.SSLExplicit ? SecureSocketOptions.StartTls
                    : securityOptions == SecurityOptions.SSLImplicit ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.Auto);
                client.Authenticate(username, password);
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        /// <summary>The server's hierarchy delimiter, e.g. "/".</summary>
        public string Delimiter => (client.PersonalNamespaces.Count > 0 ? client.PersonalNamespaces[0].DirectorySeparator : client.Inbox.DirectorySeparator).ToString();

        /// <summary>The folder last selected, or null.</summary>
        public ImapFolderInfo CurrentFolder { get; private set; }

        public bool ExistFolder(string folderName)
        {
            try { client.GetFolder(folderName); return true; }
            catch (FolderNotFoundException) { return false; }
        }

        /// <summary>Creates the folder under its parent path (which must exist), or at the top level.</summary>
        public void CreateFolder(string folderName)
        {
            int cut = folderName.LastIndexOf(Delimiter, StringComparison.Ordinal);
            var parent = cut > 0 ? client.GetFolder(folderName.Substring(0, cut)) : client.GetFolder(client.PersonalNamespaces[0]);
            parent.Create(folderName.Substring(cut + 1), true);
        }

        public ImapFolderInfo GetFolderInfo(string folderName) => new ImapFolderInfo(client.GetFolder(folderName));

        public void SelectFolder(string folderName)
        {
            var f = client.GetFolder(folderName);
            f.Open(FolderAccess.ReadWrite);
            CurrentFolder = new ImapFolderInfo(f);
        }

        public void SubscribeFolder(string folderName) => client.GetFolder(folderName).Subscribe();

        /// <summary>Uploads the .eml file at emlPath into the folder.</summary>
        public void AppendMessage(string folderName, string emlPath)
        {
            var f = client.GetFolder(folderName);
            f.Append(MimeMessage.Load(emlPath), MessageFlags.Seen);
        }

        public void Dispose()
        {
            if (client.IsConnected) try { client.Disconnect(true); } catch (Exception) { }
            client.Dispose();
        }
    }
}
