namespace DAL.Classes.MyClass
{
    /// <summary>
    /// A flat row pairing a person with an asset they hold, for lists and reports, with no database
    /// mapping.
    /// </summary>
    public class Asset_PersonAsset_tb
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int AssetCode { get; set; }
        public string AssetTitle { get; set; }
        /// <summary>
        /// Plain ints, so a missing group or person reads zero rather than null.
        /// </summary>
        public int PersonID { get; set; }
        public int GroupID { get; set; }
        public int MainGroupID { get; set; }
        public int SecGroupID { get; set; }
        public string Norrelin { get; set; }
    }
}
