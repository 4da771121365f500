/*
 * Drives the main window of the holder and tag manager end to end. Each test rebuilds the database
 * through Seed, opens FormMainMenu and clicks its buttons through the Ui helper. Where a dialog
 * opens, the test fills and confirms it inside ui.OnDialog, then checks the result in a fresh
 * context from Db. Simulated tags answer detection and clock writes. SetTagClock and ReadTagClock
 * talk to such a tag directly, so a test can backdate its clock first and later check that an
 * assignment wrote the PC's time and erased or kept the tag's history. AuditTests also uses Seed
 * and Open.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using MidaVio.EF;
using MidaVio.IO.Command;
using MidaVio.WinForms;
using MidaVio.WinForms.General;
using MidaVio.WinForms.HolderManagement;
using MidaVio.WinForms.TagManagement;
using Xunit;

namespace MidaVio.Tests
{
    /// <summary>
    /// Tests in the Database collection run one at a time, since each one replaces the shared
    /// database.
    /// </summary>
    [Collection("Database")]
    public class MainTests
    {
        private static T C<T>(object owner, string name) => Ui.Get<T>(owner, name);

        /// <summary>A new database holding the given holders; a holder with a serial has that tag assigned.</summary>
        public static void Seed(params (string code, string first, string last, string serial)[] holders)
        {
            // Each call starts from a new database, so ids follow the order of the arguments;
            // AuditTests relies on that.
            TestDatabase.FreshDatabase();
            using (var db = new MidaVioContext())
            {
                foreach (var (code, first, last, serial) in holders)
                {
                    // Holders are dated ten days back, which lets EditHolder tell an unchanged
                    // LastUpdateDate from one set today.
                    var holder = new Holder { UniqueCode = code, FirstName = first, LastName = last, Address = "", Email = "", Phone = "", Created = DateTime.Now.AddDays(-10), LastUpdateDate = DateTime.Now.AddDays(-10) };
                    db.Holders.Add(holder);
                    if (serial != null)
                    {
                        // A seeded tag gets the full assigned state: Assigned, a HolderTag link
                        // and an Open provision. Tests that need another state change the rows
                        // afterwards.
                        var tag = new Tag { Serial = serial, TagState = EnumTagState.Assigned, Created = DateTime.Now.AddDays(-10) };
                        db.HolderTags.Add(new HolderTag { Holder = holder, Tag = tag });
                        db.Provisions.Add(new Provision { Holder = holder, Tag = tag, Created = DateTime.Now.AddDays(-10), ProvisionState = EnumProvisionState.Open });
                    }
                }
                db.SaveChanges();
            }
        }

        public static FormMainMenu Open()
        {
            var main = new FormMainMenu();
            main.Show();
            // Pumping lets the window finish its start-up work before the test clicks anything.
            Ui.Pump();
            return main;
        }

        private static MidaVioContext Db()
        {
            var db = new MidaVioContext();
            // Loading holders with their tag links, plus all provisions, into one context fills
            // the navigation properties the assertions read, such as HolderTag and
            // Provision.Holder.
            db.Holders.Include(h => h.HolderTag).ThenInclude(ht => ht.Tag).Load();
            db.Provisions.Load();
            return db;
        }

        private static void SetTagClock(string portName, DateTime date)
        {
            // A one-second ReadTimeout bounds each read, so a tag that does not answer fails the
            // test instead of blocking it.
            using (var port = new SerialPort(portName, 115200) { ReadTimeout = 1000 })
            {
                port.Open();
                CommandHandler.SetRTC(port, date);
            }
        }

        private static MidaVio.IO.Messaging.RTCBatteryVersionData ReadTagClock(string portName, out int historyRows)
        {
            using (var port = new SerialPort(portName, 115200) { ReadTimeout = 1000 })
            {
                port.Open();
                // The count adds a by-dates query, from ten years back to one year ahead, to
                // today's history. A result of 0 therefore means the history was erased.
                historyRows = Task.Run(() => CommandHandler.GetHistoryByDatesAsync(port, DateTime.Now.AddYears(-10), DateTime.Now.AddYears(1), false, CancellationToken.None)).Result.Length
                    + Task.Run(() => CommandHandler.GetHistoryTodayAsync(port, false, CancellationToken.None)).Result.Length;
                return CommandHandler.GetRTCBatteryVersionData(port);
            }
        }

        private static void Select(Control activity, Func<object, bool> row)
        {
            var source = C<BindingSource>(activity, "bindingSource");
            // Moving the position selects the grid row that the Edit and Delete buttons then act
            // on.
            source.Position = source.List.Cast<object>().ToList().FindIndex(r => row(r));
        }

        [Fact]
        public void FirstStartCreatesTheDatabaseAndChecksTheLicence()
        {
            // Removing the database folder makes Open behave as on a first run.
            if (Directory.Exists(TestDatabase.DbFolder))
                Directory.Delete(TestDatabase.DbFolder, true);
            using (var ui = new Ui())
            using (var main = Open())
            {
                var status = C<Label>(main.AboutControl, "lblLicenseStatus");
                // The licence check writes its status after the window is shown, so the test pumps
                // until the label is filled.
                Assert.True(Ui.Pump(() => status.Text != ""));
                Assert.StartsWith("No valid license", status.Text);
                Assert.True(File.Exists(Path.Combine(TestDatabase.DbFolder, "MidaVio.db")));
                using (var db = new MidaVioContext())
                    Assert.Equal("DbCreated", db.Properties.Single().Key);

                // Clearing the label lets the wait after Licence see the check write it again.
                status.Text = "";
                ui.Click(C<Button>(main, "btnAbout"));
                ui.Click(C<Button>(main.AboutControl, "btnLicense"), () => status.Text != "");
                Assert.StartsWith("No valid license", status.Text);
            }
        }

        [Fact]
        public void HoldersAreSearchedByFilterAndShownAll()
        {
            Seed(("H1", "Ann", "Lee", "E0:00:00:00:00:01"), ("H2", "Bob", "Stone", null));
            using (var ui = new Ui())
            using (var main = Open())
            {
                ui.Click(C<Button>(main, "btnHolders"));
                var holders = C<CtrlHolderManagement>(main, "ctrlHolderManagement");
                Func<int> rows = () => C<BindingSource>(holders, "bindingSource").Count;
                Assert.Equal(2, rows());

                holders.SelectedFilterType = "Name";
                // The Name filter matches "ann" to Ann Lee regardless of case.
                holders.SelectedFilterValue = "ann";
                ui.Click(C<Button>(holders, "btnSearch"));
                Assert.Equal("Ann Lee", C<DataGridView>(holders, "gridHolderManagement").Rows[0].Cells["clmFullName"].FormattedValue);
                holders.SelectedFilterType = "Tag";
                // Only Ann has a tag, so the Tag filter on "E0:00" leaves one row.
                holders.SelectedFilterValue = "E0:00";
                ui.Click(C<Button>(holders, "btnSearch"));
                Assert.Equal(1, rows());

                // An empty filter value finds nothing, reports No data found and empties the grid;
                // Show All brings both holders back.
                holders.SelectedFilterValue = "";
                ui.Click(C<Button>(holders, "btnSearch"), () => ui.Messages.Count == 1);
                Assert.Equal("No data found", ui.Messages.Single());
                Assert.Equal(0, rows());
                ui.Click(C<Button>(holders, "btnShowAll"));
                Assert.Equal(2, rows());
            }
        }

        [Fact]
        public void AddHolderValidatesThenAssignsTheDetectedTag()
        {
            Seed(("H1", "Ann", "Lee", null));
            using (var ui = new Ui())
            using (var tag = new SimulatedTag(0, "config.json"))
            using (var main = Open())
            {
                // Setting the clock to 2020 first means the current year read back at the end
                // proves the assignment wrote the PC's time.
                SetTagClock(tag.PortName, new DateTime(2020, 1, 2, 3, 4, 5));
                ui.Click(C<Button>(main, "btnHolders"));
                var holders = C<CtrlHolderManagement>(main, "ctrlHolderManagement");
                string errors = null;
                // The handler runs while the edit dialog is open. It first clicks OK on empty
                // fields, then tries the taken code H1 with a bad email, and finally saves a valid
                // holder with the detected tag.
                ui.OnDialog = d =>
                {
                    var f = (FormEditHolderDetails)d;
                    C<Button>(f, "btnOk").PerformClick();
                    errors = f.ErrorFirstName + "|" + f.ErrorLastName + "|" + f.ErrorUniqueCode;
                    f.FirstName = "Cy";
                    f.LastName = "Dee";
                    f.UniqueCode = "H1";
                    f.Email = "cy@";
                    errors += "|" + f.ErrorUniqueCode + "|" + f.ErrorEmail;
                    f.UniqueCode = "H3";
                    f.Email = "cy@example.com";
                    C<Button>(f, "btnTag").PerformClick();
                    C<Button>(f, "btnOk").PerformClick();
                };
                // The wait also needs the dialog to be closed, which happens only once the last OK
                // has saved.
                ui.Click(C<Button>(holders, "btnAdd"), () => errors != null && !Application.OpenForms.OfType<FormEditHolderDetails>().Any());
                Assert.Equal("First Name must have a Value.|Last Name must have a Value.|Holder Code must have a Value.|"
                    + "Holder Code must be unique, the current Code is already used in another Holder.|Email address is not valid", errors);
                Assert.Empty(ui.Messages);

                using (var db = Db())
                {
                    var holder = db.Holders.Single(h => h.UniqueCode == "H3");
                    Assert.Equal("E0:00:00:00:00:01", holder.TagName);
                    Assert.Equal(EnumTagState.Assigned, holder.HolderTag.Tag.TagState);
                    // Ann had no tag, so the only provision is the new one for H3.
                    var provision = db.Provisions.Single();
                    Assert.Equal(EnumProvisionState.Open, provision.ProvisionState);
                    Assert.Equal(EnumOpenProvisionType.Normal, provision.OpenProvisionType);
                }
                Assert.Equal(DateTime.Now.Year, ReadTagClock(tag.PortName, out var historyRows).Year);
                // Assigning also erased the tag's history.
                Assert.Equal(0, historyRows);
            }
        }

        [Fact]
        public void EditHolderReturnsTheTagWithAReasonAndAssignsAnother()
        {
            Seed(("H1", "Ann", "Lee", "E0:00:00:00:00:01"));
            using (var ui = new Ui())
            using (var main = Open())
            {
                ui.Click(C<Button>(main, "btnHolders"));
                var holders = C<CtrlHolderManagement>(main, "ctrlHolderManagement");
                var closed = false;
                ui.OnDialog = d =>
                {
                    // A dialog confirmed without changes must leave LastUpdateDate ten days back.
                    C<Button>(d, "btnOk").PerformClick();
                    closed = true;
                };
                ui.Click(C<Button>(holders, "btnEdit"), () => closed);
                using (var db = Db())
                    Assert.Equal(DateTime.Now.AddDays(-10).Date, db.Holders.Single().LastUpdateDate.Date);

                closed = false;
                ui.OnDialog = d =>
                {
                    var f = (FormEditHolderDetails)d;
                    f.Phone = "555";
                    // With a tag assigned, btnTag starts returning it. The Lost reason then marks
                    // the tag Lost and closes the provision as ReturnedLost.
                    C<Button>(f, "btnTag").PerformClick();
                    f.RadioButtonUnProvideLost = true;
                    C<Button>(f, "btnOk").PerformClick();
                    closed = true;
                };
                ui.Click(C<Button>(holders, "btnEdit"), () => closed);
                using (var db = Db())
                {
                    var holder = db.Holders.Single();
                    Assert.Equal("555", holder.Phone);
                    Assert.Equal(DateTime.Now.Date, holder.LastUpdateDate.Date);
                    Assert.Null(holder.HolderTag);
                    Assert.Equal(EnumTagState.Lost, db.Tags.Single().TagState);
                    var provision = db.Provisions.Single();
                    Assert.Equal(EnumProvisionState.Closed, provision.ProvisionState);
                    Assert.Equal(EnumCloseProvisionType.ReturnedLost, provision.CloseProvisionType);
                }

                // old-firmware.json answers as tag ...09, which btnTag detects and assigns to Ann.
                using (new SimulatedTag(0, "old-firmware.json"))
                {
                    closed = false;
                    ui.OnDialog = d =>
                    {
                        C<Button>(d, "btnTag").PerformClick();
                        C<Button>(d, "btnOk").PerformClick();
                        closed = true;
                    };
                    ui.Click(C<Button>(holders, "btnEdit"), () => closed);
                }
                using (var db = Db())
                {
                    var holder = db.Holders.Single();
                    Assert.Equal("E0:00:00:00:00:09", holder.TagName);
                    // The open provision is looked up by the new tag's id, since the closed one
                    // for ...01 remains.
                    Assert.Equal(EnumProvisionState.Open, db.Provisions.Single(p => p.TagId == holder.HolderTag.TagId).ProvisionState);
                }
            }
        }

        [Fact]
        public void AssigningALostTagOrLeavingTheReturnReasonOpenIsRefused()
        {
            Seed(("H1", "Ann", "Lee", "E0:00:00:00:00:01"), ("H2", "Bob", "Stone", null));
            using (var db = new MidaVioContext())
            {
                // Ann's tag ...01 is marked Lost while still linked to her.
                db.Tags.Single().TagState = EnumTagState.Lost;
                db.SaveChanges();
            }
            using (var ui = new Ui())
            using (new SimulatedTag(0, "config.json"))
            using (var main = Open())
            {
                ui.Click(C<Button>(main, "btnHolders"));
                var holders = C<CtrlHolderManagement>(main, "ctrlHolderManagement");
                // H2 has no tag, so btnTag detects the simulated ...01 and offers it.
                Select(holders, h => ((Holder)h).UniqueCode == "H2");
                string error = null;
                ui.OnDialog = d =>
                {
                    var f = (FormEditHolderDetails)d;
                    C<Button>(f, "btnTag").PerformClick();
                    C<Button>(f, "btnOk").PerformClick();
                    error = f.ErrorTagSerial;
                    // A lowercase serial is matched to the same lost tag.
                    f.TagSerial = "e0:00:00:00:00:01";
                    C<Button>(f, "btnOk").PerformClick();
                    error += "|" + f.ErrorTagSerial;
                    C<Button>(f, "btnCancel").PerformClick();
                };
                ui.Click(C<Button>(holders, "btnEdit"), () => error != null);
                Assert.Equal("This Tag is lost so it cannot be assigned.|This Tag is lost so it cannot be assigned.", error);

                // A serial typed in, with no tag detected, cannot have the tag's clock written.
                ui.OnDialog = d =>
                {
                    var f = (FormEditHolderDetails)d;
                    // The typed serial is not the simulated ...01, so the clock write fails.
                    f.TagSerial = "E0:00:00:00:00:05";
                    f.RadioButtonProvideNormal = true;
                    C<Button>(f, "btnOk").PerformClick();
                    C<Button>(f, "btnCancel").PerformClick();
                };
                // Only the failure message is waited for. H2 still has no tag at the end, so
                // nothing of this attempt is saved.
                ui.Click(C<Button>(holders, "btnEdit"), () => ui.Messages.Count == 1);
                Assert.StartsWith("Failed to set Tag RTC.", ui.Messages.Single());

                Select(holders, h => ((Holder)h).UniqueCode == "H1");
                error = null;
                ui.OnDialog = d =>
                {
                    var f = (FormEditHolderDetails)d;
                    // Clearing H1's serial asks for a return, and OK without a reason is refused.
                    f.TagSerialEnabled = true;
                    f.TagSerial = "";
                    C<Button>(f, "btnOk").PerformClick();
                    error = f.ErrorTagSerial;
                    C<Button>(f, "btnCancel").PerformClick();
                };
                ui.Click(C<Button>(holders, "btnEdit"), () => error != null);
                Assert.Equal("The Return Reason must be chosen.", error);
            }
            using (var db = Db())
            {
                Assert.Equal("E0:00:00:00:00:01", db.Holders.Single(h => h.UniqueCode == "H1").TagName);
                Assert.Null(db.Holders.Single(h => h.UniqueCode == "H2").HolderTag);
            }
        }

        [Fact]
        public void DeleteHolderIsRefusedWhileATagIsAssigned()
        {
            Seed(("H1", "Ann", "Lee", "E0:00:00:00:00:01"), ("H2", "Bob", "Stone", "E0:00:00:00:00:02"));
            using (var db = Db())
            {
                var bob = db.Holders.Single(h => h.UniqueCode == "H2");
                // Bob's link is removed and his provision closed, so only Ann still has a tag.
                db.HolderTags.Remove(bob.HolderTag);
                db.Provisions.Single(p => p.HolderId == bob.HolderId).ProvisionState = EnumProvisionState.Closed;
                db.SaveChanges();
            }
            using (var ui = new Ui())
            using (var main = Open())
            {
                ui.Click(C<Button>(main, "btnHolders"));
                var holders = C<CtrlHolderManagement>(main, "ctrlHolderManagement");
                Select(holders, h => ((Holder)h).UniqueCode == "H1");
                ui.Click(C<Button>(holders, "btnDelete"), () => ui.Messages.Count == 1);
                Assert.StartsWith("This holder has a tag assigned.", ui.Messages[0]);

                Select(holders, h => ((Holder)h).UniqueCode == "H2");
                // The second message is the confirmation question; the checks below show that its
                // answer let the delete go ahead.
                ui.Click(C<Button>(holders, "btnDelete"), () => ui.Messages.Count == 2);
                Assert.Equal("Are you sure you want to delete this holder?", ui.Messages[1]);
            }
            using (var db = Db())
            {
                Assert.Equal("H1", db.Holders.Single().UniqueCode);
                // Bob's closed provision went with him, so the only provision left is Ann's.
                Assert.Equal("H1", db.Provisions.Single().Holder.UniqueCode);
            }
        }

        [Fact]
        public void ImportSavesTheGoodRowsAndListsTheErrors()
        {
            Seed(("H1", "Ann", "Lee", null));
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // After the header row, Eve is valid and Rex reuses Eve's code H9 from the same file.
            // The empty line is skipped without an error. "No Code" has no code, and "Dup" reuses
            // Ann's H1.
            File.WriteAllLines(file, new[] { "First\tLast\tCode\tAddress\tEmail\tPhone", "Eve\tMoss\tH9\tHigh St 1\teve@example.com\t123", "Rex\tRoe\tH9", "", "No\tCode", "Dup\tCode\tH1" });
            using (var ui = new Ui { FileToChoose = file })
            using (var main = Open())
            {
                ui.Click(C<Button>(main, "btnHolders"));
                // The wait is for two messages, and the second lists one line per refused row in
                // file order.
                ui.Click(C<Button>(C<CtrlHolderManagement>(main, "ctrlHolderManagement"), "btnImport"), () => ui.Messages.Count == 2);
                // Removing carriage returns makes the check independent of the line ending used.
                Assert.Equal("Holder IdH9 must be unique, the current Id is already used by another Holder.\nHolder must have a Code.\nHolder IdH1 must be unique, the current Id is already used by another Holder.\n", ui.Messages[1].Replace("\r", ""));
            }
            using (var db = Db())
            {
                var eve = db.Holders.Single(h => h.UniqueCode == "H9");
                Assert.Equal("Eve Moss High St 1 eve@example.com 123", string.Join(" ", eve.FullName, eve.Address, eve.Email, eve.Phone));
                // Only Eve joined Ann; the refused rows left nothing behind.
                Assert.Equal(2, db.Holders.Count());
            }
        }

        [Fact]
        public void TagsAreSearchedAndLostTagsCannotBeEdited()
        {
            Seed(("H1", "Ann", "Lee", "E0:00:00:00:00:01"), ("H2", "Bob", "Stone", "E0:00:00:00:00:02"));
            using (var db = Db())
            {
                var bob = db.Holders.Single(h => h.UniqueCode == "H2");
                // Bob's tag is made Lost and unlinked, while Ann's stays Assigned.
                bob.HolderTag.Tag.TagState = EnumTagState.Lost;
                db.HolderTags.Remove(bob.HolderTag);
                db.SaveChanges();
            }
            using (var ui = new Ui())
            using (var main = Open())
            {
                ui.Click(C<Button>(main, "btnTags"));
                var tags = C<CtrlTagManagement>(main, "ctrlTagManagement");
                Assert.Equal(2, C<BindingSource>(tags, "bindingSource").Count);
                tags.SelectedFilterType = "State";
                // The State filter matches "lost" regardless of case, and a lost tag cannot be
                // edited.
                tags.SelectedFilterValue = "lost";
                ui.Click(C<Button>(tags, "btnSearch"));
                Assert.Equal("E0:00:00:00:00:02", ((Tag)tags.SelectedEntity).Serial);
                Assert.False(tags.EditButtonEnabled);
                tags.SelectedFilterType = "Holder Last Name";
                // "LEE" finds Ann's tag through its holder's last name, in any case.
                tags.SelectedFilterValue = "LEE";
                ui.Click(C<Button>(tags, "btnSearch"));
                Assert.Equal("E0:00:00:00:00:01", ((Tag)tags.SelectedEntity).Serial);
                Assert.True(tags.EditButtonEnabled);
                ui.Click(C<Button>(tags, "btnShowAll"));
                Assert.Equal(2, C<BindingSource>(tags, "bindingSource").Count);
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void AddTagValidatesTheSerialAndDetectsIt()
        {
            Seed(("H1", "Ann", "Lee", "E0:00:00:00:00:02"));
            using (var ui = new Ui())
            using (new SimulatedTag(0, "config.json"))
            using (var main = Open())
            {
                ui.Click(C<Button>(main, "btnTags"));
                string errors = null;
                ui.OnDialog = d =>
                {
                    var f = (FormEditTagDetails)d;
                    C<Button>(f, "btnOk").PerformClick();
                    // A DialogResult of None shows that the first refused OK left the dialog open.
                    errors = f.ErrorSerial + f.DialogResult;
                    // A serial one digit short fails the format check, and a lowercase copy of
                    // Ann's ...02 counts as already taken.
                    foreach (var serial in new[] { "E0:00:00:00:00:0", "e0:00:00:00:00:02" })
                    {
                        f.Serial = serial;
                        C<Button>(f, "btnOk").PerformClick();
                        errors += "|" + f.ErrorSerial;
                    }
                    // Detect fills in the simulated ...01, which is saved as FreeToAssign since no
                    // holder takes it.
                    C<Button>(f, "btnDetect").PerformClick();
                    C<Button>(f, "btnOk").PerformClick();
                };
                ui.Click(C<Button>(C<CtrlTagManagement>(main, "ctrlTagManagement"), "btnAdd"), () => errors != null && !Application.OpenForms.OfType<FormEditTagDetails>().Any());
                Assert.Equal("Serial must have a Value.None|Serial Number must have the Format of YY:YY:YY:YY:YY:YY where Y is a Hexadecimal Character."
                    + "|Serial must be unique, the current Serial is used in another Tag.", errors);
            }
            using (var db = Db())
                Assert.Equal(EnumTagState.FreeToAssign, db.Tags.Single(t => t.Serial == "E0:00:00:00:00:01").TagState);
        }

        [Fact]
        public void EditTagFromAssignedToBrokenClosesTheProvision()
        {
            Seed(("H1", "Ann", "Lee", "E0:00:00:00:00:01"));
            using (var ui = new Ui())
            using (var main = Open())
            {
                ui.Click(C<Button>(main, "btnTags"));
                var tags = C<CtrlTagManagement>(main, "ctrlTagManagement");
                ui.OnDialog = d =>
                {
                    var f = (FormEditTagDetails)d;
                    // State takes the enum value as an int.
                    f.State = (int)EnumTagState.Broken;
                    C<Button>(f, "btnOk").PerformClick();
                };
                // The wait ends when the Edit button turns disabled after the save.
                ui.Click(C<Button>(tags, "btnEdit"), () => !tags.EditButtonEnabled);
            }
            using (var db = Db())
            {
                Assert.Equal(EnumTagState.Broken, db.Tags.Single().TagState);
                Assert.Empty(db.HolderTags);
                // Marking the tag Broken also unlinks it and closes Ann's provision with the
                // reason ReturnedBroken.
                Assert.Equal(EnumCloseProvisionType.ReturnedBroken, db.Provisions.Single().CloseProvisionType);
            }
        }

        /// <summary>
        /// The wizard steps share the main window, so Step fetches a step by name and asserts it is
        /// the one shown.
        /// </summary>
        private static T Step<T>(FormMainMenu main, string name) where T : Control
        {
            var step = C<T>(main, name);
            Assert.True(step.Visible, name + " is not the step shown");
            return step;
        }

        [Fact]
        public void WizardAssignsTheTagToANewHolder()
        {
            Seed(("H1", "Ann", "Lee", null));
            using (var ui = new Ui())
            using (var main = Open())
            {
                var inspected = Step<Control>(main, "ctrlProvisionTagInspected");
                // With no tag connected, Next shows the connection error and stays on this step.
                ui.Click(C<Button>(inspected, "btnNext"));
                Assert.True(C<Label>(inspected, "lblTagConnectionError").Visible);

                using (var tag = new SimulatedTag(0, "config.json"))
                {
                    SetTagClock(tag.PortName, new DateTime(2020, 1, 2, 3, 4, 5));
                    ui.Click(C<Button>(inspected, "btnNext"));
                    var notAssigned = Step<Control>(main, "ctrlProvisionTagHolderNotAssigned");
                    C<RadioButton>(notAssigned, "rbNewHolder").Checked = true;
                    ui.Click(C<Button>(notAssigned, "btnNext"));
                    var create = Step<WinForms.ProvisionManagement.CtrlProvisionTagCreateNewHolder>(main, "ctrlProvisionTagCreateNewHolder");
                    // H1 is Ann's code, so with empty names the first attempt fails all three
                    // checks.
                    create.UniqueCode = "H1";
                    ui.Click(C<Button>(create, "btnAssign"));
                    Assert.Equal("First name must have a Value.|Last name must have a Value.|Holder Code must be unique, the current code is already used by another Holder.",
                        create.ErrorFirstName + "|" + create.ErrorLastName + "|" + create.ErrorUniqueCode);
                    create.FirstName = "Cy";
                    create.LastName = "Dee";
                    create.UniqueCode = "H3";
                    create.RadioButtonReasonTemporary = true;
                    ui.Click(C<Button>(create, "btnAssign"));
                    var confirm = Step<WinForms.ProvisionManagement.CtrlProvisionTagIsGoingToBeAssigned>(main, "ctrlProvisionTagIsGoingToBeAssigned");
                    // The two spaces on each side of the serial are part of the text.
                    Assert.Equal("Tag  E0:00:00:00:00:01  is going to be assigned to Cy Dee.", confirm.InstructionText);
                    // Going back to the create step keeps what was typed.
                    ui.Click(C<Button>(confirm, "btnBack"));
                    Assert.Equal("Cy", Step<WinForms.ProvisionManagement.CtrlProvisionTagCreateNewHolder>(main, "ctrlProvisionTagCreateNewHolder").FirstName);
                    ui.Click(C<Button>(create, "btnAssign"));
                    ui.Click(C<Button>(confirm, "btnNext"));
                    var final = Step<WinForms.ProvisionManagement.CtrlProvisionTagFinalOkStep>(main, "ctrlProvisionTagFinalOkStep");
                    Assert.Equal("Tag  E0:00:00:00:00:01  was assigned to Cy Dee.", final.FinalResultMessage);
                    // Assigning wrote the PC's time to the tag and erased its history.
                    Assert.Equal(DateTime.Now.Year, ReadTagClock(tag.PortName, out var historyRows).Year);
                    Assert.Equal(0, historyRows);

                    ui.Click(C<Button>(final, "btnExit"));
                    // Now that the tag is assigned, the same first step leads to the existing
                    // holder's details.
                    ui.Click(C<Button>(Step<Control>(main, "ctrlProvisionTagInspected"), "btnNext"));
                    var details = Step<WinForms.ProvisionManagement.CtrlProvisionTagExistingHolderAssignmentDetails>(main, "ctrlProvisionTagExistingHolderAssignmentDetails");
                    Assert.Equal("Cy Dee H3", details.HolderName + " " + details.HolderUniqueCode);
                }
            }
            using (var db = Db())
            {
                Assert.Equal("E0:00:00:00:00:01", db.Holders.Single(h => h.UniqueCode == "H3").TagName);
                // Temporary comes from the reason chosen on the create step.
                Assert.Equal(EnumOpenProvisionType.Temporary, db.Provisions.Single().OpenProvisionType);
            }
        }

        [Fact]
        public void WizardAssignsTheTagToAnExistingHolderWithoutATag()
        {
            Seed(("H1", "Ann", "Lee", "E0:00:00:00:00:02"), ("H2", "Bob", "Stone", null), ("H3", "Cy", "Dee", null));
            using (var ui = new Ui())
            using (new SimulatedTag(0, "config.json"))
            using (var main = Open())
            {
                ui.Click(C<Button>(Step<Control>(main, "ctrlProvisionTagInspected"), "btnNext"));
                // Without choosing a new holder, Next on this step leads to selecting an existing
                // one.
                ui.Click(C<Button>(Step<Control>(main, "ctrlProvisionTagHolderNotAssigned"), "btnNext"));
                var select = Step<WinForms.ProvisionManagement.CtrlProvisionTagSelectExistingHolder>(main, "ctrlProvisionTagSelectExistingHolder");
                var rows = C<BindingSource>(select, "bindingSourceHolders");
                // Ann holds ...02, so only Bob and Cy, who have no tag, are offered.
                Assert.Equal(2, rows.Count);
                select.SearchTerm = "dee";
                ui.Click(C<Button>(select, "btnSearch"));
                Assert.Equal("H3", ((WinForms.DataEntities.HolderBasicFieldsDataEntity)select.SelectedHolder).HolderUniqueCode);
                // Unchecking the delete option keeps the tag's history, so the rows read
                // afterwards are not zero.
                C<CheckBox>(select, "chkDeleteTagData").Checked = false;
                ui.Click(C<Button>(select, "btnSelect"));
                ui.Click(C<Button>(Step<Control>(main, "ctrlProvisionTagIsGoingToBeAssigned"), "btnNext"));
                Step<Control>(main, "ctrlProvisionTagFinalOkStep");
                // The simulated tag on index 0 is on /dev/ttyUSB0, and its history gives six rows
                // across both queries.
                ReadTagClock("/dev/ttyUSB0", out var historyRows);
                Assert.Equal(6, historyRows);
            }
            using (var db = Db())
                Assert.Equal("E0:00:00:00:00:01", db.Holders.Single(h => h.UniqueCode == "H3").TagName);
        }

        [Fact]
        public void MergeDataExportsAndImportsIntoAnotherDatabase()
        {
            var annStarted = DateTime.Now.AddDays(-30);
            // Adds Ann's holding of the only tag, starting 30 days back. It is closed at the given
            // time, or left open when closed is null.
            void AddAnnsFirstHolding(DateTime? closed)
            {
                using (var db = Db())
                {
                    db.Provisions.Add(new Provision { HolderId = db.Holders.Single(h => h.UniqueCode == "H1").HolderId, TagId = db.Tags.Single().TagId, Created = annStarted,
                        Closed = closed, ProvisionState = closed == null ? EnumProvisionState.Open : EnumProvisionState.Closed });
                    db.SaveChanges();
                }
            }
            Seed(("H1", "Ann", "Lee", "E0:00:00:00:00:01"), ("H2", "Bob", "Stone", null));
            // The first database has Ann holding ...01 from -30 to -20 and again since -10 through
            // Seed; Bob has no tag.
            AddAnnsFirstHolding(DateTime.Now.AddDays(-20));
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            using (var ui = new Ui { FileToChoose = file })
            using (var main = Open())
            {
                ui.Click(C<Button>(main, "btnMergeData"));
                ui.Click(C<Button>(C<Control>(main, "ctrlMergeData"), "btnExport"), () => ui.Messages.Count == 1);
                Assert.Equal("Export Finished Successfully.", ui.Messages[0]);
            }
            // Here Cy has held the tag since before Ann's newer holding in the file, and Ann's first holding came in
            // from an earlier file, while it was still open.
            Seed(("H1", "Ann", "Lee", null), ("H3", "Cy", "Dee", "E0:00:00:00:00:01"));
            using (var db = new MidaVioContext())
            {
                // The only provision is Cy's, and backdating it to -15 puts it before Ann's -10
                // holding in the file.
                db.Provisions.Single().Created = DateTime.Now.AddDays(-15);
                db.SaveChanges();
            }
            // Ann's -30 holding is added here still open, while the file has it closed at -20.
            AddAnnsFirstHolding(null);
            using (var ui = new Ui { FileToChoose = file })
            using (var main = Open())
            {
                ui.Click(C<Button>(main, "btnMergeData"));
                ui.Click(C<Button>(C<Control>(main, "ctrlMergeData"), "btnImport"), () => ui.Messages.Count == 1);
                // The same file is imported twice to check that a repeat adds nothing.
                ui.Click(C<Button>(C<Control>(main, "ctrlMergeData"), "btnImport"), () => ui.Messages.Count == 2);
                Assert.Equal(new[] { "Import Finished Successfully.", "Import Finished Successfully." }, ui.Messages);
            }
            using (var db = Db())
            {
                // Bob, known only from the file, is added by the import.
                Assert.Equal("H1 H2 H3", string.Join(" ", db.Holders.OrderBy(h => h.UniqueCode).Select(h => h.UniqueCode)));
                // Ann's -10 holding in the file is newer than Cy's -15 one, so the tag passes from
                // Cy back to Ann.
                Assert.Equal("E0:00:00:00:00:01", db.Holders.Single(h => h.UniqueCode == "H1").TagName);
                Assert.Null(db.Holders.Single(h => h.UniqueCode == "H3").HolderTag);
                // Ann's -30 holding ends closed as in the file, and after two imports she has
                // exactly two provisions: Closed from -30 and Open from -10.
                Assert.Equal(new[] { EnumProvisionState.Closed, EnumProvisionState.Open },
                    db.Provisions.Where(p => p.Holder.UniqueCode == "H1").OrderBy(p => p.Created).Select(p => p.ProvisionState).ToArray());
            }
        }
    }
}
