/*
 * Forwards OEE_ReasonStop_tb records to ReasonStopDAL, without checks, to add or edit them, and
 * returns the entity the data layer gives back.
 */
using DAL;
using DAL.Classes.OEE;
using DAL.Classes.Person;

namespace BIL.Calsses
{
    public static class ReasonStopBIL
    {
        public static OEE_ReasonStop_tb Add(OEE_ReasonStop_tb entity)
        {
            return ReasonStopDAL.AddNew(entity);
        }
        public static OEE_ReasonStop_tb Edit(OEE_ReasonStop_tb entity)
        {
            return ReasonStopDAL.Edit(entity);
        }
    }
}
