/*
 * Validates a step in an internal mail's flow before MailFlowDAL edits it, optionally together
 * with the next step.
 */
using System;
using DAL;
using DAL.Classes.Mail;

namespace BIL.Classes.Mail
{
    public static class MailFlowBIL
    {

        #region Method Checking - تابع بررسی ورودیهای تابع

        /// <summary>
        /// Nothing is checked when newFlow is null. Otherwise the old step needs a date, a time and
        /// a status that is set and not -1, and newFlow.Priority must be exactly oldFlow.Priority
        /// plus one: 1 then 2 passes, 1 then 3 throws.
        /// </summary>
        private static void Checking(Aut_Mail_Flow_tb oldFlow, Aut_Mail_Flow_tb newFlow = null)
        {
            if (newFlow != null)
            {
                if (string.IsNullOrEmpty(oldFlow.DateRegister) || string.IsNullOrEmpty(oldFlow.TimeRegister)) throw new ArgumentNullException("زمان ثبت روند نامه", "زمان ثبت روند نامه نباید خالی باشد.");
                if (!oldFlow.StatusID.HasValue) throw new ArgumentNullException("وضعیت روند نامه", "تاییدیه روند نامه را مشخص کنید.");
                if (oldFlow.StatusID.Equals(-1)) throw new ArgumentNullException("وضعیت روند نامه", "تاییدیه روند نامه را مشخص کنید.");
                if (newFlow.Priority - oldFlow.Priority != 1) throw new ArgumentException("اولویت روند اشتباه است.", "اولویت روند نامه");
            }
        }

        #endregion

        #region Method EditFlowMail - تابع ویرایش روند نامه

        public static void EditFlowMail(Aut_Mail_Flow_tb oldFlow, Aut_Mail_Flow_tb newFlow = null)
        {
            Checking(oldFlow, newFlow);
            MailFlowDAL.EditMailFlow(oldFlow, newFlow);
        }

        #endregion

    }
}
