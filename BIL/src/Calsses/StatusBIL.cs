/*
 * Adds and edits asset statuses by passing the entity unchanged to StatusDAL and returning what it
 * hands back.
 */
using DAL.Classes.Asset;
using DAL;

namespace BIL.Calsses
{
    public static class StatusBIL
    {
        public static Asset_Status_tb Add(Asset_Status_tb entity)
        {
            return StatusDAL.AddNew(entity);
        }
        public static Asset_Status_tb Edit(Asset_Status_tb entity)
        {
            return StatusDAL.Edit(entity);
        }


    }
}
