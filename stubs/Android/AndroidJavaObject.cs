// Stands in for Unity's AndroidJavaObject: a Java object reached through JNI. Only the game's activity exists here (see AndroidDevice).
using System;

namespace UnityEngine
{
	public partial class AndroidJavaObject
	{
		internal string javaClassName;

		internal AndroidJavaObject(string className)
		{
			javaClassName = className;
		}

		// UnityPlayer.currentActivity is the only static field the game reads.
		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (javaClassName == AndroidDevice.UnityPlayerClass && fieldName == "currentActivity")
				return (FieldType)(object)new AndroidJavaObject(AndroidDevice.ActivityClass);
			throw new Exception("java.lang.NoSuchFieldError: " + javaClassName + "." + fieldName);
		}

		public void Call(string methodName, params object[] args)
		{
			Invoke(methodName, args);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			return (ReturnType)Invoke(methodName, args);
		}

		object Invoke(string methodName, object[] args)
		{
			if (javaClassName != AndroidDevice.ActivityClass)
				throw new Exception("java.lang.NoSuchMethodError: " + javaClassName + "." + methodName);
			return AndroidDevice.ActivityCall(methodName, args);
		}
	}
}
