using System.Collections.Generic;
using Entities;
using Proxies;
using SoldeLin.Entity.Controls;

namespace SoldeLin.Customers.Controls
{
    /// <summary>
    /// The customer search of the side bar: a search text over the customers found.
    /// </summary>
    public class CustomerSearchControl : EntitySearchControl<CustomerSearchView>
    {
        public CustomerSearchControl() : base("Customer")
        {
            Name = "CustomerSearchControl";
        }

        protected override List<CustomerSearchView> Find(string value)
        {
            return ProxyManager.ThinDataServiceProxy.GetCustomerSearchViews(value);
        }
    }
}
