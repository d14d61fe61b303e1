/*
 * Exercises the static helpers in Methods. It covers an XML serialize/deserialize round trip,
 * mapping AL3 codes to transaction types and descriptions, which transaction types begin a term,
 * phone-number cleanup, and month and year differences between dates.
 */
using System;
using Entities.Constants;
using Xunit;

namespace Entities.Tests
{
    public class MethodsTests
    {
        [Fact]
        public void Xml_RoundTrip()
        {
            // CodeListItem has to serialize through XML with its Code and Description intact for
            // the round trip to pass.
            var item = new CodeListItem { Code = "NBS", Description = "New Business" };

            var copy = Methods.DeserializeXMLToObject<CodeListItem>(Methods.SerializeObjectToXML(item));

            Assert.Equal("NBS", copy.Code);
            Assert.Equal("New Business", copy.Description);
        }

        /// <summary>
        /// Three codes: an endorsement, a cancellation confirmation, and an unknown code that is
        /// expected to fall back to Synchronization instead of throwing.
        /// </summary>
        [Theory]
        [InlineData("PCH", PolicyTransactionType.PolicyChange, "Endorsement")]
        [InlineData("XLC", PolicyTransactionType.CancellationConfirmation, "Cancellation Confirmation")]
        [InlineData("???", PolicyTransactionType.Synchronization, "Synchronization")]
        public void AL3TransactionCode_GivesTypeAndDescription(string code, PolicyTransactionType type, string description)
        {
            Assert.Equal(type, Methods.GetPolicyTransactionTypeFromCode(code));
            Assert.Equal(description, Methods.GetPolicyTransactionDescription(type));
        }

        [Fact]
        public void StartingTransactions_AreTheOnesThatBeginATerm()
        {
            // Renewals and binders begin a term; a policy change does not.
            Assert.True(new PolicyTransaction { TransactionType = "RWL" }.IsAStartingTransaction);
            Assert.True(new PolicyTransaction { TransactionType = "BND" }.IsAStartingTransaction);
            Assert.False(new PolicyTransaction { TransactionType = "PCH" }.IsAStartingTransaction);
        }

        [Fact]
        public void RemovePhoneFormatting_DropsPunctuationAndExtension()
        {
            // The digits after the "x" extension marker go along with the brackets and hyphen,
            // leaving the ten-digit number.
            Assert.Equal("5551234567", Methods.RemovePhoneFormatting("(555)123-4567x89"));
        }

        [Fact]
        public void MonthsAndYearsBetweenDates()
        {
            // January 31 to February 1 is one day apart but crosses a calendar month, so the count
            // is 1. Months are counted by calendar month, not by elapsed days.
            Assert.Equal(1, Methods.MonthsBetweenDates(new DateTime(2024, 1, 31), new DateTime(2024, 2, 1)));
            // Dates given later-first still give a positive 12.
            Assert.Equal(12, Methods.MonthsBetweenDates(new DateTime(2025, 3, 1), new DateTime(2024, 3, 1)));
            // One day short of the tenth anniversary counts 9 whole years; on the anniversary
            // itself it becomes 10.
            Assert.Equal(9, Methods.YearsBetweenDates(new DateTime(2014, 6, 15), new DateTime(2024, 6, 14)));
            Assert.Equal(10, Methods.YearsBetweenDates(new DateTime(2014, 6, 15), new DateTime(2024, 6, 15)));
        }
    }
}
