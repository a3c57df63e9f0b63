using System;
using com.lornetro.wsvc;

namespace com.lornetro.wsvc {
	/// <summary>
	/// Registre de clé de recherche sur un objet
	/// </summary>
	public class CServiceObdelixKeys {

		/// <summary>
		/// Nombre d'éléments clé=valeur
		/// </summary>
		private int pSize;
		/// <summary>
		/// Valeur clé (de recherche) = valeur
		/// </summary>
		private CObdelixParamKeyValue[] pCObdelixObjKeyValues;

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="aSize">Nombre d'éléments clé=valeur</param>
		public CServiceObdelixKeys(int aSize) {
			pSize=aSize;
			// All slots start as null, and one left unset is sent as a null entry.
			pCObdelixObjKeyValues = new CObdelixParamKeyValue[aSize];
		}

		/// <summary>
		/// Saisir un object clé=valeur
		///	Exception si aIdx>=aSize
		/// </summary>
		/// <param name="aIdx">Indice de l'objet</param>
		/// <param name="aKey">La clé</param>
		/// <param name="aValue">La valeur</param>
		public void set(int aIdx, String aKey, String aValue) {
			CObdelixParamKeyValue vCObdelixParamKey = new CObdelixParamKeyValue();
			vCObdelixParamKey.key=aKey;
			vCObdelixParamKey.value=aValue;
			// An index outside 0 to aSize minus 1 throws IndexOutOfRangeException; reusing an
			// index replaces the earlier pair.
			pCObdelixObjKeyValues[aIdx]=vCObdelixParamKey;
		}

		/// <summary>
		/// Retourne les clés de rechech pour les web services
		/// </summary>
		public CObdelixParamKeyValue[] getObdelixParamsKeys() {
			// The internal array is returned directly, so later set calls change what is sent
			// next.
			return pCObdelixObjKeyValues;
		}

	}
}
