/*
 * Uses whatever database the AutomationEntities connection string names. The seed runs only while
 * that database holds no person, so later runs print the rows already stored.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using ATCommand;
using BIL.Calsses;
using DAL;
using DAL.Classes;
using DAL.Classes.Person;
using DAL.Classes.User;

// Adds two persons with users (once), logs one in, lists the persons, reads the server clock and
// sends one SMS on the modem stand-in.
if (PersonDAL.GetAllPersons().Count == 0)
{
    // Each tuple gives the shared PersonID, the first and last names and the user name for one
    // person.
    foreach (var (id, first, last, user) in new[] { (1, "Ali", "Rezaei", "ali"), (2, "Sara", "Ahmadi", "sara") })
    {
        PersonBIL.AddPerson(new Person_tb { PersonID = id, FirstName = first, LastName = last, DateRegister = "1403/02/10", TimeRegister = "09:00" },
            new List<Norrelin_tb>(),
            new User_tb { PersonID = id, UserName = user, Password = "1234", DateRegister = "1403/02/10", TimeRegister = "09:00" }, null, null);
    }
}

// A null result is printed as nobody, and the next line counts a null result as refused.
GetOneUser_Result login = UserDAL.GetUser("sara", "1234");
Console.WriteLine("Logged in: " + (login == null ? "nobody" : login.FullName + " (user " + login.UserID + ")"));
Console.WriteLine("Wrong password: " + (UserDAL.GetUser("sara", "0000") == null ? "refused" : "accepted"));
foreach (Person_tb person in PersonDAL.GetAllPersons())
    Console.WriteLine("Person " + person.PersonID + ": " + person.FullName);

// Indexing by a name the config lacks gives null, so this line throws NullReferenceException when
// that entry is missing.
string connectionString = ConfigurationManager.ConnectionStrings["AutomationEntities"].ConnectionString;
Console.WriteLine("Server time: " + ADO.GetDateTimeFromSrver(connectionString));
Console.WriteLine("Connected: " + ADO.IsConnectToDB(connectionString));

var modem = new CommandMessage("COM1");
modem.OpenPort();
Console.WriteLine("SMS parts sent: " + modem.SendMessageText("سلام، جلسه فردا ساعت ۱۰ است.", true, "09121234567"));
modem.CLosePort();
