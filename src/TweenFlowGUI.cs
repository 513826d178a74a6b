using UnityEngine;

/// <summary>
/// Each insert time in the loop below is an absolute offset on the flow's timeline, in seconds.
/// </summary>
public class TweenFlowGUI : BaseDemoGUI
{
	public Transform[] cubes;


	void Start()
	{
		// create a config for our Tween that reves our cubes
		var breatheConfig = new GoTweenConfig()
			.setEaseType( GoEaseType.QuartInOut )
			.materialColor( Color.magenta, "_Color" ) // notice the shader property that gets tweened
			.eulerAngles( new Vector3( 0, 360, 0 ) )
			.position( new Vector3( 2, 8, 0 ), true )
			.setIterations( 2, GoLoopType.PingPong );

		// create our Flow and set it to loop twice after inserting our tweens
		var flow = new GoTweenFlow( new GoTweenCollectionConfig().setIterations( 2 ) );

		// we can chain this callback to the Flow as well if we want. it will be invoked when the Flow completes
		flow.setOnCompleteHandler( c => Debug.Log( "flow complete" ) );

		// Insert times run 0 and 1 for the first cube, 1.25 and 2.25 for the second, 2.5 and 3.5
		// for the third.
		var i = 0f;
		foreach( var trans in cubes )
		{
			var breatheTween = new GoTween( trans, 0.5f, breatheConfig );

			// each cube gets a second tween one second after the first, the next cube follows 0.25s later
			flow.insert( i, breatheTween );
			i++;
			flow.insert( i, new GoTween( trans, 0.5f, breatheConfig ) );

			i += 0.25f;
		}


		_tween = flow;
	}

}
