/*
 * Client-side customer entity with an integer key and a required name of at most 50 characters,
 * linked to its products through the Customer_Product association, which maps Id to
 * Product.CustomerID. Property setters skip equal values, validate against the attribute rules,
 * then store the value and raise change notifications. The Products collection is created on first
 * read, and its filter, attach and detach callbacks keep each product's Customer reference in step
 * with membership.
 */
namespace SL_RadCoverFlow.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/SL_RadCoverFlow.Web")]
    public sealed class Customer : global::System.ServiceModel.DomainServices.Client.Entity
    {
        private int _id;
        private string _name;
        private EntityCollection<Product> _products;
        public Customer()
        {
        }
        /// <summary>
        /// The key can only be set as an initial value, and its original value is sent back with
        /// changes.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this.ValidateProperty("Id", value);
                    this._id = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        [DataMember()]
        [Required()]
        [StringLength(50)]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if ((this._name != value))
                {
                    this.RaiseDataMemberChanging("Name");
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaiseDataMemberChanged("Name");
                }
            }
        }
        [Association("Customer_Product", "Id", "CustomerID")]
        [XmlIgnore()]
        public EntityCollection<Product> Products
        {
            get
            {
                if ((this._products == null))
                {
                    // The collection shows loaded products whose CustomerID equals this Id; Add
                    // calls AttachProducts and Remove calls DetachProducts.
                    this._products = new EntityCollection<Product>(this, "Products", this.FilterProducts, this.AttachProducts, this.DetachProducts);
                }
                return this._products;
            }
        }
        private void AttachProducts(Product entity)
        {
            // Assigning the product's Customer also sets its CustomerID to this Id, so the product
            // then passes FilterProducts.
            entity.Customer = this;
        }
        private void DetachProducts(Product entity)
        {
            entity.Customer = null;
        }
        private bool FilterProducts(Product entity)
        {
            return (entity.CustomerID == this.Id);
        }
        /// <summary>
        /// Identity is the Id alone, so two instances with the same Id count as the same entity
        /// within a set.
        /// </summary>
        public override object GetIdentity()
        {
            return this._id;
        }
    }
}
