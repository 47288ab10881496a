/*
 * Validates and stores internal mail through MailDAL, using the same rules as external mail:
 * sender and creator differ from the receiver, title, text and timestamps are required, and the
 * first flow row has a status. AddNewMail wraps the mail and its attached files in one
 * transaction, committing only after both are stored and rolling back on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;
using DAL.Classes.Mail;

namespace BIL.Classes.Mail
{
    public static class MailBIL
    {

        #region Method Checking - تابع بررسی تمام ورودیهای تابع اضافه کردن نامه جدید

        /// <summary>
        /// Throws on the first rule broken; a StatusID of -1 means no approval was chosen, and
        /// First throws InvalidOperationException if there is no flow row.
        /// </summary>
        private static void Checking(Aut_Mail_tb mail)
        {
            if (mail.SenderID.Equals(mail.ReceiverID)) throw new ArgumentException("فرستنده و گیرنده نامه نمی تواند یکسان باشد.");
            if (mail.CreatorID.Equals(mail.ReceiverID)) throw new ArgumentException("ایجاد کننده و گیرنده نامه نمی تواند یکسان باشد.");
            if (string.IsNullOrEmpty(mail.Title)) throw new ArgumentNullException("عنوان نامه", "عنوان نامه نمی تواند خالی باشد.");
            if (string.IsNullOrEmpty(mail.MailText)) throw new ArgumentNullException("متن نامه", "متن نامه نمی تواند خالی باشد.");
            if (string.IsNullOrEmpty(mail.DateRegister) || string.IsNullOrEmpty(mail.TimeRegister)) throw new ArgumentNullException("زمان ایجاد", "تاریخ یا ساعت ثبت نباید خالی باشد.");
            var mailFlow = mail.Aut_Mail_Flow_tb.First();
            if (!mailFlow.StatusID.HasValue) throw new ArgumentNullException("وضعیت روند", "تاییدیه روند نامه را مشخص کنید.");
            if (mailFlow.StatusID.Equals(-1)) throw new ArgumentNullException("وضعیت روند", "تاییدیه روند نامه را مشخص کنید.");
            if (string.IsNullOrEmpty(mailFlow.DateRegister) || string.IsNullOrEmpty(mailFlow.TimeRegister)) throw new ArgumentNullException("زمان ایجاد", "تاریخ یا ساعت ثبت روند نباید خالی باشد.");
        }

        #endregion

        #region Method AddNewMail - تابع اضافه کردن نامه جدید

        public static void AddNewMail(Aut_Mail_tb newMail, List<FileData_tb> files)
        {
            DbDAL<AutomationEntities> dbconnect = new DbDAL<AutomationEntities>();
            var transaction = dbconnect.GetTransaction();
            try
            {

                // Checking sits inside the try, so a validation failure also rolls the transaction
                // back.
                Checking(newMail);
                MailDAL.AddMail(newMail);
                foreach (var item in files)
                {
                    // Each file is linked to the mail by the MailNumber it carries after AddMail,
                    // and is marked with the internal-mail request type.
                    item.RequestID = newMail.MailNumber;
                    item.RequestType = "نامه داخلی";
                }
                DAL.Classes.FileData.FileDataDAL.AddList(files);
                transaction.Commit();
            }
            catch (Exception)
            {
                // The transaction is undone and the original exception is rethrown unchanged.
                transaction.Rollback();
                throw;
            }
        }

        #endregion

        #region Method EditMail - تابع ویرایش یک نامه

        public static void EditMail(Aut_Mail_tb mail)
        {
            Checking(mail);
            MailDAL.EditMail(mail);
        }

        #endregion

        #region Method AddEditMail - تابع اضافه کردن سابقه ویرایش نامه

        public static Aut_Edit_Mail_tb AddEditMail(Aut_Mail_tb mail, Aut_Mail_Flow_tb mailFlow)
        {
            // Records an edit-history entry through the DAL without running Checking.
            return MailDAL.AddEditMail(mail, mailFlow);
        }

        #endregion

    }
}
