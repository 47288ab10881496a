/*
 * Forwards main-asset operations to MainAssetDAL with no checks of its own: creating a batch from
 * one template entity and a count, editing one record or a list with the old and new attached
 * file, and asking whether a record can be removed.
 */
using System.Collections.Generic;
using DAL.Classes.Asset;
using DAL;
namespace BIL.Calsses
{
    public static class MainAssetBIL
    {
        /// <summary>
        /// The template, count and document go to the data layer as given, so how many records are
        /// created is decided there.
        /// </summary>
        public static IEnumerable<Asset_MainAsset_tb> AddList(Asset_MainAsset_tb entity, int count, FileData_tb newDocument)
        {
            return MainAssetDAL.AddNewList(entity, count, newDocument);
        }
        public static Asset_MainAsset_tb Edit(Asset_MainAsset_tb entity, FileData_tb old, FileData_tb newDocument)
        {
            return MainAssetDAL.Edit(entity, old, newDocument);
        }
        public static List<Asset_MainAsset_tb> EditList(Asset_MainAsset_tb entity, FileData_tb old, FileData_tb newDocument)
        {
            return MainAssetDAL.Editlist(entity, old, newDocument);
        }


        /// <summary>
        /// CanRemove is asked with a code, CanRemoveList with a record ID; both answers come from
        /// MainAssetDAL.
        /// </summary>
        public static bool CanRemove(int code)
        {
            return MainAssetDAL.CanRemove(code);
        }

        public static bool CanRemoveList(int recordID)
        {
            return MainAssetDAL.CanRemoveList(recordID);
        }
    }
}
