// STAND-IN for the EWS Managed API's folders. No server: folders live in the in-memory MailboxStore.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// Only five folder names are defined here; the EWS API's WellKnownFolderName has many more.
    /// </summary>
    public enum WellKnownFolderName { MsgFolderRoot, Inbox, Contacts, Calendar, Tasks }

    public sealed class FolderId
    {
        public FolderId(WellKnownFolderName folderName) { FolderName = folderName; }
        public FolderId(WellKnownFolderName folderName, Mailbox mailbox) : this(folderName) { Mailbox = mailbox; }
        internal FolderId(string uniqueId) { UniqueId = uniqueId; }
        public WellKnownFolderName? FolderName { get; }
        public Mailbox Mailbox { get; }
        public string UniqueId { get; }
    }

    public sealed class FolderView
    {
        /// <summary>
        /// The page size is not checked here, unlike the EWS API, which throws ArgumentException
        /// for a size of zero or less.
        /// </summary>
        public FolderView(int pageSize) { PageSize = pageSize; }
        public int PageSize { get; set; }
    }

    public sealed class FindFoldersResults : IEnumerable<Folder>
    {
        readonly List<Folder> folders;
        internal FindFoldersResults(List<Folder> folders) { this.folders = folders; }
        public IEnumerator<Folder> GetEnumerator() => folders.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Folder
    {
        readonly ExchangeService service;
        internal readonly List<Folder> Children = new List<Folder>();
        internal readonly List<Item> SavedItems = new List<Item>();

        public Folder(ExchangeService service) { this.service = service ?? throw new ArgumentNullException(nameof(service)); }

        public FolderId Id { get; internal set; }
        public string DisplayName { get; set; }
        public string FolderClass { get; set; }

        /// <summary>Stand-in only (the real API reads items back from the server): the items saved here, in order.</summary>
        public IList<Item> Items { get { lock (MailboxStore.Gate) return SavedItems.ToList().AsReadOnly(); } }

        public static Folder Bind(ExchangeService service, WellKnownFolderName name) => Bind(service, new FolderId(name));

        public static Folder Bind(ExchangeService service, FolderId id)
        {
            lock (MailboxStore.Gate) return MailboxStore.Find(service, id);
        }

        /// <summary>Creates the folder under the parent; a sibling of the same name (ignoring case) is refused.</summary>
        public void Save(FolderId parentFolderId)
        {
            lock (MailboxStore.Gate)
            {
                if (Id != null) throw new InvalidOperationException("This folder has already been saved.");
                var parent = MailboxStore.Find(service, parentFolderId);
                if (parent.Children.Any(f => string.Equals(f.DisplayName, DisplayName, StringComparison.OrdinalIgnoreCase)))
                    throw new ServiceResponseException("A folder with the specified name already exists.");
                MailboxStore.Add(this, parent);
            }
        }
    }
}
