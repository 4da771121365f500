/*
 * Plain data holder for an inspected tag and its holder, with the holder's start date and an end
 * date that may be null.
 */
using System;

namespace MidaVio.WinForms.DataEntities
{
    public class InspectedTagHoldersDataEntity
    {
        public int InspectedTagHoldersDataEntityId;

        public string InspectedTagSerial { get; set; }
        public string InspectedHolderName { get; set; }
        public DateTime InspectedHolderStartDate { get; set; }
        public DateTime? InspectedHolderEndDate { get; set; }

        public int InspectedTagId { get; set; }
        public int InspectedHolderId { get; set; }
    }
}
