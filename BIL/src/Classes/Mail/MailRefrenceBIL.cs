/*
 * Checks a mail reference and then hands the old reference, and the new one if given, to
 * MailRefrenceDAL.EditRefrence. The checks apply only when a new reference is passed.
 */
using System;
using DAL;
using DAL.Classes.Mail;

namespace BIL.Classes.Mail
{
    public static class MailRefrenceBIL
    {
        /// <summary>
        /// With newRef null, nothing is checked. Otherwise oldRef needs a registration date and
        /// time, and a StatusID that is set and is not -1.
        /// </summary>
        private static void Checking(Aut_Mail_Refrence_tb oldRef, Aut_Mail_Refrence_tb newRef = null)
        {
            if (newRef != null)
            {

                if (string.IsNullOrEmpty(oldRef.DateRegister) || string.IsNullOrEmpty(oldRef.TimeRegister))
                    throw new ArgumentNullException("زمان ایجاد ارجاع", "زمان ایجاد ارجاع نباید خالی باشد.");

                if (!oldRef.StatusID.HasValue)
                    throw new ArgumentNullException("تاییدیه ارجاع", "تاییدیه یا نوع ارجاع نامه را مشخص کنید.");
                
                if (oldRef.StatusID.Equals(-1))
                    throw new ArgumentNullException("تاییدیه ارجاع", "تاییدیه یا نوع ارجاع نامه را مشخص کنید.");

                // The new reference must come exactly one priority step after the old one. Old 2
                // and new 3 passes; new 2 or new 4 throws ArgumentException.
                if (newRef.Priority - oldRef.Priority != 1)
                    throw new ArgumentException("اولویت ارجاع اشتباه است.", "اولویت ارجاع");
            
            }
        }
        //=================================================
        public static void EditRefrence(Aut_Mail_Refrence_tb oldRef, Aut_Mail_Refrence_tb newRef = null)
        {
            Checking(oldRef, newRef);
            MailRefrenceDAL.EditRefrence(oldRef, newRef);
        }
    }
}
