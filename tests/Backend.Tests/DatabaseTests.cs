using System.Collections;
using System.Data.Entity;
using System.Linq;
using DAL;
using Xunit;

namespace Backend.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void EveryDbSetAndViewReadsOnAFreshDatabase()
        {
            using (new TestDatabase())
            using (var context = new AutomationEntities())
            {
                var sets = typeof(AutomationEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)).ToList();
                Assert.True(sets.Count > 100);
                foreach (var set in sets)
                    Assert.Empty(((IEnumerable)set.GetValue(context)).Cast<object>());
            }
        }
    }
}
