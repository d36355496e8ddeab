/*
 * Tests the TCP connection classes over loopback, and how the editor reacts when the port it waits
 * on is taken. One test runs an LClient listening on a background thread while an LServer keeps
 * retrying its connect, then checks the codes both sides return and the code for a connect with no
 * listener. The other holds the LClient's port with its own TcpListener and then starts the
 * editor's server search.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class VerbindingTests
    {
        [Fact]
        public void ListeningAndConnectingSidesBothReport511AndAConnectionWithoutListenerIs313()
        {
            LClient luisteraar = new LClient();
            int luisterStatus = 0;
            // The listening call blocks until a peer connects, so it runs on its own thread and
            // its result is read only after Join.
            Thread t = new Thread(() => luisterStatus = luisteraar.ListenThenMakeMyConnection(IPAddress.Parse("127.0.0.1"), luisteraar.MyPort));
            t.Start();

            LServer verbinder = new LServer();
            int verbindStatus = 0;
            // Up to 50 tries, 100 ms apart, give the listener about five seconds to bind; the loop
            // stops at the first 511.
            for (int poging = 0; poging < 50 && verbindStatus != 511; poging++)
            {
                Thread.Sleep(100);
                verbindStatus = verbinder.openMyConnection(IPAddress.Parse("127.0.0.1"), verbinder.MyPort);
            }
            Assert.True(t.Join(5000));
            Assert.Equal(511, verbindStatus);
            Assert.Equal(511, luisterStatus);
            verbinder.closeMyConnection();
            luisteraar.closeMyConnection();

            // Both ends are closed first, so a new LServer on the same port should find nothing
            // listening.
            Assert.Equal(313, new LServer().openMyConnection(IPAddress.Parse("127.0.0.1"), verbinder.MyPort));
        }

        [Fact]
        public void WaitingForAConnectionWhileThePortIsTakenReportsAndGoesOn()
        {
            // Taking the LClient port first makes the editor's wait fail; exactly one window is
            // expected, and it is answered with OK.
            TcpListener bezet = new TcpListener(IPAddress.Parse("127.0.0.1"), new LClient().MyPort);
            bezet.Start();
            try
            {
                Hulp.NieuweMap();
                using (MainApplicationForm editor = Hulp.Editor())
                {
                    List<string> gezien = Hulp.Beantwoord(f => f.DialogResult = DialogResult.OK);
                    Hulp.Roep(editor, "serverZoeken");
                    Assert.Single(gezien);
                }
            }
            finally
            {
                // Stopping in finally frees the port even when an assertion fails, so later tests
                // can bind it.
                bezet.Stop();
            }
        }
    }
}
