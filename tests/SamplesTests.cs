using System.Collections.Generic;
using System.Linq;
using CodeStage.AdvancedFPSCounter;
using CodeStage.AdvancedFPSCounter.Label;
using PathologicalGames;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The samples and small components of src/, set on GameObjects as a scene holds them (D1-D7).</summary>
	public class SamplesTests
	{
		static T On<T>(string name, float x = 0, float y = 0) where T : Component
		{
			GameObject go = new GameObject(name);
			go.transform.position = new Vector3(x, y, 0);
			return go.GetComponent<T>() ?? go.AddComponent<T>();
		}

		static void Near(Vector3 want, Vector3 got, float tol = 0.3f)
		{
			Assert.True((want - got).magnitude < tol, "want " + want + " got " + got);
		}

		[Fact]
		public void D1_gokit_demos_tween_the_cubes_and_their_buttons_drive_the_tween()
		{
			Host.Reset();
			Transform cube = null;
			Host.Build(() =>
			{
				cube = On<MeshRenderer>("cube").transform;
				On<SimpleTween>("demo").cube = cube;
			});
			Host.Run(1f);
			Near(new Vector3(2.25f, 1f, 0), cube.position);
			Assert.True(cube.GetComponent<Renderer>().material.color.r < 0.8f);
			Host.ClickGui("pause");
			Host.Run(1f);
			Vector3 paused = cube.position;
			Host.Run(1f);
			Assert.Equal(paused, cube.position);
			Host.ClickGui("play");
			Host.Run(0.5f);
			Assert.True(cube.position.x > paused.x + 0.5f);
			Host.ClickGui("complete");
			Host.Frame();
			Near(new Vector3(9, 4, 0), cube.position, 0.01f);
			Assert.Equal(Color.green, cube.GetComponent<Renderer>().material.color);

			Host.Reset();
			Transform[] chained = null, flowed = null;
			Transform walker = null, look = null;
			Host.Build(() =>
			{
				chained = new[] { On<MeshRenderer>("c0").transform, On<MeshRenderer>("c1", 3).transform };
				flowed = new[] { On<MeshRenderer>("f0", 0, -5).transform, On<MeshRenderer>("f1", 3, -5).transform };
				walker = On<Transform>("walker", 10, 0);
				look = On<Transform>("look", 12, 10);
				On<TweenChainGUI>("chain").cubes = chained;
				On<TweenFlowGUI>("flow").cubes = flowed;
				PathTweenGUI path = On<PathTweenGUI>("path");
				path.cube = walker;
				path.optionalLookTarget = look;
			});
			Host.Run(0.5f);
			Assert.True(chained[0].position.y > 7, "first cube up: " + chained[0].position);
			Assert.Equal(new Vector3(3, 0, 0), chained[1].position);
			Host.Run(1.5f);
			// The route (0 0 0, 3 4 0, 6 0 0, 9 4 0) moved onto the walker's start: half way along it.
			Near(new Vector3(14.5f, 2, 0), walker.position);
			Assert.True(Vector3.Dot(walker.forward, (look.position - walker.position).normalized) > 0.99f);
			Assert.DoesNotContain("chain complete", Host.Log);
			Host.Run(2.2f);
			Assert.Contains("chain complete", Host.Log);
			Near(new Vector3(3, 0, 0), chained[1].position, 0.01f);
			Assert.DoesNotContain("flow complete", Host.Log);
			Host.Run(3f);
			Assert.Contains("flow complete", Host.Log);
			Near(new Vector3(3, -5, 0), flowed[1].position, 0.01f);
			Assert.Empty(Host.Errors);
		}
	}
}
