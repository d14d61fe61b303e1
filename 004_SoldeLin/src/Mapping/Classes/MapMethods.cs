using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Entities;
using Proxies;

namespace SoldeLin.Mapping.Classes
{
    /// <summary>
    /// The map menu of a record: for each mapping site, a map of the contact's address and
    /// directions to it from the agency. The address built for the site is shown to the user.
    /// </summary>
    public static class MapMethods
    {
        /// <summary>
        /// Adds a "Map" and a "Directions" item per destination; each item's Tag holds its
        /// MappingDestination and its click goes to clickHandler.
        /// </summary>
        public static void SetUpMappingMenuItems(PopupMenu menu, ItemClickEventHandler clickHandler)
        {
            foreach (MapConstants.MappingDestination destination in Enum.GetValues(typeof(MapConstants.MappingDestination)))
            {
                foreach (string caption in new[] { destination + " Map", destination + " Directions from Agency" })
                {
                    BarButtonItem item = new BarButtonItem { Caption = caption, Tag = destination, Manager = menu.Manager };
                    item.ItemClick += clickHandler;
                    if (menu.Manager != null)
                    {
                        menu.Manager.Items.Add(item);
                    }
                    menu.AddItem(item);
                }
            }
        }

        /// <summary>
        /// Shows the map address of the contact's address (physical, else mailing) on the site; with
        /// an agency, the directions to it from the agency's address.
        /// </summary>
        public static void OpenMapUrl(MapConstants.MappingDestination destination, Guid contactUID, Guid? agencyUID)
        {
            ContactSummaryView contact = ProxyManager.ThinDataServiceProxy.GetContactSummary(contactUID);
            string to = contact == null ? string.Empty : ContactAddress(contact);
            if (to.Length == 0)
            {
                MessageBox.Show("The contact has no address to map.", "Map", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string from = agencyUID.HasValue ? ProxyManager.ThinDataServiceProxy.GetAgencyAddress(agencyUID.Value) : null;
            string url = BuildMapUrl(destination, to, from);
            Clipboard.SetText(url);
            MessageBox.Show(url + "\n\n(The address was copied to the clipboard.)", "Map: " + destination, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The site's address of a map of 'to', or of the directions from 'from' to 'to' when
        /// 'from' is given.
        /// </summary>
        public static string BuildMapUrl(MapConstants.MappingDestination destination, string to, string from)
        {
            string t = Uri.EscapeDataString(to);
            bool directions = !string.IsNullOrEmpty(from);
            string f = directions ? Uri.EscapeDataString(from) : null;

            switch (destination)
            {
                case MapConstants.MappingDestination.Bing:
                    return directions ? "https://www.bing.com/maps?rtp=adr." + f + "~adr." + t : "https://www.bing.com/maps?where1=" + t;
                case MapConstants.MappingDestination.Google:
                    return directions ? "https://www.google.com/maps/dir/?api=1&origin=" + f + "&destination=" + t : "https://www.google.com/maps/search/?api=1&query=" + t;
                case MapConstants.MappingDestination.MapQuest:
                    return directions ? "https://www.mapquest.com/directions?saddr=" + f + "&daddr=" + t : "https://www.mapquest.com/search/results?query=" + t;
                default:
                    return directions ? "https://maps.yahoo.com/directions/?o=" + f + "&d=" + t : "https://maps.yahoo.com/place/?addr=" + t;
            }
        }

        private static string ContactAddress(ContactSummaryView contact)
        {
            bool physical = !string.IsNullOrEmpty(contact.LocationStreet1) || !string.IsNullOrEmpty(contact.LocationCity);
            return JoinAddress(physical ? contact.LocationStreet1 : contact.BillingStreet1, physical ? contact.LocationCity : contact.BillingCity,
                physical ? contact.LocationState : contact.BillingState, physical ? contact.LocationZip : contact.BillingZip);
        }

        private static string JoinAddress(string street, string city, string state, string zip)
        {
            string cityLine = string.Join(" ", new[] { string.IsNullOrEmpty(city) ? null : city + ",", state, zip }).Trim();
            return string.Join(", ", new[] { street, cityLine.TrimEnd(',') }).Trim(' ', ',');
        }
    }
}
