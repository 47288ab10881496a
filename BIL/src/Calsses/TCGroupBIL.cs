/*
 * Passes group records straight to TCGroupDAL: Add sends a new group together with its members.
 */
using System.Collections.Generic;
using DAL.Classes.Asset;
using DAL;

namespace BIL.Calsses
{
    public static class TCGroupBIL    {
        /// <summary>
        /// ثبت گروه پیشنهادی
        /// </summary>
        /// <param name="entity">موجودیت گروه</param>
        /// <param name="personList">لیست اشخاص گروه</param>
        /// <returns></returns>
        public static TC_Group_tb Add( TC_Group_tb entity,List<NorrelinPerson> personList )
        {
            return TCGroupDAL.AddNew(entity,personList);
        }

        /// <summary>
        /// Edit sends the group with two separate lists: persons to add and persons to remove.
        /// </summary>
        public static TC_Group_tb Edit(TC_Group_tb entity, List<NorrelinPerson> newList, List<NorrelinPerson> deleteList)
        {
            return TCGroupDAL.Edit(entity,newList,deleteList);
        }
    }
}
