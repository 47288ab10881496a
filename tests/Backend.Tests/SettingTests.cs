/*
 * Covers three settings stores on a fresh database. These are the per-form control settings read
 * through RequstSettingDAL, the search combo defaults in SearchDefaultDAL, and the hot keys
 * handled through HotKeysBIL. Setting and hot-key rows are inserted directly through
 * AutomationEntities, so only the read and edit methods are exercised.
 */
using System;
using System.Linq;
using BIL;
using DAL;
using DAL.Classes.Search;
using DAL.Classes.Setting;
using Xunit;

namespace Backend.Tests
{
    public class SettingTests
    {
        [Fact]
        public void FormSettingsAreReadPerFormControlAndType()
        {
            using (new TestDatabase())
            {
                using (var context = new AutomationEntities())
                {
                    context.Aut_RequstSetting_tb.Add(new Aut_RequstSetting_tb { ID = 1, FormID = 5, UserControl = 1, TypeObjectID = 2, ObjectName = "txt1", ObjectTitle = "Amount", IsShowInGrid = true, IsShow = true });
                    context.Aut_RequstSetting_tb.Add(new Aut_RequstSetting_tb { ID = 2, FormID = 5, UserControl = 1, TypeObjectID = 3, ObjectName = "Cbo1", ObjectTitle = "Kind", IsShowInGrid = false, IsShow = true });
                    // Row 3 shares UserControl 1 and TypeObjectID 2 with row 1, but sits on form 6
                    // with IsShow false. This sets up the exclusion and null cases below.
                    context.Aut_RequstSetting_tb.Add(new Aut_RequstSetting_tb { ID = 3, FormID = 6, UserControl = 1, TypeObjectID = 2, ObjectName = "txt1", IsShowInGrid = false, IsShow = false });
                    context.SaveChanges();
                }
                // Row 3 is not returned, although its UserControl is 1.
                Assert.Equal(new[] { 1, 2 }, RequstSettingDAL.GetByUserControl(1).Select(s => s.ID));
                // GetByForm expects at most one row per form. Form 6 gives its row, an unknown
                // form gives null, and form 5, with two rows, throws InvalidOperationException.
                Assert.Equal(3, RequstSettingDAL.GetByForm(6).ID);
                Assert.Null(RequstSettingDAL.GetByForm(99));
                Assert.Throws<InvalidOperationException>(() => RequstSettingDAL.GetByForm(5));
                // Looks up by control name within a form, and no match gives null.
                Assert.Equal("Kind", RequstSettingDAL.GetByFormObject("Cbo1", 5).ObjectTitle);
                Assert.Null(RequstSettingDAL.GetByFormObject("Cbo9", 5));
                // Matches type, form and user control together. The only form-6 match is hidden,
                // and the method then returns null rather than an empty list.
                Assert.Equal(1, Assert.Single(RequstSettingDAL.GetByTypeObject(2, 5, 1)).ID);
                Assert.Null(RequstSettingDAL.GetByTypeObject(2, 6, 1));
                // Only rows with IsShowInGrid true come back. When none match, the result is null,
                // not empty.
                Assert.Equal("Amount", Assert.Single(RequstSettingDAL.GetShowInGrid(5)).ObjectTitle);
                Assert.Null(RequstSettingDAL.GetShowInGrid(6));
            }
        }

        [Fact]
        public void ASettingWithNoGridFlagIsNotShownInTheGrid()
        {
            using (new TestDatabase())
            {
                using (var context = new AutomationEntities())
                {
                    context.Aut_RequstSetting_tb.Add(new Aut_RequstSetting_tb { ID = 1, FormID = 5, ObjectName = "txt1", ObjectTitle = "Amount", IsShowInGrid = true, IsShow = true });
                    // IsShowInGrid is left unset here, and such a row must count as not shown in
                    // the grid.
                    context.Aut_RequstSetting_tb.Add(new Aut_RequstSetting_tb { ID = 2, FormID = 5, ObjectName = "txt2", ObjectTitle = "Note", IsShow = true });
                    context.SaveChanges();
                }
                Assert.Equal("Amount", Assert.Single(RequstSettingDAL.GetShowInGrid(5)).ObjectTitle);
            }
        }

        [Fact]
        public void SearchDefaultsAreSavedPerTableAndCombo()
        {
            using (new TestDatabase())
            {
                Search_Default_tb status = SearchDefaultDAL.AddNew(new Search_Default_tb { TableName = "Mail", ComboName = "cboStatus", SelectedValue = 2 });
                SearchDefaultDAL.AddNew(new Search_Default_tb { TableName = "Mail", ComboName = "cboType", SelectedValue = 1 });
                // GetByTable returns the SelectedValue of the row for that table and combo. A
                // combo with no row throws NullReferenceException instead of returning a default.
                Assert.Equal(2, SearchDefaultDAL.GetByTable("Mail", "cboStatus"));
                Assert.Throws<NullReferenceException>(() => SearchDefaultDAL.GetByTable("Mail", "cboGroup"));

                // Edit is given a new object carrying the stored ID, and it overwrites
                // SelectedValue.
                SearchDefaultDAL.Edit(new Search_Default_tb { ID = status.ID, TableName = "Mail", ComboName = "cboStatus", SelectedValue = 4 });
                Assert.Equal(4, SearchDefaultDAL.Get(status.ID).SelectedValue);
                SearchDefaultDAL.Remove(SearchDefaultDAL.Get(status.ID));
                // Get returns null once the row is gone, and the other Mail default remains.
                Assert.Null(SearchDefaultDAL.Get(status.ID));
                Assert.Equal("cboType", Assert.Single(SearchDefaultDAL.GetAll()).ComboName);
            }
        }

        [Fact]
        public void HotKeysAreListedFoundAndEdited()
        {
            using (new TestDatabase())
            {
                using (var context = new AutomationEntities())
                {
                    context.HotKey_tb.Add(new HotKey_tb { Title = "NEW", KeyCode = 78, Combine = "Ctrl+N" });
                    context.HotKey_tb.Add(new HotKey_tb { Title = "EXIT", KeyCode = 27, Combine = "Escape" });
                    context.SaveChanges();
                }
                Assert.Equal(2, HotKeysBIL.GetAllHotKey().Count);
                // Hot keys are looked up by Title, and an unknown title gives null.
                Assert.Equal("Ctrl+N", HotKeysBIL.GetHotKey("NEW").Combine);
                Assert.Null(HotKeysBIL.GetHotKey("SAVE"));

                // The edit object carries no id, only the title. The stored NEW key takes its
                // KeyCode and Combine while EXIT stays as it was.
                HotKeysBIL.EditHotKey(new HotKey_tb { Title = "NEW", KeyCode = 107, Combine = "Ctrl+Shift+Add" });
                HotKey_tb edited = HotKeysBIL.GetHotKey("NEW");
                Assert.Equal(107, edited.KeyCode);
                Assert.Equal("Ctrl+Shift+Add", edited.Combine);
                Assert.Equal("Escape", HotKeysBIL.GetHotKey("EXIT").Combine);
            }
        }
    }
}
