/*
 * Checks the client-side entities against the web service. Loaded customers and products link to
 * each other. A product's customer, its customer ID and each customer's product list change
 * together. A bad name is refused without changing the entity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using SL_RadCoverFlow.Web;
using Xunit;

namespace SL_RadCoverFlow.Tests
{
    public class EntityRulesTests
    {
        [Fact]
        public void LoadedEntitiesResolveTheAssociationAndRefuseEdits()
        {
            Database.Seed();
            var context = new MyDataBaseDomainContext(new Uri(Database.WebServer + "SL_RadCoverFlow-Web-MyDataBaseDomainService.svc"));
            var customers = context.Load(context.GetCustomersQuery());
            var products = context.Load(context.GetProductsQuery());
            // Loads run asynchronously, so wait up to 30 seconds for both before reading the
            // entity sets.
            Assert.True(SpinWait.SpinUntil(() => customers.IsComplete && products.IsComplete, 30000));
            Assert.Null(customers.Error);

            Customer ann = context.Customers.Single(c => c.Id == 1);
            // This checks for the same instance, not just equal values: the product's Customer
            // resolves to the loaded Ann.
            Assert.Same(ann, context.Products.Single(p => p.ID == 10).Customer);
            Assert.Equal(new[] { "Ink", "Pen" }, ann.Products.Select(p => p.Name).OrderBy(name => name));

            // Loaded entities refuse edits, and each setter throws its own exception type. The two
            // asserts after this show that the values stay unchanged.
            Assert.Throws<InvalidOperationException>(() => ann.Id = 99);
            Assert.Throws<NotSupportedException>(() => ann.Name = "Anne");
            Assert.Equal(1, ann.Id);
            Assert.Equal("Ann", ann.Name);
        }

        [Fact]
        public void ProductCustomerAndCustomerProductsStayInStep()
        {
            var first = new Customer { Id = 1 };
            var second = new Customer { Id = 2 };
            var product = new Product { ID = 7 };

            product.Customer = first;
            Assert.Equal(1, product.CustomerID);
            Assert.Equal(new[] { product }, first.Products);

            product.Customer = second;
            Assert.Equal(2, product.CustomerID);
            Assert.Empty(first.Products);
            Assert.Equal(new[] { product }, second.Products);

            // Clearing the customer sets CustomerID to 0 and removes the product from the old
            // customer's list.
            product.Customer = null;
            Assert.Equal(0, product.CustomerID);
            Assert.Empty(second.Products);
        }

        [Fact]
        public void BadNameIsRefusedBeforeTheFieldChanges()
        {
            var customer = new Customer { Name = "Ann" };
            Assert.Throws<ValidationException>(() => customer.Name = "");
            Assert.Throws<ValidationException>(() => customer.Name = new string('x', 51));
            Assert.Equal("Ann", customer.Name);
        }
    }
}
