#region

using System;
using System.Collections.Generic;
using System.Linq;
using DAL;
using DAL.Classes.TakeGoods;

#endregion

namespace BIL.Classes.TakeGood
{
    /// <summary>
    /// Reads and updates the stored approval entries of a goods handover.
    /// </summary>
    public static class CitationTakeGoodBIL
    {
        #region Mehtods

        /// <summary>
        /// تغیین وضعیت ارجاع دریافتی
        /// </summary>
        /// <param name="takeGoodCitationEntity">ارجاع مورد نظر</param>
        public static void EditTakeGoodCitation(Aut_CitationTakeGood_tb takeGoodCitationEntity)
        {
            CitationTakeGoodDAL.EditTakeGoodCitation(takeGoodCitationEntity);
        }

        /// <summary>
        /// گرفتن نوبت بعدی در ارجاع
        /// </summary>
        /// <param name="listEachTakeGood">لیست ارجاعات</param>
        /// <param name="item">ارجاع فعلی</param>
        /// <returns></returns>
        public static Aut_CitationTakeGood_tb NextRecord(List<Aut_CitationTakeGood_tb> listEachTakeGood,
                                                         Aut_CitationTakeGood_tb item)
        {
            var nextTakeGoodCitation = new Aut_CitationTakeGood_tb();
            // IndexOf gives -1 when item is absent, so the first entry is returned. When item is
            // the last entry, a new empty entity is returned instead of null.
            var nextIndex = listEachTakeGood.IndexOf(item) + 1;
            if (nextIndex < listEachTakeGood.Count)
            {
                var listedCitation = listEachTakeGood[nextIndex];
                // Re-reads the entry from data access so the caller gets the stored copy and not
                // the one held in the list.
                var lstRecord =
                    CitationTakeGoodDAL.Where(z => z.CitationTGID.Equals(listedCitation.CitationTGID)).
                        ToList();
                if (lstRecord.Any())
                {
                    nextTakeGoodCitation = lstRecord.First();
                }
            }
            return nextTakeGoodCitation;
        }

        /// <summary>
        /// تغیر وضعیت هر ارجاع بعد از استعلام کاربر
        /// </summary>
        /// <param name="allTakeGoodCitationList">خرجاعات یک کالا برای دسترسی به پرایروتی کالای روئیت شده</param>
        /// <param name="currentCitation">کالای مورد نظر</param>
        public static void ViewedTakeGood(List<Aut_CitationTakeGood_tb> allTakeGoodCitationList,
                                          Aut_CitationTakeGood_tb currentCitation)
        {
            var takeGoodCitationEntity = new Aut_CitationTakeGood_tb();
            // Throws when no entry, or more than one entry, has this priority in the list.
            takeGoodCitationEntity = GetByPriority(allTakeGoodCitationList, currentCitation.Priority);
            takeGoodCitationEntity.IsRead = true;
            EditTakeGoodCitation(takeGoodCitationEntity);
        }

        /// <summary>
        /// گرفتن یک رکورد بر اساس پرایروتی (اولویت) گفته شده
        /// </summary>
        /// <param name="listEachTakeGood">لیست ارجاعات یک کالا</param>
        /// <param name="PriorityID">شماره اولویت مورد نظر</param>
        /// <returns>یک رکورد با توجه به اولویت گفته شده</returns>
        public static Aut_CitationTakeGood_tb GetByPriority(List<Aut_CitationTakeGood_tb> listEachTakeGood,
                                                            int PriorityID)
        {
            var citation = new Aut_CitationTakeGood_tb();
            // Single enforces that priorities are unique within one handover's entries.
            citation = listEachTakeGood.Single(z => z.Priority.Equals(PriorityID));
            return citation;
        }

        /// <summary>
        /// تعیین مجاز بودن یا نبودن بازگشت به حالت قبل در صورت اصلاح ارجاعات توسط سند صادر کننده
        /// </summary>
        /// <param name="takeGood">شماره کالا</param>
        /// <param name="priority">شماره پریورتی ارجاع فعلی در کالای مد نظر</param>
        /// <param name="review">شماره مرحله استعلام</param>
        /// <returns>در صورت مجاز بودن روال ادامه و در صورت غیر مجاز بودن برگشت داده میشود و پیغام خطا نمایش داده میشود</returns>
        public static bool ISAllowForRegisterChangePreviuse(int takeGood, int priority, byte review)
        {
            // Returns false when any later entry (higher priority) already has an answer, whether
            // agree or reject.
            var lstRecord = new List<Aut_CitationTakeGood_tb>();
            var lstAnsweredLater = new List<Aut_CitationTakeGood_tb>();
            lstRecord = GetCitationEachTakeGood(takeGood);
            foreach (var item in lstRecord)
            {
                if (item.Priority > priority && item.ISAgree != null)
                {
                    lstAnsweredLater.Add(item);
                }
            }
            // For the first or last entry, the handover header is checked as well. If it is marked
            // read and its status differs from review, the change is refused. Min and Max throw
            // when the handover has no entries.
            if (lstRecord.Min(z => z.Priority) == priority || lstRecord.Max(z => z.Priority) == priority)
            {
                // SingleOrDefault gives null for an unknown id, and the next line then
                // dereferences it.
                var gettakeGood = TakeGoodDAL.GetBy(x => x.TGID.Equals(takeGood)).SingleOrDefault();
                if (gettakeGood.IsRead.Equals(true) && gettakeGood.TGStatusID != review) return false;
            }
            if (lstAnsweredLater.Count() != 0) return false;
            return true;
        }

        /// <summary>
        /// برگرداندن لیست تمام ارجاعات یک کالا ( تفاوت با لیست گرفته شده در این تابع این است که من همسه ارجاعات و نوع تاثیر گذاریشون را می خوام)
        /// </summary>
        /// <param name="takeGood">شماره کالا</param>
        /// <returns>لیست تمام ارجاعات یک کالا</returns>
        public static List<Aut_CitationTakeGood_tb> GetCitationEachTakeGood(int? takeGood)
        {
            // Loads every entry and filters in memory. Cost grows with the whole table, not with
            // one handover.
            var lstCitationTakeGoodDal = new List<Aut_CitationTakeGood_tb>();
            var lstAllCitationTakeGood = new List<Aut_CitationTakeGood_tb>();
            lstCitationTakeGoodDal = CitationTakeGoodDAL.GetAllTakeGoodCitation();
            lstAllCitationTakeGood =
                lstCitationTakeGoodDal.Where(i => i.TGID.Equals(takeGood)).ToList();
            return lstAllCitationTakeGood;
        }

        #endregion
    }
}
