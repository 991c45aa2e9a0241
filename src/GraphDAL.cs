/*
 * Builds a per-admin summary for charting. Every admin row becomes an AdmingraphModelDAL with its
 * role ID, organization name, block value and the number of linked user rows.
 */
using CRM_DAL.Models;
using CRMWebAPIEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CRM_DAL
{
    public class GraphDAL
    {
        protected GraphDAL() { }
        public static IEnumerable<AdmingraphModelDAL> GetAdmingraphList()
        {
            IEnumerable<AdmingraphModelDAL> list;
            using (var context = new CRMEntities())
            {
                // The first ToList loads all admin rows, so Select runs in memory. The final
                // ToList forces the mapping, including each crmUserLoginDetails count and the
                // crmBlock.Value read, before the context is disposed.
                list = context.crmAdminLoginDetails.ToList().Select(graph =>
                                                    {
                                                        return new AdmingraphModelDAL()
                                                        {
                                                            AdminRoleID = graph.crmAdminRoleID,
                                                            OrganizationName = graph.crmOrganizationName,
                                                            Block = graph.crmBlock.Value,
                                                            UserCount = graph.crmUserLoginDetails.Count(),
                                                        };
                                                    }).ToList();
            }
            return list;
        }
    }
}
