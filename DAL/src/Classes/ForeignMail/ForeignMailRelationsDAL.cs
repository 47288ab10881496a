/*
 * Queries and changes relation rows that tie foreign letters into numbered groups, and each call
 * opens and disposes its own context. GetPursuantTurning first gathers a letter's groups. Then,
 * group by group, it keeps the relations of earlier or same-moment non-draft letters and loads
 * their letter, person and Norrelin_tb data. GetGroups and GetRelations let a caller go from a
 * mail number to the rows of its group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.ForeignMail
{
    public class ForeignMailRelationsDAL
    {
        /// <summary>
        /// Collects relation rows from every group the letter belongs to, keeping only non-draft
        /// letters registered no later (by date, then time) than this letter.
        /// </summary>
        public static List<Aut_ForeignMail_Relation_tb> GetPursuantTurning(Aut_ForeignMail_tb mail)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                List<Aut_ForeignMail_Relation_tb> relations = new List<Aut_ForeignMail_Relation_tb>();
                // A letter in several groups yields each group number once here.
                List<long> groups = db.Aut_ForeignMail_Relation_tb.Where(s => s.MailNumber == mail.MailNumber)
                    .Select(s => s.Groups).Distinct().ToList();

                foreach (var item in groups)
                {
                    var qRelation = from r in db.Aut_ForeignMail_Relation_tb
                                    join m in db.Aut_ForeignMail_tb
                                    on r.MailNumber equals m.MailNumber
                                    where r.Groups == item && !m.IsDraft &&
                                    (string.Compare(m.DateRegister, mail.DateRegister) == -1 || (string.Compare(m.DateRegister, mail.DateRegister) == 0 &&
                                    (string.Compare(m.TimeRegister, mail.TimeRegister) == -1 || string.Compare(m.TimeRegister, mail.TimeRegister) == 0)))
                                    select r;

                    // Rows in more than one of these groups are added once per group, because the
                    // list is not deduplicated.
                    relations.AddRange(db.Aut_ForeignMail_Relation_tb.Include("Aut_ForeignMail_tb.Person_tb.Norrelin_tb")
                                      .Intersect(qRelation).ToList());
                }

                return relations;
            }
        }

        public static void AddRelation(Aut_ForeignMail_Relation_tb relation)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                db.Aut_ForeignMail_Relation_tb.Add(relation);
                db.SaveChanges();
            }
        }

        public static void RemoveRelation(Aut_ForeignMail_Relation_tb relation)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // Single throws unless exactly one row has this pair of mail number and parent
                // mail number.
                Aut_ForeignMail_Relation_tb RelationTb = db.Aut_ForeignMail_Relation_tb.Single(s => s.MailNumber == relation.MailNumber && s.ParentMailNum == relation.ParentMailNum);
                db.Aut_ForeignMail_Relation_tb.Remove(RelationTb);
                db.SaveChanges();
            }
        }

        public static List<Aut_ForeignMail_Relation_tb> GetRelations(long groups)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // Filters to one group and loads each row's letter.
                return db.Aut_ForeignMail_Relation_tb.Include("Aut_ForeignMail_tb").Where(w => w.Groups.Equals(groups)).ToList();
            }
        }

        public static long GetGroups(long mailNumber)
        {
            using (AutomationEntities db = new AutomationEntities())
            {
                // Throws when the letter has no relation row; of a letter in several groups, the
                // first one found is returned.
                return db.Aut_ForeignMail_Relation_tb.First(s => s.MailNumber == mailNumber).Groups;
            }
        }
    }
}
