/*
 * Serves as a risk parent that holds only a customer ID and a settable risk list, which starts
 * empty. RemoveRisk makes no change to that list.
 */
using Entities.Risks.Interfaces;
using System;

namespace SoldeLin.Risks.Classes {
    public class DummyRiskParent : IRiskParent {
        private Guid _customerUID;
        public Guid CustomerUID {
            get { return _customerUID; }
        }

        public System.Collections.ObjectModel.ObservableCollection<Entities.Risks.Risk> Risks { get; set; }

        public DummyRiskParent(Guid customerUID) {
            _customerUID = customerUID;
            Risks = new System.Collections.ObjectModel.ObservableCollection<Entities.Risks.Risk>();
        }

        public void RemoveRisk(Entities.Risks.Risk risk) {
        }
    }
}
