// STAND-IN for the Lotus Notes / Domino session that ExportNSFLib drives. Notes is a host program
// that cannot be had here, so this is not an NSF writer: a "database" is a folder named after the
// .nsf path, and each saved document is one text file in it ("item: value" lines), placed in the
// sub-folder that PutInFolder names. Only the members ExportNSFLib calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Domino
{
    public class NotesSession
    {
        public bool IsInitialized { get; private set; }

        /// <summary>Any password is taken: there is no Notes ID to check it against.</summary>
        public void Initialize(string password)
        {
            IsInitialized = true;
        }

        /// <summary>Opens the database folder for the path; creates it when createOnFail is set.</summary>
        public NotesDatabase GetDatabase(string server, string path, bool createOnFail)
        {
            if (!IsInitialized)
            {
                throw new InvalidOperationException("Notes session is not initialized");
            }
            string folder = Path.GetFullPath(path);
            if (!Directory.Exists(folder) && createOnFail)
            {
                Directory.CreateDirectory(folder);
            }
            return new NotesDatabase(folder);
        }
    }

    public class NotesDatabase
    {
        internal NotesDatabase(string folder)
        {
            FilePath = folder;
        }

        public string FilePath { get; }

        public bool IsOpen => Directory.Exists(FilePath);

        public NotesDocument CreateDocument()
        {
            return new NotesDocument(this);
        }
    }

    public class NotesDocument
    {
        readonly NotesDatabase database;
        readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
        readonly string id = Guid.NewGuid().ToString("N");
        string folder = string.Empty;
        string savedFile;

        internal NotesDocument(NotesDatabase database)
        {
            this.database = database;
        }

        /// <summary>Sets an item, replacing one of the same name. A date is kept in ISO form.</summary>
        public void ReplaceItemValue(string name, object value)
        {
            items.RemoveAll(i => i.Key == name);
            string text = value is DateTime date ? date.ToString("s") : Convert.ToString(value);
            items.Add(new KeyValuePair<string, string>(name, (text ?? string.Empty).Replace("\r", string.Empty).Replace("\n", "\\n")));
        }

        public bool Save(bool force, bool makeResponse)
        {
            string target = Path.Combine(database.FilePath, folder);
            Directory.CreateDirectory(target);
            if (savedFile != null)
            {
                File.Delete(savedFile);
            }
            savedFile = Path.Combine(target, id + ".txt");
            File.WriteAllLines(savedFile, items.Select(i => i.Key + ": " + i.Value));
            return true;
        }

        /// <summary>Files the document in a folder of the database; a saved document moves there.</summary>
        public void PutInFolder(string folderName, bool createOnFail)
        {
            folder = folderName ?? string.Empty;
            if (savedFile != null)
            {
                Save(true, false);
            }
        }
    }
}
