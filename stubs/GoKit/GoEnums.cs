// Replaces GoKit's enums (GoEaseType, GoLoopType, GoShakeType, GoLookAtType): the members src/ names.

public enum GoEaseType
{
	Linear,
	QuadIn,
	QuadOut,
	QuadInOut,
	QuartInOut,
	SineIn,
	SineOut,
	BackIn,
	BackOut,
	BackInOut,
	ElasticOut,
	CircOut,
	BounceOut,
	Punch
}

public enum GoLoopType
{
	Restart,
	PingPong
}

public enum GoShakeType
{
	Position
}

public enum GoLookAtType
{
	TargetTransform
}
