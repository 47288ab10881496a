/*
 * Validates a referral of an external mail before ForeignMailRefrenceDAL edits it, optionally
 * together with the referral that follows.
 */
using System;
using DAL;
using DAL.Classes.ForeignMail;

namespace BIL.Classes.ForeignMail
{
    public static class ForeignMailRefrenceBIL
    {

        #region Method Checking - تابع بررسی تمام ورودیهای تابع

        /// <summary>
        /// With no newRef nothing is checked. Otherwise the old referral needs a register date and
        /// time and a status that is set and not -1, and newRef.Priority must be oldRef.Priority
        /// plus one, so 2 then 3 passes while 2 then 2 throws.
        /// </summary>
        private static void Checking(Aut_ForeignMail_Refrence_tb oldRef, Aut_ForeignMail_Refrence_tb newRef = null)
        {
            if (newRef != null)
            {
                if (string.IsNullOrEmpty(oldRef.DateRegister) || string.IsNullOrEmpty(oldRef.TimeRegister)) throw new ArgumentNullException("زمان ایجاد ارجاع", "زمان ایجاد ارجاع نباید خالی باشد.");
                if (!oldRef.StatusID.HasValue) throw new ArgumentNullException("تاییدیه ارجاع", "تاییدیه یا نوع ارجاع نامه را مشخص کنید.");
                if (oldRef.StatusID.Equals(-1)) throw new ArgumentNullException("تاییدیه ارجاع", "تاییدیه یا نوع ارجاع نامه را مشخص کنید.");
                if (newRef.Priority - oldRef.Priority != 1) throw new ArgumentException("اولویت ارجاع اشتباه است.", "اولویت ارجاع");
            }
        }

        #endregion

        #region Method EditRefrence - تابع ویرایش ارجاع نامه

        public static void EditRefrence(Aut_ForeignMail_Refrence_tb oldRef, Aut_ForeignMail_Refrence_tb newRef = null)
        {
            Checking(oldRef, newRef);
            ForeignMailRefrenceDAL.EditRefrence(oldRef, newRef);
        }

        #endregion

    }
}
