/*
 * Pins down the enum table helpers through two enums. ValveStatus declares its members out of
 * numeric order and gives only some of them a Description, which shows both the ordering and the
 * label fallback. SameDescription repeats one description, which shows what happens when two
 * members would share a key.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Garretor.Middleware.Extensions;
using Xunit;

namespace Garretor.Middleware.Tests
{
    public class EnumerationUtilsTests
    {
        /// <summary>
        /// Members are declared as 5, 3, 1 on purpose, so any table that comes back as 1, 3, 5
        /// proves it is sorted by value and not by declaration.
        /// </summary>
        public enum ValveStatus : ushort
        {
            [Description("Shut")]
            Closed = 5,
            Open = 3,
            [Description("Idle")]
            Stopped = 1
        }

        public enum SameDescription : byte
        {
            [Description("Same")]
            Load = 1,
            [Description("Same")]
            Unload = 2
        }

        [Fact]
        public void ToDictionary_KeysMemberNamesInNumericOrder()
        {
            var table = EnumerationUtils.ToDictionary<ValveStatus, ushort>();

            Assert.Equal(new[] { "Stopped", "Open", "Closed" }, table.Keys.ToArray());
            Assert.Equal(new ushort[] { 1, 3, 5 }, table.Values.ToArray());
            Assert.Equal(new[] { "Stopped", "Open", "Closed" }, EnumerationUtils.ToList<ValveStatus, ushort>().Select(e => e.Key).ToArray());
        }

        [Fact]
        public void DescriptionTables_UseDescriptionWhereThereIsOneElseName()
        {
            var table = EnumerationUtils.ToDescriptionDictionary<ValveStatus, ushort>();

            // Stopped and Closed appear as their descriptions, while Open has none and keeps its
            // name.
            Assert.Equal(new[] { "Idle", "Open", "Shut" }, table.Keys.ToArray());
            Assert.Equal((ushort)5, table["Shut"]);
            // Numbered keys take the form "value:label", with the name or the description as the
            // label.
            Assert.Equal(new[] { "1:Stopped", "3:Open", "5:Closed" }, EnumerationUtils.ToNumList<ValveStatus, ushort>().Select(e => e.Key).ToArray());
            Assert.Equal(new[] { "1:Idle", "3:Open", "5:Shut" }, EnumerationUtils.ToNumDescriptionList<ValveStatus, ushort>().Select(e => e.Key).ToArray());
        }

        [Fact]
        public void Tables_RejectOtherValueTypeAndRepeatedDescription()
        {
            // ValveStatus is backed by ushort, so asking for int values is expected to throw
            // rather than convert.
            Assert.Throws<InvalidCastException>(() => EnumerationUtils.ToDictionary<ValveStatus, int>());
            // Both members map to "Same", so a description-keyed dictionary gets a duplicate key,
            // while the name-keyed one keeps both entries.
            Assert.Throws<ArgumentException>(() => EnumerationUtils.ToDescriptionDictionary<SameDescription, byte>());
            Assert.Equal(2, EnumerationUtils.ToDictionary<SameDescription, byte>().Count);
        }
    }
}
