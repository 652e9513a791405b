/*
 * Wraps the string share result in an AN_PlusShareResult and hands it to the single attached
 * callback, which is a no-op by default.
 */
using UnityEngine;

public class AN_PlusShareListener : MonoBehaviour {
		  	
		public delegate void PlusShareCallback(AN_PlusShareResult result);
		
		private PlusShareCallback builderCallback = delegate (AN_PlusShareResult a) {};
		
		
		public void AttachBuilderCallback(PlusShareCallback callback) {
				builderCallback = callback;
		}
		
		
		
		private void OnPlusShareCallback(string res) {
			// Throws FormatException unless res reads true or false.
			bool val = bool.Parse(res);
			AN_PlusShareResult result =  new AN_PlusShareResult(val);
			builderCallback(result);

		}
		
}
