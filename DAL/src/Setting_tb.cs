/*
 * Entity row that stores one named setting as a title and a string value.
 */
namespace DAL
{
    public class Setting_tb
    {
        public int SettingID { get; set; }
        public string Title { get; set; }
        public string Value { get; set; }
    }
}
