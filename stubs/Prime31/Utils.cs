// Stands in for Prime31's Utils: logObject writes an object (or each item of a list) to the log.
using System.Collections;
using System.Text;
using UnityEngine;

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			IEnumerable list = obj as IEnumerable;
			if (list == null || obj is string)
			{
				Debug.Log(obj);
				return;
			}
			StringBuilder sb = new StringBuilder("[");
			foreach (object item in list)
			{
				if (sb.Length > 1)
					sb.Append(", ");
				sb.Append(item);
			}
			sb.Append("]");
			Debug.Log(sb.ToString());
		}
	}
}
