/*
 * Exercises the personnel and organisation-chart code end to end against a throwaway database.
 * Each test opens a TestDatabase scope and seeds two people through People.AddTwoWithUsers. It
 * then drives the static BIL and DAL methods and checks the stored rows through the read methods.
 * The assertions rely on the seed giving Ali Rezaei and Sara Ahmadi, a parentless root position
 * Director held by person 1, a Manager position with a parent held by person 2, and one level
 * titled Level 1. A position added in a test takes the next id after the seeded ones, so the first
 * one added is 3.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using BIL.Calsses;
using BIL.Classes.Person;
using DAL;
using DAL.Classes;
using DAL.Classes.FileData;
using DAL.Classes.Person;
using DAL.Classes.User;
using Xunit;

namespace Backend.Tests
{
    public class PersonTests
    {
        /// <summary>
        /// Builds an unsaved file row with a fresh Guid, the given name and a one-byte payload. The
        /// add and edit calls below take these as attachments.
        /// </summary>
        private static FileData_tb File(string name)
        {
            return new FileData_tb { FileID = Guid.NewGuid(), Name = name, Postfix = ".jpg", FileData = new byte[] { 1 } };
        }

        [Fact]
        public void PersonnelRecordsAreAddedEditedListedAndRemoved()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                using (var context = new AutomationEntities())
                {
                    context.Madrak_tb.Add(new Madrak_tb { MadrakID = 1, Title = "BSc" });
                    context.Madrak_tb.Add(new Madrak_tb { MadrakID = 2, Title = "MSc" });
                    context.SaveChanges();
                }
                // Adds a Clerk position under Manager (ParentID 2). After the two seeded positions
                // it becomes id 3, which the next line reads back.
                NorrelinBIL.AddNorrelin(new Norrelin_tb { Title = "Clerk", ParentID = 2, LevelID = 1, LevelChart = 3 }, NorrelinDAL.GetAllNorrelin_tb(), true);
                Norrelin_tb clerk = NorrelinDAL.GetNorrelin(3);
                // Assigns the clerk position to the person about to be added. Two seeded people
                // make GetMaxId return 2, so PersonID becomes 3, the same id given to Reza below.
                clerk.PersonID = PersonDAL.GetMaxId() + 1;
                // Adds the person with a position list, a login user and two files. The checks
                // below find the first file under one request type and the second under another,
                // both keyed by RequestID 3.
                PersonBIL.AddPerson(new Person_tb { PersonID = 3, FirstName = "Reza", LastName = "Karimi", CodeMelli = "0012345678", Mobile1 = "09121234567", MadrakID = 2, DateRegister = "1403/02/11", TimeRegister = "09:00" },
                    new List<Norrelin_tb> { clerk }, new User_tb { PersonID = 3, UserName = "reza", Password = "pass3" }, File("doc"), File("sign"));

                // GetAllPersons is expected to put the newest person first, while the summary list
                // on the next line keeps insertion order.
                Assert.Equal(3, PersonDAL.GetAllPersons().First().PersonID);
                Assert.Equal(new[] { "Ali Rezaei", "Sara Ahmadi", "Reza Karimi" }, PersonDAL.GetAllSummaryPersons().Select(p => p.FullName));
                // The summary row joins the person's position: Clerk, whose parent is position 2.
                GetSummaryPersons_Result summary = PersonDAL.GetSummaryPerson(3);
                Assert.Equal("Clerk", summary.Norrelin);
                Assert.Equal(2, summary.ParentID);
                Assert.Equal("Clerk", Assert.Single(PersonDAL.GetPersonIncludeNorrelin(3).Norrelin_tb).Title);
                Assert.Equal("reza", UserDAL.GetUser(3).UserName);
                FileData_tb doc = Assert.Single(FileDataDAL.GetbyRequestID(3, "پرسنل"));
                FileData_tb sign = Assert.Single(FileDataDAL.GetbyRequestID(3, "امضا"));
                Assert.Equal(new[] { "BSc", "MSc" }, MadrakDAL.GetAllMadrak().Select(m => m.Title));
                // A newly added person has no rows in the Asset_MainAsset_tb1 collection.
                Assert.Empty(PersonDAL.GetByID(3).Asset_MainAsset_tb1);
                Assert.Equal(3, PersonDAL.GetBy(p => p.MadrakID == 2).Single().PersonID);

                // Changes mobile and degree, replaces the position list with Manager and renames
                // the user. It passes a new file together with the stored doc, and the checks
                // below show doc2 replacing the old document rather than sitting beside it.
                PersonBIL.EditPerson(new Person_tb { PersonID = 3, FirstName = "Reza", LastName = "Karimi", Mobile1 = "09351112233", MadrakID = 1 },
                    new List<Norrelin_tb> { NorrelinDAL.GetNorrelin(2) }, new User_tb { PersonID = 3, UserName = "rkarimi", Password = "pass4" },
                    File("doc2"), doc, null, null);
                Person_tb edited = PersonDAL.GetPersonIncludeNorrelin(3);
                Assert.Equal("09351112233", edited.Mobile1);
                Assert.Equal(new[] { "Manager" }, edited.Norrelin_tb.Select(n => n.Title));
                // Dropping position 3 from the person's list clears its PersonID instead of
                // deleting the position.
                Assert.Null(NorrelinDAL.GetNorrelin(3).PersonID);
                Assert.Equal("rkarimi", UserDAL.GetUser(3).UserName);
                Assert.Equal("doc2", Assert.Single(FileDataDAL.GetbyRequestID(3, "پرسنل")).Name);

                // Empties the position list and passes the stored second file in the last
                // argument. After this edit and the removal below the file table must be empty, so
                // neither step may leave an attachment behind.
                PersonBIL.EditPerson(edited, new List<Norrelin_tb>(), null, null, null, null, sign);
                PersonDAL.RemovePerson(edited, FileDataDAL.GetOnebyRequestID(3, "پرسنل"), null);
                Assert.Null(PersonDAL.GetPerson(3));
                Assert.Empty(FileDataDAL.GetAll());
            }
        }

        [Fact]
        public void APersonNeedsANameThatNoOtherPersonHas()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                // A person with the same first and last name as a seeded one is refused with a
                // plain Exception carrying a fixed message.
                Exception duplicate = Assert.Throws<Exception>(() => PersonBIL.AddPerson(new Person_tb { PersonID = 3, FirstName = "Sara", LastName = "Ahmadi" }, new List<Norrelin_tb>(), null, null, null));
                Assert.Equal("پرسنلی با این نام و نام خانوادگی وجود دارد.", duplicate.Message);
                // An empty first name raises ArgumentNullException whose ParamName holds a label
                // text, not a C# parameter name.
                ArgumentNullException empty = Assert.Throws<ArgumentNullException>(() => PersonBIL.AddPerson(new Person_tb { PersonID = 3, FirstName = "", LastName = "Ahmadi" }, new List<Norrelin_tb>(), null, null, null));
                Assert.Equal("نام", empty.ParamName);
                // Neither refused add stored a row, so the count is still the two seeded people.
                Assert.Equal(2, PersonDAL.GetAllPersons().Count);
                // Removing seeded person 1 is expected to fail with an Exception.
                Assert.Throws<Exception>(() => PersonDAL.RemovePerson(new Person_tb { PersonID = 1 }, null, null));
            }
        }

        [Fact]
        public void AFailedAddOrRemoveOfAPersonIsReportedAndKeepsTheFiles()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                // No degree 9 exists in this database, so the save fails with DbUpdateException.
                // The document passed in must not be stored either, as the next two checks show.
                Assert.Throws<DbUpdateException>(() => PersonBIL.AddPerson(new Person_tb { PersonID = 3, FirstName = "Reza", LastName = "Karimi", MadrakID = 9 }, new List<Norrelin_tb>(), null, File("doc"), null));
                Assert.Null(PersonDAL.GetPerson(3));
                Assert.Empty(FileDataDAL.GetbyRequestID(3, "پرسنل"));

                // A document already attached to person 1, used to prove that the failed edit and
                // removal below leave it in place.
                FileData_tb doc = File("doc");
                doc.RequestID = 1;
                doc.RequestType = "پرسنل";
                FileDataDAL.Add(doc);
                Person_tb unknownDegree = PersonDAL.GetPerson(1);
                unknownDegree.MadrakID = 9;
                // The edit is offered a replacement file but fails on the unknown degree. The old
                // doc must stay the only document.
                Assert.Throws<DbUpdateException>(() => PersonBIL.EditPerson(unknownDegree, new List<Norrelin_tb>(), null, File("new"), doc, null, null));
                Assert.Equal("doc", Assert.Single(FileDataDAL.GetbyRequestID(1, "پرسنل")).Name);
                // Removal fails, and neither the person nor the document it was given is deleted.
                Assert.Throws<Exception>(() => PersonDAL.RemovePerson(new Person_tb { PersonID = 1 }, FileDataDAL.GetOnebyRequestID(1, "پرسنل"), null));
                Assert.NotNull(PersonDAL.GetPerson(1));
                Assert.Single(FileDataDAL.GetbyRequestID(1, "پرسنل"));
            }
        }
    

        [Fact]
        public void TheOrganisationChartGrowsFromItsRootAndIsReadThroughTheView()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                // Sales manager becomes position 3 under Manager, and Deputy becomes position 4
                // under Director, held by person 2. The edit then renames 3 and moves it under
                // Director.
                NorrelinBIL.AddNorrelin(new Norrelin_tb { Title = "Sales manager", ParentID = 2, LevelID = 1, LevelChart = 3 }, NorrelinDAL.GetAllNorrelin_tb(), true);
                NorrelinBIL.AddNorrelin(new Norrelin_tb { Title = "Deputy", ParentID = 1, PersonID = 2, LevelID = 1, LevelChart = 2 }, NorrelinDAL.GetAllNorrelin_tb(), true);
                NorrelinBIL.EditNorrelin(new Norrelin_tb { NorrelinID = 3, Title = "Sales head", ParentID = 1, LevelID = 1, LevelChart = 2 }, NorrelinDAL.GetAllNorrelin_tb());

                // GetParent returns the root position.
                Assert.Equal("Director", NorrelinBIL.GetParent().Title);
                // The view row carries the parent's title, so the move made by the edit shows as
                // Director.
                Norrelin_vw sales = NorrelinDAL.GetNorrelin_vw(3);
                Assert.Equal("Sales head", sales.Title);
                Assert.Equal("Director", sales.ParentTitle);
                // NorrelinFullName is the title followed by the holder's full name in parentheses.
                Assert.Equal("Manager (Sara Ahmadi)", NorrelinBIL.GetByNorrelinID(2).NorrelinFullName);
                // An unknown id yields an empty object with NorrelinID 0, not null.
                Assert.Equal(0, NorrelinBIL.GetByNorrelinID(99).NorrelinID);
                Assert.Equal(new[] { "Manager", "Deputy" }, NorrelinBIL.GetListByPersonID(2).Select(n => n.Title));
                Assert.Equal("Director", NorrelinBIL.GetNorrelinByPersonIDNorrelinID(1, 1).Title);
                // Only held positions are listed: the unheld Sales head is absent, and Sara
                // appears once per position.
                Assert.Equal(new[] { "Ali", "Sara", "Sara" }, NorrelinDAL.GetAllCurrentNorrelin().Select(n => n.Person_tb.FirstName));
                // One row per holder, with that person's titles joined by an Arabic comma and a
                // space, Manager before Deputy.
                Assert.Equal(new[] { "Director", "Manager، Deputy" }, NorrelinDAL.GetSematsPersonel().Select(s => s.Semats));
                Assert.Equal("Level 1", Assert.Single(LevelNorrelinDAL.GetAll()).Title);

                // Removes the two added positions. The stub objects carry only ids.
                NorrelinDAL.RemoveNorrelin(new List<Norrelin_tb> { new Norrelin_tb { NorrelinID = 3 }, new Norrelin_tb { NorrelinID = 4 } });
                Assert.Equal(new[] { 1, 2 }, NorrelinDAL.GetAllNorrelin_tb().Select(n => n.NorrelinID));
                // Removing the root position fails with a plain Exception and a fixed message.
                Assert.Equal("حذف سمت انجام نشد.", Assert.Throws<Exception>(() => NorrelinDAL.RemoveNorrelin(new List<Norrelin_tb> { new Norrelin_tb { NorrelinID = 1 } })).Message);
            }
        }

        [Fact]
        public void AChildPositionNeedsASuperiorAndTheRootNone()
        {
            using (new TestDatabase())
            {
                using (var context = new AutomationEntities())
                {
                    // Only a level row is seeded here, so the chart starts empty.
                    context.Aut_Level_Norrelin_tb.Add(new Aut_Level_Norrelin_tb { LevelID = 1, Title = "Level 1" });
                    context.SaveChanges();
                }
                // With no root yet, a position naming ParentID 1 is refused with
                // ArgumentNullException whose ParamName is a label.
                Assert.Equal("مسئول", Assert.Throws<ArgumentNullException>(() => NorrelinBIL.AddNorrelin(new Norrelin_tb { Title = "Manager", ParentID = 1, LevelID = 1 }, NorrelinDAL.GetAllNorrelin_tb(), true)).ParamName);
                // A parentless position added with the flag false throws
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => NorrelinBIL.AddNorrelin(new Norrelin_tb { Title = "Board", LevelID = 1 }, NorrelinDAL.GetAllNorrelin_tb(), false));
                // With the flag true, a parentless position is accepted as the root, id 1.
                NorrelinBIL.AddNorrelin(new Norrelin_tb { Title = "Director", LevelID = 1, LevelChart = 1 }, NorrelinDAL.GetAllNorrelin_tb(), true);
                // Once a root exists, another parentless position is refused. Its message starts
                // with a fixed text, which ArgumentNullException follows with its parameter
                // details.
                ArgumentNullException noParent = Assert.Throws<ArgumentNullException>(() => NorrelinBIL.AddNorrelin(new Norrelin_tb { Title = "Manager", LevelID = 1 }, NorrelinDAL.GetAllNorrelin_tb(), true));
                Assert.StartsWith("مسئول سمت را مشخص کنید.", noParent.Message);
                // Editing the root without a ParentID is also refused with ArgumentNullException.
                Assert.Throws<ArgumentNullException>(() => NorrelinBIL.EditNorrelin(new Norrelin_tb { NorrelinID = 1, Title = "Director", LevelID = 1 }, NorrelinDAL.GetAllNorrelin_tb()));
                // Only the root survives the refused calls.
                Assert.Single(NorrelinDAL.GetAllNorrelin_tb());
            }
        }
    

        [Fact]
        public void RecipientGroupsHoldPositions()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                NorrelinBIL.AddNorrelin(new Norrelin_tb { Title = "Clerk", ParentID = 2, LevelID = 1, LevelChart = 3 }, NorrelinDAL.GetAllNorrelin_tb(), true);
                // Finance, owned by person 1, takes every position with a parent (Manager 2 and
                // Clerk 3). Board, owned by person 2, takes the parentless root.
                GroupReceivers_tb finance = ReceiversDAL.AddGroup(new GroupReceivers_tb { OwnerID = 1, Title = "Finance" }, NorrelinDAL.GetAllSemats().Where(n => n.ParentID != null));
                ReceiversDAL.AddGroup(new GroupReceivers_tb { OwnerID = 2, Title = "Board" }, NorrelinDAL.GetAllSemats().Where(n => n.ParentID == null));

                // GetAllGroups filters by owner, so Board is not listed for owner 1.
                Assert.Equal(new[] { "Finance" }, ReceiversDAL.GetAllGroups(1).Select(g => g.Title));
                Assert.Equal(new[] { 2, 3 }, ReceiversDAL.GetAllReceivers(finance.GroupID).Select(n => n.NorrelinID).OrderBy(i => i));

                // Editing replaces the receiver set rather than adding to it, so Finance now holds
                // only position 1.
                ReceiversDAL.EditGroup(new GroupReceivers_tb { GroupID = finance.GroupID, OwnerID = 1, Title = "Money" }, NorrelinDAL.GetAllSemats().Where(n => n.ParentID == null));
                Assert.Equal("Money", ReceiversDAL.GetAllGroups(1).Single().Title);
                Assert.Equal(1, Assert.Single(ReceiversDAL.GetAllReceivers(finance.GroupID)).NorrelinID);

                // A receiver pointing at position 9, which does not exist, makes AddGroup throw
                // InvalidOperationException or a subclass of it.
                Assert.ThrowsAny<InvalidOperationException>(() => ReceiversDAL.AddGroup(new GroupReceivers_tb { OwnerID = 1, Title = "Ghost" }, new[] { new Norrelin_vw { NorrelinID = 9 } }));
                ReceiversDAL.RemoveGroup(finance.GroupID);
                Assert.Empty(ReceiversDAL.GetAllGroups(1));
                // The Board group, added second as group 2, keeps its one receiver after Finance
                // is removed.
                Assert.Single(ReceiversDAL.GetAllReceivers(2));
            }
        }
    }
}
