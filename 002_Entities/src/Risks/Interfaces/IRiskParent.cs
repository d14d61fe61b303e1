/*
 * Contract for an owner of an observable Risk collection, identified by a customer GUID.
 */
using System;
using System.Collections.ObjectModel;

namespace Entities.Risks.Interfaces
{
    public interface IRiskParent
    {
        void RemoveRisk(Risk risk);

        ObservableCollection<Risk> Risks { get; set; }

        Guid CustomerUID { get; }
    }
}
