/*
 * Builds a chain that plays one half-second tween per cube in array order, then stores it in
 * _tween.
 */
using UnityEngine;

public class TweenChainGUI : BaseDemoGUI
{
	public Transform[] cubes;
	

	void Start()
	{
		// All tweens share this config: quad-in easing, magenta, a full Y turn and a relative
		// move, each ping-ponged twice.
		var multiConfig = new GoTweenConfig()
			.setEaseType( GoEaseType.QuadIn )
			.materialColor( Color.magenta )
			.eulerAngles( new Vector3( 0, 360, 0 ) )
			.position( new Vector3( 2, 8, 0 ), true )
				.setIterations( 2, GoLoopType.PingPong );

		// The whole chain repeats twice and logs once it completes.
		var chain = new GoTweenChain( new GoTweenCollectionConfig().setIterations( 2 ) );
		chain.setOnCompleteHandler( c => Debug.Log( "chain complete" ) );
		foreach( var cube in cubes )
		{
			var tween = new GoTween( cube, 0.5f, multiConfig );
			chain.append( tween );
		}

		_tween = chain;
	}
}
