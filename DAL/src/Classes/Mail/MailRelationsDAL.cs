/*
 * Data access for mail relation rows, each of which ties a mail number to a parent mail number and
 * a Groups value. Each method opens and disposes its own context, and list results are built
 * before it closes. GetPursuantTurning collects related non-draft mails registered no later than
 * the given mail, across every group that mail belongs to. The other methods add or remove a
 * single row, or read one group or a mail's group.
 */
namespace DAL.Classes.Mail
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data;

    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class MailRelationsDAL
    {
        public static List<Aut_Mail_Relation_tb> GetPursuantTurning(Aut_Mail_tb mail)
        {

            using (var EF  = new AutomationEntities())
            {
                List<Aut_Mail_Relation_tb> relations = new List<Aut_Mail_Relation_tb>();
                // These are the distinct group IDs of the given mail. If there are none, the loop
                // is skipped and an empty list is returned.
                var groups = EF.Aut_Mail_Relation_tb.Where(s => s.MailNumber == mail.MailNumber).Select(s => s.Groups).Distinct().ToList<long>();
                
                foreach (var item in groups)
                {
                    // Dates are compared as strings, with times compared only when the dates are
                    // equal. A mail with the same date and time counts as not later and is kept,
                    // so the given mail itself is kept when it is not a draft.
                    var matches = EF.Aut_Mail_Relation_tb.Join(EF.Aut_Mail_tb, r => r.MailNumber, m => m.MailNumber, (r, m) => new { r, m }).
                        Where(w => w.r.Groups == item && !w.m.IsDraft && (string.Compare(w.m.DateRegister, mail.DateRegister) == -1
                           || (string.Compare(w.m.DateRegister, mail.DateRegister) == 0 && (string.Compare(w.m.TimeRegister, mail.TimeRegister) == -1
                           || string.Compare(w.m.TimeRegister, mail.TimeRegister) == 0))));
                    var groupRelations = matches.Select(s => s.r);
                    // Intersect keeps the mail, person and norrelin includes on the matched
                    // relations.
                    relations.AddRange(EF.Aut_Mail_Relation_tb.Include("Aut_Mail_tb.Person_tb.Norrelin_tb")
                        .Intersect(groupRelations).ToList<Aut_Mail_Relation_tb>());
                }

                return relations;
            }
        }

        public static void AddRelation(Aut_Mail_Relation_tb relation)
        {
            using (var EF = new AutomationEntities())
            {
                EF.Aut_Mail_Relation_tb.Add(relation);
                EF.SaveChanges();
            }
        }

        public static void RemoveRelation(Aut_Mail_Relation_tb relation)
        {
            using (var EF = new AutomationEntities())
            {
                // Single throws when no row, or more than one row, has this mail and parent number
                // pair.
                Aut_Mail_Relation_tb r = EF.Aut_Mail_Relation_tb.Single(s => s.MailNumber == relation.MailNumber
                    && s.ParentMailNum == relation.ParentMailNum);
                EF.Aut_Mail_Relation_tb.Remove(r);
                EF.SaveChanges();
            }
        }

        public static List<Aut_Mail_Relation_tb> GetRelations(long groups)
        {
            using (var EF = new AutomationEntities())
            {
                // Each relation's mail is loaded with it, so it can be read after the context is
                // disposed.
                return EF.Aut_Mail_Relation_tb.Include("Aut_Mail_tb").Where(w => w.Groups.Equals(groups)).ToList<Aut_Mail_Relation_tb>();
            }
        }

        public static long GetGroups(long mailNumber)
        {
            using (var EF = new AutomationEntities())
            {
                // Throws when the mail has no relation row; of a mail in several groups, the
                // first one found is returned.
                return EF.Aut_Mail_Relation_tb.First(s => s.MailNumber == mailNumber).Groups;
            }
        }
    }
}
