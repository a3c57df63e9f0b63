/*
 * Measures how far a reference time, obtained over a trace connection, is from the local clock,
 * and reports the result back through that connection. Each round registers this object as the
 * connection's waiter, sends an 'I' message, and blocks in waitForReply until storeWaitedReply
 * stores a reply and notifies, or until 10 seconds pass. The reply buffer pMessageWait and the
 * wait/notify share this object's monitor, so every access to the buffer goes through synchronized
 * methods. Each round's timings are logged with an 'L' message, and the final offset with its
 * spreads is sent as one 'F' message.
 */
namespace com.lornetro.tracecli {
using System.Runtime.CompilerServices;
    using System;

    [com.ms.vjsharp.cor.JavaInterfacesAttribute("1;com/lornetro/tracecli/CTraceCliWaiter;")]
[com.ms.vjsharp.cor.JavaFlagsAttribute(32)]
public partial class CTraceCliTimeAdjust : java.lang.Thread, com.lornetro.tracecli.CTraceCliWaiter {
    /// <summary>
    /// Stores the reply before notifying because the woken thread reads the buffer as soon as it
    /// gets the monitor back. If the reply arrives before waitForReply starts, hasBufferMess is
    /// already true, the wait is skipped, and this notify wakes nothing.
    /// </summary>
    public virtual void  storeWaitedReply(System.String aMessageWait)
    {
        
        setBufferMess(aMessageWait);
        stopWaiting();
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    private  void  initBufferMess()
    {
        pMessageWait = null;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    private  void  setBufferMess(System.String aBuffer)
    {
        pMessageWait = com.ms.vjsharp.lang.StringImpl.createString(aBuffer);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    private  System.String  getBufferMess()
    {
        return pMessageWait;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    private  bool  hasBufferMess()
    {
        
        return pMessageWait != null;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    private  void  stopWaiting()
    {
        // notify needs the caller to own this object's monitor, which the Synchronized attribute
        // provides. It wakes at most one waiting thread.
        com.ms.vjsharp.lang.ObjectImpl.@notify(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    private  System.String  waitForReply()
    {
        
        try {
            // Waits at most 10000 ms, unless the reply came before the wait; on timeout or
            // interruption the buffer stays null and the caller maps that to an empty string.
            if(!hasBufferMess()) {
                // wait releases the monitor while blocked, which lets setBufferMess and
                // stopWaiting run on the replying thread.
                com.ms.vjsharp.lang.ObjectImpl.wait(this, 10000);
            }
        }
        catch (java.lang.InterruptedException e) {
            
        }
        // Still null when no reply was stored before the wait ended.
        return getBufferMess();
    }
    /// <summary>
    /// The buffer is cleared before registering so that a reply left over from an earlier round
    /// cannot be returned. Registering happens before sending so that a fast reply finds a waiter.
    /// A missing reply comes back as "".
    /// </summary>
    private  System.String  askRefTime()
    {
        
        System.String resultat = "";
        initBufferMess();
        pConn.registerWaiter(this);
        pConn.writeMess(0, 0, 'I', null, new CTraceBuffer());
        resultat = waitForReply();
        pConn.unregisterWaiter();
        if(resultat == null) {
            resultat = "";
        }
        return resultat;
    }
    /// <summary>
    /// Each round gives dist, the round trip (after minus before), and dref, the reference time
    /// minus the send time. Minimum and maximum are tracked by absolute value, and 0 counts as
    /// unset. Example: before 1000, after 1040, reference 1500 gives dist 40 and dref 500.
    /// </summary>
    private  void  calcAdjustTime()
    {
        
        
        System.Int64 dist = 0;
        System.Int64 dref = 0;
        System.Int64 minDist = 0;
        System.Int64 maxDist = 0;
        System.Int64 minDref = 0;
        System.Int64 maxDref = 0;
        System.Int64 aAdjTime = 0;
        System.Int64 lBefore = 0;
        System.Int64 lTime = 0;
        System.Int64 lAfter = 0;
        
        System.String lRefTime = null;
        
        {
            for(System.Int32 i = 0; i<CTraceCli.NB_ASK_TIME_REF; i++) {
                lBefore = new java.util.Date().getTime();
                lRefTime = askRefTime();
                lAfter = new java.util.Date().getTime();
                lTime = getTimeFromString(lRefTime);
                
                dist = lAfter - lBefore;
                dref = lTime - lBefore;
                
                if(minDist == 0 || java.lang.Math.abs(minDist) > java.lang.Math.abs(dist)) {
                    minDist = dist;
                }
                if(maxDist == 0 || java.lang.Math.abs(maxDist) < java.lang.Math.abs(dist)) {
                    maxDist = dist;
                }
                if(minDref == 0 || java.lang.Math.abs(minDref) > java.lang.Math.abs(dref)) {
                    minDref = dref;
                }
                if(maxDref == 0 || java.lang.Math.abs(maxDref) < java.lang.Math.abs(dref)) {
                    maxDref = dref;
                }
                // Worked from the running extremes, so the candidate changes each round. With the
                // example above, 500 - 40 = 460. pAdjustTime keeps the smallest-magnitude
                // candidate, again treating 0 as unset.
                aAdjTime = minDref - maxDist;
                if(pAdjustTime == 0 || java.lang.Math.abs(pAdjustTime) > java.lang.Math.abs(aAdjTime)) {
                    pAdjustTime = aAdjTime;
                }
                // Logs the result
                CTraceBuffer tbStep = new CTraceBuffer(128);
                tbStep.append("TIME  Ask[").append(longTime2string(lBefore)).append(']');
                tbStep.append(" D[").append(dist).append(']');
                tbStep.append(" Ref[").append(longTime2string(lTime)).append(']');
                tbStep.append(" D[").append(dref).append(']');
                pConn.writeMess(0, 0, 'L', this, tbStep);
            }
        }
        CTraceBuffer tb = new CTraceBuffer(256);
        tb.append(pAdjustTime);
        tb.append('|').append(minDist);
        tb.append('|').append(maxDist);
        tb.append('|').append(minDref);
        tb.append('|').append(maxDref);
        // Sends "adjust|minDist|maxDist|minDref|maxDref". After the single example round this is
        // "460|40|40|500|500".
        pConn.writeMess(0, 0, 'F', null, tb);
    }
    [com.ms.vjsharp.cor.JavaFlagsAttribute(0)]
    public CTraceCliTimeAdjust(CTraceCliConn aConn) : base() {
        pMessageWait = null;
        pConn = aConn;
        pAdjustTime = 0;
    }
    /// <summary>
    /// Keeps only the minute, second and millisecond of the local-calendar time, as "mm:ss:mmm".
    /// For example, 09:05:07.042 gives "05:07:042".
    /// </summary>
    private static System.String longTime2string(System.Int64 aTime) {
        // Format the time
        java.util.Calendar calendar = java.util.Calendar.getInstance();
        calendar.setTime(new java.util.Date(aTime));
        java.lang.StringBuffer strTime = new java.lang.StringBuffer(9);
        strTime.append(stripNumString(calendar.get(java.util.Calendar.MINUTE), 2));
        strTime.append(':');
        strTime.append(stripNumString(calendar.get(java.util.Calendar.SECOND), 2));
        strTime.append(':');
        strTime.append(stripNumString(calendar.get(java.util.Calendar.MILLISECOND), 3));
        return strTime.ToString();
    }
    
    [com.ms.vjsharp.cor.JavaFlagsAttribute(8)]
    public static System.String stripNumString(System.Int32 aValue, System.Int32 aLong) {
        System.String s = aValue.ToString();
        if(com.ms.vjsharp.lang.StringImpl.length(s) < aLong) {
            s = "0000000000" + s;
        }
        if(com.ms.vjsharp.lang.StringImpl.length(s) > aLong) {
            s = com.ms.vjsharp.lang.StringImpl.substring(s, com.ms.vjsharp.lang.StringImpl.length(s) - aLong);
        }
        return s;
    }
    [com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlagsAttribute(4227077)]
public override System.Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    private CTraceCliConn pConn;

    /// <summary>
    /// Shared between the waiting thread and the replying thread. Null means no reply yet.
    /// </summary>
    private System.String pMessageWait;

    /// <summary>
    /// The offset in milliseconds with the smallest magnitude found so far. 0 means none yet.
    /// </summary>
    private System.Int64 pAdjustTime;
} // CTraceCliTimeAdjust
} // com.lornetro.tracecli
