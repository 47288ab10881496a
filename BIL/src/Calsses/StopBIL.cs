/*
 * Forwards OEE_Stop_tb records to StopDAL, without checks, to add or edit them, and returns the
 * entity the data layer gives back.
 */
using DAL;
using DAL.Classes.OEE;
using DAL.Classes.Person;

namespace BIL.Calsses
{
    public static class StopBIL
    {
        public static OEE_Stop_tb Add(OEE_Stop_tb entity)
        {
            return StopDAL.AddNew(entity);
        }
        public static OEE_Stop_tb Edit(OEE_Stop_tb entity)
        {
            return StopDAL.Edit(entity);
        }
    }
}
