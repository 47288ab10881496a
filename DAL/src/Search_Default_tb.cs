/*
 * Plain entity pairing a table name and a combo name with a selected int value.
 */
namespace DAL
{
    public class Search_Default_tb
    {
        public int ID { get; set; }
        public string TableName { get; set; }
        public string ComboName { get; set; }
        public int SelectedValue { get; set; }
    }
}
