/*
 * Tests the reminder appointment flow on a fresh database. Appointments are added, edited and
 * removed through AppointmentBIL and read back per person through AppointmentDAL.GetAllRemidner. A
 * blank title is checked as the rejected input.
 */
using System;
using System.Linq;
using BIL.Reminder;
using DAL;
using DAL.Remidner;
using Xunit;

namespace Backend.Tests
{
    public class ReminderTests
    {
        [Fact]
        public void RemindersAreAddedEditedListedAndRemoved()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                Guid call = Guid.NewGuid(), meet = Guid.NewGuid();
                // Kept as an object so its fields can be changed and passed back to
                // EditAppointment below.
                var appointment = new Rem_Appointment_tb { AppID = call, Title = "Call supplier", StartDate = new DateTime(2024, 5, 1, 10, 0, 0), EndDate = new DateTime(2024, 5, 1, 10, 30, 0), PersonID = 1, StatusID = 1, DateRegister = DateTime.Now };
                AppointmentBIL.AddAppointment(appointment);
                AppointmentBIL.AddAppointment(new Rem_Appointment_tb { AppID = meet, Title = "Meeting", StartDate = new DateTime(2024, 5, 2, 9, 0, 0), EndDate = new DateTime(2024, 5, 2, 10, 0, 0), PersonID = 1, StatusID = 1, DateRegister = DateTime.Now });
                // Belongs to person 2 and must not appear in person 1's list.
                AppointmentBIL.AddAppointment(new Rem_Appointment_tb { AppID = Guid.NewGuid(), Title = "Sara's", StartDate = DateTime.Now, EndDate = DateTime.Now, PersonID = 2, StatusID = 1, DateRegister = DateTime.Now });
                Assert.Equal(new[] { "Call supplier", "Meeting" }, AppointmentDAL.GetAllRemidner(1).Select(a => a.Title).OrderBy(t => t));

                appointment.Title = "Call supplier again";
                // Snoozed is set as text. The stored record exposes it as the TimeSpan Snoozedd,
                // 15 minutes here, and the end time stays at 10:30.
                appointment.Snoozed = "00:15:00";
                AppointmentBIL.EditAppointment(appointment);
                Rem_Appointment_tb stored = AppointmentDAL.GetAllRemidner(1).Single(a => a.AppID == call);
                Assert.Equal("Call supplier again", stored.Title);
                Assert.Equal(TimeSpan.FromMinutes(15), stored.Snoozedd);
                Assert.Equal(new DateTime(2024, 5, 1, 10, 30, 0), stored.EndDate);

                // Removal takes only the AppID.
                AppointmentBIL.RemoveAppointment(meet);
                Assert.Equal(call, Assert.Single(AppointmentDAL.GetAllRemidner(1)).AppID);
            }
        }

        [Fact]
        public void AnEmptyTitleIsRefused()
        {
            using (new TestDatabase())
            {
                People.AddTwoWithUsers();
                var blank = new Rem_Appointment_tb { AppID = Guid.NewGuid(), Title = "  ", StartDate = DateTime.Now, EndDate = DateTime.Now, PersonID = 1, StatusID = 1, DateRegister = DateTime.Now };
                // A whitespace-only title counts as empty, and the exception's ParamName carries
                // the message text.
                Assert.Equal("عنوان یادآور نباید خالی باشد.", Assert.Throws<ArgumentNullException>(() => AppointmentBIL.AddAppointment(blank)).ParamName);
                // Reusing the refused AppID succeeds, which shows the refused add stored nothing.
                AppointmentBIL.AddAppointment(new Rem_Appointment_tb { AppID = blank.AppID, Title = "Call", StartDate = DateTime.Now, EndDate = DateTime.Now, PersonID = 1, StatusID = 1, DateRegister = DateTime.Now });
                // Edit applies the same title rule, leaving the stored Call untouched.
                Assert.Throws<ArgumentNullException>(() => AppointmentBIL.EditAppointment(blank));
                Assert.Equal("Call", Assert.Single(AppointmentDAL.GetAllRemidner(1)).Title);
            }
        }
    }
}
