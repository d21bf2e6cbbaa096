/*
 * Defines four flat row types, one each for mail, contacts, calendar items and tasks, whose string
 * properties are the CSV columns in declaration order. Every property is a string, so any dates,
 * numbers or flags are turned into text before they are assigned here. All four types start with
 * SrNo and end with TXTBody and HTMLBody. The mail, calendar and task rows also share From,
 * FromAddres, SubjectPrefix and Subject right after SrNo.
 */
namespace VelmeVio
{
    /// <summary>
    /// One CSV row of a mail item, as ExportCSVLib writes it. Columns follow the property order,
    /// which is the order of WriteCSVHeader.
    /// </summary>
    public class _mapiMailItems
    {
        /// <summary>
        /// This is the first column. Inserting, moving or removing a property anywhere in this
        /// class shifts every later column, and the header written for the CSV must change to
        /// match.
        /// </summary>
        public string SrNo { get; set; }
        public string From { get; set; }
        public string FromAddres { get; set; }
        public string SubjectPrefix { get; set; }
        public string Subject { get; set; }
        public string To { get; set; }
        public string Cc { get; set; }
        public string Bcc { get; set; }
        /// <summary>
        /// Date is a string, so the date format is fixed by whoever fills the row.
        /// </summary>
        public string Date { get; set; }
        /// <summary>
        /// Both body forms are the last two columns. Any new column placed before them moves them.
        /// </summary>
        public string TXTBody { get; set; }
        public string HTMLBody { get; set; }
    }

    /// <summary>
    /// One CSV row of a contact, as ExportCSVLib writes it. Columns follow the property order,
    /// which is the order of WriteCSVHeader.
    /// </summary>
    public class _mapiContactItems
    {
        /// <summary>
        /// This class has 110 columns. Its order matters for the same reason as in _mapiMailItems.
        /// </summary>
        public string SrNo { get; set; }
        public string ShortName { get; set; }
        public string DisplayName { get; set; }
        public string FileUnder { get; set; }
        public string GivenName { get; set; }
        public string Initials { get; set; }
        public string MiddleName { get; set; }
        public string Nickname { get; set; }
        public string Surname { get; set; }
        public string CompanyName { get; set; }
        public string Assistant { get; set; }
        public string DepartmentName { get; set; }
        public string ManagerName { get; set; }
        public string OfficeLocation { get; set; }
        public string Profession { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// The home, other and work address groups each have the same eight fields in the same
        /// order: Address, City, Country, CountryCode, PostalCode, PostOfficeBox, StateOrProvince,
        /// Street.
        /// </summary>
        public string HomeAddress_Address { get; set; }
        public string HomeAddress_City { get; set; }
        public string HomeAddress_Country { get; set; }
        public string HomeAddress_CountryCode { get; set; }
        public string HomeAddress_PostalCode { get; set; }
        public string HomeAddress_PostOfficeBox { get; set; }
        public string HomeAddress_StateOrProvince { get; set; }
        public string HomeAddress_Street { get; set; }
        public string OtherAddress_Address { get; set; }
        public string OtherAddress_City { get; set; }
        public string OtherAddress_Country { get; set; }
        public string OtherAddress_CountryCode { get; set; }
        public string OtherAddress_PostalCode { get; set; }
        public string OtherAddress_PostOfficeBox { get; set; }
        public string OtherAddress_StateOrProvince { get; set; }
        public string OtherAddress_Street { get; set; }
        /// <summary>
        /// Work address is the last of the three groups with the same eight-field layout. Adding a
        /// field to one group without the others breaks that alignment.
        /// </summary>
        public string WorkAddress_Address { get; set; }
        public string WorkAddress_City { get; set; }
        public string WorkAddress_Country { get; set; }
        public string WorkAddress_CountryCode { get; set; }
        public string WorkAddress_PostalCode { get; set; }
        public string WorkAddress_PostOfficeBox { get; set; }
        public string WorkAddress_StateOrProvince { get; set; }
        public string WorkAddress_Street { get; set; }
        public string DefaultEmailAddress { get; set; }
        /// <summary>
        /// Email1 to Email3 and the three fax entries each use four fields in the same order:
        /// DisplayName, EmailAddress, FaxNumber, OriginalDisplayName.
        /// </summary>
        public string Email1_DisplayName { get; set; }
        public string Email1_EmailAddress { get; set; }
        public string Email1_FaxNumber { get; set; }
        public string Email1_OriginalDisplayName { get; set; }
        public string Email2_DisplayName { get; set; }
        public string Email2_EmailAddress { get; set; }
        public string Email2_FaxNumber { get; set; }
        public string Email2_OriginalDisplayName { get; set; }
        public string Email3_DisplayName { get; set; }
        public string Email3_EmailAddress { get; set; }
        public string Email3_FaxNumber { get; set; }
        public string Email3_OriginalDisplayName { get; set; }
        public string HomeFax_DisplayName { get; set; }
        public string HomeFax_EmailAddress { get; set; }
        public string HomeFax_FaxNumber { get; set; }
        public string HomeFax_OriginalDisplayName { get; set; }
        /// <summary>
        /// The fax groups follow the email groups, in the order HomeFax, BusinessFax, PrimaryFax.
        /// </summary>
        public string BusinessFax_DisplayName { get; set; }
        public string BusinessFax_EmailAddress { get; set; }
        public string BusinessFax_FaxNumber { get; set; }
        public string BusinessFax_OriginalDisplayName { get; set; }
        public string PrimaryFax_DisplayName { get; set; }
        public string PrimaryFax_EmailAddress { get; set; }
        public string PrimaryFax_FaxNumber { get; set; }
        public string PrimaryFax_OriginalDisplayName { get; set; }
        public string Account { get; set; }
        public string BusinessHomePage { get; set; }
        public string Children { get; set; }
        public string ComputerNetworkName { get; set; }
        public string CustomerId { get; set; }
        public string FreeBusyLocation { get; set; }
        public string FtpSite { get; set; }
        public string Gender { get; set; }
        public string GovernmentIdNumber { get; set; }
        public string Hobbies { get; set; }
        public string Html { get; set; }
        public string InstantMessagingAddress { get; set; }
        public string Language { get; set; }
        public string Location { get; set; }
        public string Notes { get; set; }
        public string OrganizationalIdNumber { get; set; }
        public string ReferredByName { get; set; }
        public string PersonalHomePage { get; set; }
        public string SpouseName { get; set; }
        /// <summary>
        /// Birthday and WeddingAnniversary are strings, so their date format is set when the row is
        /// filled.
        /// </summary>
        public string Birthday { get; set; }
        public string WeddingAnniversary { get; set; }
        /// <summary>
        /// Seventeen telephone-number columns follow, running through TtyTddPhoneNumber.
        /// </summary>
        public string AssistantTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string CallbackTelephoneNumber { get; set; }
        public string CarTelephoneNumber { get; set; }
        public string CompanyMainTelephoneNumber { get; set; }
        public string DefaultTelephoneNumber { get; set; }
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
        /// <summary>
        /// UseAutocomplete is a string column, so a flag value has to be turned into text first.
        /// </summary>
        public string UseAutocomplete { get; set; }
        /// <summary>
        /// Contacts also carry message-style columns (Subject, To, Cc, Bcc), ahead of the two body
        /// columns.
        /// </summary>
        public string Subject { get; set; }
        public string To { get; set; }
        public string Cc { get; set; }
        public string Bcc { get; set; }
        public string TXTBody { get; set; }
        public string HTMLBody { get; set; }
    }

    /// <summary>
    /// One CSV row of a calendar item, as ExportCSVLib writes it. Columns follow the property order,
    /// which is the order of WriteCSVHeader.
    /// </summary>
    public class _mapiCalendarItems
    {
        /// <summary>
        /// This class has 24 columns. The first five are laid out the same way as in
        /// _mapiMailItems.
        /// </summary>
        public string SrNo { get; set; }
        public string From { get; set; }
        public string FromAddres { get; set; }
        public string SubjectPrefix { get; set; }
        public string Subject { get; set; }
        /// <summary>
        /// Start and end are separate string columns. Their time zones sit in StartDateTimeZone and
        /// EndDateTimeZone further on.
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string Attendees { get; set; }
        public string Billing { get; set; }
        public string Categories { get; set; }
        /// <summary>
        /// The recurrence clip start and end come right after Categories, as two separate columns.
        /// </summary>
        public string Recurrence_ClipStart { get; set; }
        public string Recurrence_ClipEnd { get; set; }
        public string Mileage { get; set; }
        public string Location { get; set; }
        public string KeyWords { get; set; }
        public string Companies { get; set; }
        public string StartDateTimeZone { get; set; }
        public string EndDateTimeZone { get; set; }
        /// <summary>
        /// The recipient columns come after the calendar-specific ones, followed by Date and the
        /// bodies.
        /// </summary>
        public string To { get; set; }
        public string Cc { get; set; }
        public string Bcc { get; set; }
        public string Date { get; set; }
        public string TXTBody { get; set; }
        public string HTMLBody { get; set; }
    }

    /// <summary>
    /// One CSV row of a task, as ExportCSVLib writes it. Columns follow the property order,
    /// which is the order of WriteCSVHeader.
    /// </summary>
    public class _mapiTaskItems
    {
        /// <summary>
        /// This class has 15 columns. The first five are laid out the same way as in
        /// _mapiMailItems.
        /// </summary>
        public string SrNo { get; set; }
        public string From { get; set; }
        public string FromAddres { get; set; }
        public string SubjectPrefix { get; set; }
        public string Subject { get; set; }
        public string StartDate { get; set; }
        /// <summary>
        /// DueDate sits directly after StartDate. It is the task counterpart of EndDate in
        /// _mapiCalendarItems.
        /// </summary>
        public string DueDate { get; set; }
        public string Billing { get; set; }
        public string Mileage { get; set; }
        /// <summary>
        /// The recipient, Date and body columns keep the same relative order as in _mapiMailItems.
        /// </summary>
        public string To { get; set; }
        public string Cc { get; set; }
        public string Bcc { get; set; }
        public string Date { get; set; }
        public string TXTBody { get; set; }
        public string HTMLBody { get; set; }
    }
}
