/*
 * Runs the service host as a child process and tests it end to end: its first output line must
 * give the expected address, a GetBooks call over a basic HTTP binding must return ten books and
 * take at least five seconds, the WSDL must name GetBooks, and the host must exit on an empty
 * input line. The finally block kills a host that is still running, so a failed assertion does not
 * leave it alive.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using Xunit;

namespace MyService.Tests
{
    public class BookServiceTests
    {
        /// <summary>
        /// Starts MyService.exe under mono as a user does, calls GetBooks over HTTP at the address it
        /// prints, reads its WSDL, then stops it with Enter.
        /// </summary>
        [Fact]
        public void HostServesGetBooksAndWsdl()
        {
            var exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "MyService.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var host = Process.Start(start))
            {
                try
                {
                    // If stdout closes before printing any line, ReadLine returns null and stderr
                    // is read instead, so the StartsWith failure shows the host's error output.
                    var line = host.StandardOutput.ReadLine() ?? host.StandardError.ReadToEnd();
                    Assert.StartsWith("BookService runs at ", line);
                    var address = line.Substring("BookService runs at ".Length);
                    Assert.Equal("http://localhost:8733/BookService", address);

                    var factory = new ChannelFactory<IBookService>(new BasicHttpBinding(), address);
                    var client = factory.CreateChannel();
                    var watch = Stopwatch.StartNew();
                    var books = client.GetBooks();
                    watch.Stop();
                    factory.Close();

                    // This is a lower bound, not an upper one: an answer under 5000 ms fails, and
                    // the message reports the measured time.
                    Assert.True(watch.ElapsedMilliseconds >= 5000, "GetBooks answered in " + watch.ElapsedMilliseconds + " ms");
                    Assert.Equal(Enumerable.Range(1, 10), books.Select(b => b.BookId));
                    Assert.Equal("Learning C#", books[0].BookName);
                    Assert.Equal("Samuel Beckett", books[9].Author);

                    var wsdl = new WebClient().DownloadString(address + "?wsdl");
                    Assert.Contains("GetBooks", wsdl);

                    // The empty line is the Enter the host waits for; WaitForExit returns false if
                    // the host is still running after 10 seconds.
                    host.StandardInput.WriteLine();
                    Assert.True(host.WaitForExit(10000), "the host did not stop on Enter");
                }
                finally
                {
                    if (!host.HasExited)
                    {
                        host.Kill();
                    }
                }
            }
        }
    }
}
