/*
 * Forwards OEE_TypeStop_tb records to TypeStopDAL, without checks, to add or edit them, and
 * returns the entity the data layer gives back.
 */
using DAL;
using DAL.Classes.OEE;
using DAL.Remidner;

namespace BIL.Calsses
{
    public static class TypeStopBIL
    {
        public static OEE_TypeStop_tb Add(OEE_TypeStop_tb entity)
        {
            return TypeStopDAL.AddNew(entity);
        }
        public static OEE_TypeStop_tb Edit(OEE_TypeStop_tb entity)
        {
            return TypeStopDAL.Edit(entity);
        }
    }
}
