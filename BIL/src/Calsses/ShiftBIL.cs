/*
 * Forwards OEE_Shift_tb records to ShiftDAL, without checks, to add or edit them, and returns the
 * entity the data layer gives back.
 */
using DAL;
using DAL.Classes.OEE;
using DAL.Classes.Person;

namespace BIL.Calsses
{
    public static class ShiftBIL
    {
        public static OEE_Shift_tb Add(OEE_Shift_tb entity)
        {
            return ShiftDAL.AddNew(entity);
        }
        public static OEE_Shift_tb Edit(OEE_Shift_tb entity)
        {
            return ShiftDAL.Edit(entity);
        }
    }
}
