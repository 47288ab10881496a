/*
 * Static helpers that open a short-lived SQL Server connection from a given connection string,
 * either to test it or to read the server clock.
 */
using System.Data;
using System;
using System.Data.SqlClient;

namespace DAL.Classes
{
    public static class ADO
    {
        public static bool IsConnectToDB(string connectionString)
        {
            // Any exception, from a malformed string to an unreachable server, becomes false.
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        public static DateTime GetDateTimeFromSrver(string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // GETDATE() reads the database server's clock, not this machine's.
                SqlCommand command = new SqlCommand("Select GetDate()", connection);
                command.CommandType = CommandType.Text;
                connection.Open();
                return Convert.ToDateTime(command.ExecuteScalar());

            }
        }
    }
}
