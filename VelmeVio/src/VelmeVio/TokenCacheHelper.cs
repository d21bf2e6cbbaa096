using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Identity.Client;
using Resources;

namespace VelmeVio
{
    /// <summary>
    /// Keeps MSAL's user token cache in a file of the current user, one file per account type,
    /// protected with the user's data protection key.
    /// </summary>
    public class TokenCacheHelper
    {
        public string accout_type { get; set; }

        private static readonly object FileLock = new object();

        private string CacheFilePath
        {
            get { return Path.Combine(Application.LocalUserAppDataPath, accout_type + StringTable.GetTokenCacheFileName()); }
        }

        /// <summary>
        /// Attaches the file to the cache: it is read before each access and written after an
        /// access that changed it.
        /// </summary>
        public void EnableSerialization(ITokenCache tokenCache)
        {
            tokenCache.SetBeforeAccess(BeforeAccessNotification);
            tokenCache.SetAfterAccess(AfterAccessNotification);
        }

        private void BeforeAccessNotification(TokenCacheNotificationArgs args)
        {
            lock (FileLock)
            {
                byte[] data = File.Exists(CacheFilePath)
                    ? ProtectedData.Unprotect(File.ReadAllBytes(CacheFilePath), null, DataProtectionScope.CurrentUser)
                    : null;
                args.TokenCache.DeserializeMsalV3(data);
            }
        }

        private void AfterAccessNotification(TokenCacheNotificationArgs args)
        {
            if (args.HasStateChanged)
            {
                lock (FileLock)
                {
                    File.WriteAllBytes(CacheFilePath, ProtectedData.Protect(args.TokenCache.SerializeMsalV3(), null, DataProtectionScope.CurrentUser));
                }
            }
        }
    }
}
