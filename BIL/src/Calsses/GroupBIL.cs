/*
 * Adds and edits asset groups by handing the entity unchanged to GroupDAL and returning its
 * result.
 */
using DAL.Classes.Asset;
using DAL;

namespace BIL.Calsses
{
    public static class GroupBIL
    {
        public static Asset_Group_tb Add(Asset_Group_tb entity)
        {
            return GroupDAL.AddNew(entity);
        }
        public static Asset_Group_tb Edit(Asset_Group_tb entity)
        {
            return GroupDAL.Edit(entity);
        }


    }
}
