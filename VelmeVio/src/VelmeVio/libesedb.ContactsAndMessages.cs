/*
 * Turns a MailBoxMessageHeader record into Aspose.Email MAPI objects. CreateMapiContact copies the
 * record's contact fields, body and attachment files into a MapiContact. CreateMapiMessage
 * converts a loaded MIME file when it can, and otherwise builds the message from header strings
 * and To/Cc/Bcc lists. Both methods set nearly every field inside its own try block, so a field
 * that fails is left unset and the rest still run. NormalizeCharacters rewrites a string through
 * an ordered chain of string-table replacements. FindMinAndMaxDates reports the earliest and
 * latest of a list of date strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using Aspose.Email;
using Aspose.Email.Mapi;
using dramezo;

namespace VelmeVio
{
    public partial class libesedb
    {
        /// <summary>
        /// Builds a MapiContact from objheader.messageInfo.contact, then adds the record's body and
        /// attachment files. objheader and its messageInfo must be non-null, because
        /// messageInfo.contact is read without a check. When contact is null a blank MapiContact
        /// comes back with no name, body or attachments, since the body and attachment steps sit
        /// inside the same contact check. Fields are applied in a fixed order and several target
        /// the same MAPI property, so a later non-empty source field overwrites an earlier one.
        /// Reordering the blocks changes which value wins.
        /// </summary>
        public  MapiContact CreateMapiContact(MailBoxMessageHeader objheader)
        {
            // Created before any check so that every path, including a null contact, returns a
            // usable object rather than null.
            MapiContact objcontact = new MapiContact();
            if (objheader.messageInfo.contact != null)
            {
                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.fullname))
                {
                    try
                    {

                        // The full name is split on single spaces and mapped by position. For
                        // example "First Middle Last" gives three parts: given First, middle
                        // Middle, surname Last. With four or more parts only the first three are
                        // used, so "A B C D" drops D from the name fields, though the whole string
                        // still becomes the display name. Adjacent spaces produce empty parts:
                        // "First  Last" counts as three parts and yields an empty middle name with
                        // surname Last.
                        string[] nameparts = objheader.messageInfo.contact.fullname.Split(' ');
                        if (nameparts.Count() > 2)
                        {
                            objcontact.NameInfo.GivenName = nameparts[0];
                            objcontact.NameInfo.MiddleName = nameparts[1];
                            objcontact.NameInfo.Surname = nameparts[2];
                        }
                        else if (nameparts.Count() == 2)
                        {
                            objcontact.NameInfo.GivenName = nameparts[0];
                            objcontact.NameInfo.Surname = nameparts[1];
                        }
                        else
                        {
                            // A single word with no space becomes the given name unchanged.
                            objcontact.NameInfo.GivenName = objheader.messageInfo.contact.fullname;
                        }
                        // The display name starts as the full name. The display_as block below
                        // replaces it whenever that field is non-empty.
                        objcontact.NameInfo.DisplayName = objheader.messageInfo.contact.fullname;
                    }
                    catch
                    {

                    }
                }

                // Runs after the full-name block, so display_as wins over fullname as the display
                // name whenever both are present.
                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.display_as))
                {
                    try
                    {
                        objcontact.NameInfo.DisplayName = objheader.messageInfo.contact.display_as;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.file_as1))
                {

                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.file_as2))
                {

                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.email1))
                {
                    try
                    {
                        // An exception from this assignment is swallowed and leaves Email1 unset.
                        // The fields after it are still processed, which is the pattern every
                        // block below follows.
                        objcontact.ElectronicAddresses.Email1 = objheader.messageInfo.contact.email1;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.birthday))
                {
                    try
                    {
                        // DateTime.Parse uses the current culture, so the same text can parse
                        // differently under other regional settings. Text that does not parse
                        // throws, and Birthday is left unset.
                        objcontact.Events.Birthday = DateTime.Parse(objheader.messageInfo.contact.birthday);
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.anniversary))
                {
                    try
                    {
                        // Same parsing rule as the birthday: unparsable text leaves
                        // WeddingAnniversary unset without affecting later fields.
                        objcontact.Events.WeddingAnniversary = DateTime.Parse(objheader.messageInfo.contact.anniversary);
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.email2))
                {
                    try
                    {
                        objcontact.ElectronicAddresses.Email2 = objheader.messageInfo.contact.email2;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.display_as2))
                {
                    try
                    {
                        // Sets the display name on the Email2 entry, so it relies on the email2
                        // block above having run first. If it throws, only this display name is
                        // lost.
                        objcontact.ElectronicAddresses.Email2.DisplayName = objheader.messageInfo.contact.display_as2;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.home_address))
                {
                    try
                    {
                        // The home address is filled from two groups of source fields: the generic
                        // address, state, city and country here, then the home_address_* fields
                        // further down.
                        objcontact.PhysicalAddresses.HomeAddress.Address = objheader.messageInfo.contact.home_address;
                    }
                    catch
                    {

                    }
                }

                // This generic state is written to the home address. home_address_state, applied
                // later, overwrites it when present, and the same holds for city and country.
                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.state))
                {
                    try
                    {
                        objcontact.PhysicalAddresses.HomeAddress.StateOrProvince = objheader.messageInfo.contact.state;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.city))
                {
                    try
                    {
                        objcontact.PhysicalAddresses.HomeAddress.City = objheader.messageInfo.contact.city;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.country))
                {
                    try
                    {
                        objcontact.PhysicalAddresses.HomeAddress.Country = objheader.messageInfo.contact.country;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.home_address_street))
                {
                    try
                    {
                        objcontact.PhysicalAddresses.HomeAddress.Street = objheader.messageInfo.contact.home_address_street;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.home_address_state))
                {
                    try
                    {
                        // Overwrites the generic state set above when both are non-empty. For
                        // example, state "X" with home_address_state "Y" leaves "Y".
                        objcontact.PhysicalAddresses.HomeAddress.StateOrProvince = objheader.messageInfo.contact.home_address_state;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.home_address_city))
                {
                    try
                    {
                        // Overwrites the generic city written earlier, by the same later-wins
                        // order.
                        objcontact.PhysicalAddresses.HomeAddress.City = objheader.messageInfo.contact.home_address_city;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.home_address_postal_code))
                {
                    try
                    {
                        objcontact.PhysicalAddresses.HomeAddress.PostalCode = objheader.messageInfo.contact.home_address_postal_code;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.home_address_country))
                {
                    try
                    {
                        // Overwrites the generic country written earlier, by the same later-wins
                        // order.
                        objcontact.PhysicalAddresses.HomeAddress.Country = objheader.messageInfo.contact.home_address_country;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.job_title))
                {
                    try
                    {
                        objcontact.ProfessionalInfo.Title = objheader.messageInfo.contact.job_title;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.mobile_no))
                {
                    try
                    {
                        // The mobile number is copied as text, with no parsing or format check.
                        objcontact.Telephones.MobileTelephoneNumber = objheader.messageInfo.contact.mobile_no;
                    }
                    catch
                    {

                    }
                }

                // Work address fields come only from the business_* fields. Unlike the home
                // address, there is no generic group that they override.
                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.business_street))
                {
                    try
                    {
                        objcontact.PhysicalAddresses.WorkAddress.Street = objheader.messageInfo.contact.business_street;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.business_country))
                {
                    try
                    {
                        objcontact.PhysicalAddresses.WorkAddress.Country = objheader.messageInfo.contact.business_country;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.business_postal_code))
                {
                    try
                    {
                        objcontact.PhysicalAddresses.WorkAddress.PostalCode = objheader.messageInfo.contact.business_postal_code;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.business_fax_number))
                {
                    try
                    {
                        // The business fax number is stored among the electronic addresses rather
                        // than the telephone numbers.
                        objcontact.ElectronicAddresses.BusinessFax = objheader.messageInfo.contact.business_fax_number;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.home_phone))
                {
                    try
                    {
                        objcontact.Telephones.HomeTelephoneNumber = objheader.messageInfo.contact.home_phone;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.personal_homepage))
                {
                    try
                    {
                        objcontact.PersonalInfo.PersonalHomePage = objheader.messageInfo.contact.personal_homepage;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.business_homepage))
                {
                    try
                    {
                        objcontact.PersonalInfo.BusinessHomePage = objheader.messageInfo.contact.business_homepage;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.company_name))
                {
                    try
                    {
                        objcontact.ProfessionalInfo.CompanyName = objheader.messageInfo.contact.company_name;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.business_address))
                {
                    try
                    {
                        objcontact.PhysicalAddresses.WorkAddress.Address = objheader.messageInfo.contact.business_address;
                    }
                    catch
                    {

                    }
                }

                // The explicit first, middle and last names run after the full-name split, so each
                // non-empty one overrides the part derived from fullname. For example, fullname
                // "First Last" with middle_name "M" keeps given name First and surname Last and
                // sets the middle name to M.
                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.first_name))
                {
                    try
                    {
                        objcontact.NameInfo.GivenName = objheader.messageInfo.contact.first_name;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.middle_name))
                {
                    try
                    {
                        objcontact.NameInfo.MiddleName = objheader.messageInfo.contact.middle_name;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.last_name))
                {
                    try
                    {
                        objcontact.NameInfo.Surname = objheader.messageInfo.contact.last_name;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.business_phone))
                {
                    try
                    {
                        objcontact.Telephones.BusinessTelephoneNumber = objheader.messageInfo.contact.business_phone;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.business_state))
                {
                    try
                    {
                        objcontact.PhysicalAddresses.WorkAddress.StateOrProvince = objheader.messageInfo.contact.business_state;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.business_city))
                {
                    try
                    {
                        objcontact.PhysicalAddresses.WorkAddress.City = objheader.messageInfo.contact.business_city;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.initials))
                {
                    try
                    {
                        objcontact.NameInfo.Initials = objheader.messageInfo.contact.initials;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.business_phone2))
                {
                    try
                    {
                        objcontact.Telephones.Business2TelephoneNumber = objheader.messageInfo.contact.business_phone2;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.categories))
                {
                    try
                    {
                        // Categories are split on single spaces. A value "Work Family" yields two
                        // categories, and any category whose own name contains a space is broken
                        // into separate entries.
                        objcontact.Categories = objheader.messageInfo.contact.categories.Split(' ');
                    }
                    catch
                    {

                    }
                }

                // The nickname block further down writes the same Nickname property. When both
                // fields are non-empty, nickname wins over title_nick_name.
                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.title_nick_name))
                {
                    try
                    {
                        objcontact.NameInfo.Nickname = objheader.messageInfo.contact.title_nick_name;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.office_location))
                {
                    try
                    {
                        objcontact.ProfessionalInfo.OfficeLocation = objheader.messageInfo.contact.office_location;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.nickname))
                {
                    try
                    {
                        // Last writer of Nickname in this method.
                        objcontact.NameInfo.Nickname = objheader.messageInfo.contact.nickname;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.department))
                {
                    try
                    {
                        objcontact.ProfessionalInfo.DepartmentName = objheader.messageInfo.contact.department;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.suffix))
                {
                    try
                    {
                        objcontact.NameInfo.Suffix = objheader.messageInfo.contact.suffix;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.otherphoneno))
                {
                    try
                    {
                        objcontact.Telephones.OtherTelephoneNumber = objheader.messageInfo.contact.otherphoneno;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.profession))
                {
                    try
                    {
                        objcontact.ProfessionalInfo.Profession = objheader.messageInfo.contact.profession;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.otherfaxno))
                {
                    try
                    {
                        // The source's other fax number is stored in the PrimaryFax slot.
                        objcontact.ElectronicAddresses.PrimaryFax = objheader.messageInfo.contact.otherfaxno;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.homephone2))
                {
                    try
                    {
                        objcontact.Telephones.Home2TelephoneNumber = objheader.messageInfo.contact.homephone2;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.fallowupflag))
                {

                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.email3))
                {
                    try
                    {
                        objcontact.ElectronicAddresses.Email3 = objheader.messageInfo.contact.email3;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.displayas3))
                {
                    try
                    {
                        // Like the Email2 display name, this depends on email3 having been
                        // assigned just above. A failure here only drops this display name.
                        objcontact.ElectronicAddresses.Email3.DisplayName = objheader.messageInfo.contact.displayas3;
                    }
                    catch
                    {

                    }
                }


                if (!string.IsNullOrEmpty(objheader.messageInfo.contact.subject))
                {
                    try
                    {
                        objcontact.Subject = objheader.messageInfo.contact.subject;
                    }
                    catch
                    {

                    }
                }

                // This outer try covers both the body and the attachments, so an exception while
                // setting the body skips the attachment loop as well. Only the first non-empty
                // body form is applied, in the order HTML, RTF, plain text.
                try
                {
                    if (!string.IsNullOrEmpty(objheader.messageInfo.html_body))
                    {
                        // SetBodyContent receives the content type matching the chosen field, so
                        // the contact's body format follows whichever field won.
                        objcontact.SetBodyContent(objheader.messageInfo.html_body, BodyContentType.Html);
                    }
                    else if (!string.IsNullOrEmpty(objheader.messageInfo.rtf_body))
                    {
                        objcontact.SetBodyContent(objheader.messageInfo.rtf_body, BodyContentType.Rtf);
                    }
                    else if (!string.IsNullOrEmpty(objheader.messageInfo.txt_body))
                    {
                        objcontact.SetBodyContent(objheader.messageInfo.txt_body, BodyContentType.Text);
                    }

                    try
                    {
                        // Attachments are read from files on disk named by attachment_filepath.
                        // Entries whose file does not exist are skipped silently. A read or add
                        // that throws ends the loop, so attachments after the failing one are not
                        // added.
                        if (objheader.messageInfo != null && objheader.messageInfo.message_attachments != null)
                        {
                            foreach (var objatt in objheader.messageInfo.message_attachments)
                            {
                                if (File.Exists(objatt.attachment_filepath))
                                {
                                    // The whole file is read into memory before it is added, so
                                    // each attachment costs its full size in memory during the
                                    // call.
                                    byte[] allbyte = File.ReadAllBytes(objatt.attachment_filepath);

                                    // The stored name comes from attachment_filename, not from the
                                    // file on disk, so the two can differ.
                                    objcontact.Attachments.Add(objatt.attachment_filename, allbyte);
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }
                catch
                {
                }
            }
            // Returns whatever subset of fields succeeded; the result does not show which fields
            // were skipped.
            return objcontact;
        }

        /// <summary>
        /// Produces a MapiMessage for the record. It first asks GetMIMEMessage for a path and tries
        /// to load it as a MailMessage. On success the message is converted wholesale; otherwise
        /// subject, sender, dates and To/Cc/Bcc recipients are rebuilt from the header fields. In
        /// both cases the attachment files and the stored body are applied afterwards and the
        /// message class is set. When messageInfo is null nothing is filled, and a blank
        /// MapiMessage without a message class is returned.
        /// </summary>
        public MapiMessage CreateMapiMessage(MailBoxMessageHeader objheader)
        {

            // Placeholder that FromMailMessage replaces when the MIME file loads, and that is
            // filled field by field otherwise.
            MapiMessage objmessage = new MapiMessage();
            MailMessage objmail = null;
            if (objheader.messageInfo != null)
            {
                var mailpath = GetMIMEMessage(objheader);
                try
                {
                    try
                    {
                        // Any load failure, whether a bad path or unparsable content, is swallowed
                        // and leaves objmail null, which selects the header-based fallback below.
                        objmail = MailMessage.Load(mailpath);
                    }
                    catch
                    {
                    }
                    if (objmail != null)
                    {
                        objmessage = MapiMessage.FromMailMessage(objmail);
                        // Delivery and submit time both take the MIME Date, so the two are equal
                        // on this path.
                        objmessage.DeliveryTime = objmail.Date;
                        objmessage.ClientSubmitTime = objmail.Date;
                    }
                    else
                    {
                        // Fallback path: the sender string is used as both the sender and the
                        // sent-representing name, with no address attached.
                        objmessage.Subject = objheader.message_subject;
                        objmessage.SenderName = objheader.message_from;
                        objmessage.SentRepresentingName = objheader.message_from;

                        // An empty or missing date string skips parsing entirely, leaving both
                        // times at their defaults.
                        if (!string.IsNullOrEmpty(objheader.message_date))
                        {
                            try
                            {
                                // The header date string is parsed with the current culture. If
                                // parsing fails, the delivery and submit times keep their
                                // defaults.
                                DateTime xdate = DateTime.Parse(objheader.message_date);
                                objmessage.DeliveryTime = xdate;
                                objmessage.ClientSubmitTime = xdate;
                            }
                            catch
                            {

                            }
                        }

                        // When a parsed MIME header is available, its To, Cc and Bcc lists replace
                        // the header's message_to, message_cc and message_bcc strings. These
                        // writes change objheader itself, so the caller sees the rebuilt lists
                        // after the call. Cc and Bcc are refreshed only when To is present,
                        // because the whole block requires To to be non-null.
                        if (objheader.mimeheader != null &&
                            objheader.mimeheader.MainEntity.To != null)
                        {
                            if (objheader.mimeheader.MainEntity.To != null)
                            {
                                objheader.message_to = objheader.mimeheader.MainEntity.To.ToAddressListString();
                                // The same pair of string-table values is replaced in the To, Cc
                                // and Bcc strings, so all three lists reach the splitting code
                                // below in one form.
                                objheader.message_to = objheader.message_to.Replace(Resources.StringTable.LoadString815(), Resources.StringTable.GetString1());
                            }
                            if (objheader.mimeheader.MainEntity.Cc != null)
                            {
                                objheader.message_cc = objheader.mimeheader.MainEntity.Cc.ToAddressListString();
                                objheader.message_cc = objheader.message_cc.Replace(Resources.StringTable.LoadString815(), Resources.StringTable.GetString1());
                            }
                            if (objheader.mimeheader.MainEntity.Bcc != null)
                            {
                                objheader.message_bcc = objheader.mimeheader.MainEntity.Bcc.ToAddressListString();
                                objheader.message_bcc = objheader.message_bcc.Replace(Resources.StringTable.LoadString815(), Resources.StringTable.GetString1());
                            }
                        }

                        try
                        {
                            if (!string.IsNullOrEmpty(objheader.message_to))
                            {
                                // Two table-driven replacements run before splitting. The first
                                // writes the same table value that the Contains test below looks
                                // for, so an entry holding either the original value or its
                                // replacement takes the split path.
                                objheader.message_to = objheader.message_to.Replace(Resources.StringTable.GetString2(), Resources.StringTable.GetString225());
                                objheader.message_to = objheader.message_to.Replace(Resources.StringTable.GetString3(), Resources.StringTable.GetText380());

                                // The list is split on commas and each non-empty piece is handled
                                // as one recipient. Empty pieces, such as one after a trailing
                                // comma, are skipped.
                                string[] strto = objheader.message_to.Split(',');
                                foreach (string recipient in strto)
                                {
                                    if (!string.IsNullOrEmpty(recipient))
                                    {
                                        // Both parts start at the same table value. They keep it
                                        // when an entry has the marker but splitting yields fewer
                                        // than two parts, and the recipient is still added with
                                        // those values.
                                        string displayname = Resources.StringTable.GetString1();
                                        string emailid = Resources.StringTable.GetString1();
                                        if (recipient.Contains(Resources.StringTable.GetString225()))
                                        {
                                            // The entry is split on '<'. Text before it becomes
                                            // the display name, and text after it, with a table
                                            // value replaced, becomes the address; pieces after a
                                            // second '<' are ignored. For example "Sales <box>"
                                            // gives display name "Sales " with its trailing space
                                            // kept, and second part "box>" before the replacement.
                                            string[] recipientParts = recipient.Split('<');
                                            if (recipientParts.Count() > 1)
                                            {
                                                displayname = recipientParts[0];
                                                emailid = recipientParts[1];
                                                emailid = emailid.Replace(Resources.StringTable.GetText380(), Resources.StringTable.GetString1());

                                                // When the entry starts with '<', the part before it
                                                // is empty, so the address doubles as the display
                                                // name.
                                                if (string.IsNullOrEmpty(displayname))
                                                {
                                                    displayname = emailid;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Entries without the marker are used whole, as both
                                            // the address and the display name.
                                            displayname = recipient;
                                            emailid = recipient;
                                        }


                                        // Each parsed entry is added as a TO recipient, in list
                                        // order.
                                        objmessage.Recipients.Add(emailid, displayname, MapiRecipientType.MAPI_TO);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }


                        try
                        {
                            // Cc handling repeats the To parsing step for step. It has its own
                            // try, so a failure in the To list does not stop the Cc list.
                            if (!string.IsNullOrEmpty(objheader.message_cc))
                            {
                                objheader.message_cc = objheader.message_cc.Replace(Resources.StringTable.GetString2(), Resources.StringTable.GetString225());
                                objheader.message_cc = objheader.message_cc.Replace(Resources.StringTable.GetString3(), Resources.StringTable.GetText380());

                                string[] strcc = objheader.message_cc.Split(',');
                                foreach (string recipient in strcc)
                                {
                                    if (!string.IsNullOrEmpty(recipient))
                                    {
                                        string displayname = Resources.StringTable.GetString1();
                                        string emailid = Resources.StringTable.GetString1();

                                        if (recipient.Contains(Resources.StringTable.GetString225()))
                                        {
                                            string[] recipientParts = recipient.Split('<');
                                            if (recipientParts.Count() > 1)
                                            {
                                                displayname = recipientParts[0];
                                                emailid = recipientParts[1];
                                                emailid = emailid.Replace(Resources.StringTable.GetText380(), Resources.StringTable.GetString1());

                                                if (string.IsNullOrEmpty(displayname))
                                                {
                                                    displayname = emailid;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            displayname = recipient;
                                            emailid = recipient;
                                        }
                                        // Added as CC, with the same fallbacks as the To entries.
                                        objmessage.Recipients.Add(emailid, displayname, MapiRecipientType.MAPI_CC);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // Bcc handling repeats the same parsing in its own try and adds BCC
                            // recipients.
                            if (!string.IsNullOrEmpty(objheader.message_bcc))
                            {
                                objheader.message_bcc = objheader.message_bcc.Replace(Resources.StringTable.GetString2(), Resources.StringTable.GetString225());
                                objheader.message_bcc = objheader.message_bcc.Replace(Resources.StringTable.GetString3(), Resources.StringTable.GetText380());

                                string[] strbcc = objheader.message_bcc.Split(',');
                                foreach (string recipient in strbcc)
                                {
                                    if (!string.IsNullOrEmpty(recipient))
                                    {
                                        string displayname = Resources.StringTable.GetString1();
                                        string emailid = Resources.StringTable.GetString1();

                                        if (recipient.Contains(Resources.StringTable.GetString225()))
                                        {
                                            string[] recipientParts = recipient.Split('<');
                                            if (recipientParts.Count() > 1)
                                            {
                                                displayname = recipientParts[0];
                                                emailid = recipientParts[1];
                                                emailid = emailid.Replace(Resources.StringTable.GetText380(), Resources.StringTable.GetString1());

                                                if (string.IsNullOrEmpty(displayname))
                                                {
                                                    displayname = emailid;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            displayname = recipient;
                                            emailid = recipient;
                                        }
                                        // Added as BCC, with the same fallbacks as the To and Cc
                                        // entries.
                                        objmessage.Recipients.Add(emailid, displayname, MapiRecipientType.MAPI_BCC);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                    }
                }
                catch
                {
                }



                try
                {
                    // Runs on both paths. When the MIME file loaded, these files are added
                    // alongside whatever attachments the conversion already produced. Missing
                    // files are skipped, and an exception ends the loop for the remaining entries.
                    if (objheader.messageInfo != null && objheader.messageInfo.message_attachments != null)
                    {
                        foreach (var objatt in objheader.messageInfo.message_attachments)
                        {
                            if (File.Exists(objatt.attachment_filepath))
                            {
                                // The full file is read into memory, as for the contact
                                // attachments.
                                byte[] allbyte = File.ReadAllBytes(objatt.attachment_filepath);

                                // The attachment is named from attachment_filename, independent of
                                // the path it was read from.
                                objmessage.Attachments.Add(objatt.attachment_filename, allbyte);
                            }
                        }
                    }
                }
                catch
                {

                }

                // Body precedence here is HTML, then RTF, then text, the same order as the
                // contact's. Only the first non-empty form is set. When the EML loaded, this
                // runs after FromMailMessage and replaces the body the conversion produced
                // whenever any of the three forms is present.
                try
                {
                    if (!string.IsNullOrEmpty(objheader.messageInfo.html_body))
                    {
                        objmessage.SetBodyContent(objheader.messageInfo.html_body, BodyContentType.Html);
                    }
                    else if (!string.IsNullOrEmpty(objheader.messageInfo.rtf_body))
                    {
                        // Unlike the contact, RTF and plain text are assigned through BodyRtf and
                        // Body rather than SetBodyContent.
                        objmessage.BodyRtf = objheader.messageInfo.rtf_body;
                    }
                    else if (!string.IsNullOrEmpty(objheader.messageInfo.txt_body))
                    {
                        objmessage.Body = objheader.messageInfo.txt_body;
                    }
                }
                catch
                {
                }
                // Set last, after FromMailMessage, so this string-table value is the message class
                // on both paths. It sits outside the try blocks, so it is still set when earlier
                // steps failed.
                objmessage.MessageClass = Resources.StringTable.GetText697();
            }
            return objmessage;
        }

        /// <summary>
        /// Passes the input through a fixed, ordered chain of Replace calls whose search and
        /// replacement strings come from the string table. All steps but one write the same table
        /// value. Order matters, because text written by one step can be matched by a later one. A
        /// null input throws on the first Replace and comes back unchanged from the catch.
        /// </summary>
        private string NormalizeCharacters(string eresult)
        {
            try
            {
                // Replace returns a new string each time, so eresult is reassigned at every step
                // and the caller's string is not modified.
                eresult = eresult.Replace(Resources.StringTable.LoadString816(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString818(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString819(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString820(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString821(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString822(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString823(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString824(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString825(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString826(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString827(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString828(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString828(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString829(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString830(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString831(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString832(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString833(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString834(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString835(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.GetString16(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString836(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString830(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString837(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString838(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString839(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString840(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString841(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString842(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString842(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString843(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString844(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString845(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString846(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString847(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString848(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString849(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString850(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString851(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.GetString19(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString852(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString853(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString854(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString833(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString855(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString817(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString856(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString857(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString858(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString859(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString860(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString861(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString862(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString863(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString864(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString865(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString866(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString867(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString868(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString869(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString824(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString870(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString820(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString871(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString872(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString873(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString874(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString821(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString875(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString826(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString876(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString877(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString878(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString822(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString879(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString867(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString868(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString869(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString824(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString870(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString880(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString881(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString882(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString834(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString825(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString867(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString883(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString884(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString885(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString832(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString832(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString886(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString887(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString829(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString819(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString835(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString823(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString831(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString888(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString828(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString889(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString818(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString823(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString820(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString862(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString890(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString891(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString892(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString893(), Resources.StringTable.LoadString817());
                // The one step with a different replacement value; every other step writes the
                // shared table value.
                eresult = eresult.Replace(Resources.StringTable.GetText568(), Resources.StringTable.GetString65());
                eresult = eresult.Replace(Resources.StringTable.LoadString894(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString895(), Resources.StringTable.LoadString817());
                eresult = eresult.Replace(Resources.StringTable.LoadString896(), Resources.StringTable.LoadString817());

                // Reached only after every step has run.
                return eresult;
            }
            catch
            {
                // An exception from any step returns the string as it stood after the steps that
                // finished, so the result may be only partly normalized.
                return eresult;
            }
        }

        /// <summary>
        /// Reports the earliest and latest of the given date strings, as strings. Dates are parsed
        /// in list order. The first string that fails to parse stops the scan, and the extremes
        /// found up to that point are returned. An empty list leaves both at their starting
        /// sentinels: minDate1 holds DateTime.MaxValue and maxDate1 holds DateTime.MinValue, so min
        /// comes out later than max. A null list throws at the foreach and is caught the same way.
        /// </summary>
        public void FindMinAndMaxDates(IList<string> strDates, out string minDate1, out string maxDate1)
        {
            // The sentinels make the first parsed date both lower than minDate and higher than
            // maxDate, so it replaces both. With one date in the list, min and max come out equal.
            DateTime minDate = DateTime.MaxValue;
            DateTime maxDate = DateTime.MinValue;
            try
            {
               
                foreach (string date in strDates)
                {
                    // Parsing follows the current culture, so a day-first or month-first string
                    // can be read differently under other regional settings.
                    DateTime dt = DateTime.Parse(date);

                    // These are two independent ifs rather than else-if, so one value can update
                    // both bounds, as happens for the first date.
                    if (dt < minDate)
                        minDate = dt;
                    if (dt > maxDate)
                        maxDate = dt;
                }
                // ToString without a format uses the current culture's general pattern, which
                // drops fractional seconds. Callers that parse these strings back get second
                // precision.
                minDate1 = minDate.ToString();
                maxDate1 = maxDate.ToString();
            }
            catch
            {
                // Out parameters must be assigned on every path. This catch assigns the bounds
                // reached so far, or the sentinels if no date parsed.
                minDate1 = minDate.ToString();
                maxDate1 = maxDate.ToString();
            }
        }
    }
}
