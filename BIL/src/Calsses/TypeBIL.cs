/*
 * Adds and edits asset types by handing the entity unchanged to TypeDAL and returning its result.
 */
using DAL.Classes.Asset;
using DAL;

namespace BIL.Calsses
{
    public static class TypeBIL
    {
        public static Asset_Type_tb Add(Asset_Type_tb entity)
        {
            return TypeDAL.AddNew(entity);
        }
        public static Asset_Type_tb Edit(Asset_Type_tb entity)
        {
            return TypeDAL.Edit(entity);
        }


    }
}
