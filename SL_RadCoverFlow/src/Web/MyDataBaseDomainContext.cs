/*
 * Client context for the domain service. It declares the asynchronous service contract, builds an
 * entity container holding one Customer set and one Product set, and offers queries that fetch
 * every customer or every product. Loading a query sends it through the domain client, and the
 * returned entities are merged into the matching set, where Customer.Products and Product.Customer
 * find related items by key. Both sets are created with EntitySetOperations.None, so neither is
 * set up for add, edit or delete on the client.
 */
namespace SL_RadCoverFlow.Web
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;
    public sealed class MyDataBaseDomainContext : DomainContext
    {
        /// <summary>
        /// Each operation is a Begin/End pair in the asynchronous pattern. The two query operations
        /// are reachable by HTTP GET, while SubmitChanges sends change-set entries and receives
        /// entries back.
        /// </summary>
        [ServiceContract()]
        public interface IMyDataBaseDomainServiceContract
        {
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/MyDataBaseDomainService/GetCustomersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/MyDataBaseDomainService/GetCustomers", ReplyAction="http://tempuri.org/MyDataBaseDomainService/GetCustomersResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetCustomers(System.AsyncCallback callback, object asyncState);
            QueryResult<Customer> EndGetCustomers(System.IAsyncResult result);
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/MyDataBaseDomainService/GetProductsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/MyDataBaseDomainService/GetProducts", ReplyAction="http://tempuri.org/MyDataBaseDomainService/GetProductsResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetProducts(System.AsyncCallback callback, object asyncState);
            QueryResult<Product> EndGetProducts(System.IAsyncResult result);
            [FaultContract(typeof(DomainServiceFault), Action="http://tempuri.org/MyDataBaseDomainService/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/MyDataBaseDomainService/SubmitChanges", ReplyAction="http://tempuri.org/MyDataBaseDomainService/SubmitChangesResponse")]
            System.IAsyncResult BeginSubmitChanges(System.Collections.Generic.IEnumerable<ChangeSetEntry> changeSet, System.AsyncCallback callback, object asyncState);
            System.Collections.Generic.IEnumerable<ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
        
        internal sealed class MyDataBaseDomainContextEntityContainer : EntityContainer
        {
            public MyDataBaseDomainContextEntityContainer()
            {
                this.CreateEntitySet<Customer>(EntitySetOperations.None);
                this.CreateEntitySet<Product>(EntitySetOperations.None);
            }
        }
        
        /// <summary>
        /// The relative service URI is resolved against the location the application was loaded
        /// from.
        /// </summary>
        public MyDataBaseDomainContext() : 
                this(new WebDomainClient<IMyDataBaseDomainServiceContract>(new System.Uri("SL_RadCoverFlow-Web-MyDataBaseDomainService.svc", System.UriKind.Relative)))
        {
        }
        
        public MyDataBaseDomainContext(System.Uri serviceUri) : 
                this(new WebDomainClient<IMyDataBaseDomainServiceContract>(serviceUri))
        {
        }
        
        /// <summary>
        /// Both other constructors end here, and a different DomainClient can be supplied directly.
        /// </summary>
        public MyDataBaseDomainContext(DomainClient domainClient) : 
                base(domainClient)
        {
        }
        
        public EntitySet<Customer> Customers
        {
            get
            {
                // Customers loaded through GetCustomersQuery are merged into this set from the
                // container.
                return this.EntityContainer.GetEntitySet<Customer>();
            }
        }
        
        public EntitySet<Product> Products
        {
            get
            {
                return this.EntityContainer.GetEntitySet<Product>();
            }
        }
        
        public EntityQuery<Customer> GetCustomersQuery()
        {
            this.ValidateMethod("GetCustomersQuery", null);
            // The query takes no parameters, has no side effects and is composable, so callers can
            // add operators such as Where or OrderBy before loading it.
            return this.CreateQuery<Customer>("GetCustomers", null, false, true);
        }
        
        public EntityQuery<Product> GetProductsQuery()
        {
            this.ValidateMethod("GetProductsQuery", null);
            return this.CreateQuery<Product>("GetProducts", null, false, true);
        }
        
        /// <summary>
        /// Called by the base class to build the container, whose registered sets decide which
        /// entity types this context can hold.
        /// </summary>
        protected override EntityContainer CreateEntityContainer()
        {
            return new MyDataBaseDomainContextEntityContainer();
        }
    }
}
