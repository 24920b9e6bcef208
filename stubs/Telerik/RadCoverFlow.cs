// Stand-in for Telerik's RadCoverFlow: the Silverlight stand-in's ItemsControl, one line per item.
namespace Telerik.Windows.Controls
{
    public class RadCoverFlow : System.Windows.Controls.ItemsControl
    {
    }
}
