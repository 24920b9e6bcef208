using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects.DataClasses;
using SL_RadCoverFlow.Web;

[assembly: EdmSchema]
[assembly: EdmRelationship("MyDataBaseModel", "FK_Products_Customers", "Customers", RelationshipMultiplicity.One, typeof(Customer), "Products", RelationshipMultiplicity.Many, typeof(Product), true)]
