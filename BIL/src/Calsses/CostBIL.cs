/*
 * Adds and edits asset costs by passing the entity straight to CostDAL and returning its result.
 */
using DAL.Classes.Asset;
using DAL;

namespace BIL.Calsses
{
    public static class CostBIL
    {
        public static Asset_Cost_tb Add(Asset_Cost_tb entity)
        {
            return CostDAL.AddNew(entity);
        }
        public static Asset_Cost_tb Edit(Asset_Cost_tb entity)
        {
            return CostDAL.Edit(entity);
        }


    }
}
