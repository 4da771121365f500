/*
 * Drives the inspection audit screen and InspectionManagementModel against a seeded database and a
 * simulated tag. The tests check which holders held the inspected tag in a date range, and which
 * contacts fall into each holding. SeedHoldings builds the shared fixture through MainTests.Seed
 * and then backdates the provisions. Search sets the range and waits for the search's message
 * count, because every search of this fixture reports the unknown serial ...09 once. The last test
 * calls the model directly with a hand-built history payload, which pins down the range edges and
 * how contacts split between consecutive holders.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.SqlServer.Management.Controls;
using MidaVio.EF;
using MidaVio.WinForms.DataEntities;
using MidaVio.WinForms.Inspection_Management;
using Xunit;

namespace MidaVio.Tests
{
    /// <summary>
    /// Shares the Database collection with MainTests, so tests that rebuild the one database never
    /// run at the same time.
    /// </summary>
    [Collection("Database")]
    public class AuditTests
    {
        private static T C<T>(object owner, string name) => Ui.Get<T>(owner, name);

        /// <summary>
        /// Tag A (…01) was held by Ann from 60 to 20 days ago and by Dan since; Bob holds B (…02) and Cy holds C (…03).
        /// </summary>
        private static void SeedHoldings()
        {
            MainTests.Seed(("H1", "Ann", "Lee", null), ("H2", "Dan", "Ray", "E0:00:00:00:00:01"), ("H3", "Bob", "Stone", "E0:00:00:00:00:02"), ("H4", "Cy", "Dee", "E0:00:00:00:00:03"));
            using (var db = new MidaVioContext())
            {
                // Seed gives ids in argument order, so HolderId 2 is Dan. His provision starts 20
                // days ago; the others start 100 days ago, before the 45-day search range.
                foreach (var provision in db.Provisions.ToList())
                    provision.Created = DateTime.Now.AddDays(provision.HolderId == 2 ? -20 : -100);
                var tagA = db.Tags.Single(t => t.Serial == "E0:00:00:00:00:01");
                // Ann's closed holding ends one minute before Dan's begins, so no moment belongs
                // to both holdings.
                db.Provisions.Add(new Provision { HolderId = 1, TagId = tagA.TagId, Created = DateTime.Now.AddDays(-60), Closed = DateTime.Now.AddDays(-20).AddMinutes(-1),
                    ProvisionState = EnumProvisionState.Closed, CloseProvisionType = EnumCloseProvisionType.ReturnedNormally });
                db.SaveChanges();
            }
        }

        private static CtrlInspectionManagement Search(Ui ui, FormMainMenuHost host, int messages)
        {
            var audit = C<CtrlInspectionManagement>(host.Main, "ctrlInspectionManagement");
            // Going 45 days back covers both holdings of tag ...01 and every contact the
            // assertions expect, the oldest 30 days ago.
            audit.StartDate = DateTime.Now.AddDays(-45);
            // messages is the total expected once this search has shown its message, so a repeated
            // search passes a count one higher.
            ui.Click(C<Button>(audit, "buttonSearch"), () => ui.Messages.Count == messages);
            return audit;
        }

        private sealed class FormMainMenuHost : IDisposable
        {
            public WinForms.FormMainMenu Main { get; } = MainTests.Open();
            public void Dispose() => Main.Dispose();
        }

        /// <summary>
        /// Holder rows render as the name plus whether the holding has an end date. Contact rows
        /// render as serial, holder name and start day. A contact with no known holder gives an
        /// empty name, and so two spaces.
        /// </summary>
        private static string[] Rows(object list) => ((System.Collections.IEnumerable)list).Cast<object>().Select(r => r is InspectedTagHoldersDataEntity h
            ? h.InspectedHolderName + " " + h.InspectedHolderEndDate.HasValue
            : ((ContactBetweenTagsDataEntity)r).ContactTagSerial + " " + ((ContactBetweenTagsDataEntity)r).ContactHolderName + " " + ((ContactBetweenTagsDataEntity)r).ContactStartDate.ToString("yyyy-MM-dd")).ToArray();

        /// <summary>
        /// Formats a day offset from now as the contact rows show dates; Day(-30) is the date
        /// thirty days before today.
        /// </summary>
        private static string Day(int offset) => DateTime.Now.AddDays(offset).ToString("yyyy-MM-dd");

        [Fact]
        public void AuditMatchesTheTagsContactsToHoldersAndExports()
        {
            SeedHoldings();
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // FileToChoose is the path the Ui helper hands back when the export asks for a file;
            // the test reads that path afterwards.
            using (var ui = new Ui { FileToChoose = file })
            using (new SimulatedTag(0, "audit.json"))
            using (var host = new FormMainMenuHost())
            {
                ui.Click(C<Button>(host.Main, "btnAudit"));
                var audit = C<CtrlInspectionManagement>(host.Main, "ctrlInspectionManagement");
                ui.Click(C<Button>(audit, "buttonDetect"));
                Assert.Equal("E0:00:00:00:00:01", audit.Serial);

                // The search runs twice to show that a second search on the same control yields
                // the same holders and contacts.
                for (int search = 1; search <= 2; search++)
                {
                    Search(ui, host, search);
                    Assert.Equal("Serial E0:00:00:00:00:09 was not found in the System, Please add it.", ui.Messages.Last().Trim());
                    Assert.Equal(new[] { "Ann Lee True", "Dan Ray False" }, Rows(audit.ListData));
                    // Moving the holder binding source selects a holder, and the pump lets the
                    // contact list reload before it is read.
                    C<BindingSource>(audit, "bindingSourceInspectedTagHolders").Position = 0;
                    Ui.Pump();
                    Assert.Equal(new[] { "E0:00:00:00:00:02 Bob Stone " + Day(-30) }, Rows(audit.ListDataContactInfo));
                    C<BindingSource>(audit, "bindingSourceInspectedTagHolders").Position = 1;
                    Ui.Pump();
                    // The sort key is the character at index 18, the first letter of the holder
                    // name after the 17-character serial and a space. The unknown ...09 has a
                    // space there, so it sorts before Bob and Cy.
                    Assert.Equal(new[] { "E0:00:00:00:00:09  " + Day(-1), "E0:00:00:00:00:02 Bob Stone " + Day(0), "E0:00:00:00:00:03 Cy Dee " + Day(-2) },
                        Rows(audit.ListDataContactInfo).OrderBy(r => r.Substring(18, 1)).ToArray());
                }
                // These durations belong to Dan's three contacts, because his row was the last one
                // selected.
                Assert.Equal(new[] { "00:01:00", "00:02:00", "00:05:00" },
                    ((System.Collections.IEnumerable)audit.ListDataContactInfo).Cast<ContactBetweenTagsDataEntity>().Select(c => c.ContactDuration.ToString()).OrderBy(d => d));

                // The two searches each added a message, so the export's confirmation is the
                // third.
                ui.Click(C<Button>(audit, "btnExport"), () => ui.Messages.Count == 3);
                Assert.Equal("Export Finished Successfully.", ui.Messages[2]);
                var lines = File.ReadAllLines(file);
                Assert.StartsWith("Audit for tag E0:00:00:00:00:01", lines[0]);
                Assert.StartsWith("Inspected Holder\tStart Holding", lines[1]);
                Assert.Equal(6, lines.Length);
            }
        }

        [Fact]
        public void AuditOfATagNotInTheDatabaseIsRefused()
        {
            // Ann has no tag, so the serial ...01 reported by audit.json is in no database row.
            MainTests.Seed(("H1", "Ann", "Lee", null));
            using (var ui = new Ui())
            using (new SimulatedTag(0, "audit.json"))
            using (var host = new FormMainMenuHost())
            {
                ui.Click(C<Button>(host.Main, "btnAudit"));
                ui.Click(C<Button>(C<CtrlInspectionManagement>(host.Main, "ctrlInspectionManagement"), "buttonDetect"));
                Search(ui, host, 1);
                Assert.Equal("Tag does not exist", ui.Messages.Single());
            }
        }

        [Fact]
        public void ContactsCountOnTheRangesEdgeDaysAndOnlyWhileAHolderHeldTheTag()
        {
            SeedHoldings();
            // Record builds one history entry for a day offset. It holds the day, the month, the
            // two bytes BitConverter gives for the year, then a fixed tail. The byte at index 4 is
            // replaced by last, which the assertions read back as the final digit of the contact's
            // serial.
            byte[] Record(int days, byte last) => new[] { (byte)DateTime.Now.AddDays(days).Day, (byte)DateTime.Now.AddDays(days).Month }
                .Concat(BitConverter.GetBytes((short)DateTime.Now.AddDays(days).Year)).Concat(new byte[] { 0, 0, 0, 0, 0, 0xE0, 0, 1, 0xB0, 0, 0, 0 }).Select((b, i) => i == 4 ? last : b).ToArray();
            // Days -30 and -10 sit on the edges of the range queried below, while -31 and -9 lie
            // just outside it. Days -30 and -25 fall in Ann's holding and -10 in Dan's.
            var payload = new byte[] { 1 }.Concat(Record(-31, 2)).Concat(Record(-30, 2)).Concat(Record(-10, 3)).Concat(Record(-9, 3)).Concat(Record(-25, 9)).ToArray();
            using (var db = new MidaVioContext())
            {
                db.Provisions.Include(p => p.Holder).Include(p => p.Tag).Load();
                var model = new InspectionManagementModel(db);
                var history = model.AddAndCompressHistoryReportOfToday(IO.Messaging.HistoryReport.FromBytesBetweenDates(payload, 1, true), new IO.Messaging.HistoryReport[0]);
                // The unknown ...09 makes the load return false with an error, yet the holders and
                // contacts built below still include it.
                Assert.False(model.LoadTagHardwareData("E0:00:00:00:00:01", history, out var error));
                Assert.Equal("Serial E0:00:00:00:00:09 was not found in the System, Please add it.", error.Trim());

                var holders = model.BuildInspectionManagementDisplayDataFromHardwareForMultipleHolders("E0:00:00:00:00:01", DateTime.Now.AddDays(-30), DateTime.Now.AddDays(-10));
                Assert.Equal(new[] { "Ann Lee True", "Dan Ray False" }, Rows(holders));
                Assert.Equal(new[] { "E0:00:00:00:00:02 Bob Stone " + Day(-30), "E0:00:00:00:00:09  " + Day(-25) }, Rows(model.LoadContactsInfoForInspectedHolder(holders[0])).OrderBy(r => r).ToArray());
                Assert.Equal(new[] { "E0:00:00:00:00:03 Cy Dee " + Day(-10) }, Rows(model.LoadContactsInfoForInspectedHolder(holders[1])));

                // The target lies in a folder that was never created. Running the export on a pool
                // thread with a five-second wait turns a hang into a failed assertion instead of a
                // stuck run.
                var export = System.Threading.Tasks.Task.Run(() => model.Export(out _, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "audit.txt")));
                Assert.True(export.Wait(5000), "an export to a folder that does not exist must end");
                Assert.False(export.Result);
            }
        }
    }
}
