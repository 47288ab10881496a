/*
 * Adds and edits asset creation methods by handing the entity straight to MethodCreateDAL and
 * returning what it gives back.
 */
using DAL.Classes.Asset;
using DAL;

namespace BIL.Calsses
{
    public static class MethodCreateBIL
    {
        public static Asset_MethodCreate_tb Add(Asset_MethodCreate_tb entity)
        {
            return MethodCreateDAL.AddNew(entity);
        }
        public static Asset_MethodCreate_tb Edit(Asset_MethodCreate_tb entity)
        {
            return MethodCreateDAL.Edit(entity);
        }


    }
}
