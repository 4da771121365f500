/*
 * Turns contact-history reports read from a tag into an audit of that tag's holders and the
 * holders it met, and writes the audit to a tab-separated file. AddAndCompressHistoryReportOfToday
 * merges the reports. LoadTagHardwareData turns them into hardware records matched to database
 * tags and keeps those records in the model.
 * BuildInspectionManagementDisplayDataFromHardwareForMultipleHolders pairs each record with the
 * provisions of both tags, filling a holder list and a contact list.
 * LoadContactsInfoForInspectedHolder and Export read the results of the last build, so they must
 * run after it.
 */
using Microsoft.SqlServer.Management.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MidaVio.EF;
using MidaVio.IO.Messaging;
using MidaVio.WinForms.DataEntities;
using System.IO;

namespace MidaVio.WinForms.Inspection_Management
{
	/// <summary>
	/// Hardware records last as long as the model, while the holder and contact lists are replaced
	/// on every build.
	/// </summary>
	public class InspectionManagementModel
	{
		/// <summary>
		/// Only GetProvision reads this. FirstInDay picks the earliest matching provision, and both
		/// other values pick the latest.
		/// </summary>
		public enum ProvisionSearchDateMode { Accurate, FirstInDay, LastInDay }

		private MidaVioContext _db;
		/// <summary>
		/// Only the constructor creates this list, so records from repeated loads add up and are
		/// all searched by later builds.
		/// </summary>
		private List<TagHardwareDataEntity> _tagHardwareData;
		private List<ContactBetweenTagsDataEntity> _contactsInfoData;
		private SortableBindingList<InspectedTagHoldersDataEntity> _listInspection;
		/// <summary>
		/// The last searched range is kept only for the title line of Export.
		/// </summary>
		private DateTime _lastSearchedStartDate;
		private DateTime _lastSearchedEndDate;

		public InspectionManagementModel(MidaVioContext dbContext)
		{
			_db = dbContext;
			_tagHardwareData = new List<TagHardwareDataEntity>();
		}

		/// <summary>
		/// Keeps the dated reports in their given order and appends today's reports after them, as
		/// compressed by HistoryReport.
		/// </summary>
		public List<HistoryReport> AddAndCompressHistoryReportOfToday(HistoryReport[] historyReportByDates, 
			HistoryReport[] historyReportOfToday)
		{
			List<HistoryReport> lstHistoryReports = new List<HistoryReport>();
			historyReportByDates.ToList().ForEach(hs =>
			{
				lstHistoryReports.Add(hs);
			});

			var hisReports = HistoryReport.GetCompressedHistoryReportsOfToday(historyReportOfToday);
			lstHistoryReports.AddRange(hisReports);
			return lstHistoryReports;
		}

		/// <summary>
		/// Returns false if any record's contact serial has no matching tag in the database. Every
		/// record is still stored, and the message lists each unknown serial once, sorted. A null
		/// list stores nothing, returns true and gives an empty message.
		/// </summary>
		public bool LoadTagHardwareData(string serial, List<HistoryReport> historyHardwareArr, out string errorMessage)
		{
			errorMessage = null;
			List<string> errorLines = new List<string>();
			StringBuilder localErrorMessage = new StringBuilder();
			bool isValid = true;

			if (historyHardwareArr != null)
			{
				historyHardwareArr.ForEach(historyReportEntity =>
				{
					TagHardwareDataEntity th = new TagHardwareDataEntity();
					th.ContactTagSerial = historyReportEntity.AddrString;
					th.StartDateTime = historyReportEntity.ContactDate;
					TimeSpan newTimeSpan;
					// A record's duration is minutes and seconds, a today total [d.]hh:mm:ss; any
					// other text leaves the default TimeSpan of zero.
					TimeSpan.TryParseExact(historyReportEntity.Duration, new[] { "mm\\:ss", "c" }, null, out newTimeSpan);
					th.Duration = newTimeSpan;
					th.RSSI = historyReportEntity.Rssi;
					th.DistanceString = historyReportEntity.DistanceString;
					th.ContactTag = _db.Tags.Where(tag => tag.Serial == th.ContactTagSerial).FirstOrDefault();

					if(th.ContactTag == null)
					{
						isValid = false;
						errorLines.Add("Serial " + th.ContactTagSerial + " was not found in the System, Please add it.");
					}

					// Records without a tag are stored too. Their contacts are built later with no
					// ContactTagId.
					_tagHardwareData.Add(th);
				});
			}

			errorLines.Distinct().OrderBy(so => so).ToList().ForEach(ln => localErrorMessage.AppendLine(ln));
			errorMessage = localErrorMessage.ToString();
			return isValid;
		}

		/// <summary>
		/// Each run clears the previous results and stores the searched range. Each hardware record
		/// whose calendar day falls within startDate to endDate, both days included, is checked
		/// against every provision of the inspected tag that covers the record's start.
		/// </summary>
		public SortableBindingList<InspectedTagHoldersDataEntity> BuildInspectionManagementDisplayDataFromHardwareForMultipleHolders(string serial,
			DateTime startDate, DateTime endDate)
		{
			_listInspection = new SortableBindingList<InspectedTagHoldersDataEntity>();
			_contactsInfoData = new List<ContactBetweenTagsDataEntity>();
			_lastSearchedStartDate = startDate;
			_lastSearchedEndDate = endDate;
			// First throws if the inspected serial is not in the database.
			var inspectedTag = _db.Tags.Where(ta => ta.Serial == serial).First();

			_tagHardwareData.Where(data => data.StartDateTime.Date >= startDate.Date && data.StartDateTime.Date <= endDate.Date).ToList().ForEach(hardwareData =>
			{
				// The equality clause compares a date at midnight to a full time stamp, so it only
				// matches records that start exactly at midnight. An open provision counts as
				// running until now.
				_db.Provisions.Where(prov => prov.TagId == inspectedTag.TagId && (prov.Created.Date == hardwareData.StartDateTime ||
				hardwareData.StartDateTime >= prov.Created.Date && hardwareData.StartDateTime <= (prov.Closed != null ? prov.Closed.Value : DateTime.Now))).OrderBy(ord => ord.Created).ToList().ForEach(inspectedProv =>
				{
					// The contact window is the part of the record's day during which the
					// inspected provision was open. For example, a record at 10:00 and a provision
					// created at 12:00 on the same day with no close give a window from 12:00 to
					// 23:59:59, or to now if that is earlier.
					DateTime startSearchForContactsDateTimeRange = (hardwareData.StartDateTime < inspectedProv.Created ? inspectedProv.Created : 
					hardwareData.StartDateTime);
					DateTime endSearchForContactsDateTimeRange = (hardwareData.StartDateTime.Date.AddDays(1).AddSeconds(-1) <= (inspectedProv.Closed == null ? 
					DateTime.Now : inspectedProv.Closed.Value) ? hardwareData.StartDateTime.Date.AddDays(1).AddSeconds(-1) : (inspectedProv.Closed == null ? 
					DateTime.Now : inspectedProv.Closed.Value));
					bool addedInspectedHolder = false;
					InspectedTagHoldersDataEntity inspectedHolder = null;
					bool addedHolderForTag = false;
					// A provision of the contact tag counts as a holder if it was created inside
					// the window, or if it was already open when the window started.
					_db.Provisions.Where(prov =>
					prov.Tag.Serial == hardwareData.ContactTagSerial 
					&& (
					//holding started within range
					((prov.Created >= startSearchForContactsDateTimeRange) && (prov.Created <= endSearchForContactsDateTimeRange))
					||
					//instant found in range
					(startSearchForContactsDateTimeRange >= prov.Created && startSearchForContactsDateTimeRange <= (prov.Closed != null ? prov.Closed.Value :
					DateTime.Now))
					)
					).OrderBy(ord => ord.Created).ToList().ForEach(holderProv =>
					{
						// The inspected holder entry is looked up once per inspected provision, on
						// the first holder found, and then shared by every contact built for it.
						if (!addedInspectedHolder)
						{
							addedInspectedHolder = true;
							inspectedHolder = CreateInspectedTagHoldersDataEntity(_listInspection, inspectedProv, inspectedTag);
						}

						BuildContactBetweenTagsDataEntity(inspectedHolder, hardwareData, holderProv);
						addedHolderForTag = true;
					});

					//no holders, just add a blank contact.
					if(!addedHolderForTag)
					{
						// If no holder of the contact tag is found, a contact with no holder name
						// is still recorded, so the sighting is not lost.
						inspectedHolder = CreateInspectedTagHoldersDataEntity(_listInspection, inspectedProv, inspectedTag);
						BuildContactBetweenTagsDataEntity(inspectedHolder, hardwareData, null);
					}
				});
			});

			// Contacts with no holder have a null name and sort ahead of named ones.
			_contactsInfoData = new List<ContactBetweenTagsDataEntity>(_contactsInfoData.OrderBy(co => co.ContactHolderName).ToList());
			// Sorting changes only the order of the list. The ids already given to entries, and
			// the contacts linked to those ids, stay the same.
			_listInspection = new SortableBindingList<InspectedTagHoldersDataEntity>(_listInspection.OrderBy(ord => ord.InspectedHolderStartDate).ThenBy(oo => oo.InspectedHolderName).ToList());
			return _listInspection;
		}

		/// <summary>
		/// Copies the record's values into a new contact, links it to the holder entry by id, and
		/// adds it to the shared contact list. A null provision leaves the holder id and name
		/// unset.
		/// </summary>
		private void BuildContactBetweenTagsDataEntity(InspectedTagHoldersDataEntity inspectedTagHolder, TagHardwareDataEntity hardwareData, Provision holderProvision)
		{
			ContactBetweenTagsDataEntity contact = new ContactBetweenTagsDataEntity();
			contact.InspectedTagHoldersDataEntityId = inspectedTagHolder.InspectedTagHoldersDataEntityId;
			contact.ContactTagSerial = hardwareData.ContactTagSerial;
			contact.ContactStartDate = hardwareData.StartDateTime;
			contact.ContactDuration = hardwareData.Duration;
			contact.RSSI = hardwareData.RSSI;
			contact.DistanceString = hardwareData.DistanceString;

			if (hardwareData.ContactTag != null)
			{
				contact.ContactTagId = hardwareData.ContactTag.TagId;
			}

			if(holderProvision != null)
			{
				contact.ContactHolderId = holderProvision.HolderId;
				contact.ContactHolderName = holderProvision.Holder.FullName;
			}

			_contactsInfoData.Add(contact);
		}

		/// <summary>
		/// Entries are matched on tag, holder and provision start time, so repeated records for the
		/// same holding share one entry.
		/// </summary>
		private InspectedTagHoldersDataEntity CreateInspectedTagHoldersDataEntity(SortableBindingList<InspectedTagHoldersDataEntity> listInspection,
			Provision inspectedProvision, Tag inspectedTag)
		{
			InspectedTagHoldersDataEntity newInspectedTagHolder =
			listInspection.Where(th => th.InspectedTagId == inspectedTag.TagId && th.InspectedHolderId == inspectedProvision.HolderId &&
			th.InspectedHolderStartDate == inspectedProvision.Created).FirstOrDefault();

			if (newInspectedTagHolder == null)
			{
				newInspectedTagHolder = new InspectedTagHoldersDataEntity();
				newInspectedTagHolder.InspectedTagId = inspectedTag.TagId;
				newInspectedTagHolder.InspectedTagSerial = inspectedTag.Serial;
				newInspectedTagHolder.InspectedHolderId = inspectedProvision.HolderId;
				newInspectedTagHolder.InspectedHolderName = inspectedProvision.Holder.FullName;
				newInspectedTagHolder.InspectedHolderStartDate = inspectedProvision.Created;
				newInspectedTagHolder.InspectedHolderEndDate = inspectedProvision.Closed;
				// Ids are 1, 2, 3 and so on, in order of creation. They are unique because entries
				// are never removed from the list.
				newInspectedTagHolder.InspectedTagHoldersDataEntityId = listInspection.Count() + 1;
				listInspection.Add(newInspectedTagHolder);
			}

			return newInspectedTagHolder;
		}

		/// <summary>
		/// Finds a provision of the tag that covers the given time, counting from the start of the
		/// creation day up to the close, or up to now if the provision is still open. Ties are
		/// settled by creation order.
		/// </summary>
		private Provision GetProvision(DateTime provisionDateToQuery, int tagId, ProvisionSearchDateMode provisionSearchDateMode = ProvisionSearchDateMode.Accurate)
		{
			Provision provisionToCheck = null;

			if (provisionSearchDateMode == ProvisionSearchDateMode.FirstInDay)
			{
				provisionToCheck = _db.Provisions.Where(prov => prov.TagId == tagId && provisionDateToQuery >= prov.Created.Date && 
				provisionDateToQuery <= (prov.Closed == null ? DateTime.Now : prov.Closed.Value)).OrderBy(ord => ord.Created).FirstOrDefault();
			}
			else
			{
				provisionToCheck = _db.Provisions.Where(prov => prov.TagId == tagId && provisionDateToQuery >= prov.Created.Date && provisionDateToQuery
				<= (prov.Closed == null ? DateTime.Now : prov.Closed.Value)).OrderBy(ord => ord.Created).LastOrDefault();
			}

			return provisionToCheck;
		}

		/// <summary>
		/// Returns the contacts that the last build linked to this holder's id. A null holder gives
		/// an empty list.
		/// </summary>
		public SortableBindingList<ContactBetweenTagsDataEntity> LoadContactsInfoForInspectedHolder(
			InspectedTagHoldersDataEntity inspectedHolder)
		{
			SortableBindingList<ContactBetweenTagsDataEntity> contactsFound = new SortableBindingList<ContactBetweenTagsDataEntity>();

			if (inspectedHolder != null)
			{
				contactsFound = new SortableBindingList<ContactBetweenTagsDataEntity>(
				_contactsInfoData.Where(con => con.InspectedTagHoldersDataEntityId == inspectedHolder.InspectedTagHoldersDataEntityId).ToList());
			}

			return contactsFound;
		}

		/// <summary>
		/// Writes one tab-separated row per contact, grouped by holder in display order, and ends
		/// every row with a trailing tab. Holders with no contacts produce no rows. On failure it
		/// returns false with the exception's message, and on success the message is empty.
		/// </summary>
		public bool Export(out string errorMessage, string fileName)
		{
			bool successful = true;
			try
			{
				errorMessage = string.Empty;

				// The old file is removed first because AppendAllLines adds to any existing
				// content.
				if (File.Exists(fileName))
					File.Delete(fileName);

				List<string> linesWithSeparator = new List<string>();
				string separator = "\t";

				SortableBindingList<ContactBetweenTagsDataEntity> contactsForInspected = null;

				bool firstIteration = false;

				_listInspection.ToList().ForEach(insp =>
				{
					// The title and header lines are written once, before the first holder, taking
					// the tag serial from that holder. If there are no holders, no lines are
					// written at all.
					if(!firstIteration)
					{
						firstIteration = true;
						linesWithSeparator.Add("Audit for tag " + insp.InspectedTagSerial + " in the date range from " + _lastSearchedStartDate.ToShortDateString() 
						+ " to " + _lastSearchedEndDate.ToShortDateString());

						StringBuilder tagHoldLine = new StringBuilder();
						tagHoldLine.Append("Inspected Holder" + separator);
						tagHoldLine.Append("Start Holding" + separator);
						tagHoldLine.Append("End Holding" + separator);
						tagHoldLine.Append("Contact Tag" + separator);
						tagHoldLine.Append("Contact Holder" + separator);
						tagHoldLine.Append("Contact Date" + separator);
						tagHoldLine.Append("Contact Duration" + separator);
						tagHoldLine.Append("RSSI" + separator);
						tagHoldLine.Append("Distance" + separator);
						linesWithSeparator.Add(tagHoldLine.ToString());
					}

					contactsForInspected = LoadContactsInfoForInspectedHolder(insp);

					contactsForInspected.ToList().ForEach(cont =>
					{
						StringBuilder contLine = new StringBuilder();
						contLine.Append(insp.InspectedHolderName + separator);
						contLine.Append(insp.InspectedHolderStartDate.ToShortDateString() + separator);
						// A holding with no close date leaves the End Holding column empty.
						contLine.Append((insp.InspectedHolderEndDate == null ? string.Empty : insp.InspectedHolderEndDate.Value.ToShortDateString()) + separator);
						contLine.Append(cont.ContactTagSerial + separator);
						contLine.Append(cont.ContactHolderName + separator);
						contLine.Append(cont.ContactStartDate.ToShortDateString() + separator);
						contLine.Append(cont.ContactDuration.ToString() + separator);
						contLine.Append(cont.RSSI + separator);
						contLine.Append(cont.DistanceString + separator);
						linesWithSeparator.Add(contLine.ToString());
					});
				});
				bool success = false;
				int attempts = 0;

				// An IOException is retried twice, after a short pause. The third one, or any other
				// error, ends the export through the outer catch.
				while (!success)
				{
					try
					{
						File.AppendAllLines(fileName, linesWithSeparator);
						success = true;
					}
					catch (IOException) when (++attempts < 3)
					{
						success = false;
						System.Threading.Thread.Sleep(200);
					}
				}
			}
			catch (Exception ex)
			{
				successful = false;
				errorMessage = ex.Message;
			}

			return successful;
		}
	}
}
