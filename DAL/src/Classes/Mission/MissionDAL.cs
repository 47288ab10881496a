/*
 * Adds, updates and removes Mission_tb rows with their MissionCitation_tb rows, and reads the
 * highest MissionID. Each method works in its own AutomationEntities context with one SaveChanges,
 * so a call is saved as a whole or not at all. Updates take detached entities, attach them and
 * mark them Modified, so they must carry every column's current value.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL.Classes.Mission
{
    public class MissionDAL
    {
        public static int GetMaxID()
        {
            using (var dbContext = new AutomationEntities())
            {
                // Checked with Any because Max on an empty table throws; no rows gives 0.
                return dbContext.Mission_tb.Any() ? dbContext.Mission_tb.Max(m => m.MissionID) : 0;
            }
        }

        public static void AddMission(Mission_tb missionEntity, List<MissionCitation_tb> citations)
        {
            using (var dbContext = new AutomationEntities())
            {
                dbContext.Mission_tb.Add(missionEntity);
                dbContext.MissionCitation_tb.AddRange(citations);
                dbContext.SaveChanges();
            }
        }

        public static void EditMission(Mission_tb missionEntity, List<MissionCitation_tb> citations)
        {
            using (var dbContext = new AutomationEntities())
            {
                dbContext.Mission_tb.Attach(missionEntity);
                dbContext.Entry(missionEntity).State = EntityState.Modified;
                foreach (var citation in citations)
                {
                    dbContext.MissionCitation_tb.Attach(citation);
                    dbContext.Entry(citation).State = EntityState.Modified;
                }
                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Only the citations are updated; no mission row is touched.
        /// </summary>
        public static void EditMission(List<MissionCitation_tb> citations)
        {
            using (var dbContext = new AutomationEntities())
            {
                foreach (var citation in citations)
                {
                    dbContext.MissionCitation_tb.Attach(citation);
                    dbContext.Entry(citation).State = EntityState.Modified;
                }
                dbContext.SaveChanges();
            }
        }

        public static void RemoveMission(Mission_tb missionEntity)
        {
            using (var dbContext = new AutomationEntities())
            {
                dbContext.Mission_tb.Attach(missionEntity);
                // Attach then Remove deletes by key without loading the row first.
                dbContext.Mission_tb.Remove(missionEntity);
                dbContext.SaveChanges();
            }
        }
    }
}
