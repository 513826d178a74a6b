using UnityEngine;

/// <summary>
/// The life bar on the HUD. Master writes every change of its life to Live; the bar's sprite is
/// filled to Live out of LiveMax, which is also the life a run or a revive starts with.
/// </summary>
public class Lives : MonoBehaviour {

	public static Lives instance;
	public float LiveMax = 10;
	float live;

	void Awake () {
		instance = this;
	}

	public float Live {
		get {
			return live;
		}
		set {
			live = value;
			GetComponent<UISprite>().fillAmount = Mathf.Clamp01(live / LiveMax);
		}
	}
}
