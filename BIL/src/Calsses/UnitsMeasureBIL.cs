/*
 * Adds and edits asset units of measure by passing the entity unchanged to UnitsMeasureDAL and
 * returning what it gives back.
 */
using DAL.Classes.Asset;
using DAL;
namespace BIL.Calsses
{
    public static class UnitsMeasureBIL
    {
        public static Asset_UnitsMeasure_tb Add(Asset_UnitsMeasure_tb entity)
        {
            return UnitsMeasureDAL.AddNew(entity);
        }
        public static Asset_UnitsMeasure_tb Edit(Asset_UnitsMeasure_tb entity)
        {
            return UnitsMeasureDAL.Edit(entity);
        }


    }
}
