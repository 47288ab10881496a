using System;
using System.Collections.Generic;
using DAL;
using DAL.Classes.FileData;
using DAL.Classes.MessageMail;
using System.Data.Entity;

namespace BIL.Classes.MessageMailBIL
{
    /// <summary>
    /// Validates messages and saves them with their receivers, attachments and text message.
    /// </summary>
    public static class MessageMailBIL
    {
        //==================================================
        /// <summary>
        /// این متد برای بررسی صحت اطلاعات پیغام می باشد
        /// </summary>
        /// 
        /// <param name="newMessageMail">اطلاعات پیغام جدید</param>
        /// 
        /// <exception cref ="System.ArgumentNullException">اگر فرستنده مشخص نشده باشد این متد خطا پرتاب می کند</exception>
        /// <exception cref ="System.ArgumentNullException">اگر عنوان پیغام مشخص نشده باشد این متد خطا پرتاب می کند</exception>
        /// <exception cref ="System.ArgumentNullException">اگر گیرندگان مشخص نگردیده باشند این متد خطا پرتاب می کند</exception>
        /// <exception cref ="System.ArgumentNullException">اگر متن پیغام مشخص نشده باشد این متد خطا پرتاب می کند</exception>
        public static void AddMessageMail(MessageMail_tb newMessageMail, Sms_Sms_tb sms)
        {
            // اگر اطلاعات نداشته باشد خظا پرتاب می شود
            if (newMessageMail == null) throw new ArgumentNullException("پیغام", "پیغامی برای ثبت وجود ندارد.");

            // اگر فرستنده پیغام مشخص نشده باشد خطا پرتاب می شود
            if (newMessageMail.SenderID.Equals(-1)) throw new ArgumentNullException("فرستنده", "لطفا فرستنده پبغام را مشخص کنید.");

            // اگر عنوان پیغام مشخص نشده باشد خطا پرتاب می شود
            if (string.IsNullOrEmpty(newMessageMail.Title)) throw new ArgumentNullException("عنوان پیغام", "لطفا عنوان پیغام را مشخص کنید.");

            // اگر گیرندگان پیغام مشخص نشده باشد خطا پرتاب می شود
            if(newMessageMail.MessageMailReceiver_tb.Count == 0) throw new ArgumentNullException("گیرندگان", "لطفا گیرندگان پیغام را مشخص کنید.");

            // اگر متن پیغام مشخص نشده باشد خطا پرتاب می شود
            if (string.IsNullOrEmpty(newMessageMail.Message)) throw new ArgumentNullException("متن پیغام", "لطفا متن پیغام را مشخص کنید.");
            MessageMailDAL.AddMessageMail(newMessageMail, sms);
        }
        //=======================================
        /// <summary>
        /// این متد پیغام مورد نظر را در بانک ذخیره می کند
        /// </summary>
        /// 
        /// <param name="messageMailReceiver">پیغامی که جزئیات آن تغییر کرده است</param>
        /// 
        /// <exception cref ="System.ArgumentNullException">اگر هیچ اطلاعاتی برای پیغام مشخص نشده باشد این متد خطا پرتاب می کند</exception>
        /// <exception cref ="System.ArgumentNullException">اگر هیچ گیرنده ای برای پیغام مشخص نشده باشد این متد خطا پرتاب می کند</exception>
        public static void EditMessageMailReceiver(MessageMailReceiver_tb messageMailReceiver)
        {
            // اگر اطلاعاتی برای پیغام مشخص نشده باشد خطا پرتاب می شود
            if (messageMailReceiver == null)
                throw new ArgumentNullException("گیرنده پیغام", "گیرنده ای برای ویرایش وجود ندارد.");

            // اگر گیرنده ای برای پیغام مشخص نشده باشد خطا پرتاب می شود
            if (messageMailReceiver.ReceiverID.Equals(-1))
                 throw new ArgumentNullException("گیرنده پیغام", "گیرنده ای برای پیغام وجود ندارد.");

            MessageMailDAL.EditMessageMailReceiver(messageMailReceiver);
        }


        /// <summary>
        /// Saves the message and its attachments in one transaction so both are committed together
        /// or rolled back together. Unlike AddMessageMail, no field checks run here.
        /// </summary>
        public static void Add(MessageMail_tb message, Sms_Sms_tb sms, List<FileData_tb> files)
        {
            DbDAL<AutomationEntities> dbContext = new DbDAL<AutomationEntities>();
            DbContextTransaction dbTransaction = dbContext.GetTransaction();

            try
            {
                #region 1) Call MessageMailDAL.AddMessageMail
                // Must run first: the attachments below need the MsgID this call assigns.
                MessageMailDAL.AddMessageMail(message, sms);
                #endregion

                #region 2) Call for add files
                // Each file is tied to the message by its id and the fixed request type "پیغام".
                // An empty list adds no files but still commits.
                foreach (var item in files)
                {
                    item.RequestID = message.MsgID;
                    item.RequestType = "پیغام";
                }
                FileDataDAL.AddList(files);
                #endregion

                #region 3) Commit transaction
                dbTransaction.Commit();
                #endregion
            }
            catch (Exception)
            {
                dbTransaction.Rollback();
                throw;
            }
        }
    }
}
