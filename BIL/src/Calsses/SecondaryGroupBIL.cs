/*
 * Adds and edits secondary asset groups by passing the entity unchanged to SecondaryGroupDAL and
 * returning what it gives back.
 */
using DAL.Classes.Asset;
using DAL;

namespace BIL.Calsses
{
    public static class SecondaryGroupBIL
    {
        public static Asset_SecondaryGroup_tb Add(Asset_SecondaryGroup_tb entity)
        {
            return SecondaryGroupDAL.AddNew(entity);
        }
        public static Asset_SecondaryGroup_tb Edit(Asset_SecondaryGroup_tb entity)
        {
            return SecondaryGroupDAL.Edit(entity);
        }


    }
}
