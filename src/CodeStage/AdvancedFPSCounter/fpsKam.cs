/*
 * Once at startup, configures the AFPSCounter singleton: enables it, anchors the FPS and memory
 * labels to the lower right, and hides CPU, GPU and screen details.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AdvancedFPSCounter.Label;

namespace CodeStage.AdvancedFPSCounter
{
	public class fpsKam : MonoBehaviour
	{
		
		// Use this for initialization
		IEnumerator Start()
		{
			AFPSCounter.Instance.enabled=true;
			AFPSCounter.Instance.fpsCounter.Anchor = LabelAnchor.LowerRight;
			AFPSCounter.Instance.memoryCounter.Anchor = LabelAnchor.LowerRight;
			AFPSCounter.Instance.deviceInfoCounter.CpuModel=false;
			AFPSCounter.Instance.deviceInfoCounter.GpuModel=false;
			AFPSCounter.Instance.deviceInfoCounter.ScreenData=false;
			// Then switches the counter off and on again, 0.1 s apart.
			yield return new WaitForSeconds(0.1f);
			AFPSCounter.Instance.enabled=false;
			yield return new WaitForSeconds(0.1f);
			AFPSCounter.Instance.enabled=true;
		}
		// Update is called once per frame
		void Update()
		{
			
		}
	}
}
