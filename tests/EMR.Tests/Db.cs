using EMR.Database;
using System;
using System.Threading;

namespace EMR.Tests
{
    /// <summary>
    /// Rows for a test: fresh ids and codes, inserted into the real database.
    /// </summary>
    static class Db
    {
        private static long next = DateTime.UtcNow.Ticks / 10;

        public static long NewId()
        {
            return Interlocked.Increment(ref next);
        }

        public static void Insert(params object[] rows)
        {
            using (EmrContext db = new EmrContext())
            {
                db.AddRange(rows);
                db.SaveChanges();
            }
        }
    }
}
