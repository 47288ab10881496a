/*
 * Lists, creates, edits and deletes recipient groups and the positions in each, with each call
 * using its own context. Membership is set from the position side by adding or removing the group
 * in each Norrelin_tb's GroupReceivers_tb collection, and the link rows are written when
 * SaveChanges runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Classes.Person
{
    /// <summary>
    /// Recipient groups belong to one owner and are linked many-to-many with positions through
    /// Norrelin_tb.GroupReceivers_tb.
    /// </summary>
    public static class ReceiversDAL
    {
        public static List<GroupReceivers_tb> GetAllGroups(int personID)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                return context.GroupReceivers_tb
                     .Where(w => w.OwnerID.Equals(personID)).ToList();
            }
        }
        public static List<Norrelin_tb> GetAllReceivers(int groupId)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                var group = context.GroupReceivers_tb
                               .Single(g => g.GroupID.Equals(groupId));
                // The group's positions are read while the context is still open; Single throws if
                // the group ID does not exist.
                return group.Norrelin_tb.ToList();
            }
        }
        public static GroupReceivers_tb AddGroup(GroupReceivers_tb newGroup, IEnumerable<Norrelin_vw> allNorrelin)
        {
            using (AutomationEntities context = new AutomationEntities())
            {
                // Add returns the instance it was given, so the returned group carries the GroupID
                // assigned during SaveChanges.
                var result = context.GroupReceivers_tb.Add(newGroup);
                //the receivers added to group receiver
                foreach (var norrelin in allNorrelin)
                {
                    var target = context.Norrelin_tb
                       .Single(s => s.NorrelinID.Equals(norrelin.NorrelinID));
                    // Each listed position must exist, because Single throws otherwise and nothing
                    // is saved.
                    target.GroupReceivers_tb.Add(newGroup);
                }
                context.SaveChanges();
                return result;
            }
        }

        //ویرایش عنوان گروه
        public static GroupReceivers_tb EditGroup(GroupReceivers_tb newGroup, IEnumerable<Norrelin_vw> allNorrelin)
        {

            using (AutomationEntities context = new AutomationEntities())
            {
                //edit group name
                var group = context.GroupReceivers_tb.Single(s => s.GroupID.Equals(newGroup.GroupID));
                group.GroupID = newGroup.GroupID;
                group.OwnerID = newGroup.OwnerID;
                group.Title = newGroup.Title;


                //حذف 
                foreach (var norrelin in group.Norrelin_tb.ToList())
                {
                    // Current members are copied with ToList so the collection is not changed
                    // while it is enumerated; every old link is dropped and the new list is added
                    // back, so a position in both lists stays a member.
                    var target = context.Norrelin_tb.Single(s => s.NorrelinID.Equals(norrelin.NorrelinID));
                    target.GroupReceivers_tb.Remove(group);
                }


                //ریخت جدید
                foreach (var norrelin in allNorrelin)
                {

                    var target = context.Norrelin_tb.Single(s => s.NorrelinID.Equals(norrelin.NorrelinID));
                    target.GroupReceivers_tb.Add(group);
                }

                // Title, removals and additions are all saved in this one call.
                context.SaveChanges();

                return group;
            }
        }

        //remove group
        public static void RemoveGroup(int groupID)
        {

            using (AutomationEntities context = new AutomationEntities())
            {

                // Single throws when no group has this ID, so nothing is removed.
                var target = context.GroupReceivers_tb.Single(s => s.GroupID.Equals(groupID));
                context.GroupReceivers_tb.Remove(target);
                context.SaveChanges();
            }
        }
    }
}
