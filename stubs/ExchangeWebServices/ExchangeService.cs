// STAND-IN for the EWS Managed API's service side (ExchangeService, credentials, name resolution).
// The real library talks to an Exchange / Office 365 server, which cannot be had here; this one makes
// no network call and keeps every mailbox in memory for the life of the process (MailboxStore).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum ConnectingIdType { SmtpAddress }
    public enum ResolveNameSearchLocation { DirectoryOnly }
    public enum BasePropertySet { FirstClassProperties }

    public abstract class ExchangeCredentials { }

    public sealed class WebCredentials : ExchangeCredentials
    {
        internal readonly string User, Password;
        public WebCredentials(string username, string password) { User = username; Password = password; }
    }

    public sealed class OAuthCredentials : ExchangeCredentials
    {
        internal readonly string Token;
        public OAuthCredentials(string token) { Token = token; }
    }

    public sealed class ImpersonatedUserId
    {
        public ImpersonatedUserId(ConnectingIdType idType, string id) { IdType = idType; Id = id; }
        public ConnectingIdType IdType { get; set; }
        public string Id { get; set; }
    }

    public sealed class Mailbox
    {
        public Mailbox(string smtpAddress) { Address = smtpAddress; }
        public string Address { get; set; }
        public static implicit operator Mailbox(string smtpAddress) => new Mailbox(smtpAddress);
    }

    public sealed class PropertySet
    {
        public PropertySet(BasePropertySet basePropertySet) { BasePropertySet = basePropertySet; }
        public BasePropertySet BasePropertySet { get; set; }
    }

    public sealed class NameResolution
    {
        internal NameResolution(EmailAddress mailbox, Contact contact) { Mailbox = mailbox; Contact = contact; }
        public EmailAddress Mailbox { get; }
        public Contact Contact { get; }
    }

    public sealed class NameResolutionCollection : IEnumerable<NameResolution>
    {
        readonly List<NameResolution> items;
        internal NameResolutionCollection(List<NameResolution> items) { this.items = items; }
        public int Count => items.Count;
        public NameResolution this[int index] => items[index];
        public IEnumerator<NameResolution> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The request was refused (here: missing or unusable credentials).</summary>
    public class ServiceRequestException : Exception
    {
        public ServiceRequestException(string message) : base(message) { }
    }

    /// <summary>The server answered with an error (here: unknown folder, duplicate folder name).</summary>
    public class ServiceResponseException : Exception
    {
        public ServiceResponseException(string message) : base(message) { }
    }

    public class ExchangeService
    {
        public Uri Url { get; set; }
        public ExchangeCredentials Credentials { get; set; }
        public bool UseDefaultCredentials { get; set; }
        public IDictionary<string, string> HttpHeaders { get; } = new Dictionary<string, string>();
        public ImpersonatedUserId ImpersonatedUserId { get; set; }

        public FindFoldersResults FindFolders(WellKnownFolderName parentFolderName, FolderView view) =>
            FindFolders(new FolderId(parentFolderName), view);

        /// <summary>The direct subfolders of the parent, at most view.PageSize of them.</summary>
        public FindFoldersResults FindFolders(FolderId parentFolderId, FolderView view)
        {
            lock (MailboxStore.Gate)
                return new FindFoldersResults(MailboxStore.Find(this, parentFolderId).Children.Take(view.PageSize).ToList());
        }

        /// <summary>
        /// Answers from the mailboxes the store knows and the signed-in user's: those whose address, alias (the part before '@')
        /// or "smtp:" + address starts with the name, ignoring case.
        /// </summary>
        public NameResolutionCollection ResolveName(string nameToResolve, ResolveNameSearchLocation searchScope,
            bool returnContactDetails, PropertySet contactDataPropertySet)
        {
            if (string.IsNullOrEmpty(nameToResolve)) throw new ArgumentException("The name to resolve is empty.", nameof(nameToResolve));
            lock (MailboxStore.Gate)
            {
                var addresses = MailboxStore.Addresses;
                var me = SignedInUser();
                if (!addresses.Contains(me, StringComparer.OrdinalIgnoreCase)) addresses.Add(me);
                var found = new List<NameResolution>();
                foreach (var address in addresses)
                {
                    var alias = address.Split('@')[0];
                    if (!new[] { address, alias, "smtp:" + address }.Any(s => s.StartsWith(nameToResolve, StringComparison.OrdinalIgnoreCase)))
                        continue;
                    var contact = returnContactDetails ? new Contact(this) { DisplayName = address, Alias = alias } : null;
                    found.Add(new NameResolution(new EmailAddress { Name = address, Address = address }, contact));
                }
                return new NameResolutionCollection(found);
            }
        }

        /// <summary>The mailbox a call means when its folder id names none: the impersonated user's, else the signed-in user's.</summary>
        internal string DefaultMailbox()
        {
            var user = SignedInUser();
            return string.IsNullOrWhiteSpace(ImpersonatedUserId?.Id) ? user : ImpersonatedUserId.Id.Trim();
        }

        /// <summary>
        /// Who the credentials name. Refused as a server would: no URL, no credentials, an empty user or
        /// password, or a token that is not a readable, unexpired JWT naming a user. Passwords are not checked
        /// against anything.
        /// </summary>
        string SignedInUser()
        {
            if (Url == null) throw new InvalidOperationException("The Url property on the ExchangeService object must be set.");
            string user = null;
            if (Credentials is WebCredentials web && !string.IsNullOrEmpty(web.Password)) user = web.User;
            else if (Credentials is OAuthCredentials oauth) user = TokenUser(oauth.Token);
            if (string.IsNullOrWhiteSpace(user))
                throw new ServiceRequestException("The request failed. The remote server returned an error: (401) Unauthorized.");
            return user.Trim();
        }

        static string TokenUser(string token)
        {
            var parts = (token ?? "").Split('.');
            if (parts.Length != 3) return null;
            string json;
            try
            {
                var payload = parts[1].Replace('-', '+').Replace('_', '/');
                json = Encoding.UTF8.GetString(Convert.FromBase64String(payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=')));
            }
            catch (FormatException) { return null; }
            var exp = Regex.Match(json, "\"exp\"\\s*:\\s*(\\d{1,11})\\b");
            if (exp.Success && DateTimeOffset.FromUnixTimeSeconds(long.Parse(exp.Groups[1].Value)) < DateTimeOffset.UtcNow) return null;
            foreach (var claim in new[] { "upn", "unique_name", "preferred_username", "email" })
            {
                var m = Regex.Match(json, "\"" + claim + "\"\\s*:\\s*\"([^\"]+)\"");
                if (m.Success) return m.Groups[1].Value;
            }
            return null;
        }
    }

    /// <summary>
    /// The in-memory server: each mailbox (by address, ignoring case) has its well-known folders, made on
    /// first use; every saved folder is also kept by its id.
    /// </summary>
    internal static class MailboxStore
    {
        internal static readonly object Gate = new object();
        static readonly Dictionary<string, Dictionary<WellKnownFolderName, Folder>> mailboxes =
            new Dictionary<string, Dictionary<WellKnownFolderName, Folder>>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Folder> folders = new Dictionary<string, Folder>();

        internal static List<string> Addresses => mailboxes.Keys.ToList();

        internal static string NewId() => Guid.NewGuid().ToString("N");

        /// <summary>The folder an id names: a saved folder by unique id, or a well-known folder of the id's mailbox (else the service's).</summary>
        internal static Folder Find(ExchangeService service, FolderId id)
        {
            var mailbox = service.DefaultMailbox();
            if (id == null) throw new ArgumentNullException(nameof(id));
            if (id.UniqueId != null)
                return folders.TryGetValue(id.UniqueId, out var saved) ? saved
                    : throw new ServiceResponseException("The specified folder could not be found in the store.");
            if (!string.IsNullOrWhiteSpace(id.Mailbox?.Address)) mailbox = id.Mailbox.Address.Trim();
            if (!mailboxes.TryGetValue(mailbox, out var wellKnown))
            {
                var root = Add(new Folder(service) { DisplayName = "Top of Information Store", FolderClass = "IPF.Note" }, null);
                mailboxes[mailbox] = wellKnown = new Dictionary<WellKnownFolderName, Folder>
                {
                    [WellKnownFolderName.MsgFolderRoot] = root,
                    [WellKnownFolderName.Inbox] = Add(new Folder(service) { DisplayName = "Inbox", FolderClass = "IPF.Note" }, root),
                    [WellKnownFolderName.Contacts] = Add(new Folder(service) { DisplayName = "Contacts", FolderClass = "IPF.Contact" }, root),
                    [WellKnownFolderName.Calendar] = Add(new Folder(service) { DisplayName = "Calendar", FolderClass = "IPF.Appointment" }, root),
                    [WellKnownFolderName.Tasks] = Add(new Folder(service) { DisplayName = "Tasks", FolderClass = "IPF.Task" }, root),
                };
            }
            return wellKnown[id.FolderName.Value];
        }

        internal static Folder Add(Folder folder, Folder parent)
        {
            folder.Id = new FolderId(NewId());
            folders[folder.Id.UniqueId] = folder;
            parent?.Children.Add(folder);
            return folder;
        }
    }
}
