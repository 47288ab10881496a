/*
 * A property bag that holds a person's names and id beside an asset code, title and three group
 * ids, plus a Norrelin string.
 */
namespace DAL.Classes.MyClass
{
    /// <summary>
    /// Has no constructor, logic or navigation properties, so every int defaults to 0 and every
    /// string to null until set.
    /// </summary>
    public class Asset_PersonAsset_tb
    {
        #region Properties

        public string FirstName { get; set; }

        public string LastName { get; set; }
        
        public int AssetCode { get; set; }
        
        public string AssetTitle { get; set; }

        public int PersonID { get; set; }

        public int GroupID { get; set; }

        public int MainGroupID { get; set; }

        public int SecGroupID { get; set; }

        public string Norrelin { get; set; }

        #endregion

    }
}
