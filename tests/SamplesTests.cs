/*
 * These tests build small scenes from bare GameObjects inside Host.Build or Host.Scene and wire
 * sample components by their fields. They then advance time with Host.Run and Host.Frame and check
 * positions, logs, GUI texts and object lifetimes. On creates a named object at (x, y, 0) and
 * returns the requested component, reusing one the object already has. Near compares vectors
 * within a tolerance. Each test starts with Host.Reset, so objects from one test never reach the
 * next, and ends by asserting that no errors were logged.
 */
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
		/// <summary>
		/// GetComponent comes first because every GameObject already has a Transform, so
		/// On&lt;Transform&gt; returns that one rather than adding another.
		/// </summary>
		static T On<T>(string name, float x = 0, float y = 0) where T : Component
		{
			GameObject go = new GameObject(name);
			go.transform.position = new Vector3(x, y, 0);
			return go.GetComponent<T>() ?? go.AddComponent<T>();
		}

		static void Near(Vector3 want, Vector3 got, float tol = 0.3f)
		{
			// The check is on distance, not per axis: with the default 0.3, (0.2, 0.2, 0) is
			// accepted (about 0.28) but (0.25, 0.25, 0) is not (about 0.35).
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
			// After 1 s of tweening the cube is at (2.25, 1, 0).
			Near(new Vector3(2.25f, 1f, 0), cube.position);
			Assert.True(cube.GetComponent<Renderer>().material.color.r < 0.8f);
			Host.ClickGui("pause");
			Host.Run(1f);
			Vector3 paused = cube.position;
			Host.Run(1f);
			// While paused, a further second leaves the position exactly where it was.
			Assert.Equal(paused, cube.position);
			Host.ClickGui("play");
			Host.Run(0.5f);
			Assert.True(cube.position.x > paused.x + 0.5f);
			// An endless tween has no end: complete leaves it running.
			Host.ClickGui("complete");
			Host.Run(0.5f);
			// The cube has run 2 s in all (1 s, then 0.5 s after play, then 0.5 s after complete),
			// so it reaches twice the 1 s position: (4.5, 2, 0).
			Near(new Vector3(4.5f, 2, 0), cube.position);

			Host.Reset();
			Transform[] chained = null, flowed = null;
			Transform walker = null, look = null;
			Host.Build(() =>
			{
				chained = new[] { On<MeshRenderer>("c0").transform, On<MeshRenderer>("c1", 3).transform };
				walker = On<Transform>("walker", 10, 0);
				look = On<Transform>("look", 12, 10);
				On<TweenChainGUI>("chain").cubes = chained;
				PathTweenGUI path = On<PathTweenGUI>("path");
				path.cube = walker;
				path.optionalLookTarget = look;
			});
			Host.Run(0.5f);
			Assert.Equal(Vector3.zero, chained[0].position);
			Host.ClickGui("play");
			Host.Run(0.5f);
			// The chain moves the first cube while the second, at x 3, has not yet started.
			Assert.True(chained[0].position.y > 7, "first cube up: " + chained[0].position);
			Assert.Equal(new Vector3(3, 0, 0), chained[1].position);
			Host.Run(1f);
			// The route (0 0 0, 3 4 0, 6 0 0, 9 4 0) moved onto the walker's start: half way along it.
			Near(new Vector3(14.5f, 2, 0), walker.position);
			// The walker faces the look target, which sits at (12, 10).
			Assert.True(Vector3.Dot(walker.forward, (look.position - walker.position).normalized) > 0.99f);
			Assert.DoesNotContain("chain complete", Host.Log);
			Host.Run(2.7f);
			// The completion message only appears after the chain's later steps, 2.7 s on, with
			// the second cube back where it began.
			Assert.Contains("chain complete", Host.Log);
			Near(new Vector3(3, 0, 0), chained[1].position, 0.01f);

			Host.Reset();
			// The flow tween runs both cubes and logs its end between 4 and 7 s after play,
			// leaving f1 at its start (3, -5, 0).
			Host.Build(() => On<TweenFlowGUI>("flow").cubes = flowed = new[] { On<MeshRenderer>("f0", 0, -5).transform, On<MeshRenderer>("f1", 3, -5).transform });
			Host.Run(0.5f);
			Assert.Equal(new Vector3(0, -5, 0), flowed[0].position);
			Host.ClickGui("play");
			Host.Run(4f);
			Assert.DoesNotContain("flow complete", Host.Log);
			Host.Run(3f);
			Assert.Contains("flow complete", Host.Log);
			Near(new Vector3(3, -5, 0), flowed[1].position, 0.01f);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void D2_pool_demos_spawn_reuse_and_message_their_instances()
		{
			Host.Reset();
			ParticleSystem spark = Host.Prefab("spark", g => g.AddComponent<ParticleSystem>()).GetComponent<ParticleSystem>();
			// The fade system does not loop and lasts 1 s with particles living 1 s, so each
			// instance finishes on its own and can be despawned and reused, as the log order below
			// shows.
			ParticleSystem fade = Host.Prefab("fade", g => { g.AddComponent<ParticleSystem>().loop = false; g.AddComponent<OnSpawnedExample>(); }).GetComponent<ParticleSystem>();
			fade.duration = 1; fade.startLifetime = 1;
			AudioSource voice = Host.Prefab("voice", g => g.AddComponent<AudioSource>().clip = Resources.Load<AudioClip>("voice")).GetComponent<AudioSource>();
			// The road prefab is registered at the resource path spawnTest loads, so its instance
			// can come from XPool.
			Host.Resource("Droga/Hdroga1/h1droga1", Host.Prefab("h1droga1", null));
			spawnTest road = null;
			Host.Build(() =>
			{
				On<OnCreatedDelegateExample>("created");
				// The pools' objects carry a Pool suffix, while the spawners and the delegate log
				// name them without it ("Particles", "Audio").
				On<SpawnPool>("ParticlesPool");
				On<SpawnPool>("XPool");
				On<SpawnPool>("AudioPool").gameObject.AddComponent<ReallySimpleAudioSpawner>().prefab = voice;
				ReallySimpleParticleSpawner sparks = On<ReallySimpleParticleSpawner>("sparks");
				sparks.poolName = "Particles";
				sparks.prefab = spark;
				ParticleWaitTest wait = On<ParticleWaitTest>("wait");
				wait.particlesPoolName = "Particles";
				wait.particleSystemPrefab = fade;
				road = On<spawnTest>("road");
			});
			Host.Run(5.5f);
			Assert.Contains("Delegate ran for pool Audio", Host.Log);
			// Three voices of a 1 s clip, 2 s apart: one instance, despawned once each ends and reused.
			Transform sound = Assert.Single(Host.Named("AudioPool").transform.Cast<Transform>());
			Assert.Equal("voice001", sound.name);
			Assert.False(sound.gameObject.activeSelf);
			// The pooled voice gets a pitch within 0.7 to 1.4.
			Assert.InRange(sound.GetComponent<AudioSource>().pitch, 0.7f, 1.4f);
			Transform particles = Host.Named("ParticlesPool").transform;
			// Six spark instances are in the particles pool after 5.5 s.
			Assert.Equal(6, particles.Cast<Transform>().Count(t => t.name.StartsWith("spark")));
			// The fade system spawned at 0.25 s died at 2.25 s; the one at 3.25 s reused it; at 5.25 s a new one came as it was despawned.
			string[] fades = Host.Log.Where(l => l.StartsWith("OnSpawnedExample")).ToArray();
			Assert.Equal(new[] {
				"OnSpawnedExample | OnSpawned running for 'fade001' in pool 'Particles'.",
				"OnSpawnedExample | OnDespawned unning for 'fade001' in pool 'Particles'.",
				"OnSpawnedExample | OnSpawned running for 'fade001' in pool 'Particles'.",
				"OnSpawnedExample | OnSpawned running for 'fade002' in pool 'Particles'.",
				"OnSpawnedExample | OnDespawned unning for 'fade001' in pool 'Particles'." }, fades);
			Assert.Equal("h1droga1001", road.obiekt.name);
			// spawnTest's object is the first h1droga1 instance and sits under XPool.
			Assert.Equal(Host.Named("XPool").transform, road.obiekt.parent);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void D3_shockwave_grows_and_hits_the_players_in_range_once()
		{
			Host.Reset();
			ParticleSystem boom = Host.Prefab("boom", g => g.AddComponent<ParticleSystem>()).GetComponent<ParticleSystem>();
			DemoPlayer strong = null, weak = null, far = null;
			GrowWithShockwave wave = null;
			Transform moved = null;
			Host.Build(() =>
			{
				// The players stand at x 4, -4 and 20, so a wave growing to range 10 reaches the
				// first two but never the far one.
				foreach (DemoPlayer p in new[] { strong = On<DemoPlayer>("strong", 4), weak = On<DemoPlayer>("weak", -4), far = On<DemoPlayer>("far", 20) }) p.explosion = boom;
				weak.life = 50;
				wave = On<GrowWithShockwave>("wave");
				wave.gameObject.AddComponent<MeshRenderer>();
				wave.eventTrigger = wave.GetComponent<EventTrigger>();
				wave.eventTrigger.endRange = new Vector3(10, 10, 10);
				wave.eventTrigger.duration = 1;
				wave.eventTrigger.eventInfoList.Add(new EventInfo { name = "Damage", value = 70 });
				wave.eventTrigger.eventInfoList.Add(new EventInfo { name = "Life", value = 10.9f });
				moved = On<MoveTargetDemo>("target").transform;
			});
			Host.Run(0.5f);
			Vector3 range = wave.eventTrigger.range;
			// After 0.5 s of a 1 s growth toward 10, the range is between 5 and 6.
			Assert.InRange(range.x, 5f, 6f);
			Near(new Vector3(range.x * 2.1f, range.y * 0.42f, range.z * 2.1f), wave.transform.localScale, 0.01f);
			// The wave fades as it grows: at range 5.5 the alpha is 0.7 × (1 − 0.55) = 0.315.
			Assert.Equal(0.7f * (1 - range.x / 10), wave.GetComponent<Renderer>().material.GetColor("_TintColor").a, 3);
			// Of the two in range, strong goes from the default 100 to 40 and stays up, while
			// weak, starting at 50, goes down and the boom prefab appears.
			Assert.Equal(40, strong.life);
			Assert.True(strong.gameObject.activeSelf);
			Assert.False(weak.gameObject.activeSelf);
			Assert.NotNull(Host.Named("boom(Clone)"));
			Host.Run(1f);
			Assert.Equal(100, far.life);
			// Another second leaves strong at 40, so each player is hit once, and the wave object
			// is destroyed.
			Assert.Equal(40, strong.life);
			Assert.True(wave == null);
			Assert.Contains("LIFE: 40", Host.GuiTexts);

			Host.Run(2.2f);
			// The moving target goes out to a z between 11 and 13 and, 3.6 s later, back to about
			// 0.
			Assert.InRange(moved.position.z, 11f, 13f);
			Host.Run(3.6f);
			Assert.InRange(moved.position.z, -1f, 1f);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void D4_inventory_examples_equip_items_and_slots_move_them()
		{
			Host.Reset();
			GameObject random = null;
			UIEquipmentSlot weaponSlot = null;
			UIStorageSlot bagSlot = null;
			Host.Build(() =>
			{
				On<InvDatabase>("db").items = new List<InvBaseItem> {
					new InvBaseItem { id = 0, slot = InvBaseItem.Slot.Weapon, minItemLevel = 5, maxItemLevel = 10 },
					new InvBaseItem { id = 1, slot = InvBaseItem.Slot.Shield, minItemLevel = 7, maxItemLevel = 7 } };
				On<EquipItems>("player").itemIDs = new[] { 0, 99 };
				random = On<EquipRandomItem>("random").gameObject;
				bagSlot = On<UIStorageSlot>("bagSlot");
				bagSlot.storage = bagSlot.gameObject.AddComponent<UIItemStorage>();
				weaponSlot = On<UIEquipmentSlot>("weaponSlot");
				weaponSlot.slot = InvBaseItem.Slot.Weapon;
			});
			Host.Frame();
			InvEquipment eq = Host.Named("player").GetComponent<InvEquipment>();
			InvGameItem sword = eq.GetItem(InvBaseItem.Slot.Weapon);
			Assert.InRange(sword.itemLevel, 5, 10);
			// ID 0 is equipped as a weapon with a level from 5 to 10. ID 99 has no database entry
			// and is only logged.
			Assert.Contains("Can't resolve the item ID of 99", Host.Log);
			Host.Frame();
			// EquipItems is gone a frame later.
			Assert.Null(Host.Named("player").GetComponent<EquipItems>());

			random.GetComponent<EquipRandomItem>().equipment = eq;
			weaponSlot.equipment = eq;
			for (int i = 0; i < 8 && eq.GetItem(InvBaseItem.Slot.Shield) == null; i++) Host.Click(random);
			// Random equipping is clicked up to 8 times until a shield appears, and its level is
			// always 7 because its minimum and maximum are both 7.
			Assert.Equal(7, eq.GetItem(InvBaseItem.Slot.Shield).itemLevel);

			sword = eq.GetItem(InvBaseItem.Slot.Weapon);
			// Clicking the filled weapon slot lifts the sword off it, and clicking the empty bag
			// slot drops the sword there. The next two clicks carry it back.
			Host.Click(weaponSlot.gameObject);
			Assert.Null(eq.GetItem(InvBaseItem.Slot.Weapon));
			Host.Click(bagSlot.gameObject);
			Assert.Same(sword, bagSlot.storage.GetItem(0));
			Host.Click(bagSlot.gameObject);
			Host.Click(weaponSlot.gameObject);
			Assert.Same(sword, eq.GetItem(InvBaseItem.Slot.Weapon));
			Assert.Null(bagSlot.storage.GetItem(0));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void D5_platformer_scripts_score_spawn_hit_and_remove()
		{
			Host.Reset();
			GameObject enemy = Host.Prefab("enemy", g => { g.AddComponent<BoxCollider2D>(); g.AddComponent<Enemy>(); g.tag = "Enemy"; });
			GameObject splash = Host.Prefab("splash", null), boom = Host.Prefab("boom", null);
			Host.Scene(0, "Level", () =>
			{
				On<CameraFollow>("camera").tag = "MainCamera";
				On<Transform>("healthBar").tag = "HealthBar";
				GameObject hero = On<PlayerControl>("hero").gameObject;
				hero.tag = "Player";
				hero.AddComponent<AudioSource>().clip = Resources.Load<AudioClip>("taunt");
				hero.AddComponent<BoxCollider2D>();
				GameObject score = On<GUIText>("score", 0.5f, 0.9f).gameObject;
				score.AddComponent<Score>();
				On<GUIText>("shadow").gameObject.AddComponent<ScoreShadow>().guiCopy = score;
				On<Remover>("water", 0, -10).splash = splash;
				Spawner spawner = On<Spawner>("spawner", 5, 5);
				spawner.enemies = new[] { enemy };
				ParticleSystem dust = On<ParticleSystem>("dust");
				dust.transform.parent = spawner.transform;
				dust.gameObject.AddComponent<ParticleSystemRenderer>();
				dust.gameObject.AddComponent<SetParticleSortingLayer>().sortingLayerName = "Foreground";
			});
			Host.LoadScene(0);
			Host.Frame();
			GameObject player = Host.Named("hero");
			Assert.Equal("Foreground", Host.Named("dust").GetComponent<Renderer>().sortingLayerName);
			Host.Named("score").GetComponent<Score>().score = 10;
			Host.Frame();
			Assert.Equal("Score: 10", Host.Named("shadow").GetComponent<GUIText>().text);
			// The shadow copies the score's text and sits 0.005 below the score's (0.5, 0.9), at z
			// -1.
			Near(new Vector3(0.5f, 0.895f, -1), Host.Named("shadow").transform.position, 0.001f);
			Assert.False(player.GetComponent<AudioSource>().isPlaying);
			Host.Run(1.1f);
			// The hero's taunt starts within the first 1.1 s and has stopped 2 s later.
			Assert.True(player.GetComponent<AudioSource>().isPlaying);

			Host.Run(2f);
			Assert.False(player.GetComponent<AudioSource>().isPlaying);
			GameObject spawned = Host.Named("enemy(Clone)");
			// The enemy is spawned at the spawner's (5, 5, 0).
			Assert.Equal(new Vector3(5, 5, 0), spawned.transform.position);
			Assert.True(Host.Named("dust").GetComponent<ParticleSystem>().isPlaying);
			GameObject rocket = null, stray = null;
			Host.Build(() => { rocket = On<Rocket>("rocket", 4, 5).gameObject; stray = On<Rocket>("stray").gameObject; });
			rocket.GetComponent<Rocket>().explosion = boom;
			Host.Trigger(rocket, spawned);
			Host.Frame();
			// A rocket that hits the enemy is destroyed and explodes at its own (4, 5, 0); one
			// rocket does not destroy the enemy.
			Assert.True(rocket == null);
			Assert.Equal(new Vector3(4, 5, 0), Host.Named("boom(Clone)").transform.position);
			Assert.True(spawned != null);
			Host.Trigger(Host.Named("water"), spawned);
			Host.Frame();
			// Water destroys the enemy and leaves a splash where it fell.
			Assert.True(spawned == null);
			Assert.Equal(new Vector3(5, 5, 0), Host.Named("splash(Clone)").transform.position);
			Host.Run(2f);
			// A rocket that hits nothing is gone within 2 s.
			Assert.True(stray == null);

			Host.Trigger(Host.Named("water"), player);
			Host.Frame();
			// Water also takes the hero: the camera stops following and the health bar is removed,
			// then 2 s later the scene is back with the hero and a following camera.
			Assert.True(player == null);
			Assert.False(Host.Named("camera").GetComponent<CameraFollow>().enabled);
			Assert.Null(Host.Named("healthBar"));
			Host.Run(2f);
			Assert.True(Host.Named("camera").GetComponent<CameraFollow>().enabled);
			Assert.NotNull(Host.Named("hero"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void D6_debug_tools_count_fps_switch_scenes_toggle_ik_and_draw_lines()
		{
			Host.Reset();
			Host.Scene(1, "Demo", () => new GameObject("demo scene"));
			GameObject solver = null, line = null;
			EasyJoystick stick = null;
			Host.Build(() =>
			{
				On<fpsKam>("fps");
				On<SwitchScene>("switch").Levels.Add(new SwitchScene.MenuLevel { Title = "Demo", LevelIndex = 1 });
				On<ExampleGUI>("gui");
				solver = On<IKSolver2D>("arm").gameObject;
				stick = On<EasyJoystick>("stick");
				On<ManualControl>("manual").Joystick = stick;
				line = On<tk2dSprite>("line").gameObject;
				VectorLineTEst vl = On<VectorLineTEst>("vectors");
				vl.Linia = line.GetComponent<tk2dSprite>();
				vl.Punkty = new[] { On<Transform>("a"), On<Transform>("b", 3, 4) };
			});
			Host.Run(0.05f);
			AFPSCounter counter = AFPSCounter.Instance;
			Assert.Equal(LabelAnchor.LowerRight, counter.fpsCounter.Anchor);
			Assert.Equal(LabelAnchor.LowerRight, counter.memoryCounter.Anchor);
			Assert.False(counter.deviceInfoCounter.CpuModel || counter.deviceInfoCounter.GpuModel || counter.deviceInfoCounter.ScreenData);
			Host.Run(0.1f);
			// The counter is off 0.15 s in and back on by 0.25 s.
			Assert.False(counter.enabled);
			Host.Run(0.1f);
			Assert.True(counter.enabled);
			Host.Run(1f);
			// After a second the counter reads 60.
			Assert.Equal(60, counter.fpsCounter.LastValue);

			// The line spans a (0, 0) to b (3, 4): it sits at the midpoint (1.5, 2), turned
			// atan2(4, 3) = 53.13°, and stretched to 7.845 for length 5.
			Near(new Vector3(1.5f, 2, 0), line.transform.position, 0.001f);
			Assert.Equal(53.13f, line.transform.eulerAngles.z, 2);
			Assert.Equal(7.845f, line.GetComponent<tk2dSprite>().scale.x, 3);

			// ManualControl drives the joystick on the Windows player only; on Android the joystick stays shown.
			Host.Key(KeyCode.RightArrow);
			Host.Frame();
			Assert.True(stick.visible);

			Host.ClickGui("Disable IK solvers");
			// The button acts within two frames, then shows the opposite label.
			Host.Run(2f / 60f);
			Assert.False(solver.activeSelf);
			Assert.Contains("Enable IK solvers", Host.GuiTexts);
			Host.ClickGui("Enable IK solvers");
			Host.Frame();
			Assert.True(solver.activeSelf);

			Assert.Contains("Demo", Host.GuiTexts);
			// The "Demo" entry loads level 1, so the menu's own object is gone and the demo
			// scene's is present.
			Host.ClickGui("Demo");
			Host.Frame();
			Assert.Equal(1, Application.loadedLevel);
			Assert.NotNull(Host.Named("demo scene"));
			Assert.Null(Host.Named("switch"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void D7_small_components_move_turn_follow_and_turn_solid()
		{
			Host.Reset();
			Transform spinner = null, stay = null, cloud = null, prop = null, follower = null, leader = null, mover = null, looker = null, coin = null;
			Car car = null;
			GameObject bullet = null;
			Platforma platform = null;
			Host.Build(() =>
			{
				// Master is disabled, but its Player at (10, 0) is still read later through
				// Master.instance: the looker aims at it and the coin flies to it.
				Master master = On<Master>("Master");
				master.enabled = false;
				master.Player = On<Transform>("Player", 10, 0);
				On<EasyTouch>("EasyTouch");
				spinner = On<Rot>("spinner").transform;
				spinner.GetComponent<Rot>().RotSpeed = 90;
				stay = On<RotStay>("stay").transform;
				stay.parent = spinner;
				stay.GetComponent<RotStay>().Rot = new Vector3(0, 0, 10);
				cloud = On<chmurki>("cloud").transform;
				cloud.GetComponent<chmurki>().speed = -10;
				cloud.GetComponent<chmurki>().X = -5;
				prop = On<smiglo>("prop").transform;
				bullet = On<Bullet>("bullet").gameObject;
				leader = On<goni>("leader").transform;
				follower = On<KontCar>("follower", 0, 3).transform;
				follower.GetComponent<KontCar>().target = leader;
				platform = On<Platforma>("platform");
				platform.Kolider = platform.gameObject.AddComponent<BoxCollider2D>();
				mover = On<MoveBasedOnDistance>("mover").transform;
				mover.GetComponent<MoveBasedOnDistance>().Target = leader;
				mover.GetComponent<MoveBasedOnDistance>().MaxMoveDistance = 2;
				looker = On<patrzNa>("looker", 0, -3).transform;
				looker.GetComponent<patrzNa>().target = master.Player;
				Motion m = On<Motion>("coin");
				coin = m.transform;	// trans not set in the Inspector
				m.kol = m.gameObject.AddComponent<CircleCollider2D>();
				car = On<Car>("car");
				car.gameObject.AddComponent<Rigidbody2D>();
				car.gameObject.AddComponent<BoxCollider2D>();
				car.SpeedX = 100; car.MaxSpeedX = 6; car.JumpSpeed = 5;
				On<BoxCollider2D>("ground", 0, -1).size = new Vector2(100, 1);
			});
			Host.Run(0.25f);
			// The prop turns 180° about y by 0.25 s and is back at 0° by 0.35 s, while the coin's
			// collider switches from off to on.
			Assert.Equal(180f, prop.localEulerAngles.y, 1);
			Assert.False(coin.GetComponent<CircleCollider2D>().enabled);
			Host.Run(0.1f);
			Assert.Equal(0f, prop.localEulerAngles.y, 1);
			Assert.True(coin.GetComponent<CircleCollider2D>().enabled);
			Host.Run(0.65f);
			// At 90° per second the spinner is at 90° after 1 s, while its child keeps its own 10°
			// despite the parent's turn.
			Assert.Equal(90f, spinner.eulerAngles.z, 0);
			Assert.Equal(10f, stay.eulerAngles.z, 1);
			Assert.InRange(cloud.position.x, -5f, 0f); // 10 units gone left, back at the start on passing -5
			// The follower sits exactly on the leader, which has moved to about (10, 0). The mover
			// stops after its maximum of 2 units.
			Near(new Vector3(10, 0, 0), leader.position, 0.21f);
			Assert.Equal(leader.position, follower.position);
			Near(new Vector3(2, 0, 0), mover.position, 0.01f);
			Near(new Vector3(0, 0, 0.8f), bullet.transform.position, 0.02f);
			// SpeedX 100 pushes the car, but its velocity is held at MaxSpeedX 6.
			Assert.Equal(6f, car.GetComponent<Rigidbody2D>().velocity.x);
			// The looker at (0, -3) turns its up toward Player at (10, 0), along (10, 3).
			Assert.True(Vector3.Dot(looker.up, new Vector3(10, 3, 0).normalized) > 0.95f);

			Assert.Equal(0f, car.transform.position.y, 3);
			Host.Swipe("up");
			Host.Run(0.1f);
			// A swipe up lifts the car off the ground within 0.1 s.
			Assert.True(car.transform.position.y > 0.2f);
			Host.Run(1.1f);
			// By 2.2 s the bullet is destroyed, and the coin has reached Player.
			Assert.True(bullet == null);
			Near(Master.instance.Player.position, coin.position, 0.5f);

			Assert.True(platform.Kolider.isTrigger);
			Host.Trigger(platform.gameObject, car.gameObject);
			Assert.True(platform.Kolider.isTrigger);
			car.gameObject.layer = 14;
			Host.Trigger(platform.gameObject, car.gameObject);
			// The platform stays a trigger for the car on its default layer and turns solid only
			// once the car is on layer 14.
			Assert.False(platform.Kolider.isTrigger);
			Assert.Empty(Host.Errors);
		}
	}
}
