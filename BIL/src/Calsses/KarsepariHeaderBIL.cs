/*
 * Validates and stores the header of a work-assignment form, and decides who may delete it and
 * which status it may take. The private Checking runs before every add or edit, followed by
 * KarseparBodyBIL.Checking on the body, so a header reaches KarsepariHeaderDAL only once both
 * pass. IDs of -1 stand for a person not yet selected.
 */
using System;
using System.Linq;
using DAL;
using DAL.Classes;

namespace BIL.Calsses
{
   public static class KarsepariHeaderBIL
    {
        #region متدهای عمومی

        #region متد چک کردن دیتای جدول هدر

        /// <summary>
        /// Checks run in order and the first failure throws: both people chosen, the two not the
        /// same person, a title, and a register date and time that MyChecking accepts.
        /// </summary>
        private static void Checking(KarsepariHeader_tb  karsepariHeader)
        {
            if(karsepariHeader==null) throw new ArgumentNullException("فرم کارسپاری", "فرم کارسپاری برای ثبت وجود ندارد.");
            if(karsepariHeader.KarseparID.Equals(-1)) throw new ArgumentNullException("کارسپار", "لطفا کارسپار فرم را مشخص کنید.");
            if(karsepariHeader.KarpardazID.Equals(-1)) throw new ArgumentNullException("کارپرداز", "لطفا کارپرداز فرم را مشخص کنید.");
            // For example, KarseparID 5 with KarpardazID 5 fails here even though neither is -1.
            if (karsepariHeader.KarpardazID.Equals(karsepariHeader.KarseparID)) throw new ArgumentException("کارسپار و کارپرداز نمی تواند یکسان باشد.");
            if (string.IsNullOrEmpty(karsepariHeader.Title)) throw new ArgumentNullException("عنوان", "لطفا عنوان کارسپاری را مشخص کنید.");
            if (string.IsNullOrEmpty(karsepariHeader.DateRegister) || string.IsNullOrEmpty(karsepariHeader.TimeRegister)) throw new ArgumentNullException("تاریخ و زمان ثبت", "لطفا تاریخ و زمان کارسپاری را مشخص کنید.");
            if (!MyChecking.IsValidDate(karsepariHeader.DateRegister)) throw new ArgumentOutOfRangeException("تاریخ ثبت", "تاریخ ثبت وارد شده اشتباه است");
            if (!MyChecking.IsValidTime(karsepariHeader.TimeRegister)) throw new ArgumentOutOfRangeException("تاریخ ثبت", "زمان ثبت وارد شده اشتباه است");
        }

        #endregion

        #region متد اضافه کردن فرم کارسپاری
        public static void AddKarsepariHeader(KarsepariHeader_tb karsepariHeader)
        {
            Checking(karsepariHeader);
            // Only the first body in the collection is validated; First throws
            // InvalidOperationException if the header has no body.
            KarseparBodyBIL.Checking(karsepariHeader.KarseparBody_tb.First());
            KarsepariHeaderDAL.AddNewKarsepariHeader(karsepariHeader);
        }
        #endregion

        #region متد ویرایش فرم کارسپاری
        public static void EditKarsepariHeader(KarsepariHeader_tb karsepari, KarseparBody_tb body)
        {
            Checking(karsepari);
            KarseparBodyBIL.Checking(body);
            KarsepariHeaderDAL.EditKarsepariHeader(karsepari, body);
        }
        #endregion

        #region متد بررسی امکان حذف کارسپاری
        /// <summary>
        /// Returns true only when currentUser is the form's KarseparID and the form has exactly one
        /// body row that has not been read. Two bodies, or one with IsRead true, gives false.
        /// </summary>
        public static bool IsValidDelete(KarsepariHeader_tb header, int currentUser)
        {
            if (!header.KarseparID.Equals(currentUser)) return false;
            var bodys = KarseparBodyDAL.GetAllKarseparBodys(header.KarsepariHeaderID);
            if (bodys.Count.Equals(1))
            {
                if (!bodys.First().IsRead) return true;
                return false;
            }
            return false;
        }
        #endregion

        #region متد تغییر وضعیت کارسپاری
        public static void EditKarsepariHeader(long karsepariHeaderID, int statusID)
        {
            // The status must match a StatusID in the full status list read from the DAL; an
            // unknown id throws before anything is written.
            bool haveSatatus = DAL.Classes.Karsepari.StatusKarsepariDAL.GetAllStatuss().Exists(w => w.StatusID.Equals(statusID));
            if (!haveSatatus) throw new ArgumentOutOfRangeException("وضعیت کارسپاری", "وضعیت کارسپاری خارج از محدوده تعریف شده است.");
            KarsepariHeaderDAL.EditKarsepariHeader(karsepariHeaderID, statusID);
        }
        #endregion
        #endregion


    }
}
