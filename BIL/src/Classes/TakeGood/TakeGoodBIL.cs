/*
 * Hands adding, editing and deleting a take-good record to TakeGoodDAL, along with its citations,
 * groups or assets, and works out the record's status from its citations. DetermineStatusTakeGood
 * reloads the stored record by TGID and reads its citation chain. It writes the result into the
 * entity it was given, not the stored one, and returns it without saving. One refusal anywhere
 * gives RejectID, agreement at the highest priority gives AcceptID, and anything else gives
 * ReViewID.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using DAL;
using DAL.Classes.TakeGoods;

#endregion

namespace BIL.Classes.TakeGood
{
    public static class TakeGoodBIL
    {
        #region CRUD

        /// <summary>
        /// درج کالای جدید
        /// </summary>
        /// <param name="takeGoodEntity">موجودیت کالا</param>
        /// <param name="citiations">لیست ارجاعات</param>
        /// <param name="groups">لیست گروه های شرکت کننده</param>
        /// <returns>موجودیت کالا به همراه شماره اتوماتیک کالا</returns>
        public static Aut_TakeGoods_tb AddTakeGood(Aut_TakeGoods_tb takeGoodEntity,
                                                   IEnumerable<Aut_CitationTakeGood_tb> citiations,
                                                   IEnumerable<Asset_Group_tb> groups)
        {
            return TakeGoodDAL.AddTakeGood(takeGoodEntity, citiations, groups);
        }

        /// <summary>
        /// ویرایش کالا
        /// </summary>
        /// <param name="takeGoodEntity">موجودیت کالا</param>
        /// <param name="groupEachTakeGoodList">لیست گروه ها</param>
        /// <param name="assetEachTakeGoodList">لیست دارایی ها</param>
        public static void EditTakeGood(Aut_TakeGoods_tb takeGoodEntity, IEnumerable<Asset_Group_tb> groupEachTakeGoodList
            , IEnumerable<Asset_MainAsset_tb> assetEachTakeGoodList)
        {
            TakeGoodDAL.EditTakeGood(takeGoodEntity, groupEachTakeGoodList, assetEachTakeGoodList);
        }

        /// <summary>
        /// حذف کالای جاری
        /// </summary>
        /// <param name="takeGoodEntity">موجودیت کالای جاری</param>
        public static void DeleteTakeGood(Aut_TakeGoods_tb takeGoodEntity, List<Aut_CitationTakeGood_tb> listCition)
        {
            TakeGoodDAL.RemoveTakeGood(takeGoodEntity, listCition);
        }

        #endregion

        #region Methods

        /// <summary>
        /// تعیین وضعیت کالای جاری
        /// </summary>
        /// <param name="takeGoodEntity">موجودیت کالا</param>
        /// <returns>وضعیت نهایی کالا</returns>
        public static Aut_TakeGoods_tb DetermineStatusTakeGood(Aut_TakeGoods_tb takeGoodEntity,
                                                               int AcceptID, int ReViewID, int RejectID)
        {
            var lstCitation = new List<Aut_CitationTakeGood_tb>();
            IEnumerable<Aut_TakeGoods_tb> queryTakeGood = null;
            var lastReacord = new Aut_CitationTakeGood_tb();
            // Reloads by TGID so the citations come from the stored record; if none is found,
            // lstCitation stays empty.
            queryTakeGood =
                TakeGoodDAL.GetBy(z => z.TGID.Equals(takeGoodEntity.TGID));
            if (queryTakeGood.Any())
            {
                lstCitation = queryTakeGood.First().Aut_CitationTakeGood_tb.ToList();
            }
            var allRejectCitation = lstCitation.Where(z => z.ISAgree.Equals(false));
            // On an empty citation list Max throws InvalidOperationException, so the method needs
            // at least one stored citation.
            var maxPriority = lstCitation.Max(z => z.Priority);
            // Takes the first citation holding the top priority; if two share it, list order
            // decides.
            foreach (var record in lstCitation)
            {
                if (record.Priority == maxPriority)
                {
                    lastReacord = record;
                    break;
                }
            }
            // Refusal is checked before the last step. With priorities 1, 2 and 3, where 2 refused
            // and 3 agreed, the result is still RejectID.
            if (allRejectCitation.Any())
            {
                takeGoodEntity.TGStatusID = RejectID;
                takeGoodEntity.IsRead = false;
                return takeGoodEntity;
            }
            // ISAgree is null while the last step is unanswered; a false value was already caught
            // above, so only true reaches AcceptID.
            if (lastReacord.ISAgree != null)
            {
                if (lastReacord.ISAgree.Value)
                {
                    takeGoodEntity.TGStatusID = AcceptID;
                    takeGoodEntity.IsRead = false;
                    return takeGoodEntity;
                }
            }
            // Only the review outcome leaves IsRead true; reject and accept both reset it to
            // false.
            takeGoodEntity.TGStatusID = ReViewID;
            takeGoodEntity.IsRead = true;
            return takeGoodEntity;
        }

        #endregion
    }
}
