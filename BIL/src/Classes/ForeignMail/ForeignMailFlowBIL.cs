/*
 * Validates a step in an external mail's flow before ForeignMailFlowDAL edits it, optionally
 * together with the step that follows.
 */
using System;
using DAL;
using DAL.Classes.ForeignMail;

namespace BIL.Classes.ForeignMail
{
    public static class ForeignMailFlowBIL
    {

        #region Method Checking - تابع بررسی ورودیهای تابع

        /// <summary>
        /// Checks run only when newFlow is given. The old step must have a register date and time
        /// and a status that is neither missing nor -1, and the new step's Priority must be exactly
        /// one more: old 3 with new 4 passes, while new 5 throws.
        /// </summary>
        private static void Checking(Aut_ForeignMail_Flow_tb oldFlow, Aut_ForeignMail_Flow_tb newFlow = null)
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

        public static void EditFlowMail(Aut_ForeignMail_Flow_tb oldFlow, Aut_ForeignMail_Flow_tb newFlow = null)
        {
            Checking(oldFlow, newFlow);
            ForeignMailFlowDAL.EditMailFlow(oldFlow, newFlow);
        }

        #endregion

    }
}
