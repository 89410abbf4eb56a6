using System;
using System.Linq;
using System.Reflection;
using EMR.EFMODEL.DataModels;
using Microsoft.EntityFrameworkCore;

namespace EMR.Database
{
    /// <summary>
    /// The EMR database: every EMR_* table and V_EMR_* view of EMR.EFMODEL.DataModels, keyed by ID,
    /// with table, view and column names in lower case (how PostgreSQL folds the unquoted upper-case
    /// names of the raw SQL). Navigation properties are left out of the model.
    /// </summary>
    public class EmrContext : DbContext
    {
        public const string DefaultConnectionString = "Host=127.0.0.1;Port=5432;Database=emr;Username=emr;Password=emr";

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(Environment.GetEnvironmentVariable("EMR_DB") ?? DefaultConnectionString);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            Assembly model = typeof(EMR_DOCUMENT).Assembly;
            foreach (Type type in model.GetTypes().Where(t => t.IsClass && t.Namespace == typeof(EMR_DOCUMENT).Namespace
                && (t.Name.StartsWith("EMR_") || t.Name.StartsWith("V_EMR_"))))
            {
                var entity = modelBuilder.Entity(type);
                entity.HasKey("ID");
                if (type.Name.StartsWith("V_")) entity.ToView(type.Name.ToLowerInvariant());
                else entity.ToTable(type.Name.ToLowerInvariant());
            }
            foreach (Type type in modelBuilder.Model.GetEntityTypes().Select(e => e.ClrType).ToList())
            {
                var entity = modelBuilder.Entity(type);
                foreach (PropertyInfo property in type.GetProperties())
                {
                    Type valueType = property.PropertyType.IsGenericType ? property.PropertyType.GetGenericArguments()[0] : property.PropertyType;
                    if (valueType.Assembly == model) entity.Ignore(property.Name);
                    else entity.Property(property.Name).HasColumnName(property.Name.ToLowerInvariant());
                }
            }
        }
    }
}
