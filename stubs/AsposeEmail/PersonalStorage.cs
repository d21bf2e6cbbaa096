// PLAIN STAND-IN for Aspose.Email's PersonalStorage and FolderInfo, written for this program (members it calls
// only, not Aspose's code). It does NOT write a PST file: no PST writer is available, so the "store" is a folder
// tree at the given path. Each folder is a directory holding a small ".folder" file (line 1: container class,
// line 2: display name) and one Outlook .msg file per item added; subfolders are subdirectories.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion { Unicode }

    public enum StandardIpmFolder { Inbox, Outbox, SentItems, Drafts, Appointments, Contacts, Tasks, Notes, Journal }

    public class PersonalStorage : IDisposable
    {
        PersonalStorage(string path) { RootFolder = new FolderInfo(path); Store = new MessageStore(RootFolder); }

        public FolderInfo RootFolder { get; }
        public MessageStore Store { get; }

        /// <summary>Makes a new, empty store at path, replacing a file there or an earlier store of this kind.</summary>
        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            if (File.Exists(path)) File.Delete(path);
            else if (Directory.Exists(path))
            {
                if (!FolderInfo.IsFolder(path)) throw new IOException("The folder " + path + " exists and is not a store.");
                Directory.Delete(path, true);
            }
            Directory.CreateDirectory(path);
            FolderInfo.WriteInfo(path, "", Path.GetFileNameWithoutExtension(path));
            return new PersonalStorage(path);
        }

        /// <summary>Opens a store made by Create.</summary>
        public static PersonalStorage FromFile(string path, bool writable)
        {
            if (!FolderInfo.IsFolder(path)) throw new IOException(path + " is not a store.");
            return new PersonalStorage(path);
        }

        /// <summary>The top-level folder of that name, made with the kind's container class if missing.</summary>
        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder folder)
        {
            string cls = folder == StandardIpmFolder.Appointments ? "IPF.Appointment" : folder == StandardIpmFolder.Contacts ? "IPF.Contact"
                : folder == StandardIpmFolder.Tasks ? "IPF.Task" : folder == StandardIpmFolder.Notes ? "IPF.StickyNote"
                : folder == StandardIpmFolder.Journal ? "IPF.Journal" : "IPF.Note";
            return RootFolder.EnumerateFolders().FirstOrDefault(f => f.DisplayName == name) ?? RootFolder.AddSubFolder(name, cls);
        }

        public void Dispose() { }
    }

    public class MessageStore
    {
        readonly FolderInfo root;
        internal MessageStore(FolderInfo root) { this.root = root; }

        /// <summary>Names the store (kept as the root folder's display name).</summary>
        public void ChangeDisplayName(string displayName) => root.Rename(displayName);
    }

    public class FolderInfo
    {
        const string InfoFile = ".folder";
        readonly string dir;

        internal FolderInfo(string dir)
        {
            this.dir = dir;
            var lines = File.ReadAllLines(Path.Combine(dir, InfoFile), Encoding.UTF8);
            ContainerClass = lines.ElementAtOrDefault(0) ?? "";
            DisplayName = lines.ElementAtOrDefault(1) ?? "";
        }

        public string ContainerClass { get; }
        public string DisplayName { get; private set; }

        internal static bool IsFolder(string dir) => File.Exists(Path.Combine(dir, InfoFile));

        internal static void WriteInfo(string dir, string containerClass, string displayName) =>
            File.WriteAllLines(Path.Combine(dir, InfoFile), new[] { containerClass ?? "", (displayName ?? "").Replace('\r', ' ').Replace('\n', ' ') }, new UTF8Encoding(false));

        internal void Rename(string displayName)
        {
            WriteInfo(dir, ContainerClass, displayName);
            DisplayName = displayName;
        }

        public IEnumerable<FolderInfo> EnumerateFolders() =>
            Directory.GetDirectories(dir).Where(IsFolder).OrderBy(d => d, StringComparer.Ordinal).Select(d => new FolderInfo(d)).ToList();

        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            var safe = new string((name ?? "").Select(c => c < ' ' || "\\/:*?\"<>|".IndexOf(c) >= 0 ? '_' : c).ToArray()).Trim().TrimEnd('.');
            if (safe.Length == 0 || safe == ".") safe = "_";
            string path = Path.Combine(dir, safe);
            for (int i = 2; Directory.Exists(path) || File.Exists(path); i++) path = Path.Combine(dir, safe + " (" + i + ")");
            Directory.CreateDirectory(path);
            WriteInfo(path, containerClass, name);
            return new FolderInfo(path);
        }

        public void AddMessage(MapiMessage message) => Add(message);

        public void AddMapiMessageItem(IMapiMessageItem item) => Add((MapiMessageItemBase)item);

        void Add(MapiMessageItemBase item)
        {
            int n = Directory.GetFiles(dir, "*.msg").Length + 1;
            while (File.Exists(Path.Combine(dir, n.ToString("D6") + ".msg"))) n++;
            item.SaveMsg(Path.Combine(dir, n.ToString("D6") + ".msg"));
        }
    }
}
