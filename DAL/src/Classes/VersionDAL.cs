/*
 * Reads the newest version number from the version table inside one short-lived context.
 */
using System.Linq;

namespace DAL.Classes
{
    public static class VersionDAL
    {
        public static int GetMaxVersion()
        {
            using (var entities = new AutomationEntities())
            {
                // Max fails on an empty table, so the Any check returns -1 instead.
                return entities.Version_tb.Any() ? entities.Version_tb.Max(m => m.Version) : -1;
            }
        }
    }
}
