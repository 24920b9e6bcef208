// Stand-in for the Silverlight runtime: the few elements the client's XAML and code use, each able to
// describe itself as lines of text, which the plug-in prints as the page's visual tree.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Windows
{
    public abstract class UIElement
    {
        internal virtual IEnumerable<string> Render()
        {
            yield return this.GetType().Name;
        }

        internal static IEnumerable<string> Indent(IEnumerable<string> lines)
        {
            return lines.Select(line => "  " + line);
        }
    }

    public abstract class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public string Name { get; set; }

        public object FindName(string name)
        {
            return this.Names.TryGetValue(name, out object found) ? found : null;
        }

        internal override IEnumerable<string> Render()
        {
            return base.Render().Select(line => this.Name == null ? line : line + " " + this.Name);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }

        internal override IEnumerable<string> Render()
        {
            return base.Render().Concat(Indent(this.Content?.Render() ?? Enumerable.Empty<string>()));
        }
    }

    public class Grid : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        internal override IEnumerable<string> Render()
        {
            return base.Render().Concat(Indent(this.Children.SelectMany(child => child.Render())));
        }
    }

    public class ItemsControl : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        internal override IEnumerable<string> Render()
        {
            return base.Render().Concat(Indent((this.ItemsSource ?? new object[0]).Cast<object>().Select(item => item.ToString())));
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public sealed class HtmlWindow
    {
        /// <summary>The page's console shows the script; this writes it to standard error.</summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            // This stub always returns null, where Silverlight's Eval returns the script's result.
            return null;
        }
    }
}
