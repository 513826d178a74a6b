/*
 * Empty MonoBehaviour with no fields or methods, adding no behaviour.
 */
using UnityEngine;
using Prime31.MessageKit;
using Prime31;
public class IOSKontrol : MonoBehaviour {

}
