// Stand-in for the Silverlight runtime: the application object, its events and LoadComponent, which builds
// the elements of an embedded XAML file into the component.
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public UIElement RootVisual { get; set; }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal void OnStartup()
        {
            this.Startup?.Invoke(this, new StartupEventArgs());
        }

        internal void OnExit()
        {
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        internal bool OnUnhandledException(Exception error)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(error);
            this.UnhandledException?.Invoke(this, args);
            return args.Handled;
        }

        /// <summary>Reads "/Assembly;component/Path.xaml" from that assembly's resources into the component.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == parts[0]) ?? Assembly.Load(parts[0]);
            using (var stream = assembly.GetManifestResourceStream(parts[1]) ?? throw new ArgumentException("No resource " + resourceLocator))
            {
                Build(component, XElement.Load(stream), component as FrameworkElement);
            }
        }

        private static void Build(object parent, XElement element, FrameworkElement scope)
        {
            foreach (XElement child in element.Elements().Where(e => !e.Name.LocalName.Contains(".")))
            {
                string ns = child.Name.NamespaceName;
                Type type = ns.StartsWith("clr-namespace:")
                    ? Type.GetType(ns.Substring("clr-namespace:".Length).Replace(";assembly=", "." + child.Name.LocalName + ", "), true)
                    : typeof(Grid).Assembly.GetType("System.Windows.Controls." + child.Name.LocalName, true);
                var created = (FrameworkElement)Activator.CreateInstance(type);
                // Attributes other than x:Name are ignored here, and property elements such as
                // Grid.RowDefinitions are skipped; Silverlight's XAML parser applies both.
                created.Name = (string)child.Attribute(Xaml + "Name");
                if (created.Name != null)
                {
                    scope.Names[created.Name] = created;
                }
                Build(created, child, scope);
                if (parent is Grid grid)
                {
                    grid.Children.Add(created);
                }
                else
                {
                    ((UserControl)parent).Content = created;
                }
            }
        }
    }

    public class SilverlightHost
    {
        public Uri Source { get; internal set; }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            this.ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }
}
