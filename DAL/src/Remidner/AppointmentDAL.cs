/*
 * Stores reminder appointments in Rem_Appointment_tb for one person at a time. Each call uses a
 * fresh AutomationEntities context and saves immediately.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL.Remidner
{
    public static class AppointmentDAL
    {
        #region GetAllRemidner
        public static List<Rem_Appointment_tb> GetAllRemidner(int personID)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Returns every appointment of the person, unordered. An unknown id gives an empty
                // list.
                return entities.Rem_Appointment_tb.Where(w => w.PersonID.Equals(personID)).ToList();
            }
        }
        #endregion GetAllRemidner

        #region AddAppointment
        public static void AddAppointment(Rem_Appointment_tb appointment)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                entities.Rem_Appointment_tb.Add(appointment);
                entities.SaveChanges();
            }
        }
        #endregion AddAppointment

        #region EditAppointment
        public static void EditAppointment(Rem_Appointment_tb appointment)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {
                // Every mapped column is overwritten from the passed object, so the object must be
                // complete.
                entities.Rem_Appointment_tb.Attach(appointment);
                entities.Entry(appointment).State = EntityState.Modified;
                entities.SaveChanges();
            }

        }
        #endregion EditAppointment

        #region RemoveAppointment
        public static void RemoveAppointment(Guid id)
        {
            using (AutomationEntities entities = new AutomationEntities())
            {

                // A stub with only the AppID key is marked Deleted, so the row is removed without
                // being loaded first. If no row has that id, SaveChanges throws a concurrency
                // exception.
                Rem_Appointment_tb appointment = new Rem_Appointment_tb { AppID = id };
                entities.Entry(appointment).State = EntityState.Deleted;
                entities.SaveChanges();
            }

        }
        #endregion RemoveAppointment


    }
}
