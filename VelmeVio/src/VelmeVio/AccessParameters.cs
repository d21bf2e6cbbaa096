/*
 * Carries one Microsoft sign-in between calls: the app, tenant, redirect URI and scopes it uses,
 * and the token, expiry, user name and Exchange connection written back after it.
 */
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;
using System;
using Resources;

namespace VelmeVio
{
    public class AccessParameters
    {
        public string TenantId { get; set; }
        public string ClientId { get; set; }
        public AuthenticationResult authResult { get; set; }
        public string Tenant_type { get; set; }
        public string _login_username { get; set; }
        public string _login_password { get; set; }
        /// <summary>
        /// Copied from the token's ExpiresOn; LoginAgain refreshes when under 10 minutes remain.
        /// </summary>
        public DateTimeOffset session_expire_time { get; set; }
        public ExchangeService exchangeService { get; set; }

        public string _login_type { get; set; } = StringTable.bvy();
        public string RedirectUri { get; set; } = StringTable.bvz();
        public string[] Scopes { get; set; } = new string[] { StringTable.boz(), StringTable.bpa() };
    }
}
