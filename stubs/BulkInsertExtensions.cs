// Stand-in for the bulk-insert package, which no registry here serves: it inserts the given rows
// through the context, all in one save.
using System.Collections.Generic;
using System.Data.Entity;

namespace EntityFramework.BulkInsert.Extensions
{
    public static class BulkInsertExtensions
    {
        public static void BulkInsert<T>(this DbContext context, IEnumerable<T> entities) where T : class
        {
            context.Set<T>().AddRange(entities);
            context.SaveChanges();
        }
    }
}
