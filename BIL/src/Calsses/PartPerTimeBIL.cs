/*
 * Forwards OEE_PartPerTime_tb records to PartPerTimeDAL, without checks, to add or edit them, and
 * returns the entity the data layer gives back.
 */
using DAL;
using DAL.Classes.OEE;
using DAL.Classes.Person;

namespace BIL.Calsses
{
    public static class PartPerTimeBIL
    {
        public static OEE_PartPerTime_tb Add(OEE_PartPerTime_tb entity)
        {
            return PartPerTimeDAL.AddNew(entity);
        }
        public static OEE_PartPerTime_tb Edit(OEE_PartPerTime_tb entity)
        {
            return PartPerTimeDAL.Edit(entity);
        }
    }
}
