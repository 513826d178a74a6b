// Stands in for Unity's AndroidJavaClass: a Java class reached through JNI. Only com.unity3d.player.UnityPlayer is found.
using System;

namespace UnityEngine
{
	public partial class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
			if (className != AndroidDevice.UnityPlayerClass)
				throw new Exception("java.lang.ClassNotFoundException: " + className);
		}
	}
}
