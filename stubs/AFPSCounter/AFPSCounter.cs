// Replaces CodeStage Advanced FPS Counter (Asset Store): counts frames per second and memory while enabled.
using UnityEngine;

namespace CodeStage.AdvancedFPSCounter
{
	public class AFPSCounter : MonoBehaviour
	{
		static AFPSCounter instance;

		static AFPSCounter()
		{
			Host.Resetting += () => instance = null;
		}

		// The counter in the scene; one is added on a new GameObject when there is none.
		public static AFPSCounter Instance
		{
			get
			{
				if (instance == null)
					instance = new GameObject("Advanced FPS Counter").AddComponent<AFPSCounter>();
				return instance;
			}
		}

		public FPSCounterData fpsCounter = new FPSCounterData();
		public MemoryCounterData memoryCounter = new MemoryCounterData();
		public DeviceInfoCounterData deviceInfoCounter = new DeviceInfoCounterData();

		// Values are refreshed this often, in real seconds.
		const float UpdateInterval = 0.5f;
		int frames;
		float intervalStart;

		void Awake()
		{
			if (instance == null)
				instance = this;
		}

		void OnEnable()
		{
			frames = 0;
			intervalStart = Time.realtimeSinceStartup;
		}

		void OnDestroy()
		{
			if (instance == this)
				instance = null;
		}

		void Update()
		{
			frames++;
			float elapsed = Time.realtimeSinceStartup - intervalStart;
			if (elapsed < UpdateInterval)
				return;
			fpsCounter.LastValue = Mathf.RoundToInt(frames / elapsed);
			memoryCounter.LastValue = System.GC.GetTotalMemory(false);
			frames = 0;
			intervalStart = Time.realtimeSinceStartup;
		}
	}

	[System.Serializable]
	public class FPSCounterData
	{
		// Holds a CodeStage.AdvancedFPSCounter.Label.LabelAnchor, which src/ declares (out of this assembly's reach).
		public System.Enum Anchor;
		// Frames per second over the last interval.
		public int LastValue;
	}

	[System.Serializable]
	public class MemoryCounterData
	{
		// Holds a LabelAnchor, as above.
		public System.Enum Anchor;
		// Managed memory in bytes at the end of the last interval.
		public long LastValue;
	}

	[System.Serializable]
	public class DeviceInfoCounterData
	{
		public bool CpuModel = true;
		public bool GpuModel = true;
		public bool ScreenData = true;
	}
}
