/*
 * Loads all customers and all products from the domain service into one shared context when
 * constructed, then shows the loaded customers in the cover control once the customer load
 * completes.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System.ServiceModel.DomainServices.Client;
using SL_RadCoverFlow.Web;
namespace SL_RadCoverFlow
{
    public partial class MainPage : UserControl
    {
        MyDataBaseDomainContext context = new MyDataBaseDomainContext();
        public MainPage()
        {
            InitializeComponent();

            // Both loads run asynchronously, and only the customer load's completion is handled.
            LoadOperation<Customer> result = context.Load(context.GetCustomersQuery());
            result.Completed += new System.EventHandler(result_Completed);
            context.Load(context.GetProductsQuery());
        } 
        void result_Completed(object sender, System.EventArgs e)
        {
            LoadOperation lo = sender as LoadOperation;
            if (lo.IsComplete)
            {
                this.cover.ItemsSource = lo.AllEntities;
            }
        } 
    }
}
