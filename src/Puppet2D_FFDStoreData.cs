using System.Collections.Generic;
using UnityEngine;

    [ExecuteInEditMode]
    public class Puppet2D_FFDStoreData : MonoBehaviour {
		public List<Transform> FFDCtrls = new List<Transform> ();
		public List<int> FFDPathNumber = new List<int>();

		[HideInInspector]
		public bool Editable = true;

        void Update() {
			// Remove empty entries, happens when the ctrl is moved to other places
			if (Editable) {
				// Iterates backwards so RemoveAt does not shift entries not yet checked.
				for (int i = FFDCtrls.Count - 1; i >=0; i --) {
					if (FFDCtrls[i] == null) {
						FFDCtrls.RemoveAt(i);
					}
				}
			}
        }
    }
