/*
 * Checks missions and passes them, with their MissionCitation_tb lists, to MissionDAL to add, edit
 * or remove them. AddMission gives a new mission an id when its MissionID is -1. It then stamps
 * that id onto every citation before saving, so the citations carry the mission's id. One
 * EditVacation overload edits a mission together with its citations; the other edits only a list
 * of citations and skips the checks.
 */
namespace BIL.Classes.Mission
{
    using DAL;
    using DAL.Classes.Mission;
    using System;
    using System.Collections.Generic;

    public class MissionBIL
    {
        public static Mission_tb AddMission(Mission_tb MissionEntity, List<MissionCitation_tb> citations)
        {
            IsValid(MissionEntity);
            // -1 marks a new mission. Its id is MissionDAL.GetMaxID() plus one, so a maximum of 41
            // gives 42.
            if (MissionEntity.MissionID == -1)
                MissionEntity.MissionID = MissionDAL.GetMaxID() + 1; // اگر ماموریت جدید باشد باید کد یکتا انتخاب گردد

            foreach (var _citation in citations)
            {
                _citation.MissionID = MissionEntity.MissionID;
            }
           MissionDAL.AddMission(MissionEntity, citations);
           return MissionEntity;
        }

        public static void EditVacation(Mission_tb MissionEntity, List<MissionCitation_tb> citations)
        {
            IsValid(MissionEntity);
            MissionDAL.EditMission(MissionEntity,citations);
        }



        public static void EditVacation(List<MissionCitation_tb> citations)
        {
            MissionDAL.EditMission(citations);
        }

        public static void DeleteMission(Mission_tb MissionEntity)
        {
            MissionDAL.RemoveMission(MissionEntity);
        }

        #region private
        /// <summary>
        /// Throws ArgumentNullException for a blank title or destination (spaces only count as
        /// blank), or for a start after the end.
        /// </summary>
        private static void IsValid(Mission_tb MissionEntity)
        {
            if (string.IsNullOrEmpty(MissionEntity.Title) || string.IsNullOrEmpty(MissionEntity.Title.Trim()))
            {
                throw new ArgumentNullException("عنوان", "عنوان را وارد کنید.");
            }
            if (string.IsNullOrEmpty(MissionEntity.Destination) || string.IsNullOrEmpty(MissionEntity.Destination.Trim()))
            {
                throw new ArgumentNullException("عنوان", "مقصد را وارد کنید.");
            }
            // Dates are compared as plain strings. The order holds only when both use the same
            // fixed, zero-padded format.
            if (string.Compare(MissionEntity.StartDate,MissionEntity.EndDate)>0)
            {
                throw new ArgumentNullException("عنوان", "تاریخ شروع نباید از تاریخ پایان کوچکتر باشد.");
            }
            // On a single day the start time must be earlier than the end time.
            if (string.Compare(MissionEntity.StartDate,MissionEntity.EndDate).Equals(0))
            {
                // Equal start and end times also throw, so a one-day mission needs the start
                // strictly before the end.
                if (string.Compare(MissionEntity.StartTime,MissionEntity.EndTime) >= 0)
                {
                    throw new ArgumentNullException("عنوان", "تاریخ و زمان را به درستی وارد کنید.");
                }
            }
        }
        #endregion
    }
}
