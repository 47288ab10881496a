/*
 * Adds and edits asset conditions by passing the entity unchanged to ConditionDAL and returning
 * what it hands back.
 */
using DAL.Classes.Asset;
using DAL;
namespace BIL.Calsses
{
    public static class ConditionBIL
    {
        public static Asset_Condition_tb Add(Asset_Condition_tb entity)
        {
            return ConditionDAL.AddNew(entity);
        }
        public static Asset_Condition_tb Edit(Asset_Condition_tb entity)
        {
            return ConditionDAL.Edit(entity);
        }


    }
}
