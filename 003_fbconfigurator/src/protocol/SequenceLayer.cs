/*
 * Runs request/response traffic one step at a time: SequenceLayer queues outgoing packets in a run
 * list and sends the next one only when no response is awaited. Each sent packet is recorded in a
 * request list, and SeqInfo.handleResponse pairs incoming packets with it by sequence number.
 * BeginProg/EndProg collect the packets transmitted between them into a Prog. At run time the Prog
 * pushes the current run list on a stack, runs its own packets, and ends with a ProgLast marker
 * that completes the Prog's own request entry and pops the stack. A timer, started on each send
 * and stopped on each receive, drops requests past their deadline and hands them to exception
 * handlers; one mutex guards the lists and counters on the send, receive, timer and clear paths.
 * ProtocolDebugLayer is a pass-through layer that reports each packet in both directions to a
 * callback.
 */
namespace fb_configurator.protocol
{

    using utility;
    using utility.dbg_nest_unnest;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Holds three lists: m_runList with steps still to send, m_stackList with the run lists
    /// suspended by entered Progs (index 0 is the most recent), and m_requestList with sent packets
    /// and entered Progs still awaiting completion. An enabled m_timeoutTimer doubles as the
    /// "waiting for a response" flag that stops doStep from sending.
    /// </summary>
    public class SequenceLayer : ProtocolLayer
    {
      /// <summary>
      /// The layer adds no bytes; HandleReceive extracts a header and trailer of length 0.
      /// </summary>
      public const int HEADER_LENGTH = 0;
      public const int TRAILER_LENGTH = 0;

      /// <summary>
      /// Called with "tx" on each send and "rx" on each receive.
      /// </summary>
      public delegate void ProgressLogger(string step);

      /// <summary>
      /// A System.Threading.Mutex is owned per thread and may be re-acquired by its owner, which
      /// lets ClearProg run inside the timer handler and sendPacket inside doStep while the mutex
      /// is already held.
      /// </summary>
      private Mutex m_mutex;
      /// <summary>
      /// When set, timer callbacks arriving on another thread are re-posted to this control's
      /// thread with BeginInvoke.
      /// </summary>
      private System.Windows.Forms.Control m_threadForm;
      /// <summary>
      /// When true, Transmit does not return until the timer stops.
      /// </summary>
      private bool m_blocking;
      private ProgressLogger m_progressLogger;
      /// <summary>
      /// A struct updated in place; handleResponse receives it by ref so its increments land in
      /// this field.
      /// </summary>
      private Health health;
      private System.Timers.Timer m_timeoutTimer;
      private List<ProtocolPacket> m_runList;
      private List<List<ProtocolPacket>> m_stackList;
      private List<ProtocolPacket> m_requestList;
      /// <summary>
      /// Depth of doStep calls currently on the stack; values above 1 are only logged.
      /// </summary>
      private int m_nestedDoStep;

      /// <summary>
      /// Per-packet bookkeeping: direction, sequence number, send time and deadline, and the links
      /// between a request and its response with their counts.
      /// </summary>
      [Serializable]
      public class SeqInfo
      {
        // To set an event handler for the response packets
        public delegate void ResponseHandler(ProtocolPacket responsePacket);
        /// <summary>
        /// abort comes in true; a handler that sets it false marks the timeout as handled, so the
        /// timer handler does not abort the program.
        /// </summary>
        public delegate void ExceptionHandler(Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket);

        /// <summary>
        /// Prog numbers start at -2, so they never equal this value.
        /// </summary>
        public const int NO_SEQUENCE_NO = -1;
        /// <summary>
        /// Also sets the timer check interval in the SequenceLayer constructor: 4000 / 40 = 100 ms.
        /// </summary>
        public const int DEFAULT_TIMEOUT_MS = 4000;
        public const int DEFAULT_TIMEOUT_CHECK_MS = 100;
        public const int DEFAULT_CLEAR_TIME_MS = 5000;          // proceed sending after unanswered request, restart program after request answered
        public const int DEFAULT_PROG_TIMEOUT_MS = 100000;      // 100sec for entire program / it is a sequence and must be responded after completing the sequence

        /// <summary>
        /// Shared by every SeqInfo; only its low 8 bits are used, so normal numbers cycle through
        /// 0..255.
        /// </summary>
        private static int c_sequenceNumber = 0;    // intented to be increased after sending a request
        /// <summary>
        /// Counts down from -2 for Progs, keeping Prog numbers apart from the 0..255 range and from
        /// NO_SEQUENCE_NO.
        /// </summary>
        private static int c_progSequenceNumber = -2;       // for sequence subroutine only, separate sequence number before lower layer on heap, to resend exact number in a stored packet on heap

        /// <summary>
        /// Zero, so sendPacket skips its sleep.
        /// </summary>
        public static readonly int MIN_SLEEP_BEFORE_SEND_MS = 0;

        private RxTx rxTx;
        private int sequenceNumber;             // received response is matched with its request
        private DateTimeOffset datim;           // creation datim of request or response
        private ProtocolPacket requestPacket;   // in response packet, to give access to the request packet
        private int requestPacketCount;         // in request packet, to count received responses
        private ProtocolPacket responsePacket;  // in request packet, to give access to the response packet
        private int responsePacketCount;        // in response packet, to count sending required num of requests
        private ResponseHandler responseHandler;    // in request packet, a ptr2function to to handle the response data
        private ExceptionHandler exceptionHandler;
        private int timeoutMs;                  // drop unanswered packets
        /// <summary>
        /// MaxValue until SetDatimAndTimeout runs, so IsTimedOut stays false for a packet that was
        /// never sent.
        /// </summary>
        private DateTimeOffset datimTimeout;

        public int GetTimeoutMs() { return timeoutMs; }
        public DateTimeOffset GetDatimTimeout() { return datimTimeout; }

        //-----------------------------------------------------------------------

        public SeqInfo(DateTimeOffset datimNow)
        {
          // Constructor for received packets: direction Rx, the given creation time and no
          // deadline.
          rxTx = RxTx.Rx;
          sequenceNumber = NO_SEQUENCE_NO;  // NO_SEQUENCE_NO; sequence handling on higher layer
          datim = datimNow;
          requestPacket = null;
          requestPacketCount = 0;
          responsePacket = null;
          responsePacketCount = 0;
          responseHandler = null;
          exceptionHandler = null;
          timeoutMs = DEFAULT_TIMEOUT_MS;
          datimTimeout = DateTimeOffset.MaxValue;
        }

        /// <summary>
        /// Used for packets to be sent; the send time and deadline stay unset until
        /// SetDatimAndTimeout.
        /// </summary>
        public SeqInfo(RxTx rxTx = RxTx.Tx,
                       int timeoutMs = DEFAULT_TIMEOUT_MS, 
                       ResponseHandler responseHandler = null, ExceptionHandler exceptionHandler = null)
        {
          this.rxTx = rxTx;
          sequenceNumber = NO_SEQUENCE_NO;  // NO_SEQUENCE_NO; sequence handling on higher layer
          datim = DateTimeOffset.MinValue;  // set in sendPacket
          requestPacket = null;
          requestPacketCount = 0;
          responsePacket = null;
          responsePacketCount = 0;
          this.responseHandler = responseHandler;
          this.exceptionHandler = exceptionHandler;
          this.timeoutMs = timeoutMs;
          datimTimeout = DateTimeOffset.MaxValue;
        }

        //-----------------------------------------------------------------------

        public SeqInfo Copy()
        {
          // The returned object is a MemberwiseClone, so request and response packet references
          // and the delegates are shared with the original rather than duplicated.
          SeqInfo copy = new SeqInfo(rxTx: RxTx.Tx, timeoutMs: SeqInfo.DEFAULT_TIMEOUT_MS, 
                                     responseHandler: null, exceptionHandler: null); 
          copy = (SeqInfo)MemberwiseClone();
          return copy; // flat copy
        }

        public bool Is(RxTx rxTx)
        {
          return this.rxTx == rxTx;
        }

        /// <summary>
        /// Marks the end-of-sequence marker that nextPacket treats as the Prog's response.
        /// </summary>
        public void SetProgLast()
        {
          rxTx = RxTx.ProgLast;
        }


        // serial number
        public int GetSequenceNumber()
        {
          return sequenceNumber;
        }

        public void SetSequenceNumber(int sequenceNumber) // safe creation
        {
          this.sequenceNumber = sequenceNumber;
        }

        /// <summary>
        /// Draws a fresh number from the shared counters and stores it. Example: with
        /// c_sequenceNumber at 257, a normal packet gets 257 &amp; 0xFF = 1 and the counter becomes
        /// 258; a Prog takes -2, and the next Prog takes -3.
        /// </summary>
        public int UpdateSequenceNumber()
        {
          if ((RxTx.Prog != rxTx) && (RxTx.ProgLast != rxTx))
          {
            sequenceNumber = ((0xFF) & c_sequenceNumber++);
          }
          else
          {
            sequenceNumber = c_progSequenceNumber--;
          }
          return sequenceNumber;
        }

        // datim,timeouts
        public DateTimeOffset GetDatim()
        {
          return datim;
        }

        /// <summary>
        /// Stamps the send time and deadline; e.g. timeoutMs 4000 stamped at 12:00:00.000 gives a
        /// deadline of 12:00:04.000. sendPacket calls it on each send, and nextPacket calls it on
        /// entering a Prog.
        /// </summary>
        public void SetDatimAndTimeout(DateTimeOffset datimNow)
        {
          datim = datimNow;
          datimTimeout = datim + TimeSpan.FromMilliseconds(timeoutMs); // "2017-08-06T20:30:00+02:00"
          FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + "dbg: {1} - {0} - the request#{2:d} expects the response in {3} ms until {4:HH:mm:ss.fff}", "SetDatimAndTimeout", "SeqInfo", GetSequenceNumber(), GetTimeoutMs(), GetDatimTimeout());
        }

        /// <summary>
        /// Called on a response, gives the time from its request's stamp to its own; e.g. a request
        /// at .100 and a response at .350 give 250. Without a linked or given request it returns
        /// int.MaxValue.
        /// </summary>
        public int GetResponseMs(ProtocolPacket requestPacket = null)
        {
          if (null == requestPacket) requestPacket = (this.requestPacket);
          if (null == requestPacket) return int.MaxValue;
          return (int)(datim - requestPacket.seqInfo.datim).TotalMilliseconds;
        }

        /// <summary>
        /// The comparison is strict, so a packet is not timed out at exactly its deadline.
        /// </summary>
        public bool IsTimedOut(DateTimeOffset datimNow)
        {
          return datimTimeout < datimNow;
        }

        /// <summary>
        /// Replaces the timeout and both handlers together; a parameter left at its default clears
        /// that handler.
        /// </summary>
        public void SetHandling(int timeoutMs = DEFAULT_TIMEOUT_MS, ResponseHandler responseHandler = null, ExceptionHandler exceptionHandler = null)
        {
          this.timeoutMs = timeoutMs;
          this.responseHandler = responseHandler;
          this.exceptionHandler = exceptionHandler;
        }

        public void SetExceptionHandler(ExceptionHandler exceptionHandler)
        {
          this.exceptionHandler = exceptionHandler;
        }

        public ExceptionHandler GetExceptionHandler()
        {
          return exceptionHandler;
        }

        /// <summary>
        /// Does nothing without a handler, leaving abort as the caller set it.
        /// </summary>
        public void CallExceptionHandler(Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
        {
          if (null != exceptionHandler) exceptionHandler(exception, ref abort, responsePacket, requestPacket);
        }

        // to be called from a response context, to lookup its request packet
        public void handleResponse(ProtocolPacket packet, List<ProtocolPacket> requestList, ref Health health)
        {
          // Walks the whole request list and completes every entry whose sequence number equals
          // the packet's. Each match is linked both ways, counted and removed, and its request's
          // ResponseHandler is called with the packet. Exactly one match is success; zero or
          // several raise ProtocolLayerException after updating health, and with several matches
          // their handlers have already run.
          dbg.nest("SequenceLayer.handleResponse");
          // index advances only on a mismatch, because RemoveAt shifts the next entry into the
          // current slot.
          for (int index = 0; index < requestList.Count; ) // ignore increments, since one response can handle many requests
          {
            if (packet.seqInfo.sequenceNumber != requestList[index].seqInfo.sequenceNumber)
            {
              FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + "dbg: {1} - {0} - request#{3} @ pos {4} still waits for a response", "request is waiting", "handleResponse", null, requestList[index].seqInfo.sequenceNumber, index);
              index++;
            }
            else
            {
              // Only packets flagged Rx count as answers; ProgLast markers completing a Prog do
              // not.
              if (RxTx.Rx == packet.seqInfo.rxTx) health.transmittedAnswered++;                         // if not ambigous, will be decreased below
              requestList[index].seqInfo.responsePacket = packet;
              requestList[index].seqInfo.responsePacketCount++;
              // A request that already held a response counts as answered ambiguously.
              if (1 != requestList[index].seqInfo.responsePacketCount) health.transmittedAnsweredAmbigous++;
              // requestPacketCount accumulates over the loop and decides the outcome below.
              packet.seqInfo.requestPacketCount++;
              packet.seqInfo.requestPacket = requestList[index];
              requestList.RemoveAt(index);
              FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + "dbg: {1} - {0} - response#{2} matches the request#{3} @ pos{4}", "response arrived", "handleResponse", packet.seqInfo.GetSequenceNumber().ToString(), packet.seqInfo.requestPacket.seqInfo.GetSequenceNumber().ToString(), index);
              // Runs while the callers here (HandleReceive, nextPacket) still hold the layer
              // mutex.
              if (null != packet.seqInfo.requestPacket.seqInfo.responseHandler)
              {
                packet.seqInfo.requestPacket.seqInfo.responseHandler(packet);
              }
            }
          } // for (index)
          // Example: a response numbered 5 against two pending requests numbered 5 counts 2 and
          // raises "ambiguous response"; against none it raises "unrequested response".
          if (1 != packet.seqInfo.requestPacketCount) // = 0 or 2..n i.e ambigous
          {
            if (0 == packet.seqInfo.requestPacketCount)
            {
              health.receivedUnrequested++;
              FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + "dbg: {1} - {0} - the response#{2} matches no request", "unrequested response", "sequence protocol", packet.seqInfo.GetSequenceNumber().ToString(), packet.seqInfo.requestPacketCount);
              // dbg.unnest is called before each throw to keep the debug nesting balanced.
              dbg.unnest("SequenceLayer.handleResponse throw unrequested response");
              throw new ProtocolLayerException("unrequested response", "sequence protocol");
            }
            else
            {
              health.receivedAmbiguous++;
              FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + "dbg: {1} - {0} - the response#{2} matches {3} requests", "ambiguous response", "sequence protocol", packet.seqInfo.GetSequenceNumber().ToString(), packet.seqInfo.requestPacketCount);
              dbg.unnest("SequenceLayer.handleResponse throw ambigous response");
              throw new ProtocolLayerException("ambiguous response", "sequence protocol");
            }
          } // if (packet.seqInfo.requestPacketCount != 1)    
          dbg.unnest("SequenceLayer.handleResponse");
        }
        //-----------------------------------------------------------------------

        public ProtocolPacket GetRequestPacket()
        {
          return requestPacket;
        }
      } // SeqInfo

      /// <summary>
      /// A sequence packet whose packetList holds the steps recorded between BeginProg and EndProg,
      /// ending with its ProgLast marker.
      /// </summary>
      [Serializable]
      public class Prog : ProtocolPacket
      {
        public String title = "";
        public List<ProtocolPacket> packetList;

        public Prog(String title, Int32 timeoutMs = SeqInfo.DEFAULT_TIMEOUT_MS, 
                    SeqInfo.ResponseHandler responseHandler = null, SeqInfo.ExceptionHandler exceptionHandler = null) : base(0, 0)
        {
          this.title = title;
          // Stays null until EndProg fills it.
          packetList = null; // .. because has no own responsePacket
          // Direction Prog makes UpdateSequenceNumber hand out a negative number.
          seqInfo = new SeqInfo(RxTx.Prog, timeoutMs, responseHandler, exceptionHandler);
        }

        // deep copy !!!
        public new Prog Copy()
        {
          // Nested Progs are copied through their own Copy, so their lists are duplicated too.
          // Other packets use ProtocolPacket.Copy, and because this method hides rather than
          // overrides, a call through a ProtocolPacket reference also reaches the base Copy.
          Prog responsePacketCopy = (Prog)base.Copy();
          responsePacketCopy.title = title;
          if (null != packetList)
          {
            responsePacketCopy.packetList = new List<ProtocolPacket>();
            foreach (ProtocolPacket packet in packetList)
            {
              if (packet is Prog) responsePacketCopy.packetList.Add((packet as Prog).Copy());
              else responsePacketCopy.packetList.Add(packet.Copy());
            }
          }
          else responsePacketCopy.packetList = null;
          return responsePacketCopy;
        }

        public void AddProgLast()
        {
          // Appends a copy of this Prog flagged ProgLast. nextPacket passes it to handleResponse,
          // which completes the request entry whose sequence number equals the marker's, then pops
          // the suspended run list. The copy is taken before the append, so the marker's own
          // packetList lacks the marker.
          Prog progLast = Copy() as Prog;
          progLast.seqInfo.SetProgLast();
          packetList.Add(progLast);
        }
      } //Prog 
     
  

      /// <summary>
      /// Running traffic counters; they are cleared in the constructor and not reset by ClearProg.
      /// </summary>
      public struct Health
      {
        public int bytesReceived;               // RX
        public int received;
        public int receivedUnrequested;
        public int receivedAmbiguous;
        public int bytesTransmitted;            // TX
        public int transmitted;
        public int transmittedAnswered;
        public int transmittedAnsweredAmbigous;

        public void clear()
        {
          bytesReceived = 0;
          received = 0;
          receivedUnrequested = 0;
          receivedAmbiguous = 0;
          bytesTransmitted = 0;
          transmitted = 0;
          transmittedAnswered = 0;
          transmittedAnsweredAmbigous = 0;
        }

        public string toStr()
        {
          // Lost is transmitted minus received: 10 sent and 8 received give "2 packets lost". Not
          // answered is transmitted minus transmittedAnswered, and the byte counts follow after "
          // -".
          const string title = "SEQ status ";
          string strSend = "", strReceive = "";
          string str = title +
                       (transmitted - received).ToString() + " packets lost:";
          strReceive += " " + bytesReceived.ToString() + " bytes received";
          str += " " + received.ToString() + " received" + 
                 " " + receivedUnrequested.ToString() + " unrequested" + 
                 " " + receivedAmbiguous.ToString() + " ambigous";
          strSend += ", " + bytesTransmitted.ToString() + " bytes transmitted";
          str += ", " + transmitted.ToString() + " transmitted" + 
                 " " + (transmitted - transmittedAnswered).ToString() + " not answered" + 
                 " " + transmittedAnsweredAmbigous.ToString() + " answered ambigous";
          return str + " -" + strReceive + strSend;
        }
      } // Health

      //-----------------------------------------------------------------------

      public void SetProgressLogger(ProgressLogger progressLogger) // progressLogger(s)
      {
        m_progressLogger = progressLogger;
      }

      public void ClearHistory()
      {
        // Same effect as ClearProg; health counters are kept.
        ClearProg();
      }

      public string getHealth()
      {
        return health.toStr();
      }

      public void ClearProg()
      {
        // Drops queued steps, suspended run lists and pending requests and stops the timer, so
        // IsRunning becomes false. m_compiling is left unchanged, so an open BeginProg stays open.
        m_mutex.WaitOne();
        try
        {
          m_timeoutTimer.Stop();
          FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + "dbg: {1} - {0} - ignoring {2:d} steps from run list", "clear prog", "sequence protocol", m_runList.Count);
          m_requestList = new List<ProtocolPacket>();
          m_runList = new List<ProtocolPacket>();
          m_stackList = new List<List<ProtocolPacket>>();
        }
        finally
        {
          m_mutex.ReleaseMutex();
        }
      }

      //-----------------------------------------------------------------------

      private void m_timeoutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
      {
        // Fires every 100 ms while the timer is enabled. It drops each request past its deadline
        // and offers it to its exception handler; if any dropped request was not handled, it
        // clears the whole program and throws.
        m_mutex.WaitOne();
        try
        {
          //patch: main form may display a modal dialog box, queue to message loop - seems not send-override reentrant
          if (null != m_threadForm && m_threadForm.InvokeRequired)
          {
            // Re-posts this call to the control's thread and returns. The queued call runs the
            // whole handler again there, where InvokeRequired is false.
            System.Timers.ElapsedEventHandler handler = new System.Timers.ElapsedEventHandler(m_timeoutTimer_Elapsed);
            dbg.nest("m_timeoutTimer_Elapsed queueing to windows message queue");
            m_threadForm.BeginInvoke(handler, new object[] { sender, e });
            dbg.unnest("m_timeoutTimer_Elapsed queueing to windows message queue");
            return;
          }

          dbg.nest("m_timeoutTimer_Elapsed");
          int requiredHandles = 0, handledHandles = 0, totalHandles = 0;
          // Deadlines are compared with the time the timer fired, not the current time.
          DateTimeOffset datimNow = (DateTimeOffset)e.SignalTime; 
          // Iterates backwards so that RemoveAt(i) does not skip the following entry.
          for (int i = m_requestList.Count - 1; i >= 0; i--)
          {
            ProtocolPacket packet = m_requestList[i];
            totalHandles++;
            if (packet.seqInfo.IsTimedOut(datimNow))
            {
              requiredHandles++;
              FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + "dbg: {1} - {0} - the request#{2:d}{5} expected the response in {3} ms until {4:HH:mm:ss.fff} and timed out", "packet timeout", "sequence protocol", packet.seqInfo.GetSequenceNumber(), packet.seqInfo.GetTimeoutMs(), packet.seqInfo.GetDatimTimeout(),
                                    packet is Prog ? " Prog '" + (packet as Prog).title + "'" : "");
              if (null != packet.seqInfo.GetExceptionHandler())
              {
                try
                {
                  throw new ProtocolLayerException("packet timeout", "sequence protocol");
                }
                catch (System.Exception exception)
                {
                  dbg.nest("m_timeoutTimer_Elapsed catch");
                  // Stays true unless the handler clears it, so a missing or declining handler
                  // leaves the timeout unhandled.
                  bool abort = true;
                  packet.seqInfo.CallExceptionHandler(exception, ref abort, null, packet);
                  if (!abort)
                  {
                    handledHandles++;
                  }
                  dbg.unnest("m_timeoutTimer_Elapsed catch");
                }
              }
              // Removed whether handled or not; a handled timeout drops just this request.
              m_requestList.RemoveAt(i);
            } //if (packet.seqInfo.IsTimedOut(datimNow))
          } // for (i)
          // Stops when every pending entry timed out, including an empty list (0 == 0). Example: 3
          // pending, 1 timed out and handled leaves the timer running and throws nothing; the same
          // timeout with no handler clears the program and throws.
          if (requiredHandles == totalHandles) m_timeoutTimer.Stop(); // nothing to wait for ...
          if (requiredHandles != handledHandles)
          { 
            dbg.nest("m_timeoutTimer_Elapsed abort");
            FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + "dbg: {1} - {0} - {2} packets timed out, only {3} were handled - aborting program", "timeout", "sequence protocol", requiredHandles, handledHandles);
            // Re-acquires the mutex this thread already holds, which Mutex allows.
            ClearProg(); // stop more timeouts on remaining list, since we've aborted
            dbg.unnest("m_timeoutTimer_Elapsed abort");
            dbg.unnest("m_timeoutTimer_Elapsed throw");
            throw new ProtocolLayerException("packet timeout", "sequence protocol");
          }
          dbg.unnest("m_timeoutTimer_Elapsed");
        }
        finally
        {
          m_mutex.ReleaseMutex();
        }            
      }


      /////////////////////////////////////////////////////////////////////

      private void sendPacket(ProtocolPacket packet)
      {
        // Registers the packet as outstanding and hands it down: it counts it, stamps the
        // deadline, adds it to the request list and starts the timer. The running timer makes
        // doStep hold back further steps until a response stops it.
        dbg.nest("SequenceLayer.sendPacket");
        if (SeqInfo.MIN_SLEEP_BEFORE_SEND_MS != 0) Thread.Sleep(SeqInfo.MIN_SLEEP_BEFORE_SEND_MS);
        m_mutex.WaitOne();
        try
        {
          health.transmitted++;
          health.bytesTransmitted += packet.GetLength();
          packet.seqInfo.SetDatimAndTimeout(DateTimeOffset.Now);
          m_requestList.Add(packet);

          // on progress log ...
          m_timeoutTimer.Start(); 
          if (null != m_progressLogger) m_progressLogger("tx");
          // The timer is started before the lower layer is called, so a response delivered during
          // Transmit stops it through HandleReceive rather than being followed by a restart.
          if (GetLowerLayer() != null) GetLowerLayer().Transmit(packet);
        }
        finally
        {
          m_mutex.ReleaseMutex();
          dbg.unnest("SequenceLayer.sendPacket");
        }
      }

      private ProtocolPacket nextPacket()
      {
        // Returns the next packet to send, or null when the run list and stack are both empty,
        // unwinding Progs on the way. Example: list [P, X] with P.packetList [A, PL] returns A
        // with stack [[X]]; the next call hands PL to handleResponse, resumes [X] and returns X.
        ProtocolPacket packet = null;
        while(true)
        {
          packet = null;
          if (m_runList.Count > 0)
          {
            packet = m_runList[0];
            m_runList.RemoveAt(0);
            if (packet.seqInfo.Is(RxTx.Prog))            //? prog - no action need beyond unwinding the nested sequence...
            {
              packet.seqInfo.SetDatimAndTimeout(DateTimeOffset.Now);
              m_requestList.Add(packet); 
              m_stackList.Insert(0, m_runList);
              // The list is copied, so consuming it leaves the Prog's packetList intact for later
              // runs.
              m_runList = new List<ProtocolPacket>((packet as Prog).packetList); //attention, flat copy, unwinding consumes one, only the top level gets an empty list ...
            }
            else 
              if (packet.seqInfo.Is(RxTx.ProgLast))        //? prog callback - trigger response handling
              {
                // A marker with no matching pending Prog makes handleResponse throw out through
                // nextPacket and doStep.
                packet.seqInfo.handleResponse(packet, m_requestList, ref health);

                if (m_stackList.Count > 0)
                {
                  m_runList = m_stackList[0];
                  m_stackList.RemoveAt(0);
                }
                else
                  break; // guarded below
              }
              else
                break; // return packet to be processed - or null on underrun
          } else
          {
            // The current list is exhausted: resume the most recently suspended one, or stop with
            // null.
            if (m_stackList.Count > 0)
            {
              m_runList = m_stackList[0];
              m_stackList.RemoveAt(0);
            }
            else
              break; // and return
          } // if/else if (packet != null)
        } // while (true)
        return packet;
      }

      private void doStep()
      {
        // Counts entries into doStep, including re-entry through message pumping; a depth above 1
        // is only logged when a packet is sent.
        m_nestedDoStep++;
        m_mutex.WaitOne();
        try
        {
          // Sends at most one packet, and only when no response is awaited.
          if (!m_timeoutTimer.Enabled)
          {
            ProtocolPacket packet = nextPacket();
            if (null != packet)
            {
              if (1 != m_nestedDoStep) FormFb.dbgPrint("dbg: DoStep nested level {0}", m_nestedDoStep);

              // if Tx error -> exception handler,so we can drop if it hangs
              sendPacket(packet);
            }
          }
        }
        finally
        {
          m_mutex.ReleaseMutex();
        }
        m_nestedDoStep--;
      }


      //-----------------------------------------------------------------------

      private int m_compiling;                              // compile level

      public void BeginProg(string title)
      {
        // Starts recording: the current run list is suspended and a new one begins with a Prog
        // carrying a fresh negative sequence number. Later Transmit calls add to it without
        // stepping, because m_compiling is non-zero. Nested calls are allowed; only the outermost
        // one requires that nothing is running.
        if ((0 == m_compiling) && IsRunning())
        {
          throw new Exception("stop the running program first");
        }
        m_compiling++;
        m_stackList.Insert(0, m_runList); 
        m_runList = new List<ProtocolPacket>();

        Prog prog = new Prog(title);       // .. because has no packetList
        prog.seqInfo.UpdateSequenceNumber();
        // common transmit path, prog must run the runlist
        m_runList.Add(prog);
      }

      public Prog EndProg(Int32 timeoutMs = SeqInfo.DEFAULT_PROG_TIMEOUT_MS,
                          SeqInfo.ResponseHandler responseHandler = null, SeqInfo.ExceptionHandler exceptionHandler = null)
      {
        // Closes the innermost BeginProg: the packets after the Prog become its packetList, the
        // suspended run list is restored, and the Prog gets the timeout (default 100000 ms) and
        // handlers. The returned Prog is not queued; passing it to Transmit queues it, inside the
        // enclosing recording if another BeginProg is open.
        if (
            (0 == m_compiling) || 
            (false == m_runList[0].seqInfo.Is(RxTx.Prog))
           ) throw new Exception("BeginProg missing");
        Prog prog = m_runList[0] as Prog;
        m_runList.RemoveAt(0);
        prog.packetList = new List<ProtocolPacket>(m_runList);      // packetList was null and is .. 
        m_runList.Clear();
        if (m_stackList.Count > 0)
        {
          m_runList = m_stackList[0];
          m_stackList.RemoveAt(0);
        }

        prog.seqInfo.SetHandling(timeoutMs, responseHandler, exceptionHandler);
        // The Prog's exception handler is copied to direct children that have none; packets inside
        // nested Progs keep their own.
        foreach (ProtocolPacket pkt in prog.packetList)
        {
          if (pkt.seqInfo.GetExceptionHandler() == null) pkt.seqInfo.SetExceptionHandler(exceptionHandler);
        }
        prog.AddProgLast(); // to get handled by higher layer

        // common transmit path
        m_compiling--;
        return prog;
      }

      //-----------------------------------------------------------------------

      public SequenceLayer(System.Windows.Forms.Control threadForm = null, bool Blocking = false)
      {
        // Starts idle: timer stopped, lists empty, counters cleared.
        m_mutex = new Mutex();

        m_threadForm = threadForm;

        m_compiling = 0;
        m_blocking = Blocking;

        m_timeoutTimer = new System.Timers.Timer();
        // 4000 / 40.0 = 100 ms between deadline checks.
        m_timeoutTimer.Interval = SeqInfo.DEFAULT_TIMEOUT_MS / 40.0; // check timeout
        m_timeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_timeoutTimer_Elapsed);
        m_timeoutTimer.Stop();

        health.clear();
        m_requestList = new List<ProtocolPacket>();
        m_runList = new List<ProtocolPacket>();
        m_stackList = new List<List<ProtocolPacket>>();
        m_progressLogger = null;
      }

      /// <summary>
      /// An enabled timer means a sent packet is still awaiting its response.
      /// </summary>
      public bool IsWaiting() { return m_timeoutTimer.Enabled; }
      /// <summary>
      /// True when steps remain in the current list or in suspended lists.
      /// </summary>
      public bool HasEvents() { return (m_runList.Count > 0) || (m_stackList.Count > 0); }
      public bool IsRunning() { return IsWaiting() || HasEvents(); }

      public void DoSequenceEvents()
      {
        // Pumps messages, then tries one step unless a program is being recorded; repeated calls
        // advance the run list.
        FormFb.myApplicationDoEvents(reason: "step");
        if (0 == m_compiling) doStep();
      }
      
      // Transmit packet (add to runList) and execute the next packet on runList if its the last response has been received
      // So make sure the first packet executes the entire runList with all it's responses
      // null packet can be used to force the next Request-Response cycle
      public override void Transmit(ProtocolPacket packet)
      {
        dbg.nest("SequenceLayer.Transmit");
        // Queues under the mutex but steps after releasing it; doStep takes the mutex itself.
        m_mutex.WaitOne();
        try
        {
          if (null != packet) m_runList.Add(packet);
        }
        finally
        {
          m_mutex.ReleaseMutex();
          dbg.unnest("SequenceLayer.Transmit");
        }

        // While recording, packets are only collected into the open Prog.
        if (0 == m_compiling) doStep();
        if (m_blocking) 
        {
          // Polls every 100 ms and pumps messages so responses and re-posted timer callbacks can
          // run. It returns once HandleReceive, the timeout handler or ClearProg stops the timer.
          while (m_timeoutTimer.Enabled)
          {
            System.Threading.Thread.Sleep(100);
            FormFb.myApplicationDoEvents(reason: "wait for response");
          }
        }
      }

      // we must find the associated request packet, else drop
      public override void HandleReceive(ProtocolPacket packet)
      {
        // Counts the packet, strips a zero-length header and trailer, stops the timer and pairs
        // the packet with its request. The upper layer gets the packet only after a successful
        // match and after the mutex is released.
        dbg.nest("SequenceLayer.HandleReceive");
        m_mutex.WaitOne();
        try
        {
          health.received++;
          health.bytesReceived += packet.GetLength();

          packet.ExtractHeader(0);
          packet.ExtractTrailer(0);     // extract all data: TRAILER-User etc. - next encapsulation layer (DeviceProt) depends on it
          packet.GetBody();

          // Stopping the timer lets the next doStep send, even if other entries such as running
          // Progs stay pending; those are checked again once the next send restarts the timer.
          m_timeoutTimer.Stop();
          try
          {
            if (null != m_progressLogger) m_progressLogger("rx");
            packet.seqInfo.handleResponse(packet, m_requestList, ref health);
          }
          catch
          {
            // Any matching failure discards the whole program before the exception propagates.
            ClearProg(); // on exception, e.g. out of LUT data, flashmem ....
            throw;
          }
        }
        finally
        {
          m_mutex.ReleaseMutex();
          dbg.unnest("SequenceLayer.HandleReceive");
        }

        if (GetUpperLayer() != null) GetUpperLayer().HandleReceive(packet);
      }
    } // SequenceLayer


    //////////////////////////////////////////////////////////////////////////////


    class ProtocolDebugLayer : ProtocolLayer
    {
      /// <summary>
      /// Pass-through layer: each packet is reported with its direction, then forwarded unchanged,
      /// down on Transmit and up on HandleReceive.
      /// </summary>
      public delegate void LogCallback(string protocolName, int indent, Utils.StringWrapper debugOutput, object[] pars, RxTx rxTx, ProtocolPacket packet);
      LogCallback     m_logCallback;
      String          m_protocolName;
      int             m_indent;
      object[]        m_pars;
      Utils.StringWrapper       m_debugOutput;

      public ProtocolDebugLayer(LogCallback logCallback, String protocolName = "", int indent = 0, Utils.StringWrapper debugOutput = null, object[] pars = null)
      {
        m_logCallback       = logCallback;
        m_protocolName      = protocolName;
        m_indent            = indent;
        m_pars              = pars;
        m_debugOutput       = debugOutput;
      }

      public override void Transmit(ProtocolPacket packet)
      {
        // Logged before forwarding, so the callback sees the packet as it enters this layer.
        m_logCallback(m_protocolName, m_indent, m_debugOutput, m_pars, RxTx.Tx, packet);

        if (GetLowerLayer() != null)
          GetLowerLayer().Transmit(packet);
      }

      public override void HandleReceive(ProtocolPacket packet)
      {
        m_logCallback(m_protocolName, m_indent, m_debugOutput, m_pars, RxTx.Rx, packet);

        if (GetUpperLayer() != null)
          GetUpperLayer().HandleReceive(packet);
      }

      public void SetDebugOutput(Utils.StringWrapper rpcDebugOutput) // hack for the incrmental variable length arrays ...
      {
        m_debugOutput = rpcDebugOutput;
      }
    } // ProtocolDebugLayer
} // fb_configurator.protocol
