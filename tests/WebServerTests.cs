/*
 * Checks the web server end to end against the seeded database. Its query operations answer the
 * same rows the database holds, and an operation it lacks answers HTTP 500. The server's own
 * entity model loads associations on access and tracks newly added entities. The web alias keeps
 * the server assembly's Customer and Product apart from the client types of the same names.
 */
extern alias web;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using web::SL_RadCoverFlow.Web;
using Xunit;

namespace SL_RadCoverFlow.Tests
{
    public class WebServerTests
    {
        private const string Service = Database.WebServer + "SL_RadCoverFlow-Web-MyDataBaseDomainService.svc/";

        public WebServerTests()
        {
            // xUnit builds a new instance for each test, so every test starts from the seeded
            // rows.
            Database.Seed();
        }

        [Fact]
        public void QueriesAnswerTheRowsInTheDatabase()
        {
            XElement customers = XElement.Parse(new WebClient().DownloadString(Service + "GetCustomers"));
            // Each XML customer is flattened to "Id Name" so it can be compared with the output of
            // Database.Rows.
            Assert.Equal(Database.Rows("Customers"), customers.Elements("Customer").Select(c => $"{c.Element("Id").Value} {c.Element("Name").Value}"));
            XElement products = XElement.Parse(new WebClient().DownloadString(Service + "GetProducts"));
            Assert.Equal(Database.Rows("Products"), products.Elements("Product").Select(p => $"{p.Element("ID").Value} {p.Element("Name").Value} {p.Element("CustomerID").Value}"));
        }

        [Fact]
        public void QueryTheServiceLacksAnswersAnError()
        {
            var error = Assert.Throws<WebException>(() => new WebClient().DownloadString(Service + "GetOrders"));
            // WebClient throws on the error status, and the response it carries holds the status
            // code.
            Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)error.Response).StatusCode);
        }

        [Fact]
        public void ModelLoadsNavigationPropertiesLazilyAndTracksAddedEntities()
        {
            using (var entities = new MyDataBaseEntities())
            {
                Customer ann = entities.Customers.ToList().Single(c => c.Id == 1);
                Assert.Equal(new[] { "Ink", "Pen" }, ann.Products.Select(p => p.Name).OrderBy(name => name));
                Assert.Equal("Bob", entities.Products.ToList().Single(p => p.ID == 12).Customer.Name);

                Customer cid = Customer.CreateCustomer(3, "Cid");
                entities.AddToCustomers(cid);
                Product mug = Product.CreateProduct(13, "Mug", 3);
                entities.AddToProducts(mug);
                // Ordering by "is Product" puts the customer before the product, since false sorts
                // before true.
                Assert.Equal(new object[] { cid, mug }, entities.ObjectStateManager.GetObjectStateEntries(System.Data.Entity.EntityState.Added).Select(e => e.Entity).OrderBy(e => e is Product));
            }
        }
    }
}
