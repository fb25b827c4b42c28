/*
 * Checks that ByteSerializer writes the named fields of an IByteSerializable and reads them back
 * to the last byte, that it refuses bad input, and that EnumLocalizer builds display lists from a
 * string provider with variant and enum-name fallbacks.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelreLio;
using Xunit;

namespace SFRA.Tests.BelreLio
{
    public class BelreLioTests
    {
        /// <summary>
        /// Writes a one-byte length ahead of the name, yet ByteDeserialize reads no separate
        /// length; the round-trip test's final position check needs that byte to be consumed along
        /// with the name.
        /// </summary>
        private class Reading : IByteSerializable
        {
            public string Name; public int Count; public double Value; public bool Flag;
            public void ByteSerialize(ByteSerializer o)
            {
                o.ByteSerializeAllNamed("len", (byte)Name.Length, "name", Name, "count", Count, "value", Value, "flag", Flag);
            }
            public void ByteDeserialize(ByteSerializer o)
            {
                Name = o.ByteDeserializeString("name");
                Count = o.ByteDeserializeInt("count");
                Value = o.ByteDeserializeDouble("value");
                Flag = o.ByteDeserializeBool("flag");
            }
        }

        [Fact]
        public void ByteSerializerRoundTripsAnIByteSerializable()
        {
            var oStream = new MemoryStream();
            // The writer is built with the same arguments as the reader below.
            new ByteSerializer(oStream, true, ' ').ByteSerialize("reading", new Reading { Name = "HV1", Count = -12345, Value = 50.5, Flag = true });
            oStream.Position = 0;
            var oBack = new Reading();
            oBack.ByteDeserialize(new ByteSerializer(oStream, true, ' '));
            Assert.Equal(("HV1", -12345, 50.5, true), (oBack.Name, oBack.Count, oBack.Value, oBack.Flag));
            Assert.Equal(oStream.Length, oStream.Position);
        }

        [Fact]
        public void ByteSerializerRefusesAnOddNameValueListAndAnUnknownType()
        {
            var o = new ByteSerializer(new MemoryStream());
            // Names and values alternate, so a lone name makes an odd list; the test only requires
            // that some exception is thrown.
            Assert.ThrowsAny<System.Exception>(() => o.ByteSerializeAllNamed("only a name"));
            // The DateTime is passed as object, and that type is refused with ArgumentException.
            Assert.Throws<System.ArgumentException>(() => o.ByteSerialize("x", (object)new System.DateTime()));
        }

        private enum EPhase { A, B, C }

        private class Strings : ILocalizedStringProvider
        {
            private readonly Dictionary<string, string> m = new Dictionary<string, string>
            { { "EPhase_A", "Phase A" }, { "EPhase_B_Short", "B" }, { "EPhase_B", "Phase B" } };
            public string GetString(string sKey) { m.TryGetValue(sKey, out var s); return s; }
        }

        [Fact]
        public void EnumLocalizerListsDisplayStringsWithVariantAndNameFallbacks()
        {
            var oLocalizer = new EnumLocalizer(new Strings());
            ArrayList oList = oLocalizer.MakeDataSource(typeof(EPhase), "Short");
            // Traced: A has no EPhase_A_Short key, so it falls back to EPhase_A; B finds its Short
            // variant; C has no key at all and shows its enum name.
            Assert.Equal(new[] { "Phase A", "B", "C" }, oList.Cast<DataSourceElement>().Select(e => e.Display));
            Assert.Equal(EPhase.C, oList.Cast<DataSourceElement>().Last().Value);
            Assert.Equal("Phase B", oLocalizer.EnumString(typeof(EPhase), EPhase.B));
            // Remove reports true after dropping the A element, which leaves B and C.
            Assert.True(EnumLocalizer.Remove(oList, EPhase.A));
            Assert.Equal(2, oList.Count);
        }
    }
}
