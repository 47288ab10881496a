/*
 * Runs each test against its own TestDatabase, which is created at the start of a using block and
 * disposed at its end. The tests drive the data layer directly through UserDAL, ADO, VersionDAL,
 * LicenseDAL, FileDataDAL and the generic DbDAL repository. They check mapping, connection checks,
 * login lookups, file storage and repository reads and saves. The People helper seeds two
 * positions and two users through NorrelinBIL and PersonBIL, and the tests that need login data
 * call it first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using BIL.Calsses;
using BIL.Classes.Person;
using DAL;
using DAL.Classes;
using DAL.Classes.CorrectTraffic;
using DAL.Classes.FileData;
using DAL.Classes.Person;
using DAL.Classes.User;
using Xunit;

namespace Backend.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void EveryDbSetAndViewReadsOnAFreshDatabase()
        {
            using (new TestDatabase())
            using (var context = new AutomationEntities())
            {
                // Reflection collects every public DbSet<> property of the context. The count
                // check keeps the loop below from passing with nothing to check if reflection
                // found no sets.
                var sets = typeof(AutomationEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)).ToList();
                Assert.True(sets.Count > 100);
                // Enumerating each set runs a real query, so a table or view whose mapping no
                // longer matches the schema throws here instead of returning empty.
                foreach (var set in sets)
                    Assert.Empty(((IEnumerable)set.GetValue(context)).Cast<object>());
            }
        }

        [Fact]
        public void StartUpChecksSeeTheDatabaseItsClockVersionAndNoLicence()
        {
            using (var db = new TestDatabase())
            {
                // This overload takes no connection string, so it succeeds only if the default
                // context reaches the TestDatabase.
                Assert.True(UserDAL.IsConnectToDB());
                Assert.True(ADO.IsConnectToDB(db.ConnectionString));
                // An altered connection string is expected to give false rather than throw.
                Assert.False(ADO.IsConnectToDB(db.ConnectionString + ".missing"));
                // The one-minute window on either side absorbs call latency and small clock
                // differences between the server and this process.
                Assert.InRange(ADO.GetDateTimeFromSrver(db.ConnectionString), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

                // An empty version table yields -1, not 0 as FileDataDAL.GetMaxID does.
                Assert.Equal(-1, VersionDAL.GetMaxVersion());
                using (var repository = new DbDAL<AutomationEntities>())
                {
                    repository.Add(new Version_tb { FileID = Guid.NewGuid(), Name = "setup", Version = 3 });
                    repository.Add(new Version_tb { FileID = Guid.NewGuid(), Name = "setup", Version = 7 });
                    // Save returns the number of rows written, here the two queued adds.
                    Assert.Equal(2, repository.Save<Version_tb>(null));
                }
                // The result is the largest Version value (7), not the row count or the last row
                // added.
                Assert.Equal(7, VersionDAL.GetMaxVersion());

                Assert.Throws<InvalidOperationException>(() => LicenseDAL.Get());
            }
        }

        [Fact]
        public void UsersLogInThroughGetOneUser()
        {
            using (new TestDatabase())
            {
                // This creates Ali (person 1, Director, user "ali") and Sara (person 2, Manager,
                // user "sara").
                People.AddTwoWithUsers();

                // FullName joins first and last name with one space, and Title comes from the
                // person's position.
                GetOneUser_Result found = UserDAL.GetUser("sara", "pass2");
                Assert.Equal(2, found.PersonID);
                Assert.Equal("Sara Ahmadi", found.FullName);
                Assert.Equal("Manager", found.Title);
                // A wrong password gives null from both lookups rather than an exception.
                Assert.Null(UserDAL.GetUser("sara", "wrong"));
                Assert.Null(UserDAL.GetCurrentUser("sara", "wrong"));

                Person_tb current = UserDAL.GetCurrentUser("sara", "pass2");
                Assert.Equal("Sara", current.FirstName);
                // The navigation collections come back loaded, each holding exactly the one user
                // and position added by People.
                Assert.Equal("sara", Assert.Single(current.User_tb).UserName);
                Assert.Equal("Manager", Assert.Single(current.Norrelin_tb).Title);

                // Login date and time are plain strings, stored and read back unchanged.
                UserDAL.EditUser(current.User_tb.Single().UserID, "1403/02/10", "08:05");
                User_tb user = UserDAL.GetUser(2);
                Assert.Equal("1403/02/10", user.LastLoginDate);
                Assert.Equal("08:05", user.LastLoginTime);
                // User ids 1 and 2 follow the order in which People added the users.
                Assert.Equal(2, UserDAL.GetMaxUserId());
            }
        }

        [Fact]
        public void FilesAreStoredFoundAndDeleted()
        {
            using (new TestDatabase())
            {
                // An empty file table yields 0.
                Assert.Equal(0, FileDataDAL.GetMaxID());
                FileDataDAL.Add(new FileData_tb { FileID = Guid.NewGuid(), Name = "contract", Postfix = ".pdf", FileData = new byte[] { 1, 2, 3 }, RequestType = "مشتری", RequestID = 15 });
                FileDataDAL.AddList(new List<FileData_tb>
                {
                    new FileData_tb { FileID = Guid.NewGuid(), Name = "letter", Postfix = ".doc", FileData = new byte[] { 4 }, RequestType = "نامه داخلی", RequestID = 15 },
                    new FileData_tb { FileID = Guid.NewGuid(), Name = "scan", Postfix = ".jpg", FileData = new byte[] { 5 }, RequestType = "نامه داخلی", RequestID = 16 },
                });

                // Two files share RequestID 15, so this result shows the lookup also filters on
                // the request type.
                FileData_tb contract = Assert.Single(FileDataDAL.GetbyRequestID(15, "مشتری"));
                Assert.Equal(new byte[] { 1, 2, 3 }, contract.FileData);
                // The stored type of "letter" is longer than the text passed here, yet it is still
                // found, so this lookup matches on part of the type.
                Assert.Equal("letter", FileDataDAL.GetOnebyRequestID(15, "داخلی").Name);
                Assert.Null(FileDataDAL.GetOnebyRequestID(17, "نامه داخلی"));
                // Ids 1 to 3 follow insertion order: the single Add first, then the two list
                // items.
                Assert.Equal(3, FileDataDAL.GetMaxID());

                FileDataDAL.Delete((int)contract.Id);
                Assert.Empty(FileDataDAL.GetbyRequestID(15, "مشتری"));
                // Only the two AddList files remain after the delete.
                Assert.Equal(2, FileDataDAL.GetAll().Count);
            }
        }

        [Fact]
        public void DbDalAddsReadsAndRefusesANullPredicate()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                using (var repository = new DbDAL<AutomationEntities>())
                {
                    // GroupID is set by the caller, not generated.
                    repository.Add(new Sms_Group_tb { GroupID = 9, Title = "VIP", PersonID = 1, DateTimeRegister = DateTime.Now });
                    repository.Add(new Sms_Group_tb { GroupID = 10, Title = "Staff", PersonID = 1, DateTimeRegister = DateTime.Now });
                    Assert.Equal(2, repository.Save<Sms_Group_tb>(null));
                }
                using (var repository = new DbDAL<AutomationEntities>())
                    Assert.Equal(new long[] { 10, 9 }, repository.GetAll<Sms_Group_tb, long>(g => g.PersonID == 1, g => g.GroupID, SortOrder.Descending).Select(g => g.GroupID));
                using (var repository = new DbDAL<AutomationEntities>())
                    Assert.Equal("VIP", repository.GetSingleBy<Sms_Group_tb>(g => g.GroupID == 9).Title);
                using (var repository = new DbDAL<AutomationEntities>())
                    Assert.Equal(2, repository.GetAll<Sms_Group_tb>(g => g.Title != null).Count);
                using (var repository = new DbDAL<AutomationEntities>())
                    Assert.Equal("Predicate value must be passed to GetAllBy<T>.", Assert.Throws<ArgumentNullException>(() => repository.GetAll<Sms_Group_tb>(null)).ParamName);
            }
        }

        [Fact]
        public void DbDalReadsLeaveItsContextOpenForLaterCalls()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                using (var repository = new DbDAL<AutomationEntities>())
                {
                    repository.Add(new Sms_Group_tb { GroupID = 9, Title = "VIP", PersonID = 1, DateTimeRegister = DateTime.Now });
                    repository.Save<Sms_Group_tb>(null);
                    // One repository instance serves several reads and a later save, so its
                    // context must stay usable between calls.
                    Assert.Single(repository.GetAll<Sms_Group_tb>());
                    Assert.Single(repository.GetAll<Sms_Group_tb>(g => g.PersonID == 1));
                    Assert.Single(repository.GetAll<Sms_Group_tb, long>(g => g.PersonID == 1, g => g.GroupID, SortOrder.Ascending));
                    // The entity returned by GetSingleBy is tracked by the repository's context,
                    // so changing it here is enough for Save to write one row.
                    repository.GetSingleBy<Sms_Group_tb>(g => g.GroupID == 9).Title = "Very important";
                    Assert.Equal(1, repository.Save<Sms_Group_tb>(null));
                }
                using (var repository = new DbDAL<AutomationEntities>())
                    Assert.Equal("Very important", repository.GetSingleBy<Sms_Group_tb>(g => g.GroupID == 9).Title);
            }
        }
    }

    /// <summary>People with positions and users, added as the UI adds them.</summary>
    internal static class People
    {
        /// <summary>
        /// The order matters: level 1 must exist before the positions that use LevelID 1, and
        /// position 1 must exist before position 2 can name it as ParentID.
        /// </summary>
        public static void AddTwoWithUsers()
        {
            using (var context = new AutomationEntities())
            {
                context.Aut_Level_Norrelin_tb.Add(new Aut_Level_Norrelin_tb { LevelID = 1, Title = "Level 1" });
                context.SaveChanges();
            }
            NorrelinBIL.AddNorrelin(new Norrelin_tb { Title = "Director", LevelID = 1, LevelChart = 1 }, NorrelinDAL.GetAllNorrelin_tb(), true);
            NorrelinBIL.AddNorrelin(new Norrelin_tb { Title = "Manager", ParentID = 1, LevelID = 1, LevelChart = 2 }, NorrelinDAL.GetAllNorrelin_tb(), true);
            // The last argument is the position id, so Ali gets Director and Sara gets Manager.
            Add(1, "Ali", "Rezaei", "ali", "pass1", 1);
            Add(2, "Sara", "Ahmadi", "sara", "pass2", 2);
        }

        private static void Add(int personID, string firstName, string lastName, string userName, string password, int norrelinID)
        {
            // The position is loaded and given the PersonID before AddPerson receives it, which
            // ties the new person to that position.
            Norrelin_tb position = NorrelinDAL.GetNorrelin(norrelinID);
            position.PersonID = personID;
            PersonBIL.AddPerson(new Person_tb { PersonID = personID, FirstName = firstName, LastName = lastName, DateRegister = "1403/02/10", TimeRegister = "09:00" },
                new List<Norrelin_tb> { position },
                new User_tb { PersonID = personID, UserName = userName, Password = password, DateRegister = "1403/02/10", TimeRegister = "09:00" }, null, null);
        }
    }
}
