namespace com.lornetro.tracecli
{
   public partial class CTraceCliTimeAdjust
   {
      /// <summary>
      /// Started by the connection once it is open: measures the offset to the server's clock,
      /// then hands it on to the connection, whose frames carry it from then on.
      /// </summary>
      public override void run()
      {
         calcAdjustTime();
         pConn.setAdjustTime(pAdjustTime);
      }

      /// <summary>
      /// Server time in ms from its reply to an 'I' frame, "I|0|0|&lt;time&gt;|"; 0 when it can't be
      /// read (no reply, wrong verb or field).
      /// </summary>
      private long getTimeFromString(string aReply)
      {
         string[] lFields = aReply.Split(CTraceCli.TRACE_PROTOCOLE_DELIM);
         long lTime;
         if (lFields.Length > 3 && lFields[0] == "I" && long.TryParse(lFields[3], out lTime))
            return lTime;
         return 0;
      }
   }
}
