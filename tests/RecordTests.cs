/*
 * Checks that a Record keeps its fields through serialize then deserialize, and that setPhone
 * accepts some strings and rejects others.
 */
using Xunit;

namespace PelteVio.Tests
{
    public class RecordTests
    {
        [Fact]
        public void RoundTripKeepsEveryField()
        {
            Record record = new Record();
            record.setVeterinaryNumber(99999999);
            record.setPhone("+336123456789");
            record.setConfiguration(31);
            // Only slots 0 and 3 get dates, so slot 1 stays unset and is later expected to read as
            // clear.
            record.setVaccineMonth(0, 3);
            record.setVaccineYear(0, 2024);
            record.setVaccineMonth(3, 12);
            record.setVaccineYear(3, 2050);
            record.setDesexed(true);

            Record back = new Record();
            // A second instance is filled from the bytes, so Equals and GetHashCode must both see
            // the same fields for the two asserts below to pass.
            back.deserialize(record.serialize());

            Assert.Equal(record, back);
            Assert.Equal(record.GetHashCode(), back.GetHashCode());
            Assert.Equal("+336123456789", back.getPhone());
            Assert.Equal(99999999, back.getVeterinaryNumber());
            Assert.Equal(31, back.getConfiguration());
            Assert.Equal(2024, back.getVaccineYear(0));
            Assert.Equal(12, back.getVaccineMonth(3));
            Assert.True(back.isVaccineClear(1));
            Assert.True(back.getDesexed());
        }

        [Fact]
        public void OnlyDigitsAndSpacesMakeAPhone()
        {
            Record back = new Record();
            // A default record round-trips to one equal to a new Record, with its phone read back
            // as an empty string.
            back.deserialize(new Record().serialize());   // a phone never set
            Assert.Equal(new Record(), back);
            Assert.Equal("", back.getPhone());

            // A hyphen makes setPhone throw, even though "+336123456789" was accepted above.
            Assert.Throws<System.ArgumentOutOfRangeException>(() => back.setPhone("12-34"));
        }
    }
}
