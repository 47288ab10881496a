/*
 * Adds and edits asset locations by passing the entity straight to LocationDAL and returning what
 * it gives back.
 */
using DAL.Classes.Asset;
using DAL;

namespace BIL.Calsses
{
    public static class LocationBIL
    {
        public static Asset_Location_tb Add(Asset_Location_tb entity)
        {
            return LocationDAL.AddNew(entity);
        }
        public static Asset_Location_tb Edit(Asset_Location_tb entity)
        {
            return LocationDAL.Edit(entity);
        }


    }
}
