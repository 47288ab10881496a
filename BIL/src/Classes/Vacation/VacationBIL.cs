#region

using System;
using System.Collections.Generic;
using DAL;
using DAL.Classes.Vacation;

#endregion

namespace BIL.Classes.Vacation
{
    /// <summary>
    /// Validates leave requests and passes them to data access.
    /// </summary>
    public class VacationBIL
    {
        #region CRUD

        /// <summary>
        /// درج مرخصی جدید
        /// </summary>
        /// <param name="vacationEntity">موجودیت مرخصی</param>
        /// <param name="citations">لیست ارجاعات</param>
        /// <returns>موجودیت مرخصی به همراه شماره اتوماتیک مرخصی</returns>
        public static Vacation_tb AddVacation(Vacation_tb vacationEntity, List<VacationCitation_tb> citations)
        {
            IsValid(vacationEntity);
            // An id of -1 asks for a new id of max + 1. Two concurrent inserts can read the same
            // max.
            if (vacationEntity.VacationID==-1)
                vacationEntity.VacationID = VacationDAL.GetMaxID() + 1;
            // Every approval entry is stamped with the final id before saving, so entries always
            // point to this leave request.
            foreach (var citation in citations)
            {
                citation.VacationID = vacationEntity.VacationID;
            }
            VacationDAL.AddVacation(vacationEntity, citations);
            return vacationEntity;
        }

        /// <summary>
        /// ویرایش مرخصی
        /// </summary>
        /// <param name="vacationEntity">موجودیت مرخصی</param>
        /// <param name="citations">لیست ارجاعات</param>
        public static void EditVacation(Vacation_tb vacationEntity, List<VacationCitation_tb> citations)
        {
            IsValid(vacationEntity);
            VacationDAL.EditVacation(vacationEntity, citations);
        }

        /// <summary>
        /// ویرایش وضعیت مرخصی
        /// </summary>
        /// <param name="citations">لیست ارجاعات</param>
        public static void EditVacation(List<VacationCitation_tb> citations)
        {
            VacationDAL.EditVacation(citations);
        }

        /// <summary>
        /// حذف مرخصی جاری
        /// </summary>
        /// <param name="vacationEntity">موجودیت مرخصی جاری</param>
        public static void DeleteVacation(Vacation_tb vacationEntity)
        {
            VacationDAL.RemoveVacation(vacationEntity);
        }

        private static void IsValid(Vacation_tb vacationEntity)
        {
            // Rejects a null title, an empty title, or one made only of spaces.
            if (string.IsNullOrEmpty(vacationEntity.Title) || string.IsNullOrEmpty(vacationEntity.Title.Trim()))
            {
                throw new ArgumentNullException("عنوان", "عنوان را وارد کنید.");
            }
            // Dates are compared as strings, so the order is only correct when both use the same
            // fixed-width, year-first format. Null sorts before any text.
            if (string.Compare(vacationEntity.StartDate, vacationEntity.EndDate) > 0)
            {
                throw new ArgumentNullException("عنوان", "تاریخ شروع نباید از تاریخ پایان کوچکتر باشد.");
            }
            // On the same date the start time must be earlier than the end time, which blocks a
            // zero-length or negative leave.
            if (string.Compare(vacationEntity.StartDate, vacationEntity.EndDate).Equals(0)
                && string.Compare(vacationEntity.StartTime, vacationEntity.EndTime) >= 0)
            {
                throw new ArgumentNullException("عنوان", "تاریخ و زمان را به درستی وارد کنید.");
            }
        }

        #endregion
    }
}
