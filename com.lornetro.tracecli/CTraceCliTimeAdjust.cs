using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;

namespace com.lornetro.tracecli
{
   public partial class CTraceCliTimeAdjust : java.lang.Thread, CTraceCliWaiter
   {
      /**
       * String message wait.
       */
      private string pMessageWait;

      /**
       * Connection with client.
       */
      private CTraceCliConn pConn;

      /// <summary>
      /// Offset in milliseconds to add to the client clock to match the reference server; 0 until
      /// calcAdjustTime has run.
      /// </summary>
      private long pAdjustTime;

      /**
       * Constructor parameters Connection with client.
       */
      public CTraceCliTimeAdjust(CTraceCliConn aConn)
      {
         pMessageWait = null;
         pConn = aConn;
         pAdjustTime = 0;
      }

      /**
       * Store Wait for String message.
       */
      [MethodImpl(MethodImplOptions.Synchronized)]
      private void initBufferMess()
      {
         pMessageWait = null;
      }

      /**
       * Store Wait for String message.
       */
      [MethodImpl(MethodImplOptions.Synchronized)]
      private void setBufferMess(string aBuffer)
      {
         pMessageWait = string.Copy(aBuffer);
      }

      /**
       * Get Wait for String message.
       */
      [MethodImpl(MethodImplOptions.Synchronized)]
      private string getBufferMess()
      {
         return pMessageWait;
      }

      /// <summary>
      /// True once a reply has been stored since the last initBufferMess.
      /// </summary>
      [MethodImpl(MethodImplOptions.Synchronized)]
      private bool hasBufferMess()
      {
         return pMessageWait != null;
      }

      /**
       * Receive message to return to theThread.
       */
      public void storeWaitedReply(string aMessageWait)
      {
         setBufferMess(aMessageWait);
         stopWaiting();
      }

      /**
       * Stop current Thread, if waiting for a message.
       */
      [MethodImpl(MethodImplOptions.Synchronized)]
      private void stopWaiting()
      {
         // Wakes the thread blocked in waitForReply; it must hold this object's lock, which the
         // Synchronized attribute provides.
         Monitor.Pulse(this);
      }

      /**
       * Wait for a String returned.
       */
      [MethodImpl(MethodImplOptions.Synchronized)]
      private string waitForReply()
      {
         try
         {
            // Waits at most 10 seconds, unless the reply came before the wait; on timeout or
            // interrupt the buffer may still be null, which askRefTime turns into an empty string.
            if (!hasBufferMess())
               Monitor.Wait(this, 10000);
         }
         catch (ThreadInterruptedException)
         {
         }
         return getBufferMess();
      }

      /// <summary>
      /// Sends one 'I' request and blocks until the reply arrives through storeWaitedReply or the
      /// wait times out. Never returns null.
      /// </summary>
      private string askRefTime()
      {
         string lReply = "";

         // Clears any earlier reply before registering, so a stale answer is not taken for this
         // request's reply.
         initBufferMess();

         // Register for the reply
         pConn.registerWaiter(this);

         // Send the command.
         pConn.writeMess(0, 0, 'I', null, new CTraceBuffer());

         // Wait for includes reply or timeout.
         lReply = waitForReply();

         // Remove me from the client.
         pConn.unregisterWaiter();

         // Process null reply
         if (lReply == null)
            lReply = "";

         return lReply;
      }

      /// <summary>
      /// Samples the reference time 10 times and keeps the offset with the smallest absolute value,
      /// writing one 'L' line per sample and a final 'F' line.
      /// </summary>
      private void calcAdjustTime()
      {
         string lRefTime;
         CTraceBuffer lCalcTB;

         long lAdjTimeTmp;
         // Zero marks "not yet set" for these extremes, so a real delta of exactly 0 is replaced
         // by the next sample.
         long lRefTime0 = 0, lRefTime1 = 0;
         long lTimeD0 = 0, lTimeD1 = 0;
         long lTimeDMin = 0, lTimeDMax = 0;

         long lTime0, lTime1, lRefTimeMs;
         int lNbloop;

         for (lNbloop = 0; lNbloop < CTraceCli.NB_ASK_TIME_REF; lNbloop++)
         {
            // Now
            lTime0 = new java.util.Date().getTime();
            // Ask to Ref time
            lRefTime = askRefTime();
            // Now
            lTime1 = new java.util.Date().getTime();
            // From Ref time
            lRefTimeMs = getTimeFromString(lRefTime);

            // Delta
            lTimeD1 = lTime1 - lTime0;
            // Raw offset, without allowing for the round trip: reference time minus the time the
            // request was sent.
            lTimeD0 = lRefTimeMs - lTime0;

            // Remember min Delta
            if (lTimeDMin == 0 || java.lang.Math.abs(lTimeDMin) > java.lang.Math.abs(lTimeD1))
               lTimeDMin = lTimeD1;
            // Remember max Delta
            if (lTimeDMax == 0 || java.lang.Math.abs(lTimeDMax) < java.lang.Math.abs(lTimeD1))
               lTimeDMax = lTimeD1;

            // Remember min Ref Delta
            if (lRefTime0 == 0 || java.lang.Math.abs(lRefTime0) > java.lang.Math.abs(lTimeD0))
               lRefTime0 = lTimeD0;
            // Remember max Ref Delta
            if (lRefTime1 == 0 || java.lang.Math.abs(lRefTime1) < java.lang.Math.abs(lTimeD0))
               lRefTime1 = lTimeD0;

            // Time Adjust between client and server.
            lAdjTimeTmp = lRefTime0 - lTimeDMax;
            // Keeps the candidate closest to zero. For example, with candidates 40, -15 and 22,
            // -15 is kept.
            if (pAdjustTime == 0 || java.lang.Math.abs(pAdjustTime) > java.lang.Math.abs(lAdjTimeTmp))
               pAdjustTime = lAdjTimeTmp;

            lCalcTB = new CTraceBuffer(128);

            lCalcTB.append("TIME  Ask[");
            lCalcTB.append(longTime2string(lTime0));
            lCalcTB.append(']');
            lCalcTB.append(" D[");
            lCalcTB.append(lTimeD1);
            lCalcTB.append(']');

            lCalcTB.append(" Ref[");
            lCalcTB.append(longTime2string(lRefTimeMs));
            lCalcTB.append(']');
            lCalcTB.append(" D[");
            lCalcTB.append(lTimeD0);
            lCalcTB.append(']');

            pConn.writeMess(0, 0, 'L', this, lCalcTB);
         }

         // Final summary, separated by '|': adjust, min round trip, max round trip, min ref delta,
         // max ref delta.
         lCalcTB = new CTraceBuffer(256);
         lCalcTB.append(pAdjustTime);
         lCalcTB.append('|');
         lCalcTB.append(lTimeDMin);
         lCalcTB.append('|');
         lCalcTB.append(lTimeDMax);
         lCalcTB.append('|');
         lCalcTB.append(lRefTime0);
         lCalcTB.append('|');
         lCalcTB.append(lRefTime1);
         pConn.writeMess(0, 0, 'F', null, lCalcTB);
      }

      /// <summary>
      /// Formats as mm:ss:mmm in the local calendar; hours are dropped because only short intervals
      /// are compared.
      /// </summary>
      private static string longTime2string(long aTime)
      {
         java.util.Calendar calendar = java.util.Calendar.getInstance();
         calendar.setTime(new java.util.Date(aTime));
         java.lang.StringBuffer lResult = new java.lang.StringBuffer(9);

         lResult.append(stripNumString(calendar.get(java.util.Calendar.MINUTE), 2));
         lResult.append(':');
         lResult.append(stripNumString(calendar.get(java.util.Calendar.SECOND), 2));
         lResult.append(':');
         lResult.append(stripNumString(calendar.get(java.util.Calendar.MILLISECOND), 3));
         return lResult.ToString();
      }

      /// <summary>
      /// Left-pads with zeros or keeps the last aLong digits; for example (7, 2) gives "07" and
      /// (1234, 3) gives "234".
      /// </summary>
      public static string stripNumString(int aValue, int aLong)
      {
         string lValue = aValue.ToString(CultureInfo.InvariantCulture);
         if (lValue.Length < aLong)
            lValue = string.Concat("0000000000", lValue);
         if (lValue.Length > aLong)
            lValue = lValue.Substring(lValue.Length - aLong);
         return lValue;
      }
   }
}
