using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// An option for invoices.
    /// </summary>
    [DataContract(IsReference = true)]
    public class InvoiceOption
    {
    }
}
