/*
 * Pairs a carrier code with the name displayed for it.
 */
namespace Entities
{
    public class CarrierDisplayNameType
    {
        public string DisplayName { get; set; }

        public string Code { get; set; }
    }

    
}
