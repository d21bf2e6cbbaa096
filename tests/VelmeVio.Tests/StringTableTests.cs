/*
 * Checks every public parameterless string accessor of StringTable by swapping test arrays into
 * the static Strings field. The real array is restored in finally, because other tests read the
 * same field. First every slot is null, then slot i holds "#i", so each accessor's return value
 * names the slot it reads.
 */
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Resources;
using Xunit;

namespace VelmeVio.Tests
{
    public class StringTableTests
    {
        private static MethodInfo[] Accessors()
        {
            return typeof(StringTable).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(m => m.ReturnType == typeof(string) && m.GetParameters().Length == 0).ToArray();
        }

        [Fact]
        public void EveryAccessorServesItsOwnSlot()
        {
            string[] saved = StringTable.Strings;
            try
            {
                StringTable.Strings = new string[saved.Length];
                foreach (MethodInfo accessor in Accessors())
                {
                    // With every slot null, each accessor must still return a non-null string.
                    Assert.NotNull(accessor.Invoke(null, null));
                }
                StringTable.Strings = Enumerable.Range(0, saved.Length).Select(i => "#" + i).ToArray();
                var slotOf = Accessors().ToDictionary(m => m.Name, m => (string)m.Invoke(null, null));
                foreach (var pair in slotOf)
                {
                    Match numbered = Regex.Match(pair.Key, @"^(GetString|GetText|LoadString)(\d+)$");
                    if (numbered.Success)
                    {
                        // A numbered accessor such as GetString59 must return "#59", which is its
                        // own slot.
                        Assert.Equal("#" + numbered.Groups[2].Value, pair.Value);
                    }
                }
                // Names share a slot only when they carry the same number (GetString920, LoadString920).
                foreach (var shared in slotOf.GroupBy(p => p.Value).Where(g => g.Count() > 1))
                {
                    Assert.Single(shared.Select(p => Regex.Match(p.Key, @"\d+$").Value).Distinct());
                    Assert.DoesNotContain(shared, p => !Regex.IsMatch(p.Key, @"^(GetString|GetText|LoadString)\d+$"));
                }
            }
            finally
            {
                StringTable.Strings = saved;
            }
        }
    }
}
