namespace UafServer
{
    using System;
    using System.IO;
    using System.Text;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityThreading;

    /// <summary>
    /// Listens on the loopback port on a worker thread and serves one client at a time. Incoming
    /// messages are dispatched to the Unity main thread, and replies queued from any thread are
    /// sent back on the worker thread.
    /// </summary>
    public class AutomationServer
    {
        /// <summary>
        /// Each socket read takes at most this many bytes. The parser keeps partial frames across
        /// reads, so a message larger than this still arrives whole.
        /// </summary>
        private const int DATA_BUFFER_SIZE = 1024;

        /// <summary>
        /// Static, so handlers can query it without an instance. Each constructor resets it.
        /// </summary>
        private static bool mIsNguiPresent = false;
        public static bool IsNguiPresent
        {
            get
            {
                return mIsNguiPresent;
            }
        }

        private readonly int Port;
        private readonly float ClientTimeOut;
        private readonly AutomationServerMessageParser MessageParser;

        /// <summary>
        /// Filled by EnqueueMessage from any thread and drained by the server thread. Every access
        /// goes through OutgoingMessageQueueLock.
        /// </summary>
        private readonly Queue<string> OutgoingMessageQueue = new Queue<string>();
        private readonly object OutgoingMessageQueueLock = new object();

        private readonly Action<string> OnMessageReceived;
        /// <summary>
        /// Written by the server thread and read from other threads without a lock.
        /// </summary>
        private bool mIsAutomationClientConnected;

        public AutomationServer(int port, float clientTimeOut, AutomationServerMessageParser messageParser, Action<string> onMessageReceived)
        {
            Port = port;
            ClientTimeOut = clientTimeOut;
            MessageParser = messageParser;
            OnMessageReceived = onMessageReceived;
            DetectWhetherNguiIsPresent();
        }

        private void DetectWhetherNguiIsPresent ()
        {
            mIsNguiPresent = false;
        }

        public void RunAsync ()
        {
            UnityThreadHelper.CreateThread(RunServer);
        }

        public void EnqueueMessage (string message)
        {
            lock (OutgoingMessageQueueLock)
            {
                OutgoingMessageQueue.Enqueue(message);
            }
        }

        public bool IsAutomationClientConnected()
        {
            return mIsAutomationClientConnected;
        }

        /// <summary>
        /// Returns null if the thread is asked to stop before a client connects. The accept
        /// callback sets tcpClient, and this thread polls it every 10 ms.
        /// </summary>
        private TcpClient AwaitConnection (TcpListener tcpListener)
        {
            TcpClient tcpClient = null;
            tcpListener.BeginAcceptTcpClient((IAsyncResult ar) =>
            {
                TcpListener listener = (TcpListener)ar.AsyncState;
                try { tcpClient = listener.EndAcceptTcpClient(ar); }
                catch (ObjectDisposedException) { } // the listener was stopped before a client came
                catch (SocketException) { }         // (on Linux the pending accept ends cancelled instead)
            }, tcpListener);

            //Wait for 1 client to connect
            while (true)
            {
                if (ThreadBase.CurrentThread.ShouldStop)
                {
                    return null;
                }

                if (tcpClient != null)
                {
                    break;
                }

                Thread.Sleep(10);
            }

            return tcpClient;
        }

        //Returns false if the server thread should stop executing
        //True if it should keep accepting clients
        private bool HandleConnection (TcpClient tcpClient)
        {
            byte[] dataBuffer = new byte[DATA_BUFFER_SIZE];
            NetworkStream networkStream = tcpClient.GetStream();

            //Start the requisite termination timer
            DateTime startTime = DateTime.Now;

            try
            {
                mIsAutomationClientConnected = true;

                //Stay in this loop processing all incoming bytes until
                //we get a kill request or the client times out
                while (true)
                {
                    // Checked on every pass so a stop request ends the server within about one
                    // sleep interval.
                    if (ThreadBase.CurrentThread.ShouldStop)
                    {
                        return false;
                    }

                    if (networkStream.DataAvailable)
                    {
                        // Read may return fewer bytes than a full frame, or span several frames.
                        // The parser handles both cases.
                        int numBytesRead = networkStream.Read(dataBuffer, 0, dataBuffer.Length);
    
                        List<string> messages = MessageParser.ConsumeBytes(dataBuffer, numBytesRead);

                        foreach (string message in messages)
                        {
                            DispatchMessageToUnityThread(message);
                        }

                        // Only incoming data resets the idle timer. Replies sent to the client do
                        // not keep the connection alive.
                        startTime = DateTime.Now;
                    }
                    else if (tcpClient.Client.Poll(0, SelectMode.SelectRead) && tcpClient.Client.Available == 0)
                    {
                        // Readable with nothing to read: the client has closed the connection.
                        break;
                    }
                    // Runs on every pass, even when nothing was read, so replies from the main
                    // thread go out within about 10 ms.
                    SendOutgoingMessages(networkStream);

                    DateTime currentTime = DateTime.Now;
                    TimeSpan span = currentTime.Subtract(startTime);

                    // ClientTimeOut is in seconds. The controller passes 3600, so one idle hour
                    // drops the client and the server goes back to waiting.
                    if (span.TotalSeconds > ClientTimeOut)
                    {
                        break;
                    }

                    Thread.Sleep(10);
                }
            }
            catch (System.IO.IOException)
            {
                /* We don't log an exception here because it occurs every time
                 * the client disconnects. We just want to leave quietly
                 */
            }
            catch (SocketException)
            {
                /* We don't log an exception here because it occurs every time
                 * the client disconnects. We just want to leave quietly
                 */
            }
            finally
            {
                // Cleared before closing so the flag never reports a client that is already gone,
                // whatever way the loop exits.
                mIsAutomationClientConnected = false;
                tcpClient.Close();
            }

            // A timeout or disconnect returns true, so RunServer accepts the next client.
            return true;
        }

        //Serves one client at a time on the loopback port until the thread is asked to stop
        private void RunServer()
        {
            var tcpListener = new TcpListener(IPAddress.Loopback, Port);

            //Start up the tcp server
            tcpListener.Start();

            while (true)
            {
                TcpClient tcpClient = AwaitConnection(tcpListener);

                if (tcpClient == null)
                {
                    break;
                }

                if (!HandleConnection(tcpClient))
                {
                    break;
                }
            }

            tcpListener.Stop();
        }

        //Sends all queued messages
        private void SendOutgoingMessages (Stream stream)
        {
            // The lock is held during the network writes, so EnqueueMessage callers block while a
            // slow send is in progress.
            lock (OutgoingMessageQueueLock)
            {
                while (OutgoingMessageQueue.Count > 0)
                {
                    string message = OutgoingMessageQueue.Dequeue();

                    SendMessage(stream, message);
                }
            }
        }

        //Sends a message
        private void SendMessage (Stream outStream, string message)
        {
            // Frame layout: a 4-byte length in the machine's native byte order, then the UTF-8
            // bytes. "héllo" is 6 bytes, so the prefix holds 6 and not 5.
            byte[] messageData = Encoding.UTF8.GetBytes(message);
            int messageLength = messageData.Length;
            byte[] messageLengthData = System.BitConverter.GetBytes(messageLength);

            outStream.Write(messageLengthData, 0, messageLengthData.Length);
            outStream.Write(messageData, 0, messageData.Length);
        }

        private void DispatchMessageToUnityThread (string message)
        {
            // OnMessageReceived touches scene objects, which Unity allows only on the main thread.
            UnityThreadHelper.Dispatcher.Dispatch(() =>
            {
                OnMessageReceived(message);
            });
        }
    }
}
