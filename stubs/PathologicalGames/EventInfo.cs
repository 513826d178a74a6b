// Replaces TriggerEventPRO's EventInfo and EventInfoList: the named values an event trigger delivers to a target.
using System;
using System.Collections.Generic;

namespace PathologicalGames
{
	[Serializable]
	public struct EventInfo
	{
		public string name;
		public float value;
	}

	[Serializable]
	public class EventInfoList : List<EventInfo>
	{
	}
}
