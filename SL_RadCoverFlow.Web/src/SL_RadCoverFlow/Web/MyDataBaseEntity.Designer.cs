namespace SL_RadCoverFlow.Web {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class MyDataBaseEntities : ObjectContext {
        #region Constructors
        
        public MyDataBaseEntities() : 
                base("name=MyDataBaseEntities", "MyDataBaseEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        public MyDataBaseEntities(string connectionString) : 
                base(connectionString, "MyDataBaseEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        public MyDataBaseEntities(EntityConnection connection) : 
                base(connection, "MyDataBaseEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        #endregion
        
        #region ObjectSet Properties
        
        public ObjectSet<Customer> Customers {
            get {
                if ((this._Customers == null)) {
                    this._Customers = base.CreateObjectSet<Customer>("Customers");
                }
                return this._Customers;
            }
        }
        private ObjectSet<Customer> _Customers;
        
        public ObjectSet<Product> Products {
            get {
                if ((this._Products == null)) {
                    this._Products = base.CreateObjectSet<Product>("Products");
                }
                return this._Products;
            }
        }
        private ObjectSet<Product> _Products;
        
        #endregion

        #region AddTo Methods
        
        public void AddToCustomers(Customer customer) {
            base.AddObject("Customers", customer);
        }
        
        public void AddToProducts(Product product) {
            base.AddObject("Products", product);
        }
        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="MyDataBaseModel", Name="Customer")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataTypeAttribute(typeof(Customer.CustomerMetadata))]
    [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseEntity.Designer.cs", Line = 134, Column = 4)]
    [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 15, Column = 1)]
    public class Customer : EntityObject {
        [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 15, Column = 1)]
        public Customer() {
        }

        #region Factory Method
        
        /// <summary>
        /// Create a new Customer object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Customer CreateCustomer(int id, string name) {
            Customer customer = new Customer();
            customer.Id = id;
            customer.Name = name;
            return customer;
        }
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return this._Id;
            }
            set {
                if ((this._Id != value)) {
                    this.ReportPropertyChanging("Id");
                    this._Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MyDataBaseModel", "FK_Products_Customers", "Products")]
        public EntityCollection<Product> Products {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Product>("MyDataBaseModel.FK_Products_Customers", "Products");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Product>("MyDataBaseModel.FK_Products_Customers", "Products", value);
                }
            }
        }
            
        [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 28, Column = 2)]
        internal sealed class CustomerMetadata {

            [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 36, Column = 3)]
            public int Id { get; set; }

            [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 38, Column = 3)]
            public string Name { get; set; }

            [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 40, Column = 3)]
            public EntityCollection<Product> Products { get; set; }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="MyDataBaseModel", Name="Product")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataTypeAttribute(typeof(Product.ProductMetadata))]
    [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseEntity.Designer.cs", Line = 240, Column = 4)]
    [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 46, Column = 1)]
    public class Product : EntityObject {
        [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 46, Column = 1)]
        public Product() {
        }

        #region Factory Method
        
        /// <summary>
        /// Create a new Product object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="customerID">Initial value of the CustomerID property.</param>
        public static Product CreateProduct(int id, string name, int customerID) {
            Product product = new Product();
            product.ID = id;
            product.Name = name;
            product.CustomerID = customerID;
            return product;
        }
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID {
            get {
                return this._ID;
            }
            set {
                if ((this._ID != value)) {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int CustomerID {
            get {
                return this._CustomerID;
            }
            set {
                this.ReportPropertyChanging("CustomerID");
                this._CustomerID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CustomerID");
            }
        }
        private int _CustomerID;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MyDataBaseModel", "FK_Products_Customers", "Customers")]
        public Customer Customer {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("MyDataBaseModel.FK_Products_Customers", "Customers").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("MyDataBaseModel.FK_Products_Customers", "Customers").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Customer> CustomerReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("MyDataBaseModel.FK_Products_Customers", "Customers");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Customer>("MyDataBaseModel.FK_Products_Customers", "Customers", value);
                }
            }
        }
            
        [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 59, Column = 2)]
        internal sealed class ProductMetadata {

            [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 67, Column = 3)]
            public Customer Customer { get; set; }

            [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 69, Column = 3)]
            public int CustomerID { get; set; }

            [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 71, Column = 3)]
            public int ID { get; set; }

            [Microsoft.VisualStudio.ServiceModel.DomainServices.Intellisense.SourceInfo(FileName = @"C:\Users\devuser\Documents\Visual Studio 2010\Projects\SL_RadCoverFlow\SL_RadCoverFlow.Web\MyDataBaseDomainService.metadata.cs", Line = 73, Column = 3)]
            public string Name { get; set; }
        }
        #endregion
    }
}
