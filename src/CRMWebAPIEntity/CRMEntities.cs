/*
 * Entity Framework Core context over the admin and user tables, backed by SQLite with lazy-loading
 * proxies; the connection string comes from CRM_CONNECTION, or else a CRM.db file in the working
 * directory.
 */
using Microsoft.EntityFrameworkCore;
using System;

namespace CRMWebAPIEntity
{
    public class CRMEntities : DbContext
    {
        public virtual DbSet<crmAdminLoginDetail> crmAdminLoginDetails { get; set; }
        public virtual DbSet<crmUserLoginDetail> crmUserLoginDetails { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseLazyLoadingProxies()
                .UseSqlite(Environment.GetEnvironmentVariable("CRM_CONNECTION") ?? "Data Source=CRM.db");
        }
    }
}
