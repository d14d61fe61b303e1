// Stands in for the agency's cloud phone system: dialing opens the call's note at once, as if the line connected.
using System;
using System.Linq;
using Entities;
using Entities.CallCenter.Classes;
using Proxies;
using SoldeLin.CloudPhoneSystems.Interfaces;
using SystemShared;

namespace SoldeLin.CloudPhoneSystems
{
    public class PlainPhoneSystem : ICloudPhoneSystem
    {
        /// <summary>
        /// Calls the number for the signed-in user; the call belongs to the one entity whose
        /// contact has that number, if there is exactly one. A number from a display's link has
        /// its spaces as "%20".
        /// </summary>
        public void RingOut(string phoneNumber)
        {
            phoneNumber = phoneNumber.RemovePhoneFormatting();
            var entities = ProxyManager.ThinDataServiceProxy.FindEntitiesByPhone(phoneNumber);
            var callData = new CallData
            {
                UID = Guid.NewGuid(),
                PhoneNumber = phoneNumber,
                CallDirection = CallDirection.Outbound,
                CallPoint = CallPoint.Inbound,
                EntityUID = entities.Count == 1 ? entities[0].UID : (Guid?)null,
                CallerName = entities.Count == 1 ? entities[0].DisplayName : null
            };

            Notes.Classes.FormManager.NewCloudPhoneNote(callData);
        }
    }
}
