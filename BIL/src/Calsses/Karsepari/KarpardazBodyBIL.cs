/*
 * Validates the reply part of a work-assignment form before KarpardazBodyDAL saves it. The offered
 * date is optional but must be valid when given, and an answer must always be chosen.
 */
using System;
using DAL;
using DAL.Classes;


namespace BIL.Calsses.Karsepari
{
   public static class KarpardazBodyBIL
    {
       #region متد ویرایش جدول بدنه فرم کارپرداز

       public static void EditKarpardazBody(KarpardazBody_tb karpardazBody)
       {
           if (!string.IsNullOrEmpty(karpardazBody.DateOffer))
               if (!karpardazBody.DateOffer.Equals(string.Empty))
                   if (!MyChecking.IsValidDate(karpardazBody.DateOffer))
                       throw new ArgumentOutOfRangeException("تاریخ پیشنهادی", "تاریخ پیشنهادی کارپرداز اشتباه است.");

           // An AgreementID of null or -1 means no answer was selected.
           if (!karpardazBody.AgreementID.HasValue || karpardazBody.AgreementID.Equals(-1)) throw new ArgumentNullException("پاسخ", "لطفا پاسخ کارسپاری را مشخص کنید.");
           KarpardazBodyDAL.EditKarpardazBody(karpardazBody);
       }

       #endregion
    }
}
