/*
 * Checks that the furnace enums show and read back the text held in the furnace assembly's
 * resources.
 */
using System;
using System.ComponentModel;
using System.Resources;
using BelneLia.Ethylene.Furnace;
using Xunit;

namespace BelneLia.Ethylene.Tests
{
    public class ResourceEnumConverterTests
    {
        /// <summary>
        /// Reads the resources directly, apart from the converter, so that the expected text does
        /// not depend on the converter's own lookup.
        /// </summary>
        private static readonly ResourceManager Resources =
            new ResourceManager("BelneLia.Ethylene.Furnace.Properties.Resources", typeof(FurnaceState).Assembly);

        /// <summary>
        /// For each member, the resource named TypeName_Member must exist, must be the converter's
        /// display text, and must convert back to the same member.
        /// </summary>
        private static void AssertEveryMemberRoundTrips<T>() where T : struct, Enum
        {
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
            foreach (T member in Enum.GetValues<T>())
            {
                string text = Resources.GetString(typeof(T).Name + "_" + member);
                Assert.NotNull(text);
                Assert.Equal(text, converter.ConvertToString(member));
                Assert.Equal(member, converter.ConvertFromString(text));
            }
        }

        [Fact]
        public void EnumsShowAndReadTheirResourceText()
        {
            AssertEveryMemberRoundTrips<FurnaceState>();
            AssertEveryMemberRoundTrips<MessageType>();

            TypeConverter converter = TypeDescriptor.GetConverter(typeof(FurnaceState));
            Assert.Equal("End of run", converter.ConvertToString(FurnaceState.EndOfRun));
            Assert.Equal(FurnaceState.EndOfRun, converter.ConvertFromString("End of run"));
            // "Shutdown" is expected to match no resource text, so the conversion throws
            // FormatException.
            Assert.Throws<FormatException>(() => converter.ConvertFromString("Shutdown"));
        }
    }
}
