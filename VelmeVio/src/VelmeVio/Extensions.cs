using System.Collections.Generic;
using System.Linq;

namespace VelmeVio
{
    /// <summary>
    /// In VelmeVio, not dramezo: libesedb.MessageData2013.cs calls it unqualified and does not import dramezo.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Cuts the text into whole chunks of chunkSize characters; a shorter remainder is dropped.
        /// </summary>
        public static IEnumerable<string> Split(string str, int chunkSize)
        {
            return Enumerable.Range(0, str.Length / chunkSize).Select(i => str.Substring(i * chunkSize, chunkSize));
        }
    }
}
