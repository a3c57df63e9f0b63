namespace com.lornetro.tracecli
{
   /**
    * Interface for objects that add their own description in a trace buffer.
    */
   public interface ITraceDescriber
   {
      /// <summary>
      /// Appends this object's description to aTB and returns the same buffer so calls can be
      /// chained.
      /// </summary>
      CTraceBuffer addDescrInTB(CTraceBuffer aTB);
   }
}
