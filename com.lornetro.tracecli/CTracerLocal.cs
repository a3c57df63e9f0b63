/*
 * Traces messages to a time-stamped file under a fixed temporary directory and, when enabled, to
 * standard output. Each trace call encodes the prefix and message to bytes once and hands the same
 * arrays to whichever outputs are on. The file name joins the id given at construction with the
 * current date and time, so each build yields a new name.
 */
namespace com.lornetro.tracecli
{
   public partial class CTracerLocal : CAbstractTracer, ITracer
   {
      private string pFileId;
      private java.io.RandomAccessFile pRAF = null;
      private bool pTraceFileOn = false;

      private readonly sbyte LF = 0x0A;
      private readonly sbyte CR = 0x0D;

      private const string FILE_NAME_PREFIX = "TRACECLI";
      private const string FILE_NAME_SUFFIX = ".txt";
      private const string SUB_PATH_1 = "Lornetro_X3";
      private const string SUB_PATH_2 = "TRACE";

      /**
       * Link to the path where the file write the file. /!\ Windows hard code.
       */
      private const string TEMP_PATH = "C:\\TEMP";

      /**
       * Create a CTracerLocal for a file id.
       * 
       * @param aFileId
       */
      public CTracerLocal(string aFileId)
      {
         // Only the id is kept; no file is opened here.
         pFileId = aFileId;
      }

      private string buildFileName(string aFileId)
      {
         java.util.Calendar lCalendar = java.util.Calendar.getInstance();
         java.lang.StringBuffer lSB = new java.lang.StringBuffer(64);

         lSB.append(FILE_NAME_PREFIX);
         lSB.append('_');
         lSB.append(aFileId);
         lSB.append('_');
         // The name pattern is TRACECLI_id_YYYY_MM_DD_HH-MM-SS.txt, with each field at the width
         // given to formatNum.
         lSB.append(formatNum(lCalendar.get(java.util.Calendar.YEAR), 4));
         lSB.append('_');
         // Calendar.MONTH counts from 0, so January becomes 1.
         lSB.append(formatNum(lCalendar.get(java.util.Calendar.MONTH) + 1, 2));
         lSB.append('_');
         lSB.append(formatNum(lCalendar.get(java.util.Calendar.DAY_OF_MONTH), 2));
         lSB.append('_');
         lSB.append(formatNum(lCalendar.get(java.util.Calendar.HOUR_OF_DAY), 2));
         lSB.append('-');
         lSB.append(formatNum(lCalendar.get(java.util.Calendar.MINUTE), 2));
         lSB.append('-');
         lSB.append(formatNum(lCalendar.get(java.util.Calendar.SECOND), 2));
         lSB.append(FILE_NAME_SUFFIX);

         return lSB.ToString();
      }

      /// <summary>
      /// Builds C:\TEMP\Lornetro_X3\TRACE\&lt;name&gt;, with a new name on each call because of the
      /// time stamp.
      /// </summary>
      private string buildFilePath()
      {
         java.lang.StringBuffer lSB = new java.lang.StringBuffer(128);

         lSB.append(TEMP_PATH);
         // separatorChar follows the running platform, while TEMP_PATH already uses backslashes.
         lSB.append(java.io.File.separatorChar);
         lSB.append(SUB_PATH_1);
         lSB.append(java.io.File.separatorChar);
         lSB.append(SUB_PATH_2);
         lSB.append(java.io.File.separatorChar);
         lSB.append(buildFileName(pFileId));

         return lSB.ToString();
      }

      public virtual bool isTraceFileOn()
      {
         return pTraceFileOn;
      }

      public virtual void setTraceFileOff()
      {
         setTraceFileOn(false);
      }

      public virtual void setTraceFileOn()
      {
         setTraceFileOn(true);
      }

      public override void trace(object aObj, int aLevel, string aS)
      {
         sbyte[] lPrefixBB, lContentBA;

         lPrefixBB = buildPrefix(aObj, aLevel);
         lContentBA = com.ms.vjsharp.lang.StringImpl.getBytes(aS);

         // File and standard output are checked independently, so one message can go to both.
         if (pTraceFileOn)
            traceInFile(lPrefixBB, lContentBA);
         if (isTraceSysOutOn())
            traceInSysOut(lPrefixBB, lContentBA);
      }

      public override bool traceLevelFilter(int aLevel)
      {
         // With file tracing on, every level passes and the file gets all messages; otherwise the
         // base filter decides.
         return pTraceFileOn ? true : base.traceLevelFilter(aLevel);
      }
   }
}
