/*
 * Checks that a Rem_Appointment_tb has a non-blank title before AppointmentDAL adds or edits it.
 * Removal by Guid goes straight to AppointmentDAL.
 */
using System;
using DAL;
using DAL.Remidner;

namespace BIL.Reminder
{
    public static class AppointmentBIL
    {
        /// <summary>
        /// Missing titles and titles made only of spaces are rejected.
        /// </summary>
        private static void IsValid(DAL.Rem_Appointment_tb app)
        {
            // The single-argument ArgumentNullException constructor takes paramName, so this text
            // ends up as the parameter name.
            if (string.IsNullOrEmpty(app.Title) || string.IsNullOrEmpty(app.Title.Trim()))
                throw new ArgumentNullException("عنوان یادآور نباید خالی باشد.");
        }
        public static void AddAppointment(DAL.Rem_Appointment_tb appointment)
        {
            IsValid(appointment);
            AppointmentDAL.AddAppointment(appointment);
        }
        public static void EditAppointment(DAL.Rem_Appointment_tb appointment)
        {
            IsValid(appointment);
            AppointmentDAL.EditAppointment(appointment);
        }
        public static void RemoveAppointment(Guid id)
        {
            AppointmentDAL.RemoveAppointment(id);
        }


    }
}
