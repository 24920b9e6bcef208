/*
 * Exposes the Customers and Products sets of the entity context as two query operations; the base
 * class creates and owns ObjectContext, and each method only hands back its set.
 */
namespace SL_RadCoverFlow.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.ServiceModel.DomainServices.EntityFramework;
    using System.ServiceModel.DomainServices.Hosting;
    using System.ServiceModel.DomainServices.Server;


    // Implements application logic using the MyDataBaseEntities context.

    [EnableClientAccess]
    [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.cs", Line = 19, Column = 1)]
    public class MyDataBaseDomainService : LinqToEntitiesDomainService<MyDataBaseEntities> {
        [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.cs", Line = 19, Column = 1)]
        public MyDataBaseDomainService() {
        }

        /// <summary>
        /// Returns the set itself with no filter or ordering, so the query composed on it decides
        /// which rows are fetched once it is enumerated.
        /// </summary>
        public IQueryable<Customer> GetCustomers() {
            return this.ObjectContext.Customers;
        }

        /// <summary>
        /// Works the same way as GetCustomers, over Products.
        /// </summary>
        public IQueryable<Product> GetProducts() {
            return this.ObjectContext.Products;
        }
    }
}
