/*
 * Adds and edits asset action types by passing the entity straight to TypeActionDAL and returning
 * what it hands back.
 */
using DAL.Classes.Asset;
using DAL;
namespace BIL.Classes.Asset
{
    public static class TypeActionBIL
    {
        public static Asset_TypeAction_tb Add(Asset_TypeAction_tb entity)
        {
            return TypeActionDAL.AddNew(entity);
        }
        public static Asset_TypeAction_tb Edit(Asset_TypeAction_tb entity)
        {
            return TypeActionDAL.Edit(entity);
        }


    }
}
