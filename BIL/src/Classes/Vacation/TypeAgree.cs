/*
 * Holds an agreement flag paired with its display title.
 */
#region


#endregion

namespace BIL.Classes.Vacation
{
    public class TypeAgree
    {
        #region Properties

        public bool ISAgreement { get; set; }
        public string Title { get; set; }

        #endregion
    }
}
