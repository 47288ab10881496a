/*
 * Forwards OEE_Part_tb records to PartDAL, without checks, to add or edit them; Edit also passes
 * its long old argument through unchanged.
 */
using DAL;
using DAL.Classes.OEE;
using DAL.Classes.Person;

namespace BIL.Calsses
{
    public static class PartBIL
    {
        public static OEE_Part_tb Add(OEE_Part_tb entity)
        {
            return PartDAL.AddNew(entity);
        }
        public static OEE_Part_tb Edit(long old, OEE_Part_tb entity)
        {
            return PartDAL.Edit(old, entity);
        }
    }
}
