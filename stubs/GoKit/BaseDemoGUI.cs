// Replaces GoKit's demo base class BaseDemoGUI (used by src/SimpleTween, TweenChainGUI,
// TweenFlowGUI, PathTweenGUI): holds the demo's tween and offers buttons to drive it.
using UnityEngine;

public class BaseDemoGUI : MonoBehaviour
{
	/// <summary>Set by the demo in Start.</summary>
	protected AbstractGoTween _tween;

	protected virtual void OnGUI()
	{
		if (_tween == null) return;
		if (GUI.Button(new Rect(10, 10, 120, 30), "play")) _tween.play();
		if (GUI.Button(new Rect(10, 45, 120, 30), "pause")) _tween.pause();
		if (GUI.Button(new Rect(10, 80, 120, 30), "reverse")) _tween.reverse();
		if (GUI.Button(new Rect(10, 115, 120, 30), "restart")) _tween.restart();
		if (GUI.Button(new Rect(10, 150, 120, 30), "complete")) _tween.complete();
	}
}
