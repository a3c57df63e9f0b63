namespace com.lornetro.tracecli
{
   public partial class CTracerLocal
   {
      /// <summary>
      /// The file is opened on the first on call and kept until an off call, so the next on call
      /// opens a new time-stamped file. If it cannot be opened (missing folder), the error is
      /// printed and file tracing stays off.
      /// </summary>
      public virtual void setTraceFileOn(bool aTraceFileOn)
      {
         pTraceFileOn = aTraceFileOn;
         try
         {
            if (pTraceFileOn)
            {
               if (pRAF == null)
                  pRAF = new java.io.RandomAccessFile(new java.io.File(buildFilePath()), "rw");
            }
            else
            {
               if (pRAF != null)
                  pRAF.close();
               pRAF = null;
            }
         }
         catch (System.Exception e)
         {
            printError(e);
            pTraceFileOn = false;
            pRAF = null;
         }
      }

      /// <summary>
      /// Appends the prefix, the line and a LF at the end of the file; a write error is printed and
      /// tracing goes on.
      /// </summary>
      public virtual void traceInFile(sbyte[] aPrefix, sbyte[] aLine)
      {
         try
         {
            pRAF.seek(pRAF.length());
            pRAF.write(aPrefix);
            pRAF.write(aLine);
            pRAF.write(LF);
         }
         catch (System.Exception e)
         {
            printError(e);
         }
      }

      private static void printError(System.Exception e)
      {
         java.lang.Throwable lThrowable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
         java.lang.System.@out.println(new CTraceBuffer(512).appendThrowableDescr(lThrowable).getValue());
      }
   }
}
