/*
 * Adds and edits extra asset information by passing the entity unchanged to MoreInfoAssetDAL and
 * returning what it hands back.
 */
using DAL.Classes.Asset;
using DAL;
namespace BIL.Calsses
{
    public static class MoreInfoAssetBIL
    {
        public static Asset_MoreInfoAsset_tb Add(Asset_MoreInfoAsset_tb entity)
        {
            return MoreInfoAssetDAL.AddNew(entity);
        }
        public static Asset_MoreInfoAsset_tb Edit(Asset_MoreInfoAsset_tb entity)
        {
            return MoreInfoAssetDAL.Edit(entity);
        }


    }
}
