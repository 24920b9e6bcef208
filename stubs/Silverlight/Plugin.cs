// Stand-in for the Silverlight plug-in: "Silverlight.exe <application.dll> <address it is loaded from>" starts the
// application, runs its dispatcher, prints the visual tree whenever it changes and closes when standard input ends.
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace System.Windows
{
    public sealed class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public sealed class Dispatcher
    {
        internal readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

        /// <summary>
        /// Returns nothing here, while Silverlight's Dispatcher.BeginInvoke returns a
        /// DispatcherOperation.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            this.Queue.Add(action);
        }
    }

    internal sealed class DispatcherSynchronizationContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback callback, object state)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() => callback(state));
        }
    }

    internal static class Plugin
    {
        private static int Main(string[] args)
        {
            Dispatcher dispatcher = Deployment.Current.Dispatcher;
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext());
            bool open = true;
            new Thread(() => { Console.In.ReadToEnd(); dispatcher.BeginInvoke(() => open = false); }) { IsBackground = true }.Start();
            Type appType = Assembly.LoadFrom(args[0]).GetTypes().First(type => type.IsSubclassOf(typeof(Application)));
            dispatcher.BeginInvoke(() =>
            {
                ((Application)Activator.CreateInstance(appType)).Host.Source = new Uri(args[1]);
                Application.Current.OnStartup();
            });
            string shown = null;
            while (open)
            {
                try
                {
                    dispatcher.Queue.Take()();
                }
                catch (Exception error)
                {
                    error = (error as TargetInvocationException)?.InnerException ?? error;
                    if (Application.Current?.OnUnhandledException(error) != true)
                    {
                        Console.Error.WriteLine(error);
                        // Here an unhandled error ends the process with code 1; Silverlight
                        // instead reports it to the hosting page's onError handler.
                        return 1;
                    }
                }
                string tree = Application.Current?.RootVisual == null ? null : string.Join(Environment.NewLine, Application.Current.RootVisual.Render());
                if (tree != shown)
                {
                    Console.WriteLine(tree + Environment.NewLine);
                    shown = tree;
                }
            }
            Application.Current?.OnExit();
            return 0;
        }
    }
}
