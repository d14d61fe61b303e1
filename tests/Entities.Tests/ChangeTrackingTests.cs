using System;
using System.IO;
using System.Runtime.Serialization;
using Xunit;

namespace Entities.Tests
{
    public class ChangeTrackingTests
    {
        [Fact]
        public void State_GoesFromAddedToUnchangedToModified()
        {
            var policy = new Policy { UID = Guid.NewGuid(), TermLength = 6 };
            // A newly built entity starts as Added.
            Assert.Equal(ObjectState.Added, policy.ChangeTracker.State);

            policy.AcceptChanges();
            Assert.Equal(ObjectState.Unchanged, policy.ChangeTracker.State);

            policy.TermLength = 12;
            Assert.Equal(ObjectState.Modified, policy.ChangeTracker.State);
        }

        [Fact]
        public void MarkAsDeleted_CascadesToDependants()
        {
            var term = new PolicyTerm { UID = Guid.NewGuid() };
            var producer = new PolicyTermProducer { UID = Guid.NewGuid() };
            var aggregate = new WrittenPremiumAggregate { WrittenPremium = 10m };
            term.PolicyTermProducers.Add(producer);
            term.WrittenPremiumAggregate = aggregate;
            term.AcceptChanges();
            producer.AcceptChanges();
            aggregate.AcceptChanges();

            // Deleting the term marks its producers and aggregate as Deleted and empties its
            // producer collection.
            term.MarkAsDeleted();

            Assert.Equal(ObjectState.Deleted, producer.ChangeTracker.State);
            Assert.Equal(ObjectState.Deleted, aggregate.ChangeTracker.State);
            Assert.Empty(term.PolicyTermProducers);
        }

        [Fact]
        public void ForeignKeyChange_RecordsTheOriginalValue()
        {
            var original = Guid.NewGuid();
            var term = new PolicyTerm { UID = Guid.NewGuid(), PolicyUID = original };
            term.MarkAsUnchanged();

            term.PolicyUID = Guid.NewGuid();
            // The second change must not overwrite the recorded original. Only the value from
            // before the first change is kept.
            term.PolicyUID = Guid.NewGuid();

            Assert.Equal(original, term.ChangeTracker.OriginalValues["PolicyUID"]);
            Assert.Equal(ObjectState.Modified, term.ChangeTracker.State);
            // UID is the key, so changing it on a tracked entity throws.
            Assert.Throws<InvalidOperationException>(() => term.UID = Guid.NewGuid());
        }

        [Fact]
        public void CollectionChanges_AreRecordedWhileTracking()
        {
            var term = new PolicyTerm { UID = Guid.NewGuid() };
            term.StartTracking();
            var installment = new PolicyTermInstallment { UID = Guid.NewGuid() };
            var transaction = new PolicyTransaction { UID = Guid.NewGuid() };
            term.MarkAsUnchanged();
            term.PolicyTransactions.Add(transaction);
            term.PolicyTermInstallments.Add(installment);
            term.PolicyTermInstallments.Remove(installment);

            // An entity added to a tracked collection gets tracking turned on itself.
            Assert.True(transaction.ChangeTracker.ChangeTrackingEnabled);
            Assert.Contains(transaction, term.ChangeTracker.ObjectsAddedToCollectionProperties["PolicyTransactions"]);
            // Adding and then removing the same installment leaves no entry for that collection.
            // The removal also clears the installment's back-reference.
            Assert.False(term.ChangeTracker.ObjectsAddedToCollectionProperties.ContainsKey("PolicyTermInstallments"));
            Assert.Null(installment.PolicyTerm);
        }

        [Fact]
        public void ChangeState_TravelsWithTheDataContract()
        {
            var original = Guid.NewGuid();
            var term = new PolicyTerm { UID = Guid.NewGuid(), PolicyUID = original };
            term.MarkAsUnchanged();
            term.PolicyUID = Guid.NewGuid();

            // The round trip has to carry the state, the tracking flag and the original values,
            // not only the data.
            var serializer = new DataContractSerializer(typeof(PolicyTerm));
            PolicyTerm copy;
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, term);
                stream.Position = 0;
                copy = (PolicyTerm)serializer.ReadObject(stream);
            }

            Assert.Equal(ObjectState.Modified, copy.ChangeTracker.State);
            Assert.True(copy.ChangeTracker.ChangeTrackingEnabled);
            Assert.Equal(original, copy.ChangeTracker.OriginalValues["PolicyUID"]);
            Assert.Equal(term.PolicyUID, copy.PolicyUID);
        }
    }
}
