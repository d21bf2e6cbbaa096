// Replacement for Aspose.Email written for this program (members it calls only, not Aspose's code):
// the contact item with its property sets, saved as an Outlook .msg (MsgKit) or a vCard 3.0 text.
using System;
using System.IO;
using System.Linq;
using System.Text;
using MsgKit;
using NT = MsgKit.NamedPropertyTags;

namespace Aspose.Email.Mapi
{
    public class MapiContactNamePropertySet
    {
        public string DisplayName { get; set; }
        public string FileUnder { get; set; }
        public string GivenName { get; set; }
        public string Initials { get; set; }
        public string MiddleName { get; set; }
        public string Nickname { get; set; }
        public string Suffix { get; set; }
        public string Surname { get; set; }
    }

    public class MapiContactProfessionalPropertySet
    {
        public string Assistant { get; set; }
        public string CompanyName { get; set; }
        public string DepartmentName { get; set; }
        public string ManagerName { get; set; }
        public string OfficeLocation { get; set; }
        public string Profession { get; set; }
        public string Title { get; set; }
    }

    public class MapiContactPersonalInfoPropertySet
    {
        public string Account { get; set; }
        public string BusinessHomePage { get; set; }
        public string[] Children { get; set; }
        public string ComputerNetworkName { get; set; }
        public string CustomerId { get; set; }
        public string FreeBusyLocation { get; set; }
        public string FtpSite { get; set; }
        public string GovernmentIdNumber { get; set; }
        public string Hobbies { get; set; }
        public string Html { get; set; }
        public string InstantMessagingAddress { get; set; }
        public string Language { get; set; }
        public string Location { get; set; }
        public string Notes { get; set; }
        public string OrganizationalIdNumber { get; set; }
        public string PersonalHomePage { get; set; }
        public string ReferredByName { get; set; }
        public string SpouseName { get; set; }
    }

    public class MapiContactPhysicalAddress
    {
        public string Address { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public string PostalCode { get; set; }
        public string PostOfficeBox { get; set; }
        public string StateOrProvince { get; set; }
        public string Street { get; set; }
        internal bool IsEmpty => new[] { Address, City, Country, PostalCode, PostOfficeBox, StateOrProvince, Street }.All(string.IsNullOrEmpty);
    }

    public class MapiContactPhysicalAddressPropertySet
    {
        public MapiContactPhysicalAddress HomeAddress { get; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress WorkAddress { get; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress OtherAddress { get; } = new MapiContactPhysicalAddress();
    }

    /// <summary>An e-mail or fax entry. A plain string converts to an entry with that address.</summary>
    public class MapiContactElectronicAddress
    {
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
        public string FaxNumber { get; set; }
        public string OriginalDisplayName { get; set; }
        internal string AddressType => string.IsNullOrEmpty(EmailAddress) ? null : "SMTP";
        public static implicit operator MapiContactElectronicAddress(string address) => new MapiContactElectronicAddress { EmailAddress = address };
    }

    public class MapiContactElectronicAddressPropertySet
    {
        MapiContactElectronicAddress e1, e2, e3, bf, hf, pf;
        public MapiContactElectronicAddress Email1 { get => e1 ?? (e1 = new MapiContactElectronicAddress()); set => e1 = value; }
        public MapiContactElectronicAddress Email2 { get => e2 ?? (e2 = new MapiContactElectronicAddress()); set => e2 = value; }
        public MapiContactElectronicAddress Email3 { get => e3 ?? (e3 = new MapiContactElectronicAddress()); set => e3 = value; }
        // A fax entry given as a plain string holds a fax number.
        public MapiContactElectronicAddress BusinessFax { get => bf ?? (bf = new MapiContactElectronicAddress()); set => bf = Fax(value); }
        public MapiContactElectronicAddress HomeFax { get => hf ?? (hf = new MapiContactElectronicAddress()); set => hf = Fax(value); }
        public MapiContactElectronicAddress PrimaryFax { get => pf ?? (pf = new MapiContactElectronicAddress()); set => pf = Fax(value); }
        /// <summary>The first of Email1..Email3 that has an address.</summary>
        public MapiContactElectronicAddress DefaultEmailAddress => new[] { Email1, Email2, Email3 }.FirstOrDefault(e => !string.IsNullOrEmpty(e.EmailAddress)) ?? Email1;

        static MapiContactElectronicAddress Fax(MapiContactElectronicAddress a)
        {
            if (a != null && string.IsNullOrEmpty(a.FaxNumber)) a.FaxNumber = a.EmailAddress;
            return a;
        }
    }

    public class MapiContactTelephonePropertySet
    {
        public string AssistantTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string CallbackTelephoneNumber { get; set; }
        public string CarTelephoneNumber { get; set; }
        public string CompanyMainTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string IsdnNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string OtherTelephoneNumber { get; set; }
        public string PagerTelephoneNumber { get; set; }
        public string PrimaryTelephoneNumber { get; set; }
        public string RadioTelephoneNumber { get; set; }
        public string TelexNumber { get; set; }
        public string TtyTddPhoneNumber { get; set; }
        /// <summary>The first of the primary, business, mobile and home numbers that is set.</summary>
        public string DefaultTelephoneNumber => new[] { PrimaryTelephoneNumber, BusinessTelephoneNumber, MobileTelephoneNumber, HomeTelephoneNumber }.FirstOrDefault(n => !string.IsNullOrEmpty(n));
    }

    public class MapiContactEventPropertySet
    {
        public DateTime Birthday { get; set; }
        public DateTime WeddingAnniversary { get; set; }
    }

    public class MapiContact : MapiMessageItemBase
    {
        public MapiContactNamePropertySet NameInfo { get; } = new MapiContactNamePropertySet();
        public MapiContactProfessionalPropertySet ProfessionalInfo { get; } = new MapiContactProfessionalPropertySet();
        public MapiContactPersonalInfoPropertySet PersonalInfo { get; } = new MapiContactPersonalInfoPropertySet();
        public MapiContactPhysicalAddressPropertySet PhysicalAddresses { get; } = new MapiContactPhysicalAddressPropertySet();
        public MapiContactElectronicAddressPropertySet ElectronicAddresses { get; } = new MapiContactElectronicAddressPropertySet();
        public MapiContactTelephonePropertySet Telephones { get; } = new MapiContactTelephonePropertySet();
        public MapiContactEventPropertySet Events { get; } = new MapiContactEventPropertySet();
        public string[] Categories { get; set; }


        public void Save(string fileName, ContactSaveFormat format)
        {
            if (format == ContactSaveFormat.Msg) SaveMsg(fileName);
            else File.WriteAllText(fileName, ToVCard(), new UTF8Encoding(false));
        }

        public void Save(Stream stream, ContactSaveFormat format)
        {
            if (format == ContactSaveFormat.Msg) WriteMsg(stream);
            else { var b = new UTF8Encoding(false).GetBytes(ToVCard()); stream.Write(b, 0, b.Length); }
        }

        internal override void WriteMsg(Stream stream) => Msg.Write(this, new Contact(new Sender("", ""), Subject ?? NameInfo.DisplayName ?? ""), Map, stream);

        static (string, object, bool)[] map;
        /// <summary>Contact fields and the MAPI properties (MS-OXOCNTC) they are kept in.</summary>
        internal static (string, object, bool)[] Map => map ?? (map = BuildMap());

        static (string, object, bool)[] BuildMap()
        {
            (string, object, bool) S(string path, ushort id) => (path, Msg.Tag(id, MsgKit.Enums.PropertyType.PT_UNICODE), true);
            (string, object, bool) T(string path, ushort id) => (path, Msg.Tag(id, MsgKit.Enums.PropertyType.PT_SYSTIME), true);
            (string, object, bool) N(string path, NamedPropertyTag tag) => (path, tag, true);
            const string H = "PhysicalAddresses.HomeAddress.", W = "PhysicalAddresses.WorkAddress.", O = "PhysicalAddresses.OtherAddress.",
                E = "ElectronicAddresses.", P = "PersonalInfo.", Q = "ProfessionalInfo.", Tel = "Telephones.";
            return new[]
            {
                S("NameInfo.DisplayName", 0x3001), S("NameInfo.GivenName", 0x3A06), S("NameInfo.Surname", 0x3A11), S("NameInfo.MiddleName", 0x3A44),
                S("NameInfo.Initials", 0x3A0A), S("NameInfo.Nickname", 0x3A4F), S("NameInfo.Suffix", 0x3A05), N("NameInfo.FileUnder", NT.PidLidFileUnder),
                S(Q + "Title", 0x3A17), S(Q + "CompanyName", 0x3A16), S(Q + "DepartmentName", 0x3A18), S(Q + "OfficeLocation", 0x3A19),
                S(Q + "Profession", 0x3A46), S(Q + "ManagerName", 0x3A4E), S(Q + "Assistant", 0x3A30),
                S(P + "Account", 0x3A00), S(P + "BusinessHomePage", 0x3A51), (P + "Children", Msg.Tag(0x3A58, MsgKit.Enums.PropertyType.PT_MV_UNICODE), true),
                S(P + "ComputerNetworkName", 0x3A49), S(P + "CustomerId", 0x3A4A), N(P + "FreeBusyLocation", NT.PidLidFreeBusyLocation), S(P + "FtpSite", 0x3A4C),
                S(P + "GovernmentIdNumber", 0x3A07), S(P + "Hobbies", 0x3A43), N(P + "Html", NT.PidLidHtml), N(P + "InstantMessagingAddress", NT.PidLidInstantMessagingAddress),
                S(P + "Language", 0x3A0C), S(P + "Location", 0x3A0D), S(P + "OrganizationalIdNumber", 0x3A10), S(P + "PersonalHomePage", 0x3A50),
                S(P + "ReferredByName", 0x3A47), S(P + "SpouseName", 0x3A48),
                N(H + "Address", NT.PidLidHomeAddress), S(H + "Street", 0x3A5D), S(H + "City", 0x3A59), S(H + "StateOrProvince", 0x3A5C), S(H + "PostalCode", 0x3A5B),
                S(H + "Country", 0x3A5A), S(H + "PostOfficeBox", 0x3A5E), N(H + "CountryCode", NT.PidLidHomeAddressCountryCode),
                N(W + "Address", NT.PidLidWorkAddress), S(W + "Street", 0x3A29), S(W + "City", 0x3A27), S(W + "StateOrProvince", 0x3A28), S(W + "PostalCode", 0x3A2A),
                S(W + "Country", 0x3A26), S(W + "PostOfficeBox", 0x3A2B), N(W + "CountryCode", NT.PidLidWorkAddressCountryCode),
                N(O + "Address", NT.PidLidOtherAddress), S(O + "Street", 0x3A63), S(O + "City", 0x3A5F), S(O + "StateOrProvince", 0x3A62), S(O + "PostalCode", 0x3A61),
                S(O + "Country", 0x3A60), S(O + "PostOfficeBox", 0x3A64), N(O + "CountryCode", NT.PidLidOtherAddressCountryCode),
                N(E + "Email1.DisplayName", NT.PidLidEmail1DisplayName), N(E + "Email1.AddressType", NT.PidLidEmail1AddressType),
                N(E + "Email1.EmailAddress", NT.PidLidEmail1EmailAddress), N(E + "Email1.OriginalDisplayName", NT.PidLidEmail1OriginalDisplayName),
                N(E + "Email2.DisplayName", NT.PidLidEmail2DisplayName), N(E + "Email2.AddressType", NT.PidLidEmail2AddressType),
                N(E + "Email2.EmailAddress", NT.PidLidEmail2EmailAddress), N(E + "Email2.OriginalDisplayName", NT.PidLidEmail2OriginalDisplayName),
                N(E + "Email3.DisplayName", NT.PidLidEmail3DisplayName), N(E + "Email3.AddressType", NT.PidLidEmail3AddressType),
                N(E + "Email3.EmailAddress", NT.PidLidEmail3EmailAddress), N(E + "Email3.OriginalDisplayName", NT.PidLidEmail3OriginalDisplayName),
                S(E + "BusinessFax.FaxNumber", 0x3A24), N(E + "BusinessFax.EmailAddress", NT.PidLidFax1EmailAddress), N(E + "BusinessFax.OriginalDisplayName", NT.PidLidFax1OriginalDisplayName),
                S(E + "HomeFax.FaxNumber", 0x3A25), N(E + "HomeFax.EmailAddress", NT.PidLidFax2EmailAddress), N(E + "HomeFax.OriginalDisplayName", NT.PidLidFax2OriginalDisplayName),
                S(E + "PrimaryFax.FaxNumber", 0x3A23), N(E + "PrimaryFax.EmailAddress", NT.PidLidFax3EmailAddress), N(E + "PrimaryFax.OriginalDisplayName", NT.PidLidFax3OriginalDisplayName),
                S(Tel + "BusinessTelephoneNumber", 0x3A08), S(Tel + "HomeTelephoneNumber", 0x3A09), S(Tel + "PrimaryTelephoneNumber", 0x3A1A),
                S(Tel + "Business2TelephoneNumber", 0x3A1B), S(Tel + "MobileTelephoneNumber", 0x3A1C), S(Tel + "RadioTelephoneNumber", 0x3A1D),
                S(Tel + "CarTelephoneNumber", 0x3A1E), S(Tel + "OtherTelephoneNumber", 0x3A1F), S(Tel + "PagerTelephoneNumber", 0x3A21),
                S(Tel + "AssistantTelephoneNumber", 0x3A2E), S(Tel + "Home2TelephoneNumber", 0x3A2F), S(Tel + "CallbackTelephoneNumber", 0x3A02),
                S(Tel + "CompanyMainTelephoneNumber", 0x3A57), S(Tel + "IsdnNumber", 0x3A2D), S(Tel + "TelexNumber", 0x3A2C), S(Tel + "TtyTddPhoneNumber", 0x3A4B),
                T("Events.Birthday", 0x3A42), T("Events.WeddingAnniversary", 0x3A41),
                N("Categories", NT.PidNameKeywords),
            };
        }

        /// <summary>The contact as vCard 3.0 (RFC 2426) text.</summary>
        internal string ToVCard()
        {
            var sb = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            void Line(string name, params string[] parts)
            {
                if (parts.All(string.IsNullOrEmpty)) return;
                Ics.Append(sb, name, string.Join(";", parts.Select(Ics.Escape)));
            }
            var n = NameInfo;
            string fn = n.DisplayName ?? string.Join(" ", new[] { n.GivenName, n.MiddleName, n.Surname }.Where(s => !string.IsNullOrEmpty(s)));
            Ics.Append(sb, "FN", Ics.Escape(fn));
            Line("N", n.Surname, n.GivenName, n.MiddleName, "", n.Suffix);
            Line("NICKNAME", n.Nickname);
            Line("ORG", ProfessionalInfo.CompanyName, ProfessionalInfo.DepartmentName);
            Line("TITLE", ProfessionalInfo.Title);
            Line("ROLE", ProfessionalInfo.Profession);
            foreach (var e in new[] { ElectronicAddresses.Email1, ElectronicAddresses.Email2, ElectronicAddresses.Email3 })
                Line("EMAIL;TYPE=INTERNET", e.EmailAddress);
            var t = Telephones;
            Line("TEL;TYPE=CELL", t.MobileTelephoneNumber); Line("TEL;TYPE=HOME", t.HomeTelephoneNumber); Line("TEL;TYPE=HOME", t.Home2TelephoneNumber);
            Line("TEL;TYPE=WORK", t.BusinessTelephoneNumber); Line("TEL;TYPE=WORK", t.Business2TelephoneNumber); Line("TEL;TYPE=PREF", t.PrimaryTelephoneNumber);
            Line("TEL", t.OtherTelephoneNumber); Line("TEL;TYPE=PAGER", t.PagerTelephoneNumber); Line("TEL;TYPE=CAR", t.CarTelephoneNumber);
            Line("TEL;TYPE=WORK,FAX", ElectronicAddresses.BusinessFax.FaxNumber); Line("TEL;TYPE=HOME,FAX", ElectronicAddresses.HomeFax.FaxNumber);
            Line("TEL;TYPE=FAX", ElectronicAddresses.PrimaryFax.FaxNumber);
            foreach (var (type, a) in new[] { ("HOME", PhysicalAddresses.HomeAddress), ("WORK", PhysicalAddresses.WorkAddress), ("POSTAL", PhysicalAddresses.OtherAddress) })
            {
                Line("ADR;TYPE=" + type, a.PostOfficeBox, "", a.Street, a.City, a.StateOrProvince, a.PostalCode, a.Country);
                if (!string.IsNullOrEmpty(a.Address)) Line("LABEL;TYPE=" + type, a.Address);
            }
            if (Events.Birthday != default) Line("BDAY", Events.Birthday.ToString("yyyy-MM-dd"));
            if (Events.WeddingAnniversary != default) Line("X-ANNIVERSARY", Events.WeddingAnniversary.ToString("yyyy-MM-dd"));
            Line("URL", PersonalInfo.PersonalHomePage); Line("URL;TYPE=WORK", PersonalInfo.BusinessHomePage);
            if (Categories != null && Categories.Any(c => !string.IsNullOrEmpty(c)))
                Ics.Append(sb, "CATEGORIES", string.Join(",", Categories.Where(c => !string.IsNullOrEmpty(c)).Select(Ics.Escape)));
            Line("NOTE", Body);
            return sb.Append("END:VCARD\r\n").ToString();
        }
    }
}
