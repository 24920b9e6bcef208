/*
 * Client-side product entity keyed by ID, with a required name of at most 50 characters and a
 * CustomerID foreign key to its owning Customer. The Customer property is the dependent end of the
 * Customer_Product association. It resolves the customer lazily through an EntityRef filtered on
 * CustomerID, and its setter keeps CustomerID and the old and new customers' Products collections
 * consistent with the new reference. Scalar setters skip equal values, validate, then store and
 * notify.
 */
namespace SL_RadCoverFlow.Web
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/SL_RadCoverFlow.Web")]
    public sealed class Product : global::System.ServiceModel.DomainServices.Client.Entity
    {
        private EntityRef<Customer> _customer;
        private int _customerID;
        private int _id;
        private string _name;
        public Product()
        {
        }
        [Association("Customer_Product", "CustomerID", "Id", IsForeignKey=true)]
        [XmlIgnore()]
        public Customer Customer
        {
            get
            {
                // The reference is created on first read, and lookup picks the loaded Customer
                // whose Id matches CustomerID.
                if ((this._customer == null))
                {
                    this._customer = new EntityRef<Customer>(this, "Customer", this.FilterCustomer);
                }
                return this._customer.Entity;
            }
            set
            {
                // Reading through the getter also creates _customer, which the assignments below
                // rely on.
                Customer previousValue = this.Customer;
                if ((previousValue != value))
                {
                    this.ValidateProperty("Customer", value);
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old customer's Products.Remove,
                        // whose detach callback sets Customer back to null on this product.
                        this._customer.Entity = null;
                        previousValue.Products.Remove(this);
                    }
                    if ((value != null))
                    {
                        // Example: assigning a customer whose Id is 7 sets CustomerID to 7, which
                        // FilterCustomer and that customer's FilterProducts both match. Assigning
                        // null resets CustomerID to 0.
                        this.CustomerID = value.Id;
                    }
                    else
                    {
                        this.CustomerID = default(int);
                    }
                    this._customer.Entity = value;
                    if ((value != null))
                    {
                        // Add runs the customer's AttachProducts, which assigns this same customer
                        // back; since the reference already holds it, that nested setter call
                        // changes nothing.
                        value.Products.Add(this);
                    }
                    this.RaisePropertyChanged("Customer");
                }
            }
        }
        [DataMember()]
        [RoundtripOriginal()]
        public int CustomerID
        {
            get
            {
                return this._customerID;
            }
            set
            {
                if ((this._customerID != value))
                {
                    this.RaiseDataMemberChanging("CustomerID");
                    this.ValidateProperty("CustomerID", value);
                    this._customerID = value;
                    this.RaiseDataMemberChanged("CustomerID");
                }
            }
        }
        /// <summary>
        /// The key can only be set as an initial value, and its original value is sent back with
        /// changes.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this.ValidateProperty("ID", value);
                    this._id = value;
                    this.RaisePropertyChanged("ID");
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
        private bool FilterCustomer(Customer entity)
        {
            return (entity.Id == this.CustomerID);
        }
        /// <summary>
        /// Identity is the ID alone, so two instances with equal ID count as the same entity within
        /// a set.
        /// </summary>
        public override object GetIdentity()
        {
            return this._id;
        }
    }
}
