using System.Linq;
using Aspose.Email.Mapi;

namespace VelmeVio
{
    /// <summary>
    /// Conversions shared by the exporters.
    /// </summary>
    public static class CommanFunction
    {
        /// <summary>
        /// Converts an RTF body to HTML. Throws on text that is not RTF; callers catch that.
        /// </summary>
        public static string HTMLFromRtf(string rtf)
        {
            return RtfPipe.Rtf.ToHtml(rtf);
        }

        /// <summary>
        /// The message's recipients of one type, each as its name and address, comma separated.
        /// </summary>
        public static string Recipients(MapiMessage message, MapiRecipientType type)
        {
            return string.Join(", ", message.Recipients.Where(r => r.RecipientType == type).Select(r => (r.DisplayName + " " + r.EmailAddress).Trim()));
        }
    }
}
