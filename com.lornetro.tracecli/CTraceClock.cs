/*
 * Turns the millisecond system clock into a microsecond count and formats it as ss"mmm.xxx.
 * getSSmmmxxx slices the count's digits by position, and padNumInSB fixes the width of each slice
 * in a shared StringBuffer.
 */
using System.Globalization;

namespace com.lornetro.tracecli
{
   public class CTraceClock
   {
      public const char CHAR_ZERO = '0';

      private static java.lang.StringBuffer padNumInSB(java.lang.StringBuffer aSB, int aValue, int aLen)
      {
         return padNumInSB(aSB, aValue.ToString(CultureInfo.InvariantCulture), aLen);
      }

      /// <summary>
      /// Pads on the left with zeros, or keeps only the trailing aLen characters when the value is
      /// longer.
      /// </summary>
      private static java.lang.StringBuffer padNumInSB(java.lang.StringBuffer aSB, string aValue, int aLen)
      {
         int lLen = aValue.Length;

         // E.g. "7" with aLen 2 gives "07", and "1234" gives "34".
         if (lLen < aLen)
         {
            // Pad with zero
            int lDiff = aLen - lLen;
            for (int i = 0; i < lDiff; i++)
               aSB.append('0');
            aSB.append(aValue);
         }
         else
            if (lLen > aLen)
            {
               // Keep only the last characters
               for (int i = lLen - aLen; i < lLen; i++)
                  aSB.append(aValue[i]);
            }
            else
               aSB.append(aValue);

         return aSB;
      }

      private long m_lTicksPerSecond;

      public CTraceClock()
      {
      }

      public virtual long getMicroseconds()
      {
         // Resolution is only milliseconds, so the last three digits of the result are zero.
         return java.lang.System.currentTimeMillis() * 1000;
      }

      public virtual string getSSmmmxxx()
      {
         string lMicroSec = getMicroseconds().ToString(CultureInfo.InvariantCulture);

         int lLen = lMicroSec.Length;
         // Fewer than seven digits cannot fill the seconds slice, so the raw number is returned
         // unformatted.
         if (lLen < 7)
            return lMicroSec;
         else
         {
            // Example: 1234567000 splits into "1234", "567" and "000"; the seconds slice keeps its
            // last two digits, giving 34"567.000.
            java.lang.StringBuffer sb = new java.lang.StringBuffer(32);
            // ss"mmm.xxx
            padNumInSB(sb, lMicroSec.Substring(0, lLen - 6), 2);
            sb.append('"');
            padNumInSB(sb, lMicroSec.Substring(lLen - 6, 3), 3);
            sb.append('.');
            padNumInSB(sb, lMicroSec.Substring(lLen - 3), 3);

            return sb.ToString();
         }
      }
   }
}
