/*
 * Adds or edits an asset log entry together with a list of main assets, passing both unchanged to
 * LogDAL and returning its result.
 */
using System.Collections.Generic;
using DAL.Classes.Asset;
using DAL;
namespace BIL.Calsses
{
    public static class LogBIL
    {
        public static Asset_Log_tb Add(Asset_Log_tb entity, List<Asset_MainAsset_tb> list)
        {
            return LogDAL.AddNew(entity, list);
        }

        public static Asset_Log_tb Edit(Asset_Log_tb entity, List<Asset_MainAsset_tb> list)
        {
            return LogDAL.Edit(entity, list);
        }


    }
}
