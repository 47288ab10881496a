/*
 * Keeps the list of default citation missions and replaces it as a whole. Add numbers the incoming
 * items, marks every stored row for deletion and saves inserts and deletes in one call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;




namespace DAL.Classes.Mission
{
    public class CitationDefaultMissionDAL
    {
        public static List<CitationDefaultMission_tb> GetCitationDefaultMission()
        {

            using (var dbContext = new AutomationEntities())
            {
                List<CitationDefaultMission_tb> citationDefaultMissionList = new List<CitationDefaultMission_tb>();

                citationDefaultMissionList = dbContext.CitationDefaultMission_tb.ToList();

                return citationDefaultMissionList;
            
            }
        }

        /// <summary>
        /// Items are numbered in list order, so three items get Priority and
        /// CitationDefaultMissionID of 1, 2 and 3. An empty list only deletes the stored rows.
        /// </summary>
        public static void Add(List<CitationDefaultMission_tb> missionList)
        {
            using (var dbContext = new AutomationEntities())
            {

                int ItemPriority = 1;
                int IDitem = 1;
                foreach (var item in missionList)
                {
                    item.Priority = ItemPriority;
                    item.CitationDefaultMissionID = IDitem;
                    IDitem++;
                    ItemPriority++;
                }
                dbContext.CitationDefaultMission_tb.AddRange(missionList);
                
                // The existing rows come from a separate context, so Entry brings each one into
                // this context before it is marked Deleted.
                List<CitationDefaultMission_tb> listDefaultMission = GetCitationDefaultMission();
                foreach (var item in listDefaultMission)
                {
                    dbContext.Entry(item).State = System.Data.Entity.EntityState.Deleted;

                }

                dbContext.SaveChanges();
            }
        }

    }
}
