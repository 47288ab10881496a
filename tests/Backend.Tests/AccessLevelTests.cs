/*
 * Checks how position rights are stored per form, replaced and removed, and how forms that have a
 * parent are edited. Rights are written with AccessLevelDAL.AddNew, whose second list holds the
 * rows to drop before the new ones go in; reads then filter by form and by a user's positions.
 */
using System.Collections.Generic;
using System.Linq;
using BIL;
using DAL;
using DAL.Classes.Asset;
using DAL.Classes.User;
using Xunit;

namespace Backend.Tests
{
    public class AccessLevelTests
    {
        [Fact]
        public void APositionsRightsAreReplacedAndReadPerForm()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                AccessLevel_Form_tb mail = AccessLevelFormDAL.AddNew(new AccessLevel_Form_tb { FormName = "Mail" });
                AccessLevel_Form_tb inbox = AccessLevelFormDAL.AddNew(new AccessLevel_Form_tb { FormName = "Inbox", ParentID = mail.ID });
                AccessLevel_Form_tb people = AccessLevelFormDAL.AddNew(new AccessLevel_Form_tb { FormName = "People" });
                // The second user's positions; the assertions below show they include position 2
                // but not position 1.
                ICollection<Norrelin_tb> semats = UserDAL.GetCurrentUser("sara", "pass2").Norrelin_tb;

                AccessLevelDAL.AddNew(new List<AccessLevel_tb>
                {
                    new AccessLevel_tb { NorrelinID = 2, FormID = inbox.ID, AddAction = true, EditAction = false },
                    new AccessLevel_tb { NorrelinID = 2, FormID = people.ID, AddAction = false },
                    new AccessLevel_tb { NorrelinID = 1, FormID = people.ID, AddAction = true },
                }, new List<AccessLevel_tb>());
                // Passing position 2's current rights as the old list replaces both of its rows
                // with the one new inbox right, so its People right is gone while position 1's
                // stays.
                AccessLevelDAL.AddNew(new List<AccessLevel_tb> { new AccessLevel_tb { NorrelinID = 2, FormID = inbox.ID, AddAction = true, EditAction = true, DeleteAction = false } },
                    AccessLevelDAL.GetByNorrelin(semats));

                Assert.True(AccessLevelDAL.Get(inbox.ID, semats).EditAction);
                Assert.Null(AccessLevelDAL.Get(people.ID, semats));
                Assert.Single(AccessLevelDAL.GetByNorrelin(semats));
                // One row is left for position 2 and one for position 1.
                Assert.Equal(2, AccessLevelBIL.GetAll().Count);

                // The edit passes no ParentID, yet the stored parent is expected to stay Mail.
                AccessLevelFormDAL.Edit(new AccessLevel_Form_tb { ID = inbox.ID, FormName = "Inbox letters" });
                AccessLevel_Form_tb edited = AccessLevelFormDAL.Get(inbox.ID);
                Assert.Equal("Inbox letters", edited.FormName);
                Assert.Equal(mail.ID, edited.ParentID);
                AccessLevelDAL.Remove(AccessLevelDAL.Get(inbox.ID, semats));
                AccessLevelFormDAL.Remove(edited);
                // The removed form no longer appears among the remaining forms.
                Assert.Equal(new[] { "Mail", "People" }, AccessLevelFormDAL.GetAll().Select(f => f.FormName));
            }
        }
    }
}
