/*
 * Opens a TCP connection to a given address and port, sends ASCII text over it and closes it,
 * reporting results as numeric codes or booleans rather than exceptions. openMyConnection must
 * return 511 before sendMyData is called, because only that path sets the network stream that
 * sending writes to. closeMyConnection or the finalizer then closes the client.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace WindowsApplication1
{
    public class LServer
    {
        /// <summary>
        /// Set by the constructor and exposed through properties; openMyConnection connects to its
        /// own arguments, not to these fields.
        /// </summary>
        private int myPort;
        private System.Net.IPAddress myIPAddress;
        private TcpClient myClient;
        private byte[] myBuffer;
        private NetworkStream myStream;
        
        public LServer()
        {
            this.myPort=10000;
            IPHostEntry ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());
            // Takes whichever address comes first in the list the local host name resolves to.
            this.myIPAddress = ipHostInfo.AddressList[0];
            myBuffer = new Byte[256];
            
        }
        
        public int openMyConnection(IPAddress ipa, int port)
        {
            // Each call makes a new client and replaces the reference to any earlier one.
            myClient = new TcpClient(); 
            
            
            try
            {
                myClient.Connect(ipa, port);
                // 511 means connected with a stream ready; 211 is returned only if Connect
                // returned without throwing yet the client reports not connected.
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
            catch (SocketException socex) 
            { 
                // ErrorCode holds the Winsock code; any code other than the two checked here
                // yields 311.
                if (socex.ErrorCode == 10061)
                { 
                    return 313; // connection refused
                }
                
                if (socex.ErrorCode == 10060)
                { 
                    return 312; //timeout
                }
                
                else
                { 
                    return 311; // another errorcode 
                } 
                
            }

        }

        //throw IOException / exception / ArgumentnullException
        public bool sendMyData(string str)
        {
            try
            {
                // The encoded bytes replace the 256-byte buffer made in the constructor;
                // characters outside ASCII are encoded as '?', so "é" is sent as the single byte
                // 0x3F.
                myBuffer = System.Text.Encoding.ASCII.GetBytes(str);
                myStream.Write(myBuffer, 0, myBuffer.Length);
                return true;
            }
            catch (System.ArgumentNullException)
            {
                // A null str makes GetBytes throw, so null input returns false and sends nothing.
                return false;
            }
            catch(IOException)
            {
                return false;
            }
        }

        public bool closeMyConnection()
        {
            if (myClient != null && myClient.Connected)
            {
                myClient.Close();
            }
            // Returns true whether or not there was an open connection to close.
            return true;
        }

        /// <summary>
        /// Closes the client if the object is collected while still connected.
        /// </summary>
        ~LServer()
        {
            if (myClient != null && myClient.Connected)
            {
                myClient.Close();
            }
        }

        public int MyPort
        {
            get
            {
                return this.myPort;
            }
            set
            {
                this.myPort = value;
            }
        }

        public System.Net.IPAddress MyIPAddress
        {
            get { return this.myIPAddress; }
        }

    }
}
