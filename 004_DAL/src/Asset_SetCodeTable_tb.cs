namespace DAL
{
    /// <summary>
    /// Pairs a table name with an ID; nothing in this type ties TableName to a real table, so the
    /// two must be kept in step by callers.
    /// </summary>
    public class Asset_SetCodeTable_tb
    {
        public int ID { get; set; }
        public string TableName { get; set; }
        public int TableID { get; set; }
    }
}
