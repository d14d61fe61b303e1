/*
 * Holds customer filter choices as plain boolean flags grouped by name, type, line, status, CSR
 * and producer, plus a nullable agency UID. The class contains no logic, so nothing keeps flags in
 * one group mutually exclusive or consistent with each other.
 */
using System;

namespace SoldeLin.Customers.Classes
{
    public class CustomerFilterSettings
    {
        public bool NameStartsWith { get; set; }
        public bool NameContains { get; set; }
        public bool TypeCustomer { get; set; }
        public bool TypeProspect { get; set; }
        public bool TypeBrokered { get; set; }
        public bool TypeAll { get; set; }
        public bool LinePersonal { get; set; }
        public bool LineCommercial { get; set; }
        public bool LineAll { get; set; }
        public bool StatusActive { get; set; }
        public bool StatusInactive { get; set; }
        public bool StatusAll { get; set; }
        public bool CsrMe { get; set; }
        public bool CsrAll { get; set; }
        public bool ProducerMe { get; set; }
        public bool ProducerAll { get; set; }
        public Guid? Agency { get; set; }
    }
}
