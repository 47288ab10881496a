/*
 * Adds and edits main asset groups by passing the entity unchanged to MainGroupDAL and returning
 * its result.
 */
using DAL.Classes.Asset;
using DAL;

namespace BIL.Calsses
{
    public static class MainGroupBIL
    {
        public static Asset_MainGroup_tb Add(Asset_MainGroup_tb entity)
        {
            return MainGroupDAL.AddNew(entity);
        }
        public static Asset_MainGroup_tb Edit(Asset_MainGroup_tb entity)
        {
            return MainGroupDAL.Edit(entity);
        }


    }
}
