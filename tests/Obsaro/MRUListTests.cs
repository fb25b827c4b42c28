/*
 * Checks that MRUList keeps values most recent first, with no duplicates or blanks and no more
 * than its maximum, and that a new list with the same key reads the same persisted values.
 */
using System;
using Obsaro.Util;
using Xunit;

namespace SFRA.Tests.Obsaro
{
    public class MRUListTests
    {
        [Fact]
        public void MRUListKeepsTheMostRecentFirstUniqueAndWithinItsMaximum()
        {
            string sKey = "core008-mru-" + Guid.NewGuid().ToString("N");
            var oMru = new MRUList(sKey, 3);
            // With a maximum of 3: a, b, c fill the list; b moves to the front; the blank is
            // ignored; d pushes out a, leaving d, b, c.
            foreach (string s in new[] { "a", "b", "c", "b", " ", "d" })
                oMru.AddValue(s);
            Assert.Equal(new[] { "d", "b", "c" }, oMru.Values);
            Assert.Equal(new[] { "d", "b", "c" }, new MRUList(sKey, 3).Values);
            oMru.DropValue("b");
            Assert.Equal(new[] { "d", "c" }, new MRUList(sKey, 3).Values);
            oMru.Clear();
        }
    }
}
