// Stand-in for the bulk-insert package, which no registry here serves. Like a bulk copy, it writes
// the rows straight to their table, outside the context's change tracker: each row takes the
// values of its own scalar and complex properties, navigation properties are not followed, the
// given objects stay untracked and get no new Id, and the context's pending changes are not saved.
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace EntityFramework.BulkInsert.Extensions
{
    public static class BulkInsertExtensions
    {
        public static void BulkInsert<T>(this DbContext context, IEnumerable<T> entities) where T : class
        {
            using (var writer = (DbContext)Activator.CreateInstance(context.GetType()))
            {
                writer.Configuration.ProxyCreationEnabled = false;
                foreach (var entity in entities)
                {
                    var row = writer.Set<T>().Add(writer.Set<T>().Create());
                    foreach (var name in writer.Entry(row).CurrentValues.PropertyNames)
                    {
                        var property = typeof(T).GetProperty(name);
                        property.SetValue(row, property.GetValue(entity));
                    }
                }
                writer.SaveChanges();
            }
        }
    }
}
