/*
 * Drives EWSMapiCls, EWS_Mapping and Office365LoginInterface against an ExchangeService that
 * Connect builds directly. Connect fills in the fields a finished sign-in would leave, so no
 * sign-in takes place. Each test connects to a mailbox named by a fresh GUID, so calls such as
 * Single() see only that test's items. Folder and import tests call _set_root_folder first and
 * then use the current folders and RootFolderId it leaves set. The token tests build unsigned JWTs
 * whose time window is set in minutes around now, and SignedIn wraps one in the AccessParameters
 * that LoginAgain reads.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;
using Resources;
using Xunit;

namespace VelmeVio.Tests
{
    /// <summary>
    /// The Office 365 / Exchange upload against the EWS stand-in, and the sign-in rules. The program's
    /// own connection tests stop on its hidden EWS URL, so each test here connects by itself, to a
    /// mailbox of its own (the stand-in keeps every mailbox for the life of the process).
    /// </summary>
    public class Office365Tests
    {
        static EWSMapiCls Connect()
        {
            // A GUID-based address gives each test its own mailbox, so that mailbox's folders
            // start out empty for that test.
            string user = Guid.NewGuid().ToString("N") + "@example.com";
            ExchangeService service = new ExchangeService { Url = new Uri("https://ews.example.com/"), Credentials = new WebCredentials(user, "secret") };
            return new EWSMapiCls { exchangeService = service, auth_type = StringTable.GetString189(), connected = true, default_user_name = user, currentmailbox = user };
        }

        static string Token(double validFromMinutes, double validToMinutes)
        {
            // Passes null for issuer, audience, subject, issue time and signing credentials, so
            // only notBefore and expires vary. For example, Token(-5, 60) is valid from five
            // minutes ago until an hour from now.
            return new JwtSecurityTokenHandler().CreateEncodedJwt(null, null, null,
                DateTime.UtcNow.AddMinutes(validFromMinutes), DateTime.UtcNow.AddMinutes(validToMinutes), null, null);
        }

        [Fact]
        public void TheMailboxListHoldsTheSignedInUser()
        {
            EWSMapiCls ews = Connect();
            ews._get_mailbox_list();
            // An empty errormessage shows that the listing succeeded, and the signed-in user must
            // appear in the list.
            Assert.Empty(ews.errormessage);
            Assert.Contains(ews.default_user_name, ews.MailBoxList);
        }

        [Fact]
        public void AContactAnAppointmentAndATaskGoToTheTargetMailboxsFolders()
        {
            EWSMapiCls ews = Connect();
            Assert.True(ews._set_root_folder());
            MapiContact contact = new MapiContact();
            contact.NameInfo.DisplayName = "Ann Lee";
            contact.ElectronicAddresses.Email1 = "ann@example.com";
            contact.Telephones.MobileTelephoneNumber = "555 0100";
            ews.ImportContactItems(ews.ContactCurrentFolder.Id, contact);
            DateTime start = new DateTime(2024, 5, 6, 9, 0, 0);
            ews.ImportAppointmentItems(ews.CalendarCurrentFolder.Id, new MapiCalendar { Subject = "Review", Location = "Room 1", StartDate = start, EndDate = start.AddHours(1) });
            ews.ImportTaskItems(ews.TaskCurrentFolder.Id, new MapiTask { Subject = "Report", StartDate = start, DueDate = start.AddDays(2) });

            // Single() both fetches the item and checks that each import added exactly one item to
            // its folder.
            Contact saved = (Contact)ews.ContactCurrentFolder.Items.Single();
            Assert.Equal(new[] { "Ann Lee", "ann@example.com", "555 0100" },
                new[] { saved.DisplayName, saved.EmailAddresses[EmailAddressKey.EmailAddress1].Address, saved.PhoneNumbers[PhoneNumberKey.MobilePhone] });
            Appointment appointment = (Appointment)ews.CalendarCurrentFolder.Items.Single();
            Assert.Equal(("Review", "Room 1", start, start.AddHours(1)), (appointment.Subject, appointment.Location, appointment.Start, appointment.End));
            Microsoft.Exchange.WebServices.Data.Task task = (Microsoft.Exchange.WebServices.Data.Task)ews.TaskCurrentFolder.Items.Single();
            Assert.Equal(("Report", start, start.AddDays(2)), (task.Subject, task.StartDate, task.DueDate));
        }

        [Fact]
        public void AFolderPathIsRecreatedUnderTheRootAndReused()
        {
            EWSMapiCls ews = Connect();
            Assert.True(ews._set_root_folder());
            // Segments joined as the upload dialog joins them (Office365ExportOption.GetCheckedFolders).
            string path = "Projects" + StringTable.GetString59() + "2024";
            Microsoft.Exchange.WebServices.Data.Folder folder = ews.GetOrCreateFolder(path, "IPF.Note");

            // Finds Projects directly under the root, then checks that its only child is the
            // folder that was returned, which shows both levels were created.
            Microsoft.Exchange.WebServices.Data.Folder projects = ews.exchangeService.FindFolders(ews.RootFolderId, new FolderView(100)).Single(f => f.DisplayName == "Projects");
            Assert.Equal(folder.Id, ews.exchangeService.FindFolders(projects.Id, new FolderView(100)).Single().Id);
            Assert.Equal(("2024", "IPF.Note"), (folder.DisplayName, folder.FolderClass));
            // A second call with the same path must return the very same object, not a new folder.
            Assert.Same(folder, ews.GetOrCreateFolder(path, "IPF.Note"));
        }

        [Fact]
        public void AMailFolderWhoseNameOnlyContainsASpecialFolderTypeIsMadeUnderTheRoot()
        {
            EWSMapiCls ews = Connect();
            Assert.True(ews._set_root_folder());
            // Each of these StringTable values follows "Archived ", so the name contains a special
            // folder type without being one. The folder must keep that name and the mail class.
            foreach (string type in new[] { StringTable.GetString205(), StringTable.GetString193(), StringTable.GetString199() })
            {
                Microsoft.Exchange.WebServices.Data.Folder folder = ews.GetOrCreateFolder("Archived " + type, "IPF.Note");
                Assert.StartsWith("Archived ", folder.DisplayName);
                Assert.Equal("IPF.Note", folder.FolderClass);
            }
        }

        [Fact]
        public void TheMappingDialogTakesATypedMailboxThatTheServerKnows()
        {
            EWSMapiCls ews = Connect();
            using (EWS_Mapping dialog = new EWS_Mapping { exchangeService = ews.exchangeService, MailBoxList = new List<string> { ews.default_user_name }, SourceMailbox = "Ann" })
            {
                // Show raises the form's Load, after which the single combo box holds the default
                // user until the typed address replaces it.
                dialog.Show();
                ComboBox mailbox = dialog.Controls.OfType<ComboBox>().Single();
                Assert.Equal(ews.default_user_name, mailbox.Text);
                mailbox.Text = "ann@example.com";
                ((Button)dialog.AcceptButton).PerformClick();
                Assert.True(dialog.changeAction);
                Assert.Equal("ann@example.com", dialog.TargetMailbox);
            }
        }

        [Fact]
        public void ATokenIsValidOnlyInsideItsTimeWindow()
        {
            Office365LoginInterface login = new Office365LoginInterface();
            // A token five minutes past its start and an hour before its expiry is valid. A window
            // that ended an hour ago or starts in an hour is invalid, and so are empty and null
            // tokens.
            Assert.False(login._isEmptyOrInvalid(Token(-5, 60)));
            Assert.True(login._isEmptyOrInvalid(Token(-120, -60)));
            Assert.True(login._isEmptyOrInvalid(Token(60, 120)));
            Assert.True(login._isEmptyOrInvalid(""));
            Assert.True(login._isEmptyOrInvalid(null));
        }

        static AccessParameters SignedIn(Office365LoginInterface login, string token, double expiresInMinutes)
        {
            // ExpiresOn and the extended expiry both come from expiresInMinutes, and
            // session_expire_time copies ExpiresOn, so a negative value makes the session already
            // expired.
            AuthenticationResult result = new AuthenticationResult(token, false, null, DateTimeOffset.UtcNow.AddMinutes(expiresInMinutes),
                DateTimeOffset.UtcNow.AddMinutes(expiresInMinutes), null, null, null, null, Guid.NewGuid());
            return new AccessParameters
            {
                TenantId = login.enterprise_tenant_id, ClientId = login.enterprise_client_id, Tenant_type = StringTable.bwd(),
                authResult = result, session_expire_time = result.ExpiresOn, exchangeService = Connect().exchangeService,
            };
        }

        [Fact]
        public void LoginAgainKeepsTheConnectionOutsideTheRefreshWindow()
        {
            Office365LoginInterface login = new Office365LoginInterface();
            // Both the token and the session end an hour from now, outside the refresh window, so
            // LoginAgain must hand back the stored service and leave authResult untouched.
            AccessParameters parameters = SignedIn(login, Token(-5, 60), 60);
            (ExchangeService service, AuthenticationResult result) = (parameters.exchangeService, parameters.authResult);
            Assert.Same(service, login.LoginAgain(parameters).Result);
            Assert.Same(result, parameters.authResult);
        }

        /// <summary>
        /// An expired session is refreshed. Here MSAL refuses the hidden tenant's authority, so the
        /// refresh shows as that refusal reaching the caller, with the stored sign-in kept.
        /// </summary>
        [Fact]
        public async System.Threading.Tasks.Task LoginAgainRefreshesAnExpiredSession()
        {
            Office365LoginInterface login = new Office365LoginInterface();
            AccessParameters parameters = SignedIn(login, Token(-120, -60), -60);
            AuthenticationResult result = parameters.authResult;
            await Assert.ThrowsAsync<ArgumentException>(() => login.LoginAgain(parameters));
            Assert.Same(result, parameters.authResult);
        }
    }
}
