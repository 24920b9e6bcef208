using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace SL_RadCoverFlow.Tests
{
    /// <summary>The client as a user runs it: the plug-in stand-in starts App from SL_RadCoverFlow.dll.</summary>
    public class ClientTests
    {
        [Fact]
        public void StartedAppShowsEachCustomerInTheCoverFlowAndClosesCleanly()
        {
            Database.Seed();
            int customers = Database.Rows("Customers").Count;
            var run = RunPlugin(Database.WebServer, (output, errors) => output.Contains("Customer"));
            // The plug-in prints every changed tree followed by a blank line, so the text after
            // the last blank line is the final tree, here the one printed once the customers have
            // arrived.
            string tree = run.Output.Trim().Split(new[] { Environment.NewLine + Environment.NewLine }, StringSplitOptions.None).Last();
            Assert.StartsWith(string.Join(Environment.NewLine, "MainPage", "  Grid LayoutRoot", "    RadCoverFlow cover"), tree);
            // Each cover-flow item renders as its ToString text on its own indented line.
            // Splitting on \n and trimming makes Windows line ends and indentation irrelevant, and
            // the count of matching lines must equal the number of seeded Customers rows.
            Assert.Equal(customers, tree.Split('\n').Count(line => line.Trim() == typeof(SL_RadCoverFlow.Web.Customer).FullName));
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void FailedLoadIsReportedToThePage()
        {
            // Port 0 lets the system pick a free port, and stopping the listener right away leaves
            // nothing at that address, so the client's request is refused.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();

            var refused = RunPlugin(address, (output, errors) => errors.Contains("throw"));
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application ", refused.Errors);
            // Exit code 0 means the app's UnhandledException handler marked the error handled;
            // otherwise the plug-in would have returned 1.
            Assert.Equal(0, refused.ExitCode);

            var listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            // Answers every request with 500 and a body holding double quotes and a CRLF, which
            // the client receives as the message of an InvalidOperationException.
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerResponse response = listener.GetContext().Response;
                    response.StatusCode = 500;
                    byte[] message = Encoding.UTF8.GetBytes("No \"GetCustomers\" here\r\ntoday");
                    response.OutputStream.Write(message, 0, message.Length);
                    response.Close();
                }
            });
            var failed = RunPlugin(address, (output, errors) => errors.Contains("throw"));
            listener.Stop();
            // The report must show the double quotes as single ones and the line break written as
            // \n.
            Assert.Contains(@"Application No 'GetCustomers' here\ntoday", failed.Errors);
        }

        [Fact]
        public void WebContextCurrentIsTheCreatedContext()
        {
            var context = new WebContext();
            Assert.Same(context, WebContext.Current);
        }

        private static (string Output, string Errors, int ExitCode) RunPlugin(string address, Func<string, string, bool> shown)
        {
            // Silverlight.exe and SL_RadCoverFlow.dll are looked up in the test's base directory,
            // which is set as the working directory.
            var start = new ProcessStartInfo("mono", "Silverlight.exe SL_RadCoverFlow.dll " + address)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            var output = new StringBuilder();
            var errors = new StringBuilder();
            using (Process process = Process.Start(start))
            {
                process.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
                // Both handlers take the lock on output, so one lock guards both builders while
                // the waiting loop reads them.
                process.ErrorDataReceived += (sender, e) => { lock (output) errors.AppendLine(e.Data); };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // Gives up after 30 seconds without failing, which leaves the asserts to report
                // whatever was captured.
                SpinWait.SpinUntil(() => { lock (output) return shown(output.ToString(), errors.ToString()); }, 30000);
                // Closing standard input ends the plug-in's ReadToEnd, which queues the step that
                // stops its dispatcher loop.
                process.StandardInput.Close();
                // The untimed WaitForExit also waits until the redirected output and error have
                // been read to their end, so the builders are complete before they are returned.
                process.WaitForExit();
                return (output.ToString(), errors.ToString(), process.ExitCode);
            }
        }
    }
}
