/*
 * Static data-access helpers for user accounts. Each method opens its own AutomationEntities
 * context and disposes it before returning, so the entities it hands back are no longer tracked.
 * Callers can look users up by credentials or by person id, insert, update or delete them, read
 * the highest user id, and probe whether the database can be reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.User
{
    public static class UserDAL
    {
        public static int GetMaxUserId()
        {
            using (var db = new AutomationEntities())
            {
                // Max over an empty table would throw, so an empty table yields 0 instead.
                return db.User_tb.Any() ? db.User_tb.Max(m => m.UserID) : 0;
            }
        }

        public static GetOneUser_Result GetUser(string userName, string password)
        {
            using (var db = new AutomationEntities())
            {
                //به خاطر استفاده از پارامتر مشکلی در استفاده از لینک وجود دارد به همين علت آن را جدا کرديم
                var query = db.GetOneUser(userName, password);

                // Returns null when no row matches and throws if the call yields more than one
                // row.
                return query.SingleOrDefault();
            }
        }

        public static User_tb GetUser(int personId)
        {
            using (var db = new AutomationEntities())
            {
                // Null when no user has this PersonID; throws if several users share it.
                return db.User_tb.SingleOrDefault(w => w.PersonID == personId);
            }
        }

        public static Person_tb GetCurrentUser(string userName, string password)
        {
            using (var db = new AutomationEntities())
            {
                User_tb user = db.User_tb.SingleOrDefault(a => a.UserName == userName && a.Password == password);
                if (user != null)
                {
                    // Include loads the related navigation data now, while the context is still
                    // open, because it is disposed before the caller reads the person. Single
                    // throws if the user's PersonID has no person row.
                    return db.Person_tb.Include("User_tb").Include("Norrelin_tb").Single(s => s.PersonID == user.PersonID);
                }

                return null;
            }
        }

        public static bool IsConnectToDB()
        {
            try
            {
                using (var db = new AutomationEntities())
                {
                    // Any exception, whether from building the context or from opening the
                    // connection, is reported as false.
                    db.Database.Connection.Open();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public static User_tb AddNewUser(User_tb newUser)
        {
            using (var db = new AutomationEntities())
            {
                // Add returns the same instance it was given, now tracked; after SaveChanges its
                // stored state is what the caller receives.
                var user = db.User_tb.Add(newUser);
                db.SaveChanges();

                return user;
            }
        }

        public static void EditUser(User_tb user)
        {
            using (var db = new AutomationEntities())
            {
                // Single throws if the id is missing. Only the six fields below are copied, so any
                // other column, such as PersonID, keeps its stored value.
                var storedUser = db.User_tb.Single(s => s.UserID.Equals(user.UserID));

                storedUser.DateRegister = user.DateRegister;
                storedUser.LastLoginDate = user.LastLoginDate;
                storedUser.LastLoginTime = user.LastLoginTime;
                storedUser.Password = user.Password;
                storedUser.TimeRegister = user.TimeRegister;
                storedUser.UserName = user.UserName;

                db.SaveChanges();
            }
        }

        public static void EditUser(int userID, string lastLoginDate, string lastLoginTime)
        {
            using (var db = new AutomationEntities())
            {
                // Only the last-login date and time strings are changed; the row must exist or
                // Single throws.
                var storedUser = db.User_tb.Single(s => s.UserID.Equals(userID));

                storedUser.LastLoginDate = lastLoginDate;
                storedUser.LastLoginTime = lastLoginTime;

                db.SaveChanges();
            }
        }

        public static void RemoveUser(User_tb user)
        {
            using (var db = new AutomationEntities())
            {
                // The user usually comes from another, already disposed context, so it is attached
                // here first; Remove only works on an entity this context tracks.
                db.User_tb.Attach(user);
                db.User_tb.Remove(user);

                db.SaveChanges();
            }
        }
    }
}
