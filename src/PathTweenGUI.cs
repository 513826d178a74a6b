/*
 * Starts a four-second tween that moves cube along the "demoRoute" spline while facing
 * optionalLookTarget, ping-ponging without end.
 */
using UnityEngine;

public class PathTweenGUI : BaseDemoGUI
{
	public Transform cube;
	public Transform optionalLookTarget;
	

	void Start()
	{
		var path = new GoSpline( "demoRoute" );
			_tween = Go.to( cube, 4, new GoTweenConfig().positionPath( path, true, GoLookAtType.TargetTransform, optionalLookTarget ).setIterations( -1, GoLoopType.PingPong ) );
	}
}
