/*
 * Holds a fixed-size array of key/value pairs filled by index, and hands that same array out to
 * callers.
 */
namespace com.lornetro.wsvc {
    using com.lornetro.wsvc.ObdelixDomStubs;

    public class CServiceObdelixKeys {
		private int pSize;
		private CObdelixParamKeyValue[] pCObdelixObjKeyValues;
		
		public CServiceObdelixKeys(int aSize) {
			this.pSize = aSize;
			this.pCObdelixObjKeyValues = new CObdelixParamKeyValue[aSize];
		}
		
		public void set(int aIdx, string aKey, string aValue) {
			CObdelixParamKeyValue tKeyValue = new CObdelixParamKeyValue();
			tKeyValue.key= aKey;
			tKeyValue.value= aValue;
			// An index outside 0 to aSize-1 throws, and slots never set stay null.
			this.pCObdelixObjKeyValues[aIdx] = tKeyValue;
		}
		
		public CObdelixParamKeyValue[] getObdelixParamsKeys() {
			return this.pCObdelixObjKeyValues;
		}
	}
}
