/*
 * Moves outgoing frames through a pending queue and an in-progress queue, and matches incoming
 * responses to them by their one-byte FrameID. A transmit thread sends pending frames while the
 * number still awaiting a reply is below the command depth. A receive thread parses the bytes that
 * the interface's BytesReceived event pushes into a FIFO. Parsed responses go into a 256-slot
 * table of wait handles and frames, so EnqueueBSRequest can block until its id is signalled or the
 * timeout passes. Both threads start in the constructor and run until Close sets their end flags,
 * and Flush empties both queues and wakes every blocked caller. DebugCommInterface is a
 * CommInterface that only tracks whether it is open.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Threading;
using CommPackets;
using InfraStructureUtility;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace LowLevelComm
{
    public class CommQueue
    {
        /// <summary>
        /// Raised on the receive thread with code 1 when the parser rejects a byte.
        /// </summary>
        public delegate void ExceptionEventHandler(long value, string descripton);

        /// <summary>
        /// Raised on the receive thread for every successfully parsed frame, log frames included.
        /// Because handlers run on that thread, a slow handler delays parsing of all later bytes.
        /// </summary>
        public delegate void FrameReceivedEventHandler(CommPackets.CommFrame aFrame);
        public event FrameReceivedEventHandler FrameReceived;

        public event ExceptionEventHandler Exception;


        /// <summary>
        /// Maximum number of frames that may sit in the in-progress queue, that is, frames sent but
        /// not yet answered. It starts at 1, so by default only one request is outstanding at a
        /// time.
        /// </summary>
        private int miCommandDepth;
        /// <summary>
        /// Milliseconds that EnqueueBSRequest waits for a response. It starts at TIMEOUT_LONG,
        /// which is 4000.
        /// </summary>
        private int miTimeout;
        public const int TIMEOUT_DEFAULT = 5000;
        public const int TIMEOUT_LONG = 4000;
        public const int TIMEOUT_5500 = 5500;
        public const int TIMEOUT_7000 = 7000;

        public const int TIMEOUT_1_MINUTE = 60000;
        public const int TIMEOUT_80000 = 80000;

        public const int MAX_COMMAND_DEPTH_BSE32 = 10;
        public const int MAX_COMMAND_DEPTH_CALLISTO = 10;
        public const int MAX_COMMAND_DEPTH_BSE3 = 5;
        public const int MAX_COMMAND_DEPTH_OLDBS = 2;

        private CommInterface _moCommInterface;
        private CommInterface moCommInterface
        {
            get
            {
                return _moCommInterface;
            }
            // The setter builds a fresh delegate for the same method on each call. Removal still
            // detaches the earlier subscription, because delegates compare equal by target and
            // method. Swapping interfaces therefore stops the old one's bytes from reaching the
            // FIFO.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new CommInterface.BytesReceivedEventHandler(moCommInterface_BytesReceived);
                if (_moCommInterface != null)
                {
                    _moCommInterface.BytesReceived -= handler;
                }

                _moCommInterface = value;
                if (_moCommInterface != null)
                {
                    _moCommInterface.BytesReceived += handler;
                }
            }
        }

        private Thread moReceiveThread;
        private Thread moTransmitThread;
        /// <summary>
        /// Holds frames already transmitted and awaiting a response, in send order. The receive
        /// thread only ever compares a response against the head of this queue.
        /// </summary>
        private Queue moInProgressQueue;
        /// <summary>
        /// Holds frames not yet handed to the interface. The transmit thread drains it in FIFO
        /// order.
        /// </summary>
        private Queue moPendingQueue;
        /// <summary>
        /// Filled from the interface's BytesReceived event and drained byte by byte by the receive
        /// thread.
        /// </summary>
        private ByteFifo moReceiveFifo;
        private CommPackets.FrameParser moParser;
        /// <summary>
        /// Both arrays are indexed by FrameID. A handle is created the first time a caller waits on
        /// that id and is reused afterwards.
        /// </summary>
        private EventWaitHandle[] moPendingResponses;
        private CommPackets.CommFrame[] moPendingResponseFrame;
        private bool mblnAutoGenerateRequestID;
        private int miRequestIDGenerator;
        /// <summary>
        /// An auto-reset event that is set when a wrapped request is queued or a response frees an
        /// in-progress slot. It wakes the transmit thread before its 50 ms poll ends.
        /// </summary>
        private EventWaitHandle moTxWaitHandle;
        /// <summary>
        /// Each end flag has its own mutex so that Close and the worker thread can read and write
        /// it from different threads.
        /// </summary>
        private System.Threading.Mutex mEndRxThreadMutex;
        private bool mEndRxThread;
        private System.Threading.Mutex mEndTxThreadMutex;
        private bool mEndTxThread;

        public CommQueue(CommInterface commInterface, CommPackets.FrameParser frameParser)
        {
            miTimeout = TIMEOUT_LONG;
            moReceiveFifo = new ByteFifo();

            // One slot per possible byte id, 0 through 255.
            moPendingResponses = new System.Threading.EventWaitHandle[256];
            moPendingResponseFrame = new CommPackets.CommFrame[256];
            
            moTxWaitHandle = new System.Threading.EventWaitHandle(false, EventResetMode.AutoReset);

            moParser = frameParser;
            // Assigning through the property also subscribes moCommInterface_BytesReceived to the
            // interface.
            moCommInterface = commInterface;

            miCommandDepth = 1;
            moInProgressQueue = new Queue();
            // Initial capacity 10 and growth factor 5.
            moPendingQueue = new Queue(10, 5.0f);

            moReceiveThread = new System.Threading.Thread(new ThreadStart(ReceiveThread));
            moReceiveThread.Name = "CommQueue RxThread";
            mEndRxThreadMutex = new System.Threading.Mutex();
            mEndRxThread = false;

            moTransmitThread = new System.Threading.Thread(new ThreadStart(TransmitThread));
            moTransmitThread.Name = "CommQueue TxThread";
            mEndTxThreadMutex = new System.Threading.Mutex();
            mEndTxThread = false;

            // The threads start here and keep running until Close. Threads created this way are
            // foreground threads, so they keep the process alive until they end.
            moReceiveThread.Start();
            moTransmitThread.Start();

            // Set before the constructor returns, and so before any caller can enqueue a frame.
            mblnAutoGenerateRequestID = true;
        }

        /// <summary>
        /// Exposes the live queue object itself. Code that changes it should lock on it, as every
        /// access inside this class does.
        /// </summary>
        public Queue PendingQueue
        {
            get
            {
                return moPendingQueue;
            }
        }

        /// <summary>
        /// The receive loop reads this flag on every pass of both its outer and inner loops.
        /// </summary>
        public bool EndRxThread
        {
            get
            {
                mEndRxThreadMutex.WaitOne();
                bool b = mEndRxThread;
                mEndRxThreadMutex.ReleaseMutex();
                return b;
            }
            set
            {
                mEndRxThreadMutex.WaitOne();
                mEndRxThread = value;
                mEndRxThreadMutex.ReleaseMutex();
            }
        }

        public bool EndTxThread
        {
            get
            {
                mEndTxThreadMutex.WaitOne();
                bool b = mEndTxThread;
                mEndTxThreadMutex.ReleaseMutex();
                return b;
            }
            set
            {
                mEndTxThreadMutex.WaitOne();
                mEndTxThread = value;
                mEndTxThreadMutex.ReleaseMutex();
            }
        }


        /// <summary>
        /// Not locked; the transmit thread uses the new value on its next pass. A depth of 0 stops
        /// all transmission, because the in-progress count can never be below 0.
        /// </summary>
        public int CommandDepth
        {
            get
            {
                return miCommandDepth;
            }
            set
            {
                MyTrace.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "New command depth =" + Conversion.Str(value));
                miCommandDepth = value;
            }
        }

        /// <summary>
        /// A negative value throws ArgumentException. A value above int.MaxValue throws
        /// OverflowException from the checked cast. A value of 0 makes EnqueueBSRequest check its
        /// handle once without waiting.
        /// </summary>
        public long Timeout
        {
            get
            {
                return miTimeout;
            }
            set
            {
                if (value < 0)
                {
                    throw new System.ArgumentException("Timeout must be > 0");
                }

                miTimeout = checked((int)value);
            }
        }

        public CommInterface CommInterface
        {
            get
            {
                return moCommInterface;
            }
        }

        public FrameParser FrameParser
        {
            get
            {
                return moParser;
            }
        }

        /// <summary>
        /// When this is false, GenerateRequestID leaves FrameID as the caller set it. Two
        /// outstanding requests with the same id would then share one response slot.
        /// </summary>
        public bool AutoGenerateRequestID
        {
            get
            {
                return mblnAutoGenerateRequestID;
            }
            set
            {
                mblnAutoGenerateRequestID = value;
            }
        }

        /// <summary>
        /// Ids roll through 0..255, matching the 256 slots of the response arrays, so the byte cast
        /// never overflows. Example: after id 255 the generator goes to 256 and is reset to 0.
        /// Synchronized so concurrent callers get distinct ids and the reset is never skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void GenerateRequestID(CommFrame frame)
        {
            // With auto-generation off, the frame keeps the FrameID it already has.
            if (mblnAutoGenerateRequestID == true)
            {
                frame.FrameID = checked((byte)miRequestIDGenerator);
                miRequestIDGenerator += 1;
                if (miRequestIDGenerator == 256)
                {
                    miRequestIDGenerator = 0;
                }

            }
        }

        /// <summary>
        /// Queues the frame as given, without WrapFrame, and without setting moTxWaitHandle. The
        /// transmit thread therefore picks it up within its 50 ms poll. The return value is false
        /// on every path.
        /// </summary>
        public bool Enqueue(CommPackets.CommFrame frame)
        {
            GenerateRequestID(frame);

            lock (moPendingQueue)
            {
                moPendingQueue.Enqueue(frame);
            }

            return false;
        }

        /// <summary>
        /// Assigns an id, arms a wait handle for it, queues the wrapped frame and then blocks until
        /// the receive thread signals that id. The handle is armed before the frame is queued, so a
        /// reply that arrives before WaitOne still finds the handle and stores its frame. Without
        /// waitForResponse, no handle is armed and the method returns null at once. A reply to that
        /// id is then not stored unless a handle for that id already exists from an earlier call.
        /// </summary>
        public CommPackets.BSResponseFrame EnqueueBSRequest(CommPackets.BSRequestFrame frame, bool waitForResponse, [Optional, DefaultParameterValue((byte)0)] ref byte reqID)
        {
            CommPackets.BSResponseFrame response = null;

            GenerateRequestID(frame);
            // Hands the assigned id back through the ref parameter.
            reqID = frame.FrameID;

            if (waitForResponse == true)
            {
                lock (moPendingResponses)
                {

                    if (moPendingResponses[frame.FrameID] == null)
                    {
                        moPendingResponses[frame.FrameID] = new System.Threading.EventWaitHandle(false, EventResetMode.ManualReset);
                    }
                    else
                    {
                        // Reset clears a signal left over from an earlier request with the same
                        // id. Otherwise that old signal would end this wait at once.
                        moPendingResponses[frame.FrameID].Reset();
                    }
                }
            }

            lock (moPendingQueue)
            {
                moPendingQueue.Enqueue(moCommInterface.WrapFrame(frame));
            }

            // Wakes the transmit thread so the frame can go out without waiting out the 50 ms
            // poll.
            moTxWaitHandle.Set();

            if (waitForResponse == true)
            {
                MyTrace.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "Waiting for response ID=" + InfraStructureUtility.Utility.ToBHex(frame.FrameID));
                // On timeout, the head of the in-progress queue is dropped if it is this request;
                // otherwise the whole in-progress queue is cleared. Either way, the slot count
                // falls so that later frames can be sent. For example, with depth 1 and request 7
                // unanswered, 7 is the head and is removed, which lets the next pending frame go
                // out.
                if (!moPendingResponses[frame.FrameID].WaitOne(miTimeout, false))
                {
                    lock (moInProgressQueue)
                    {
                        if (moInProgressQueue.Count > 0)
                        {
                            if (((CommPackets.CommFrame)moInProgressQueue.Peek()).FrameID == frame.FrameID)
                            {
                                moInProgressQueue.Dequeue();
                            }
                            else
                            {
                                moInProgressQueue.Clear();
                            }
                        }
                    }

                    throw new QueueTimeoutException("Timeout");
                }

                SerCommFrame obRespFrame;
                try
                {
                    // The slot holds the last frame stored for this id. The cast throws
                    // InvalidCastException, wrapped here, if that frame is not a SerCommFrame.
                    obRespFrame = (SerCommFrame)moPendingResponseFrame[frame.FrameID];
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception("EnqueueBSRequest_5.2", ex);
                }

                // The slot is null when ReleaseAllWaitingRequests woke this caller, for example
                // during Flush. That case ends in the ApplicationException below.
                if (obRespFrame != null)
                {
                    response = moCommInterface.UnwrapFrame(obRespFrame);
                    MyTrace.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "Wait finished on response ID=" + Utility.ToBHex(frame.FrameID));
                    MyTrace.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, " RSP=" + Utility.ToBHex(response.Response));
                    MyTrace.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, " RSPID=" + Utility.ToBHex(response.ResponseID));
                    MyTrace.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, " EXCEPT=" + Utility.ToBHex(response.Exception));
                    // The checked cast throws OverflowException when the response length exceeds
                    // 255.
                    MyTrace.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, " RSPLEN=" + Utility.ToBHex(checked((byte)response.Length)));
                    if (response.Length > 0)
                    {
                        byte[] dataBytes = response.DataBytes;
                        string dataHex = Utility.ToHexString(ref dataBytes);
                        MyTrace.TraceEvent(TraceEventType.Information, 1, " RSPDATA=" + dataHex);
                    }
                }
                else
                {
                    MyTrace.TraceEvent(TraceEventType.Information, 1, "Wait finished on response ID=" + Utility.ToBHex(frame.FrameID));
                    MyTrace.TraceEvent(TraceEventType.Error, 1, "No response frame was found!");
                    MyTrace.TraceEvent(TraceEventType.Critical, 1, "No response frame");
                    throw new System.ApplicationException("No response frame found");
                }
            }
            else
            {
                response = null;
            }
            return response;
        }

        /// <summary>
        /// Polls every 10 ms and throws once more than 1200 polls have passed, about 12 seconds. It
        /// checks only the pending queue, so it returns once the last frame has been handed to the
        /// interface, not once that frame has been answered.
        /// </summary>
        public void WaitForPendingQueue()
        {
            int count = 0;
            bool pending;
            do
            {
                pending = false;

                lock (moPendingQueue)
                {
                    if (moPendingQueue.Count > 0)
                    {
                        pending = true;
                    }
                }

                if (pending)
                {
                    System.Threading.Thread.Sleep(10);
                    count += 1;
                }

                if (count > 1200)
                {
                    pending = false;
                    throw new System.Exception("Wait for pending queue: Waited 12 seconds, exit but queue not empty!");

                }
            }
            while (pending);
        }

        /// <summary>
        /// Every 100 polls of 10 ms, about one second, the seconds count rises by one; once it passes
        /// 12, about 13 seconds in all, the queues are flushed before throwing.
        /// </summary>
        public void WaitForAllPendingOperations()
        {
            int count = 0;
            int seconds = 0;
            bool pending;
            do
            {
                pending = false;

                // Both queues must be empty, so this returns only after every frame has been sent
                // and then matched or dropped.
                lock (moInProgressQueue)
                {
                    if (moInProgressQueue.Count > 0)
                    {
                        pending = true;
                    }
                }

                lock (moPendingQueue)
                {
                    if (moPendingQueue.Count > 0)
                    {
                        pending = true;
                    }
                }


                if (pending)
                {
                    System.Threading.Thread.Sleep(10);
                    count += 1;
                }

                if (count > 100)
                {
                    count = 0;
                    seconds += 1;
                }

                if (seconds > 12)
                {
                    // Flush also wakes every caller blocked in EnqueueBSRequest. Each of those
                    // callers then finds an empty slot and throws.
                    Flush();
                    pending = false;
                    throw new System.Exception("Wait for all pending operations: Waited 12 seconds, still not empty. Flushing the queues!");
                }
            }
            while (pending);

            MyTrace.TraceEvent(TraceEventType.Information, 1, "WaitForAllPendingOperations: OK");
        }

        /// <summary>
        /// Wakes every caller blocked in EnqueueBSRequest, whatever id it waits on. UBound returns
        /// 255 for the 256-slot array.
        /// </summary>
        private void ReleaseAllWaitingRequests()
        {
            lock (moPendingResponses)
            {
                int index = 0;
                int uBound = Information.UBound(moPendingResponses, 1);
                for (index = 0; index <= uBound; index++)
                {
                    // Cleared before the handle is set, so a woken caller cannot read an
                    // earlier response still in its slot.
                    moPendingResponseFrame[index] = null;

                    System.Threading.EventWaitHandle e = moPendingResponses[index];
                    if (e != null)
                    {
                        e.Set();
                    }
                }

            }
        }

        /// <summary>
        /// Clears the pending queue first, so the transmit thread has nothing left to move into the
        /// in-progress queue. It then clears in-progress, wakes the waiters and flushes the
        /// interface. The three 100 ms pauses make the call take at least 300 ms. It returns true
        /// on every path.
        /// </summary>
        public bool Flush()
        {
            MyTrace.TraceEvent(TraceEventType.Information, 1, "Flushing Pending Queue");

            lock (moPendingQueue)
            {
                moPendingQueue.Clear();
            }

            System.Threading.Thread.Sleep(100);

            MyTrace.TraceEvent(TraceEventType.Information, 1, "Flushing In Progress Queue");
            lock (moInProgressQueue)
            {
                moInProgressQueue.Clear();
            }

            System.Threading.Thread.Sleep(100);

            MyTrace.TraceEvent(TraceEventType.Information, 1, "Releasing all waiting threads");
            ReleaseAllWaitingRequests();

            System.Threading.Thread.Sleep(100);


            MyTrace.TraceEvent(TraceEventType.Information, 1, "Flushing Communications Interface");

            moCommInterface.Flush();

            return true;
        }

        /// <summary>
        /// Moves at most one frame from pending to in-progress per pass, then transmits it. When
        /// nothing is sent, it waits up to 50 ms or until moTxWaitHandle is set. The end flag is
        /// checked once per pass.
        /// </summary>
        private void TransmitThread()
        {
            MyTrace.TraceEvent(TraceEventType.Information, 1, "Transmit Thread Started");
            CommPackets.CommFrame frame;

            while (EndTxThread == false)
            {
                bool sent = false;

                lock (moPendingQueue)
                {
                    if (moPendingQueue.Count > 0)
                    {

                        MyTrace.TraceEvent(TraceEventType.Information, 1, "TX Pending queue size:" + Conversion.Str(moPendingQueue.Count));
                        // This is the only place where both queue locks are held at once, and the
                        // pending queue is taken first.
                        lock (moInProgressQueue)
                        {
                            MyTrace.TraceEvent(TraceEventType.Information, 1, "TX In progress queue size:" + Conversion.Str(moInProgressQueue.Count));

                            // Example: with depth 1 and one frame already in progress, 1 < 1 is
                            // false, so the frame stays pending until a response or timeout
                            // removes the other one.
                            if (moInProgressQueue.Count < miCommandDepth)
                            {
                                frame = (CommPackets.CommFrame)moPendingQueue.Dequeue();
                                byte frameID = frame.FrameID;
                                // The frame enters the in-progress queue before Transmit and while
                                // its lock is still held. A fast reply therefore already finds the
                                // frame at the head when the receive thread gets that lock.
                                moInProgressQueue.Enqueue(frame);

                                MyTrace.TraceEvent(TraceEventType.Information, 1, "Item ID=" + Utility.ToBHex(frameID) + " moved from PendingQueue to InProgressQueue");

                                byte[] buffer = frame.AsByteBuffer();
                                MyTrace.TraceEvent(TraceEventType.Information, 1, "TX:" + Utility.ToHexString(ref buffer));
                                moCommInterface.Transmit(ref buffer, buffer.Length);
                                sent = true;
                            }
                        }
                    }
                }

                if (sent == false)
                {
                    moTxWaitHandle.WaitOne(50, true);
                }
            }
        }

        /// <summary>
        /// Waits up to 250 ms for data, so the end flag is seen at least that often while the line
        /// is idle. All buffered bytes are then fed to the parser one at a time.
        /// </summary>
        private void ReceiveThread()
        {
            MyTrace.TraceEvent(TraceEventType.Information, 1, "Receive Thread Started");

            // The parser is reset once before the loop, so a new thread starts from a clean parse
            // state.
            lock (moParser)
            {
                moParser.ResetParser();
            }

            while (EndRxThread == false)
            {
                if (moReceiveFifo.WaitForData(250))
                {
                    MyTrace.TraceEvent(TraceEventType.Information, 1, "Receive Thread got bytes");
                }

                while ((moReceiveFifo.NofBytes > 0) & (EndRxThread == false))
                {

                    byte aByte = moReceiveFifo.Read();

                    // A true result returns a status; ParseInProgress keeps accumulating bytes. A
                    // false result is handled below as a corrupt frame.
                    if (moParser.ParseByte(aByte) == true)
                    {
                        switch (moParser.ParseResult)
                        {
                            case ParseStatus.ParseInProgress:
                                break;
                            case ParseStatus.ParseFail:
                                moParser.ResetParser();
                                break;
                            case ParseStatus.ParseSuccess:

                                CommPackets.CommFrame frame;
                                // The parsed frame is read before ResetParser, which starts the
                                // next frame.
                                frame = moParser.ParsedFrame;
                                moParser.ResetParser();

                                MyTrace.TraceEvent(TraceEventType.Information, 1, "RX Parsed Frame ID=" + Utility.ToBHex(frame.FrameID));
                                byte[] frameBytes = frame.AsByteBuffer();
                                MyTrace.TraceEvent(TraceEventType.Information, 1, "RX Frame Bytes:" + Utility.ToHexString(ref frameBytes));
                                // Frames whose byte at index 1 is '@' are traced and raised
                                // through FrameReceived. They never touch the in-progress queue or
                                // the response table.
                                if (frame[1] == '@')
                                {
                                    // Log message
                                    frameBytes = frame.AsByteBuffer();
                                    MyTrace.TraceEvent(TraceEventType.Critical, 1, "Log msg=" + Utility.ToHexString(ref frameBytes));
                                    FrameReceived?.Invoke(frame);                                    
                                    break; // Don't enter into the response queue system
                                }

                                // Only the queue head is compared, because responses are expected
                                // in send order. On a mismatch, the queue is traced and its head
                                // is removed anyway, so each response removes one entry. For
                                // example, with in-progress [3, 4] and reply 4, entry 3 is dropped
                                // and 4 stays at the head. Only a matching reply sets
                                // moTxWaitHandle; otherwise the transmitter resumes on its 50 ms
                                // poll.
                                object inProgressLock = moInProgressQueue;
                                System.Threading.Monitor.Enter(inProgressLock);
                                try
                                {
                                    if (moInProgressQueue.Count > 0)
                                    {
                                        CommPackets.CommFrame inProgressFrame = (CommPackets.CommFrame)moInProgressQueue.Peek();
                                        if (inProgressFrame.FrameID == frame.FrameID)
                                        {
                                            inProgressFrame = (CommPackets.CommFrame)moInProgressQueue.Dequeue();
                                            moTxWaitHandle.Set();
                                            MyTrace.TraceEvent(TraceEventType.Information, 2, "Removing In Progress Frame ID=" + Utility.ToBHex(inProgressFrame.FrameID));
                                        }
                                        else
                                        {
                                            MyTrace.TraceEvent(TraceEventType.Warning, 3, "Received Frame ID (" + Utility.ToBHex(frame.FrameID) + ") does not match first queue ID (" + Utility.ToBHex(inProgressFrame.FrameID) + ")! Dumping queue contents...");
                                            int queuePos = 0;
                                            MyTrace.TraceEvent(TraceEventType.Warning, 3, "Queue size:" + Conversion.Str(moInProgressQueue.Count));
                                            foreach (object queuedFrame in moInProgressQueue.ToArray())
                                            {
                                                int queuedFrameID = ((CommPackets.CommFrame)queuedFrame).FrameID;
                                                queuePos += 1;
                                                MyTrace.TraceEvent(TraceEventType.Information, 4, "Queue pos" + Conversion.Str(queuePos) + ": ID=" + Utility.ToBHex(checked((byte)queuedFrameID)));
                                                if (queuedFrameID == frame.FrameID)
                                                {
                                                    MyTrace.TraceEvent(TraceEventType.Information, 5, "Found it in the queue at wrong position=" + Conversion.Str(queuePos));
                                                }
                                                
                                            }
                                            inProgressFrame = (CommPackets.CommFrame)moInProgressQueue.Dequeue();
                                        }
                                        // This is true only on the matching branch, because on a
                                        // mismatch the dequeued head has a different id.
                                        if (inProgressFrame.FrameID == frame.FrameID)
                                        {
                                            MyTrace.TraceEvent(TraceEventType.Information, 2, "Pending frames remaining=" + Conversion.Str(moInProgressQueue.Count));
                                        }
                                    }
                                    else
                                    {
                                        MyTrace.TraceEvent(TraceEventType.Error, 1, "Response received but nothing in the InProgressQueue!");
                                    }
                                }
                                finally
                                {
                                    System.Threading.Monitor.Exit(inProgressLock);
                                }

                                object pendingResponsesLock = moPendingResponses;
                                System.Threading.Monitor.Enter(pendingResponsesLock);
                                try
                                {

                                    // The frame is stored only when a handle exists for this id.
                                    // It is stored before Set so the woken caller reads it. A
                                    // later reply with the same id overwrites the slot.
                                    if (moPendingResponses[frame.FrameID] != null)
                                    { // Wake up the thread waiting on its pending queue.
                                        MyTrace.TraceEvent(TraceEventType.Information, 1, "Signalling to waiting thread that response arrived ID=" + Utility.ToBHex(frame.FrameID));
                                        moPendingResponseFrame[frame.FrameID] = frame;
                                        moPendingResponses[frame.FrameID].Set();
                                    }

                                }
                                finally
                                {
                                    System.Threading.Monitor.Exit(pendingResponsesLock);
                                }

                                // Raised after both locks have been released, so handlers can call
                                // back into this class without blocking the queues.
                                FrameReceived?.Invoke(frame);                                
                                break;
                        }
                    }
                    else
                    {
                        // A rejected byte discards the partial frame and reports code 1 through
                        // the Exception event.
                        moParser.ResetParser();
                        Exception?.Invoke(1, "Corrupt Frame Received");
                    }
                }
            }
        }

        private void ReceiveThreadFake()
        {
            MyTrace.TraceEvent(TraceEventType.Information, 1, "Receive Thread Started");
            while (true)
            {
                lock (moInProgressQueue)
                {
                    if (moInProgressQueue.Count > 0)
                    {
                        MyTrace.TraceEvent(TraceEventType.Information, 1, "RX In progress queue size:" + Conversion.Str(moInProgressQueue.Count));
                        lock (moInProgressQueue)
                        {
                            object discardFrame = moInProgressQueue.Dequeue();

                        }
                    }
                }

                System.Threading.Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Each thread gets 500 ms to stop; Join is not retried, so a thread busy past that limit
        /// keeps running. An end-flag mutex is closed only once its thread has stopped, as a
        /// thread still busy reads its end flag again when it is done.
        /// </summary>
        public void Close()
        {
            try
            {
                if (moTransmitThread.IsAlive)
                {
                    // The flag is set before Join, so the loop ends at its next check. The
                    // transmit thread waits at most 50 ms per idle pass, and the receive thread at
                    // most 250 ms.
                    EndTxThread = true;
                    moTransmitThread.Join(500);
                }
            }
            catch (System.Exception e)
            {
            }
            finally
            {
                if (!moTransmitThread.IsAlive)
                {
                    mEndTxThreadMutex.Close();
                }
            }

            try
            {
                if (moReceiveThread.IsAlive)
                {
                    EndRxThread = true;
                    moReceiveThread.Join(500);
                }
            }
            catch (System.Exception e)
            {
            }
            finally
            {
                if (!moReceiveThread.IsAlive)
                {
                    mEndRxThreadMutex.Close();
                }
            }
        }

        /// <summary>
        /// Runs on whatever thread the interface raises BytesReceived on. It only hands the bytes
        /// to the FIFO, and the receive thread does the parsing.
        /// </summary>
        private void moCommInterface_BytesReceived(ref byte[] dataBytes)
        {
            moReceiveFifo.WriteBuf(dataBytes);
        }
    }
}

namespace LowLevelComm
{
    /// <summary>
    /// Open and Close only toggle the open flag. Transmit and Flush do nothing, Receive and
    /// BytesToWrite report 0, and WrapFrame and UnwrapFrame return null.
    /// </summary>
    internal class DebugCommInterface : CommInterface
    {
        private bool mblnIsOpen;
        public DebugCommInterface()
        {
            mblnIsOpen = false;
        }
        public override void Open()
        {
            mblnIsOpen = true;
        }
        public override void Close()
        {
            mblnIsOpen = false;
        }
        public override void Transmit(ref byte[] ByteData, int Length)
        {
        }
        public override int Receive(ref byte[] ByteData, int Length)
        {
            return 0;
        }
        public override void Flush()
        {
        }
        public override bool IsOpen
        {
            get
            {
                return mblnIsOpen;
            }
        }
        public override CommPackets.CommFrame WrapFrame(CommPackets.BSRequestFrame frame)
        {
            return null;
        }
        public override CommPackets.BSResponseFrame UnwrapFrame(CommPackets.CommFrame frame)
        {
            return null;
        }
        public override int BytesToWrite
        {
            get
            {
                return 0;
            }

        }
    }
}
