/*
 * Tests the OEE master data (machines, parts, actions, shifts, stop types, stop reasons) and the
 * records that use it (production, cycle times, stops), each test inside a fresh TestDatabase.
 * SeedMasterData goes through the BIL Add methods, and later steps read rows back through the DAL
 * classes and the joined *Vw views. The view checks depend on the fixed seed codes: machines 101
 * and 102, parts 2001 and 2002, action 11 and shift 1.
 */
using System;
using System.Linq;
using BIL.Calsses;
using DAL;
using DAL.Classes.OEE;
using DAL.Classes.Person;
using Xunit;

namespace Backend.Tests
{
    public class OeeTests
    {
        /// <summary>
        /// Machine 102 starts with StatusMachin false so that the edit test can see it flip to
        /// true. The Morning shift is expected to get IDShift 1, which the stop records use.
        /// </summary>
        private static void SeedMasterData()
        {
            People.AddTwoWithUsers();
            MachinBIL.Add(new OEE_Machin_tb { CodeMachin = 101, NameMachin = "CNC-1", NameLine = "Line A", StatusMachin = true, PersonID = 1 });
            MachinBIL.Add(new OEE_Machin_tb { CodeMachin = 102, NameMachin = "Press", NameLine = "Line B", StatusMachin = false, PersonID = 1 });
            PartBIL.Add(new OEE_Part_tb { CodePart = 2001, NamePart = "Gear", WeightPart = 1.5, PersonID = 1 });
            PartBIL.Add(new OEE_Part_tb { CodePart = 2002, NamePart = "Shaft", WeightPart = 3, PersonID = 1 });
            ActionBIL.Add(new OEE_Action_tb { CodeAction = 11, NameAction = "Milling", PersonID = 1 });
            ShiftBIL.Add(new OEE_Shift_tb { NameShift = "Morning", DurationShift = 8, PersonID = 1 });
        }

        [Fact]
        public void MasterDataIsKeptAndDuplicatesAreReported()
        {
            using (new TestDatabase())
            {
                SeedMasterData();
                ShiftBIL.Add(new OEE_Shift_tb { NameShift = "Night", DurationShift = 8, PersonID = 1 });
                Assert.Equal("CNC-1", MachinDAL.Get(101).NameMachin);
                // With the last argument true and 0 as the id, an existing code counts as a
                // duplicate and an unused code does not.
                Assert.True(MachinDAL.DuplicateCode(101, 0, null, true));
                Assert.False(MachinDAL.DuplicateCode(103, 0, null, true));
                Assert.True(MachinDAL.DuplicateTitle("Press", 0, true));
                // With the last argument false, a title counts as a duplicate only when another
                // code holds it. "Press" checked against 102 is not a duplicate, while checked
                // against 101 it is.
                Assert.False(MachinDAL.DuplicateTitle("Press", 102, false));
                Assert.True(MachinDAL.DuplicateTitle("Press", 101, false));

                OEE_Machin_tb press = MachinDAL.Get(102);
                press.NameMachin = "Press-2";
                press.StatusMachin = true;
                MachinBIL.Edit(press);
                Assert.Equal("Press-2 True", MachinDAL.Get(102).NameMachin + " " + MachinDAL.Get(102).StatusMachin);

                // Edit takes the current code and the new values. Here the code stays 2002, so
                // only the name and weight change.
                PartBIL.Edit(2002, new OEE_Part_tb { CodePart = 2002, NamePart = "Long shaft", WeightPart = 4 });
                Assert.Equal("Long shaft 4", PartDAL.Get(2002).NamePart + " " + PartDAL.Get(2002).WeightPart);
                Assert.True(PartDAL.DuplicateCode(2001, 0, null, true));
                Assert.True(PartDAL.DuplicateTitle("Gear", 2002, false));
                Assert.False(PartDAL.DuplicateTitle("Gear", 2001, false));

                ActionBIL.Edit(new OEE_Action_tb { CodeAction = 11, NameAction = "Turning" });
                Assert.Equal("Turning", ActionDAL.Get(11).NameAction);
                Assert.True(ActionDAL.DuplicateCode(11, 0, null, true));
                Assert.True(ActionDAL.DuplicateTitle("Turning", 0, true));

                OEE_Shift_tb night = ShiftDAL.GetAll().Single(s => s.NameShift == "Night");
                // A null id checks every shift. Passing an id excludes that shift, so "Night" is
                // not a duplicate of itself.
                Assert.True(ShiftDAL.DuplicateTitleShift("Morning", null));
                Assert.True(ShiftDAL.DuplicateTitleShift("Morning", night.IDShift));
                Assert.False(ShiftDAL.DuplicateTitleShift("Night", night.IDShift));
                night.DurationShift = 7.5;
                ShiftBIL.Edit(night);
                Assert.Equal(7.5, ShiftDAL.Get(night.IDShift).DurationShift);

                MachinDAL.Remove(MachinDAL.Get(102));
                PartDAL.Remove(PartDAL.Get(2002));
                ActionDAL.Remove(ActionDAL.Get(11));
                ShiftDAL.Remove(night);
                // After the removals, one machine and one part remain, no actions remain, and the
                // Morning shift is the only shift left.
                Assert.Equal("101 2001 0 1", MachinDAL.GetAll().Single().CodeMachin + " " + PartDAL.GetAll().Single().CodePart + " " + ActionDAL.GetAll().Count + " " + ShiftDAL.GetAll().Count);
                Assert.Null(MachinDAL.Get(102));
            }
        }

        [Fact]
        public void APartsCodeIsChangedThroughEditAndItsRecordsFollow()
        {
            using (new TestDatabase())
            {
                SeedMasterData();
                ProductBIL.Add(new OEE_Product_tb { CodeMachin = 102, CodePart = 2002, CodeAction = 11, NumberTotallParts = 100, NumberHealthyParts = 100, DateProduct = "1403/02/11" });
                PartPerTimeBIL.Add(new OEE_PartPerTime_tb { CodeMachin = 102, CodePart = 2002, DurationBuildPart = 4, DatePartPerTime = "1403/02/10" });
                // Changing a part's code through Edit moves the part to 2003. The product and
                // cycle-time rows that used 2002 are expected to follow it.
                PartBIL.Edit(2002, new OEE_Part_tb { CodePart = 2003, NamePart = "Gear B", WeightPart = 2 });
                Assert.Null(PartDAL.Get(2002));
                Assert.Equal("Gear B 2", PartDAL.Get(2003).NamePart + " " + PartDAL.Get(2003).WeightPart);
                Assert.Equal(new long[] { 2003, 2003 }, new long[] { ProductDAL.GetAllProduct().Single().CodePart, PartPerTimeDAL.GetAll().Single().CodePart });
                // Editing a code that does not exist throws InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => PartBIL.Edit(2009, new OEE_Part_tb { CodePart = 2009, NamePart = "None" }));
            }
        }

        [Fact]
        public void ProductionAndCycleTimesAreReadThroughTheirViews()
        {
            using (new TestDatabase())
            {
                SeedMasterData();
                // Add returns the saved entity with its generated id, which is 1 for the first
                // product.
                OEE_Product_tb first = ProductBIL.Add(new OEE_Product_tb { CodeMachin = 101, CodePart = 2001, CodeAction = 11, NumberTotallParts = 500, NumberHealthyParts = 480, NumberDefectiveParts = 20, DateProduct = "1403/02/10", PersonID = 1 });
                ProductBIL.Add(new OEE_Product_tb { CodeMachin = 102, CodePart = 2002, CodeAction = 11, NumberTotallParts = 100, NumberHealthyParts = 100, NumberDefectiveParts = 0, DateProduct = "1403/02/11" });
                Assert.Equal(1, first.IDProduct);
                // The product view joins machine, part and action names onto each row, in id
                // order.
                Assert.Equal(new[] { "1 CNC-1 Gear Milling 480", "2 Press Shaft Milling 100" },
                    ProductVwDAL.GetAllProduct().Select(p => p.IDProduct + " " + p.NameMachin + " " + p.NamePart + " " + p.NameAction + " " + p.NumberHealthyParts));
                Assert.Equal("Line A", ProductVwDAL.GetProduct(1).NameLine);

                first.NumberHealthyParts = 470;
                first.NumberDefectiveParts = 30;
                ProductBIL.Edit(first);
                Assert.Equal(30, ProductDAL.GetProduct(1).NumberDefectiveParts);
                // Missing ids return null rather than throwing.
                Assert.Null(ProductDAL.GetProduct(9));
                ProductDAL.RemoveProduct(ProductDAL.GetProduct(2));
                Assert.Single(ProductDAL.GetAllProduct());

                OEE_PartPerTime_tb cycle = PartPerTimeBIL.Add(new OEE_PartPerTime_tb { CodeMachin = 101, CodePart = 2001, DurationBuildPart = 2.5, DatePartPerTime = "1403/02/10" });
                PartPerTimeBIL.Add(new OEE_PartPerTime_tb { CodeMachin = 102, CodePart = 2001, DurationBuildPart = 4, DatePartPerTime = "1403/02/10" });
                cycle.DurationBuildPart = 2;
                PartPerTimeBIL.Edit(cycle);
                Assert.Equal(new[] { "CNC-1 Gear 2", "Press Gear 4" }, PartPerTimeVwDAL.GetAll().Select(p => p.NameMachin + " " + p.NamePart + " " + p.DurationBuildPart));
                // The cycle-time view takes the weight from part 2001, which was seeded as 1.5.
                Assert.Equal(1.5, PartPerTimeVwDAL.Get(cycle.IDPartPerTime).WeightPart);
                PartPerTimeDAL.Remove(PartPerTimeDAL.Get(cycle.IDPartPerTime));
                Assert.Equal(102, PartPerTimeDAL.GetAll().Single().CodeMachin);
            }
        }

        [Fact]
        public void DowntimeIsReadThroughItsViews()
        {
            using (new TestDatabase())
            {
                SeedMasterData();
                OEE_TypeStop_tb maintenance = TypeStopBIL.Add(new OEE_TypeStop_tb { TitleTypeStop = "Maintenance", PersonID = 1 });
                OEE_TypeStop_tb supply = TypeStopBIL.Add(new OEE_TypeStop_tb { TitleTypeStop = "Supply" });
                Assert.True(TypeStopDAL.DuplicateTypeStop("Maintenance", 0));
                // Excluding the type's own id means its own title is not reported as a duplicate.
                Assert.False(TypeStopDAL.DuplicateTypeStop("Maintenance", maintenance.IDTypeStop));
                supply.TitleTypeStop = "Material";
                TypeStopBIL.Edit(supply);
                Assert.Equal("Material", TypeStopDAL.Get(supply.IDTypeStop).TitleTypeStop);

                ReasonStopBIL.Add(new OEE_ReasonStop_tb { CodeReasonStop = 5, ReasonStop = "Oil change", IDTypeStop = maintenance.IDTypeStop });
                ReasonStopBIL.Add(new OEE_ReasonStop_tb { CodeReasonStop = 6, ReasonStop = "No steel", IDTypeStop = maintenance.IDTypeStop });
                // Edit finds reason 6 by its code and moves it to the supply type, which has been
                // renamed "Material".
                ReasonStopBIL.Edit(new OEE_ReasonStop_tb { CodeReasonStop = 6, ReasonStop = "No steel", IDTypeStop = supply.IDTypeStop });
                Assert.True(ReasonStopDAL.DuplicateCode(5, 0, null, true));
                Assert.True(ReasonStopDAL.DuplicateTitle("Oil change", 6, false));
                // The reason view's check looks only at the code: 6 exists and 7 does not.
                Assert.True(ReasonStopVwDAL.DuplicateCodeReasonStop(6));
                Assert.False(ReasonStopVwDAL.DuplicateCodeReasonStop(7));
                Assert.Equal(new[] { "5 Oil change Maintenance", "6 No steel Material" }, ReasonStopVwDAL.GetAll().Select(r => r.CodeReasonStop + " " + r.ReasonStop + " " + r.TitleTypeStop));
                Assert.Equal("Material", ReasonStopVwDAL.Get(6).TitleTypeStop);

                // Stops reference shift 1 by id, so they rely on the seeded shift having IDShift
                // 1.
                OEE_Stop_tb stop = StopBIL.Add(new OEE_Stop_tb { CodeMachin = 101, CodeReasonStop = 5, IDShift = 1, DurationStop = 45, DateStop = "1403/02/10" });
                StopBIL.Add(new OEE_Stop_tb { CodeMachin = 102, CodeReasonStop = 6, IDShift = 1, DurationStop = 20, DateStop = "1403/02/11" });
                Assert.Equal(1, stop.IDStop);
                stop.DurationStop = 50;
                StopBIL.Edit(stop);
                // The stop view joins machine, reason, stop type and shift names. The duration
                // edit to 50 shows up there.
                Assert.Equal(new[] { "1 CNC-1 Oil change Maintenance Morning 50", "2 Press No steel Material Morning 20" },
                    StopVwDAL.GetAll().Select(s => s.IDStop + " " + s.NameMachin + " " + s.ReasonStop + " " + s.TitleTypeStop + " " + s.NameShift + " " + s.DurationStop));
                Assert.Equal("1403/02/11", StopVwDAL.Get(2).DateStop);
                Assert.Null(StopVwDAL.Get(3));

                StopDAL.Remove(StopDAL.Get(2));
                ReasonStopDAL.Remove(ReasonStopDAL.Get(6));
                TypeStopDAL.Remove(TypeStopDAL.Get(supply.IDTypeStop));
                // Removing the second stop, reason 6 and the supply type leaves exactly one row of
                // each.
                Assert.Equal("1 1 1", StopDAL.GetAll().Count + " " + ReasonStopDAL.GetAll().Count + " " + TypeStopDAL.GetAll().Count);
            }
        }
    }
}
