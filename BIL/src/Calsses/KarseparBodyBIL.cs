/*
 * Validates and saves the body rows of a work-assignment form, passing each one to
 * KarseparBodyDAL. Checking is public so that KarsepariHeaderBIL can run it on the body along with
 * its own header check. Editing validates first, while adding only rejects null.
 */
using System;
using DAL;
using DAL.Classes;

namespace BIL.Calsses
{
   public static class KarseparBodyBIL
    {
        #region متد چک کردن جدول بدنه فرم کارسپاری
        /// <summary>
        /// Throws on the first rule broken: a null body, an empty or invalid DateDo, or a
        /// PriorityID that is missing or -1, where -1 means none was chosen.
        /// </summary>
        public static void Checking(KarseparBody_tb karseparBody)
        {
            if (karseparBody == null) throw new ArgumentNullException("فرم کارسپار", "درخواست کارسپاری برای ثبت وجود ندارد.");
            if (string.IsNullOrEmpty(karseparBody.DateDo)) throw new ArgumentNullException("مهلت انجام کارسپاری", "لطفا مهلت انجام کارسپاری را مشخص کنید.");
            if (!MyChecking.IsValidDate(karseparBody.DateDo)) throw new ArgumentOutOfRangeException("مهلت انجام کارسپاری", "مهلت انجام کارسپاری اشتباه است.");
            if (!karseparBody.PriorityID.HasValue || karseparBody.PriorityID.Equals(-1)) throw new ArgumentNullException("اولویت کارسپاری","لطفا اولویت کارسپاری را مشخص کنید.");
        }
        #endregion

        #region متد اضافه کردن جدول بدنه فرم کارسپاری

        /// <summary>
        /// Runs no Checking, so a body with an empty deadline or priority is passed on to the DAL.
        /// Returns whatever the DAL returns for the added row.
        /// </summary>
        public static KarseparBody_tb AddKarseparBody(KarseparBody_tb karseparBody)
        {
            if (karseparBody == null) throw new ArgumentNullException("فرم کارسپار", "درخواست کارسپاری برای ثبت وجود ندارد.");
            return (KarseparBodyDAL.AddNewKaseparBody(karseparBody));
        }
        #endregion

        #region متد ویرایش جدول بدنه فرم کارسپاری

        public static void EditKarseparBody(KarseparBody_tb karseparBody)
        {
            Checking(karseparBody);
            KarseparBodyDAL.EditKarseparBody(karseparBody);       
        }
        #endregion
    }
}
