/*
 * Gives the current time in microseconds, derived from the millisecond clock, and formats it as
 * seconds"millis.micros. getSSmmmxxx splits the decimal digits of getMicroseconds into three
 * fields and passes each through padNumInSB, which left-pads with zeros or truncates to a fixed
 * width. Because the value is milliseconds times 1000, the microsecond field always reads "000".
 */
namespace com.lornetro.tracecli {
    using System;

    
public class CTraceClock {
    // Returns SSmmmxxx with x the microsecond format
    public virtual System.String getSSmmmxxx()
    {
        System.String time = getMicroseconds().ToString();
        System.Int32 iLen = com.ms.vjsharp.lang.StringImpl.length(time);
        // Values under one second have fewer than seven digits and are returned unformatted, e.g.
        // "999000".
        if(iLen < 7) {
            return time;
        }
        java.lang.StringBuffer sb = new java.lang.StringBuffer(32);
        // Seconds part, e.g. 12345678000 gives seconds "12345"; padNumInSB keeps only its last
        // two characters, "45".
        padNumInSB(sb, com.ms.vjsharp.lang.StringImpl.substring(time, 0, iLen - 6), 2);
        sb.append('"');
        // The millisecond field is the three digits before the last three. For 12345678000 it is
        // "678", and the whole result is 45"678.000.
        padNumInSB(sb, com.ms.vjsharp.lang.StringImpl.substring(time, iLen - 6, iLen - 3), 3);
        sb.append('.');
        padNumInSB(sb, com.ms.vjsharp.lang.StringImpl.substring(time, iLen - 3), 3);
        return sb.ToString();
    }
    private static java.lang.StringBuffer padNumInSB(java.lang.StringBuffer aSB, System.Int32 aValue, System.Int32 aLen) {
        return padNumInSB(aSB, aValue.ToString(), aLen);
    }
    /// <summary>
    /// Shorter values are left-padded with zeros; longer ones keep their trailing aLen
    /// characters.
    /// </summary>
    private static java.lang.StringBuffer padNumInSB(java.lang.StringBuffer aSB, System.String aValue, System.Int32 aLen) {
        System.Int32 lActual = com.ms.vjsharp.lang.StringImpl.length(aValue);
        if(lActual < aLen) {
            System.Int32 t = aLen - lActual;
            {
                for(System.Int32 i = 0; i<t; i++) {
                    aSB.append('0');
                }
            }
            aSB.append(aValue);
        }
        else if(lActual > aLen) {
            {
                for(System.Int32 i = lActual - aLen; i<lActual; i++) {
                    aSB.append(com.ms.vjsharp.lang.StringImpl.charAt(aValue, i));
                }
            }
        }
        else {
            aSB.append(aValue);
        }
        return aSB;
    }
    // Returns the time in microseconds
    public virtual System.Int64 getMicroseconds() {
        // The resolution is still one millisecond; multiplying by 1000 only appends three zeros.
        return java.lang.System.currentTimeMillis() * 1000;
    }
    public CTraceClock() {
    }
    [com.ms.vjsharp.cor.JavaFlagsAttribute(4227073)]
public override System.String ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
    [com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlagsAttribute(4227077)]
public virtual System.Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    public const System.Char CHAR_ZERO = '0';

    private System.Int64 m_lTicksPerSecond;
} // CTraceClock
} // com.lornetro.tracecli
