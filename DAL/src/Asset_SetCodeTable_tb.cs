/*
 * Pairs a table name with an integer table ID under its own ID.
 */
namespace DAL
{
    public class Asset_SetCodeTable_tb
    {
        public int ID { get; set; }
        public string TableName { get; set; }
        public int TableID { get; set; }
    }
}
