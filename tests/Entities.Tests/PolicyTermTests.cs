/*
 * Tests how a PolicyTerm builds and edits its installment schedule, and how its date and premium
 * setters keep related values in step. NewTerm builds a one-year term with an NBS transaction and
 * marks it unchanged, so later edits are tracked as they would be on a loaded term. The
 * installment tests call GenerateInstallments, DeleteInstallment,
 * SpreadUnallocatedOverRemainingInstallments or AddNextInstallmentInSequence and compare amounts
 * and dates. The setter tests call EnableChangeEvents before assigning values.
 */
using System;
using System.Linq;
using Xunit;

namespace Entities.Tests
{
    public class PolicyTermTests
    {
        /// <summary>
        /// The term runs from 2024-01-15 to 2025-01-15 with BillingTerms 20. The 2024-02-04 check
        /// below shows each due date falling 20 days after its billing date.
        /// </summary>
        private static PolicyTerm NewTerm(int installments, decimal premium, decimal downPayment = 0)
        {
            var term = new PolicyTerm
            {
                EffectiveDate = new DateTime(2024, 1, 15),
                ExpirationDate = new DateTime(2025, 1, 15),
                NumberOfInstallments = installments,
                OriginalPremium = premium,
                DownPayment = downPayment,
                BillingTerms = 20
            };
            term.PolicyTransactions.Add(new PolicyTransaction { TransactionType = "NBS" });
            // as the server hands it over: tracked, so installments added to it are tracked too
            term.MarkAsUnchanged();
            return term;
        }

        [Fact]
        public void GenerateInstallments_SplitsPremiumOverTheTerm()
        {
            // Runs under de-DE to show the schedule does not depend on en-US date or number
            // formats.
            using (new CultureScope("de-DE"))
            {
                var term = NewTerm(4, 1000m);
                var changed = 0;
                // Counts InstallmentsChanged raises. One generation should raise it once, not once
                // per installment.
                term.InstallmentsChanged += (s, e) => changed++;

                term.GenerateInstallments();

                var installments = term.PolicyTermInstallments.ToList();
                // 1000 split four ways is 250 each, with no remainder.
                Assert.Equal(new[] { 250m, 250m, 250m, 250m }, installments.Select(i => i.Amount));
                // Four installments over twelve months places one every three months from the
                // January 15 effective date: January, April, July and October.
                Assert.Equal(new[] { 1, 4, 7, 10 }, installments.Select(i => i.BillingDate.Month));
                // The billing date 2024-01-15 plus the 20 billing days gives the 2024-02-04 due
                // date.
                Assert.Equal(new DateTime(2024, 2, 4), installments[0].DueDate);
                // Each new installment gets a back-reference to its term.
                Assert.Same(term, installments[0].PolicyTerm);
                Assert.Equal(1, changed);
            }
        }

        [Fact]
        public void GenerateInstallments_PutsRoundingCentsOnTheLastInstallment()
        {
            var term = NewTerm(3, 1000m);

            term.GenerateInstallments();

            // 1000 / 3 rounds to 333.33, and 3 × 333.33 = 999.99. The missing cent goes on the
            // last installment, so the total still equals the premium, which IsBalanced checks.
            Assert.Equal(new[] { 333.33m, 333.33m, 333.34m }, term.PolicyTermInstallments.Select(i => i.Amount));
            Assert.True(term.IsBalanced());
        }

        [Fact]
        public void GenerateInstallments_KeepsTheDownPaymentFirst()
        {
            var term = NewTerm(4, 1000m, 100m);

            term.GenerateInstallments();

            // The 100 down payment comes first. The remaining 900 is split over the other three
            // installments, 300 each.
            Assert.Equal(new[] { 100m, 300m, 300m, 300m }, term.PolicyTermInstallments.Select(i => i.Amount));
            Assert.True(term.PolicyTermInstallments[0].IsDownPayment);
        }

        [Fact]
        public void GenerateInstallments_DownPaymentAloneLeavesTheRestUnallocated()
        {
            var term = NewTerm(1, 1000m, 100m);

            term.GenerateInstallments();

            // With one installment there is room only for the down payment, so 1000 − 100 = 900
            // stays unallocated rather than being forced onto it.
            Assert.Single(term.PolicyTermInstallments);
            Assert.Equal(900m, term.UnallocatedAmount);
        }

        [Fact]
        public void DeleteInstallment_ThenSpreadMovesItsAmountOntoTheOthers()
        {
            var term = NewTerm(4, 1000m);
            term.GenerateInstallments();
            // saved: the installments are no longer new
            foreach (var installment in term.PolicyTermInstallments)
                installment.AcceptChanges();
            // Accepting changes on the installments and the term makes them look saved, so the
            // delete below is tracked as removing a stored row.
            term.AcceptChanges();
            var changed = 0;
            term.InstallmentsChanged += (s, e) => changed++;
            // This is the second of the four 250 installments.
            var deleted = term.PolicyTermInstallments[1];

            term.DeleteInstallment(deleted);
            // A saved installment is marked Deleted and taken out of the collection. It is also
            // kept in the term's change tracker under the collection's name, so a later save can
            // delete it.
            Assert.Equal(ObjectState.Deleted, deleted.ChangeTracker.State);
            Assert.DoesNotContain(deleted, term.PolicyTermInstallments);
            Assert.Contains(deleted, term.ChangeTracker.ObjectsRemovedFromCollectionProperties["PolicyTermInstallments"]);
            // Its 250 now belongs to no installment.
            Assert.Equal(250m, term.UnallocatedAmount);

            term.SpreadUnallocatedOverRemainingInstallments();

            // The 250 is spread over the three remaining installments as 83.33, 83.34 and 83.33.
            // That gives 333.33, 333.34 and 333.33, which total 1000 again.
            Assert.Equal(new[] { 333.33m, 333.34m, 333.33m }, term.PolicyTermInstallments.Select(i => i.Amount));
            Assert.True(term.IsBalanced());
            // One raise comes from the delete and one from the spread.
            Assert.Equal(2, changed);
        }

        [Fact]
        public void AddNextInstallmentInSequence_TakesTheNextFreeSlot()
        {
            var term = NewTerm(4, 1000m);
            term.GenerateInstallments();
            // Drops the October installment. These installments were never accepted, so they are
            // still new.
            term.DeleteInstallment(term.PolicyTermInstallments[3]);

            var next = term.AddNextInstallmentInSequence(true);

            // The freed slot is the fourth in the quarterly sequence, 2024-10-15, and the new
            // installment starts with no amount.
            Assert.Equal(new DateTime(2024, 10, 15), next.EffectiveDate);
            Assert.Equal(0m, next.Amount);
            Assert.Equal(4, term.PolicyTermInstallments.Count);
        }

        [Fact]
        public void EffectiveDate_SetsExpirationFromTermOrBinderLength()
        {
            using (new CultureScope("de-DE"))
            {
                var policy = new Policy { TermLength = 12, BinderLength = 30 };
                var term = new PolicyTerm { Policy = policy };
                term.EnableChangeEvents();

                term.EffectiveDate = new DateTime(2024, 3, 1);
                // Not a binder: 2024-03-01 plus a TermLength of 12 months gives 2025-03-01.
                Assert.Equal(new DateTime(2025, 3, 1), term.ExpirationDate);

                policy.IsBinder = true;
                term.EffectiveDate = new DateTime(2024, 4, 1);
                // As a binder, the BinderLength of 30 days applies instead: 2024-04-01 plus 30
                // days is 2024-05-01.
                Assert.Equal(new DateTime(2024, 5, 1), term.ExpirationDate);
                // Switching to the binder length leaves the policy's TermLength untouched.
                Assert.Equal(12, policy.TermLength);
            }
        }

        [Fact]
        public void OriginalPremium_MirrorsFullTermPremiumAtTheStartOfATerm()
        {
            // A zero-premium term whose NBS transaction makes it a starting term.
            var term = NewTerm(1, 0m);
            var binder = new PolicyTerm();
            // A BND transaction also starts a term, so the binder mirrors the premiums in the
            // other direction.
            binder.PolicyTransactions.Add(new PolicyTransaction { TransactionType = "BND" });
            term.EnableChangeEvents();
            binder.EnableChangeEvents();

            term.OriginalPremium = 500m;
            binder.FullTermPremium = 700m;

            // On the new-business term, OriginalPremium 500 is copied into FullTermPremium and
            // posted as the starting transaction's ChangeInPremium.
            Assert.Equal(500m, term.FullTermPremium);
            Assert.Equal(500m, term.PolicyTransactions[0].ChangeInPremium);
            Assert.Equal(700m, binder.OriginalPremium);
            // On the binder, FullTermPremium 700 is copied back to OriginalPremium, but its
            // transaction's ChangeInPremium stays 0.
            Assert.Equal(0m, binder.PolicyTransactions[0].ChangeInPremium);
        }
    }
}
