/*
 * Adds and edits asset stores by passing the entity straight to StoreDAL and returning its result.
 */
using DAL.Classes.Asset;
using DAL;

namespace BIL.Calsses
{
    public static class StoreBIL
    {
        public static Asset_Store_tb Add(Asset_Store_tb entity)
        {
            return StoreDAL.AddNew(entity);
        }
        public static Asset_Store_tb Edit(Asset_Store_tb entity)
        {
            return StoreDAL.Edit(entity);
        }


    }
}
