/*
 * Checks that a Person_tb has a first and last name, then hands it to PersonDAL to add or edit.
 * The Norrelin_tb list, the User_tb and the FileData_tb arguments go with it unchanged.
 */
using System;
using System.Collections.Generic;
using DAL;
using DAL.Classes.OEE;
using DAL.Classes.Person;

namespace BIL.Calsses
{
    public static class PersonBIL
    {
        /// <summary>
        /// Throws ArgumentNullException when either name is null or empty, with a Persian field
        /// label as paramName. A name made only of spaces passes.
        /// </summary>
        private static void CheckPerson(Person_tb person)
        {
            if (string.IsNullOrEmpty(person.FirstName))
                throw new ArgumentNullException("نام", " نام پرسنل را وارد کنید.");
            if (string.IsNullOrEmpty(person.LastName))
                throw new ArgumentNullException("نام خانوادگی", " نام خانوادگی پرسنل را وارد کنید.");
        }
        public static void AddPerson(Person_tb person, List<Norrelin_tb> semats, User_tb user, FileData_tb newDoc, FileData_tb newSign)
        {
            CheckPerson(person);
            PersonDAL.AddNewPerson(person, semats, user, newDoc, newSign);
        }
        public static void EditPerson(Person_tb person, List<Norrelin_tb> semats, User_tb user, FileData_tb newDoc, FileData_tb oldDoc, FileData_tb newSign, FileData_tb oldSign)
        {
            // The check runs first, so a person without a name never reaches PersonDAL.
            CheckPerson(person);
            PersonDAL.EditPerson(person, semats, user, newDoc, oldDoc, newSign, oldSign);
        }
    }
}
