/*
 * Writes MAPI mail, contacts and appointments as documents into a Notes database through a Domino
 * session. Calls must come in order: initSession creates and unlocks the session, OpenDatabase
 * sets the database that every Add method writes to, and set_notes_folder may set a folder for
 * later documents. Each Add method builds a document with NewDocument, sets its items by names
 * taken from StringTable, and hands it to Save, which stores it and files it. disconnect clears
 * both references, so the next store needs initSession and OpenDatabase again.
 */
using System;
using System.IO;
using System.Linq;
using Aspose.Email.Mapi;
using Domino;
using Resources;

namespace VelmeVio
{
    /// <summary>
    /// Writes items to a Notes database through a Notes session: one database per mailbox under
    /// destonationPath, each item a document filed in the folder set by set_notes_folder.
    /// </summary>
    public class ExportNSFLib
    {
        NotesSession session;
        /// <summary>
        /// Every Add method and set_notes_folder use this field, so OpenDatabase must succeed
        /// first.
        /// </summary>
        NotesDatabase database;
        /// <summary>
        /// Starts empty so that Save's length check works before set_notes_folder is called. While
        /// it is empty, documents are saved but put in no folder.
        /// </summary>
        string notesFolder = string.Empty;

        public string destonationPath { get; set; }

        public bool initSession(string password)
        {
            try
            {
                session = new NotesSession();
                // Any failure here, including a wrong password, is reported only as false.
                session.Initialize(password);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Opens, or creates, the database named after the store in destonationPath.
        /// </summary>
        public bool OpenDatabase(string storeName)
        {
            try
            {
                // An empty server name opens a local file. The file name is the store name plus
                // the extension from StringTable, placed under destonationPath.
                database = session.GetDatabase(string.Empty, Path.Combine(destonationPath, storeName + StringTable.GetNsfExtension()), true);
                // Success depends on the database actually being open, not just on no exception.
                return database.IsOpen;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Later documents are filed in the folder named by the path below destonationPath.
        /// </summary>
        public bool set_notes_folder(string folderPath)
        {
            // Called before OpenDatabase, or with an empty path, this returns false and leaves the
            // current folder unchanged.
            if (database == null || string.IsNullOrEmpty(folderPath))
            {
                return false;
            }
            // For example, with destonationPath "C:\out", the path "C:\out\Inbox\Sub" becomes
            // "\Inbox\Sub", and the trim below makes it "Inbox\Sub". A path that does not begin
            // with destonationPath exactly, case included, is used whole.
            notesFolder = folderPath.StartsWith(destonationPath) ? folderPath.Substring(destonationPath.Length) : folderPath;
            notesFolder = notesFolder.Trim('\\', '/');
            return true;
        }

        public void AddMail(MapiMessage message)
        {
            NotesDocument document = NewDocument(StringTable.GetNotesMemoForm());
            // The sender text is built the same way as the sender line in PDFCreator.
            document.ReplaceItemValue(StringTable.GetString233(), (message.SenderName + " " + message.SenderSmtpAddress).Trim());
            document.ReplaceItemValue(StringTable.GetString237(), CommanFunction.Recipients(message, MapiRecipientType.MAPI_TO));
            document.ReplaceItemValue(StringTable.GetString238(), CommanFunction.Recipients(message, MapiRecipientType.MAPI_CC));
            // The delivery time is passed as a date value, not as text.
            document.ReplaceItemValue(StringTable.GetString240(), message.DeliveryTime);
            document.ReplaceItemValue(StringTable.GetString236(), message.Subject);
            document.ReplaceItemValue(StringTable.GetNotesBodyItem(), message.Body);
            Save(document);
        }

        public void AddContact(MapiContact contact)
        {
            NotesDocument document = NewDocument(StringTable.GetNotesPersonForm());
            document.ReplaceItemValue(StringTable.GetNotesFullNameItem(), contact.NameInfo.DisplayName);
            // Only the first email address of the contact is stored.
            document.ReplaceItemValue(StringTable.GetNotesMailAddressItem(), contact.ElectronicAddresses.Email1.EmailAddress);
            document.ReplaceItemValue(StringTable.GetNotesCompanyNameItem(), contact.ProfessionalInfo.CompanyName);
            document.ReplaceItemValue(StringTable.GetNotesBodyItem(), contact.Body);
            Save(document);
        }

        public void AddAppointment(MapiCalendar appointment, string chair)
        {
            NotesDocument document = NewDocument(StringTable.GetNotesAppointmentForm());
            document.ReplaceItemValue(StringTable.GetString236(), appointment.Subject);
            document.ReplaceItemValue(StringTable.GetNotesLocationItem(), appointment.Location);
            document.ReplaceItemValue(StringTable.GetNotesStartItem(), appointment.StartDate);
            document.ReplaceItemValue(StringTable.GetNotesEndItem(), appointment.EndDate);
            // The chair comes from the caller, not from the appointment.
            document.ReplaceItemValue(StringTable.GetNotesChairItem(), chair);
            document.ReplaceItemValue(StringTable.GetNotesBodyItem(), appointment.Body);
            Save(document);
        }

        public void disconnect()
        {
            database = null;
            session = null;
        }

        NotesDocument NewDocument(string form)
        {
            NotesDocument document = database.CreateDocument();
            // The form item decides which Notes form displays the document.
            document.ReplaceItemValue(StringTable.GetNotesFormItem(), form);
            return document;
        }

        void Save(NotesDocument document)
        {
            // The document is saved before it is filed. The second argument of PutInFolder lets
            // Notes create the folder if it is missing.
            document.Save(true, false);
            if (notesFolder.Length > 0)
            {
                document.PutInFolder(notesFolder, true);
            }
        }
    }
}
