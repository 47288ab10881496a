/*
 * Forwards OEE_Machin_tb records to MachinDAL, without checks, to add or edit them, and returns
 * the entity the data layer gives back.
 */
using DAL;
using DAL.Classes.OEE;
using DAL.Classes.Person;

namespace BIL.Calsses
{
    public static class MachinBIL
    {
        public static OEE_Machin_tb Add(OEE_Machin_tb entity)
        {
            return MachinDAL.AddNew(entity);
        }
        public static OEE_Machin_tb Edit(OEE_Machin_tb entity)
        {
            return MachinDAL.Edit(entity);
        }
    }
}
