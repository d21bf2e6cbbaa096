/*
 * Signs a user in to Microsoft through MSAL and turns the token into an Exchange Web Services
 * connection. GetAccessToken runs an interactive sign-in, and RefreshAccessToken forces a silent
 * refresh that falls back to it. LoginAgain uses the stored expiry and the token's validity window
 * to decide whether a refresh is due, then rebuilds the ExchangeService. Every path reads and
 * writes the same AccessParameters object, which carries the token, expiry, user name and service
 * between calls. Each client gets the shared token cache helper, first set to this instance's
 * accout_type.
 */
using System;
using System.Linq;
using Microsoft.Identity.Client;
using System.Threading.Tasks;
using System.Security.Principal;
using System.IdentityModel.Tokens.Jwt;
using Microsoft.Exchange.WebServices.Data;
using System.Security;
using Resources;

namespace VelmeVio
{
    public class Office365LoginInterface
    {
        public string username { get; set; }

        public string accout_type { get; set; }

        /// <summary>
        /// Shared by all instances, but only the interactive path with the matching tenant type
        /// assigns it; the other paths build a local client on each call.
        /// </summary>
        private static IPublicClientApplication _application;
        public string enterprise_tenant_id = StringTable.box();
        public string enterprise_client_id = StringTable.boy();
        /// <summary>
        /// One helper per instance; each token method copies accout_type onto it before attaching
        /// it to a client's user token cache.
        /// </summary>
        public TokenCacheHelper _tokenCacheHelper = new TokenCacheHelper();

        /// <summary>
        /// Call AcquireTokenAsync - to acquire a token requiring user to sign-in
        /// </summary>
        public async Task<AuthenticationResult> GetAccessToken(AccessParameters accessParameters)
        {
            AuthenticationResult authResult = null;
            try
            {
                _tokenCacheHelper.accout_type = accout_type;

                // The two branches build the same client, except that this one also sets an Azure
                // public-cloud authority with Tenant_type as the tenant and authority validation
                // turned on.
                if (accessParameters.Tenant_type == StringTable.bwd())
                {
                    _application = PublicClientApplicationBuilder.Create(accessParameters.ClientId)
                         .WithTenantId(accessParameters.TenantId)
                         .WithAuthority(AzureCloudInstance.AzurePublic, accessParameters.Tenant_type, true)
                         .WithRedirectUri(accessParameters.RedirectUri)
                         .Build();

                    _tokenCacheHelper.EnableSerialization(_application.UserTokenCache);
                    // Opens the interactive sign-in; the result's expiry, account user name and a
                    // fixed login type are then written back so that later refresh calls can use
                    // them.
                    authResult = await _application.AcquireTokenInteractive(accessParameters.Scopes)
                                               .ExecuteAsync();

                    accessParameters.authResult = authResult;
                    accessParameters.session_expire_time = authResult.ExpiresOn;
                    accessParameters._login_username = authResult.Account.Username;
                    accessParameters._login_type = StringTable.bvy();
                }
                else
                {
                    var application = PublicClientApplicationBuilder.Create(accessParameters.ClientId)
                        .WithTenantId(accessParameters.TenantId)
                        .WithRedirectUri(accessParameters.RedirectUri)
                        .Build();

                    _tokenCacheHelper.EnableSerialization(application.UserTokenCache);

                    authResult = await application.AcquireTokenInteractive(accessParameters.Scopes).ExecuteAsync();

                    accessParameters.authResult = authResult;
                    accessParameters.session_expire_time = authResult.ExpiresOn;
                    accessParameters._login_username = authResult.Account.Username;
                    accessParameters._login_type = StringTable.bvy();
                }
            }
            catch (MsalException ex)
            {
                // Only MSAL failures are caught here: the user sees the message, accessParameters
                // stays unchanged and null is returned, while other exceptions reach the caller.
                System.Windows.Forms.MessageBox.Show(StringTable.bwe() + ex.Message, StringTable.GetString141(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            return authResult;
        }

        /// <summary>
        /// Refresh expired token using signed in account without prompting user for credentials and consent
        /// </summary>
        public async Task<AuthenticationResult> RefreshAccessToken(AuthenticationResult authenticationResult, AccessParameters accessParameters)
        {
            // login using refresh token in case token expire
            AuthenticationResult authResult = null;
            _tokenCacheHelper.accout_type = accout_type;
            try
            {
                if (accessParameters.Tenant_type == StringTable.bwd())
                {
                    var application = PublicClientApplicationBuilder.Create(accessParameters.ClientId)
                        .WithTenantId(accessParameters.TenantId)
                        .WithAuthority(AzureCloudInstance.AzurePublic, accessParameters.Tenant_type, true)
                        .WithRedirectUri(accessParameters.RedirectUri)
                        .Build();

                    _tokenCacheHelper.EnableSerialization(application.UserTokenCache);

                    // The cached accounts matter only when no earlier result is passed: with none
                    // cached an interactive sign-in runs, otherwise the first account is refreshed
                    // silently.
                    var accounts = await application.GetAccountsAsync();
                    if (authenticationResult != null)
                    {
                        // WithForceRefresh skips any cached access token and asks the service for
                        // a new one for the same account.
                        authResult = await application
                                        .AcquireTokenSilent(accessParameters.Scopes, authenticationResult.Account)
                                        .WithForceRefresh(true)
                                        .ExecuteAsync();

                    }
                    else if (accounts.Count() == 0)
                    {
                        // GetAccessToken already writes back its result and catches its own MSAL
                        // errors, so a cancelled sign-in arrives here as null.
                        authResult = await GetAccessToken(accessParameters);
                    }
                    else
                    {
                        authResult = await application.AcquireTokenSilent(accessParameters.Scopes, accounts.FirstOrDefault())
                                                   .WithForceRefresh(true)
                                                   .ExecuteAsync();
                    }

                    // authResult is null here if the interactive fallback failed; the stored login
                    // is then left as it was and null is returned.
                    if (authResult != null)
                    {
                        accessParameters.authResult = authResult;
                        accessParameters.session_expire_time = authResult.ExpiresOn;
                        accessParameters._login_username = authResult.Account.Username;
                        accessParameters._login_type = StringTable.bvy();
                    }
                }
                else
                {
                    // Other tenant types always refresh the account of the result passed in,
                    // without looking at the cache.
                    var application = PublicClientApplicationBuilder.Create(accessParameters.ClientId)
                        .WithTenantId(accessParameters.TenantId)
                        .WithRedirectUri(accessParameters.RedirectUri)
                        .Build();

                    _tokenCacheHelper.EnableSerialization(application.UserTokenCache);

                    authResult = await application.AcquireTokenSilent(accessParameters.Scopes, authenticationResult.Account)
                                                   .WithForceRefresh(true)
                                                   .ExecuteAsync();
                    accessParameters.authResult = authResult;
                    accessParameters.session_expire_time = authResult.ExpiresOn;
                    accessParameters._login_username = authResult.Account.Username;
                    accessParameters._login_type = StringTable.bvy();
                }
            }

            catch (MsalException ex)
            {
                // Any MSAL failure of the silent refresh, such as a grant that needs user
                // interaction, falls back to a full interactive sign-in, and its null on failure
                // is returned as is.
                _ = ex;
                authResult = await GetAccessToken(accessParameters);
            }
            return authResult;
        }

        /// <summary>
        /// Treats null or empty as invalid; otherwise reads the JWT's validity window without
        /// checking its signature, and a string that is not a JWT makes the constructor throw.
        /// </summary>
        public bool _isEmptyOrInvalid(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return true;
            }
            // decode the token
            JwtSecurityToken jwtSecurityToken = new JwtSecurityToken(token);
            // Example: a token valid until 12:00 UTC and checked at 12:01 UTC has ValidTo before
            // now, so this returns true.
            return jwtSecurityToken is null || jwtSecurityToken.ValidFrom > DateTime.UtcNow || jwtSecurityToken.ValidTo < DateTime.UtcNow;
        }

        /// <summary>
        /// Returns the Exchange connection held in _access_paramiter and builds a new one only when
        /// a refresh runs; any exception in the check or the refresh goes on to the caller.
        /// </summary>
        public async Task<ExchangeService> LoginAgain(AccessParameters _access_paramiter)
        {
            try
            {
                double session_expire_min;
                try
                {
                    // Example: an expiry at 14:30 local checked at 14:22 gives 8 minutes, below
                    // 10, so a refresh runs; at 14:00 it gives 30, and only an invalid token would
                    // trigger one.
                    session_expire_min = (_access_paramiter.session_expire_time.LocalDateTime - DateTime.Now).TotalMinutes;
                }
                catch (Exception)
                {
                    // If the subtraction fails, 60 minutes is assumed, which leaves the refresh to
                    // the token check below.
                    session_expire_min = 60;
                }

                // Refresh happens within 10 minutes of expiry, and whenever the current token is
                // empty or no longer valid.
                if (session_expire_min < 10 || _isEmptyOrInvalid(_access_paramiter.authResult.AccessToken))
                {
                    // A refresh that gives no result (the sign-in was cancelled or refused) keeps
                    // the stored login, so a later call can try again.
                    _access_paramiter.authResult = await RefreshAccessToken(_access_paramiter.authResult, _access_paramiter) ?? _access_paramiter.authResult;

                    // A new service is built on every refresh so that its credentials carry the
                    // token just stored, whether that token is new or the kept old one.
                    _access_paramiter.exchangeService = new ExchangeService();
                    _access_paramiter.exchangeService.Url = new Uri(StringTable.GetString213());
                    _access_paramiter.exchangeService.Credentials = new OAuthCredentials(_access_paramiter.authResult.AccessToken);
                }

            }
            catch
            {
                // The caller shows the error.
                throw;
            }
            // If no refresh is due, the existing connection is returned unchanged.
            return _access_paramiter.exchangeService;
        }
    }
}
