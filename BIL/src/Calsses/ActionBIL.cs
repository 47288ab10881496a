/*
 * Forwards OEE_Action_tb records to ActionDAL, without checks, to add or edit them, and returns
 * the entity the data layer gives back.
 */
using DAL;
using DAL.Classes.OEE;
using DAL.Classes.Person;

namespace BIL.Calsses
{
    public static class ActionBIL
    {
        public static OEE_Action_tb Add(OEE_Action_tb entity)
        {
            return ActionDAL.AddNew(entity);
        }
        public static OEE_Action_tb Edit(OEE_Action_tb entity)
        {
            return ActionDAL.Edit(entity);
        }
    }
}
