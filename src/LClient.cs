/*
 * Receives one TCP connection. It listens on a given address and port, blocks until a client
 * connects, then reads everything that client sends until it closes the connection, decoding the
 * bytes as ASCII. ListenThenMakeMyConnection must succeed before receiveData has a stream to read.
 * closeMyConnection closes the client and stops the listener. The listen outcome is reported as a
 * numeric code.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class LClient
    {
        private int myPort;
        private IPAddress myIPAdress;

        // buffer for reading data
        private byte[] myBuffer;

        private String myData;

        // server architecture
        public TcpListener myListener;
        public TcpClient myClient;
        private NetworkStream myStream;

        public LClient()
        {
            // default
            myPort = 10000;
            // These defaults are only exposed through the properties; ListenThenMakeMyConnection
            // listens on its own arguments instead.
            myIPAdress = IPAddress.Parse("127.0.0.1");
            myData = null;
            // Data is read in chunks of at most 256 bytes.
            myBuffer = new byte[256];
        }

        /// <summary>
        /// Returns 511 when a connected client was accepted, 211 when the accepted client is not
        /// connected, and 311 on SocketException. AcceptTcpClient blocks the calling thread until a
        /// client arrives.
        /// </summary>
        public int ListenThenMakeMyConnection(IPAddress ipa, int port)
        {

            try
            {
                myListener = new TcpListener(ipa, port);

                myListener.Start();

                myClient = myListener.AcceptTcpClient();

                if (myClient.Connected)
                {
                    myStream = myClient.GetStream();
                    return 511;
                }
                else
                {
                    return 211;
                }
            }
            catch (SocketException)
            {
                return 311;
            }
        }

        /// <summary>
        /// Reads until Read returns 0, which happens when the remote side closes. For example, 600
        /// bytes arrive as 256 + 256 + 88. Bytes outside ASCII decode as '?'. Returns null on
        /// IOException or ArgumentNullException.
        /// </summary>
        public String receiveData()
        {
            try
            {
                String completeMessage = "";
                int i;

                // Loop to receive all the data
                while ((i = myStream.Read(myBuffer, 0, myBuffer.Length)) != 0)
                {
                    myData = System.Text.Encoding.ASCII.GetString(myBuffer, 0, i);
                    completeMessage += myData;
                }
                
                return completeMessage;
                
            }
            catch (System.IO.IOException)
            {
                return null;
            }
            catch (ArgumentNullException)
            {
                return null;
            }
        }

        ~LClient()
        {
        }

        /// <summary>
        /// myListener must be set by ListenThenMakeMyConnection; myClient stays null when listening
        /// failed. Stopping the listener frees the port.
        /// </summary>
        public bool closeMyConnection()
        {
            if (myClient != null && myClient.Connected)
                myClient.Close();

            myListener.Stop();
            return true;
        }

        public int MyPort
        {
            get { return myPort; }
            set { myPort = value; }
        }

        public IPAddress MyIPAdress
        {
            get { return myIPAdress; }
        }
    }
}
