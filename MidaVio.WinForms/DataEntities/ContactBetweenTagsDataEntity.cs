/*
 * Plain data holder for one contact: tag serial, holder name, both ids, start, duration, and RSSI
 * and distance kept as strings.
 */
using System;

namespace MidaVio.WinForms.DataEntities
{
    public class ContactBetweenTagsDataEntity
    {
        /// <summary>
        /// A public field rather than a property, unlike every other member here.
        /// </summary>
        public int InspectedTagHoldersDataEntityId;

        public string ContactTagSerial { get; set; }
        public string ContactHolderName { get; set; }
        public DateTime ContactStartDate { get; set; }
        public TimeSpan ContactDuration { get; set; }

        public string RSSI { get; set; }
        public string DistanceString { get; set; }

        public int ContactTagId { get; set; }
        public int ContactHolderId { get; set; }
    }
}
