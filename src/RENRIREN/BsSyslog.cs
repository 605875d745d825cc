/*
 * Listens on UDP port 514 for syslog datagrams and ends the session when the connected base
 * station reports that another client has taken its connection. The constructor binds the socket
 * and starts a BackgroundWorker whose DoWork loop blocks on Receive. mWorker_DoWork leaves either
 * a message in mCancelMess or an error in mException. RunWorkerCompleted reads these afterwards to
 * log the result and call frmMain.Disconnect. Cancel stops the loop from outside by closing the
 * socket, which the worker and the caller's thread share.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using RENRIREN.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
    public class BsSyslog
    {
        // Syslog thread

        [AccessedThroughProperty("mWorker")] private BackgroundWorker _mWorker;

        /// <summary>
        /// Starts as the NIC address with port 0. Each Receive overwrites it with the sender of the
        /// datagram, and that address is then compared with mipAddrBs.
        /// </summary>
        private IPEndPoint _Client;
        private UdpClient _UDPClient;

        private IPAddress mIpAddrNIC;
        private IPAddress mipAddrBs;

        // Thread result fields
        private Exception mException = null;
        /// <summary>
        /// Empty means there is no lost-connection message. RunWorkerCompleted reports and
        /// disconnects only when this is non-empty and mException is null.
        /// </summary>
        private string mCancelMess = "";

        // Constructor
        public BsSyslog(IPAddress ipAddrNIC, IPAddress ipAddrBs)
        {
            try
            {
                mIpAddrNIC = ipAddrNIC;
                mipAddrBs = ipAddrBs;
                _Client = new IPEndPoint(mIpAddrNIC, 0);
                _UDPClient = new UdpClient(514);

                // Start syslog listener thread
                mWorker = new BackgroundWorker();
                mWorker.WorkerReportsProgress = true;
                mWorker.WorkerSupportsCancellation = true;
                // The assignment above goes through the mWorker property, which attaches DoWork
                // and RunWorkerCompleted, so it has to come before this start.
                mWorker.RunWorkerAsync();

                Common.AppendStatusDelimiter();
                Common.AppendStatus("Syslog listener thread started...", false);
            }
            catch (Exception ex)
            {
                var se = ex as SocketException;
                // If another process holds the port, this logs the fact and returns without a
                // worker, leaving mWorker null so Cancel does nothing. If the UdpClient
                // constructor itself threw, _UDPClient is still null and is not closed.
                if (se != null && ((se.ErrorCode == (int)SocketError.AccessDenied) | (se.ErrorCode == (int)SocketError.AddressAlreadyInUse)))
                {
                    Common.AppendStatusDelimiter();
                    Common.AppendStatus("Another syslog listener is already running, syslog thread not started...", false);
                    if (!(_UDPClient == null))
                        _UDPClient.Close();
                    return;
                }
                if (!(_UDPClient == null))
                    _UDPClient.Close();
                throw ex;
            }
        }

        // Syslog listener thread
        private BackgroundWorker mWorker
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _mWorker;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mWorker != null)
                {
                    _mWorker.DoWork -= mWorker_DoWork;
                    _mWorker.RunWorkerCompleted -= RunWorkerCompleted;
                }
                _mWorker = value;
                if (_mWorker != null)
                {
                    _mWorker.DoWork += mWorker_DoWork;
                    _mWorker.RunWorkerCompleted += RunWorkerCompleted;
                }
            }
        }

        private void mWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int Counter = 0;
            try
            {
                while (true)
                {
                    var receive_byte_array = _UDPClient.Receive(ref _Client);
                    string debugstr = Encoding.ASCII.GetString(receive_byte_array);
                    Counter = checked(Counter + 1);
                    // Only datagrams from the base station's address are matched, and only from
                    // the sixth datagram received. The counter includes every sender, so the first
                    // five datagrams are read and ignored.
                    if ((Operators.CompareString(_Client.Address.ToString(), mipAddrBs.ToString(), false) == 0) && Counter > 5)
                    {
                        // Two texts end the session. For "got new connection", the address is the
                        // text after the last space: InStrRev gives the 1-based position of that
                        // space, and used as a 0-based Substring index it starts just past it.
                        if (debugstr.Contains("Changed IP"))
                        {
                            // Set HOSTNAME message
                            string[] msgParts = debugstr.Split(' ');
                            // This needs exactly six space-separated words, and words 2 to 5 are
                            // read as hex bytes, e.g. "C0 A8 01 0A" gives 192.168.1.10. Any other
                            // word count gives the message without an address.
                            if (msgParts.Length == 6)
                            {
                                string NewIPaddr = Conversions.ToString(Conversions.ToInteger("&H" + msgParts[2])) + "." + Conversions.ToString(Conversions.ToInteger("&H" + msgParts[3])) + "." + Conversions.ToString(Conversions.ToInteger("&H" + msgParts[4])) + "." + Conversions.ToString(Conversions.ToInteger("&H" + msgParts[5]));

                                // Cancel BS thread
                                mCancelMess = "Lost connection with base station. Base station got new connection from IP address " + NewIPaddr + ".";
                            }
                            else
                            {
                                mCancelMess = "Lost connection with base station.";
                            }

                            // Get out of worker thread
                            mWorker.CancelAsync();
                            break;
                        }
                        else if (debugstr.Contains("got new connection"))
                        {
                            // Get IP address
                            string NewIPaddr = debugstr.Substring(Strings.InStrRev(debugstr, " ", -1, CompareMethod.Binary));

                            // Cancel BS thread
                            mCancelMess = "Lost connection with base station. Base station got new connection from IP address " + NewIPaddr + ".";

                            // Get out of worker thread
                            mWorker.CancelAsync();
                            break;
                        }
                    }
                    // This is checked only after a datagram arrives, so a cancel request alone
                    // does not wake a blocked Receive; closing the socket does.
                    if (mWorker.CancellationPending)
                    {
                        break;
                    }
                }
                // Leaving on a syslog message frees UDP 514 for the next connect.
                _UDPClient.Close();
            }
            catch (Exception ex)
            {
                try
                {
                    // The cast throws for any exception that is not a SocketException, and the
                    // empty catch then falls through so the exception is recorded. An Interrupted
                    // socket error is taken as a requested stop and records nothing.
                    var sEx = (SocketException)ex;
                    if (sEx.ErrorCode == (int)SocketError.Interrupted)
                    {
                        _UDPClient.Close();
                        return;
                    }
                }
                catch (Exception)
                {
                }
                _UDPClient.Close();
                mException = ex;
                mWorker.CancelAsync();
            }
        }

        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If we have an exception, report it
            if (mException != null)
            {
                Common.AppendStatus("BS syslog thread stopped with exception: " + mException.Message, true);
            }
            else if (Operators.CompareString(mCancelMess, "", false) != 0)
            {
                // Only the lost-connection path disconnects. A stop through Cancel or an
                // interrupted socket leaves both fields empty and reports nothing.
                Common.AppendStatus(mCancelMess, true);

                // Cancel test and disconnect baseststion
                MyProject.Forms.frmMain.Disconnect(mCancelMess);
            }
        }

        public void Cancel()
        {
            if (mWorker != null)
            {
                // This is skipped when a cancel is already pending, so each request closes the
                // socket once. Closing it is what releases a Receive blocked in mWorker_DoWork.
                if (!mWorker.CancellationPending)
                {
                    // Close UDP socket
                    mWorker.CancelAsync();
                    _UDPClient.Close();
                }
            }
        }
    }
}
