/*
 * Runs one risk-removal check against both IRiskParent implementations, PolicyTerm and QuoteLine,
 * which Parents supplies through MemberData. Each parent adopts risks added to Risks, moves a
 * removed risk into DeletedRisks, and still returns that risk from GetAllRisks.
 */
using System.Collections.Generic;
using Entities.Quotes;
using Entities.Risks;
using Entities.Risks.Interfaces;
using Xunit;

namespace Entities.Tests
{
    public class RiskParentTests
    {
        public static IEnumerable<object[]> Parents()
        {
            yield return new object[] { new PolicyTerm() };
            yield return new object[] { new QuoteLine() };
        }

        [Theory]
        [MemberData(nameof(Parents))]
        public void RemoveRisk_KeepsTheRiskInDeletedRisks(IRiskParent parent)
        {
            var kept = new Risk();
            var removed = new Risk();
            parent.Risks.Add(kept);
            parent.Risks.Add(removed);
            // Adding to Risks sets the risk's RiskParent to the collection's owner.
            Assert.Same(parent, removed.RiskParent);

            parent.RemoveRisk(removed);

            Assert.Equal(new[] { kept }, parent.Risks);
            // DeletedRisks and GetAllRisks are not on the interface, so the test picks the
            // concrete type by pattern match or cast.
            var deleted = parent is PolicyTerm term ? term.DeletedRisks : ((QuoteLine)parent).DeletedRisks;
            Assert.Equal(new[] { removed }, deleted);
            var all = parent is PolicyTerm t ? t.GetAllRisks() : ((QuoteLine)parent).GetAllRisks();
            // Live risks come first, then deleted ones.
            Assert.Equal(new[] { kept, removed }, all);
        }
    }
}
