/*
 * Tracer that appends messages to a timestamped text file and, when enabled, also writes them to
 * standard output. setTraceFileOn opens the file on first enable and closes it on disable, so pRAF
 * is open only while file tracing is on. trace builds the prefix and bytes once and hands them to
 * each enabled output. File errors are printed to System.out rather than thrown, and a failed open
 * switches file tracing back off.
 */
namespace com.lornetro.tracecli {
    using java.io;
    using java.util;
    using System;

    
[com.ms.vjsharp.cor.JavaInterfacesAttribute("1;com/lornetro/tracecli/ITracer;")]
[com.ms.vjsharp.cor.JavaFlagsAttribute(32)]
public class CTracerLocal : CAbstractTracer, ITracer {
    [com.ms.vjsharp.cor.JavaFlagsAttribute(0)]
public virtual bool isTraceFileOn() {
        return pTraceFileOn;
    }
    public override bool traceLevelFilter(System.Int32 aLevel) {
        // While file tracing is on, every level passes; otherwise the base class decides.
        return pTraceFileOn || base.traceLevelFilter(aLevel);
    }
    /// <summary>
    /// With file id "abc", this gives a name such as "TRACECLI_abc_2004_10_22_16-57-42.txt".
    /// </summary>
    private System.String buildFileName(System.String aFileId) {
        // Format the date as 2004_10_22_16-57-42
        java.util.Calendar calendar = java.util.Calendar.getInstance();
        java.lang.StringBuffer strDateFile = new java.lang.StringBuffer(64);
        strDateFile.append(FILE_NAME_PREFIX);
        strDateFile.append('_');
        strDateFile.append(aFileId);
        strDateFile.append('_');
        strDateFile.append(formatNum(calendar.get(java.util.Calendar.YEAR), 4));
        strDateFile.append('_');
        // Calendar.MONTH counts from 0, hence the + 1.
        strDateFile.append(formatNum(calendar.get(java.util.Calendar.MONTH) + 1, 2));
        strDateFile.append('_');
        strDateFile.append(formatNum(calendar.get(java.util.Calendar.DAY_OF_MONTH), 2));
        strDateFile.append('_');
        strDateFile.append(formatNum(calendar.get(java.util.Calendar.HOUR_OF_DAY), 2));
        strDateFile.append('-');
        strDateFile.append(formatNum(calendar.get(java.util.Calendar.MINUTE), 2));
        strDateFile.append('-');
        strDateFile.append(formatNum(calendar.get(java.util.Calendar.SECOND), 2));
        strDateFile.append(FILE_NAME_SUFFIX);
        return strDateFile.ToString();
    }
    /// <summary>
    /// Builds C:\TEMP\Lornetro_X3\TRACE\&lt;name&gt;. This method creates no directories, so
    /// opening the file fails when they are missing.
    /// </summary>
    private System.String buildFilePath() {
        java.lang.StringBuffer strFullPath = new java.lang.StringBuffer(128);
        strFullPath.append(TEMP_PATH);
        strFullPath.append(java.io.File.separatorChar);
        strFullPath.append(SUB_PATH_1);
        strFullPath.append(java.io.File.separatorChar);
        strFullPath.append(SUB_PATH_2);
        strFullPath.append(java.io.File.separatorChar);
        strFullPath.append(buildFileName(pFileId));
        return strFullPath.ToString();
    }
    [com.ms.vjsharp.cor.JavaFlagsAttribute(0)]
public virtual void  traceInFile(System.SByte[] aPrefix, System.SByte[] aLine)
    {
        
        try {
            // RandomAccessFile in "rw" mode starts at position 0 without truncating. Seeking to
            // the length makes each write append rather than overwrite.
            pRAF.seek(pRAF.length());
            pRAF.write(aPrefix);
            pRAF.write(aLine);
            // Each line is ended with LF alone.
            pRAF.write(LF);
        }
        catch (System.Exception e) {
            java.lang.Throwable t = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
            java.lang.System.@out.println(new CTraceBuffer(512).appendThrowableDescr(t).getValue());
        }
    }
    public override void  trace(System.Object aObj, System.Int32 aLevel, System.String aS)
    {
        System.SByte[] prefix = buildPrefix(aObj, aLevel);
        
        System.SByte[] sbStr = com.ms.vjsharp.lang.StringImpl.getBytes(aS);
        if(pTraceFileOn) {
            traceInFile(prefix, sbStr);
        }
        if(isTraceSysOutOn()) {
            traceInSysOut(prefix, sbStr);
        }
    }
    [com.ms.vjsharp.cor.JavaFlagsAttribute(0)]
public virtual void  setTraceFileOff()
    {
        setTraceFileOn(false);
    }
    [com.ms.vjsharp.cor.JavaFlagsAttribute(0)]
public virtual void  setTraceFileOn()
    {
        setTraceFileOn(true);
    }
    [com.ms.vjsharp.cor.JavaFlagsAttribute(0)]
public virtual void  setTraceFileOn(bool aTraceFileOn)
    {
        
        // The flag is set before the open so that the failure path can reset it.
        pTraceFileOn = aTraceFileOn;
        try {
            if(pTraceFileOn) {
                if(pRAF == null) {
                    // The name is timestamped at open time, so each off-then-on cycle starts a new
                    // file.
                    pRAF = new java.io.RandomAccessFile(new java.io.File(buildFilePath()), "rw");
                }
            }
            else {
                if(pRAF != null) {
                    pRAF.close();
                }
                pRAF = null;
            }
        }
        catch (System.Exception e) {
            java.lang.Throwable t = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
            java.lang.System.@out.println(new CTraceBuffer(512).appendThrowableDescr(t).getValue());
            pTraceFileOn = false;
            pRAF = null;
        }
    }
    [com.ms.vjsharp.cor.JavaFlagsAttribute(0)]
    public CTracerLocal(System.String aFileId) : base() {
        pRAF = null;
        pTraceFileOn = false;
        pFileId = aFileId;
    }
    
    private const System.String FILE_NAME_PREFIX = "TRACECLI";

    private const System.String FILE_NAME_SUFFIX = ".txt";

    private const System.String SUB_PATH_1 = "Lornetro_X3";

    private const System.String SUB_PATH_2 = "TRACE";

    private const System.String TEMP_PATH = "C:\\TEMP";

    private const System.SByte LF = 0x0A;

    private const System.SByte CR = 0x0D;

    private System.String pFileId;

    private java.io.RandomAccessFile pRAF;

    private System.Boolean pTraceFileOn;
} // CTracerLocal
} // com.lornetro.tracecli
