/*
 * Tests camera shake falloff, rocket seeking, air strike bombing, shared bullet tracers and the
 * robo invincibility power-up, each in a simulated scene stepped with EngineLoop. Tests that
 * depend on upgrade levels first put a Store holding StorePersistentData into the scene, and the
 * components read their values from it. RoboTests builds a store, a tagged main camera with music,
 * a tagged player and the power-up in its constructor. xUnit runs that constructor for each test,
 * so both robo tests start from the same scene.
 */
using System;
using UnityEngine;
using Xunit;

public class PowerUpTests : SceneTest
{
	[Fact]
	public void CameraShakesAreFullAtStartWeakerWithDistanceAndKeptInRangeBeyondTheFallOff()
	{
		// The shakes are expected to play on this object's Animation, which is found through its
		// tag.
		GameObject cameraObject = new GameObject("Camera") { tag = "CameraObject" };
		Animation shakes = cameraObject.AddComponent<Animation>();
		cameraObject.AddComponent<CameraShake>();
		AnimationClip clip = new AnimationClip("Shake", 0.5f);

		// Places an effect at distance z from the camera at the origin, for the given shake event.
		ShakeCameraEffect Effect(ShakeCameraEffect.ShakeEvent when, float z)
		{
			GameObject go = Inactive("Explosion");
			go.transform.position = new Vector3(0, 0, z);
			ShakeCameraEffect effect = go.AddComponent<ShakeCameraEffect>();
			effect.shakeEvent = when;
			effect.shakeAnimations = new[] { clip };
			go.SetActive(true);
			return effect;
		}

		// The test expects weight 1 at distance 0 and 0.5 at 25 units. At 80 units, beyond the
		// fall-off, it expects 0.1 rather than anything lower.
		Effect(ShakeCameraEffect.ShakeEvent.Start, 0);
		EngineLoop.Step();
		Assert.True(shakes.IsPlaying("Shake"));
		Assert.Equal(1f, shakes["Shake"].weight);

		Effect(ShakeCameraEffect.ShakeEvent.OnBecameVisible, 25).OnBecameVisible();
		Assert.Equal(0.5f, shakes["Shake"].weight, 3);

		Effect(ShakeCameraEffect.ShakeEvent.OnCollision, 80).OnCollisionEnter(new Collision());
		Assert.Equal(0.1f, shakes["Shake"].weight, 3);
	}

	static void RocketStore(bool seekable)
	{
		// The step lets the old store's destruction finish before the new one is added.
		UnityEngine.Object.Destroy(Store.GetInstance());
		EngineLoop.Step();
		// The rocket reads its weave limits (40 and 10) and whether it seeks from this single
		// level entry.
		new GameObject("Store").AddComponent<Store>().storePersistentData = new StorePersistentData
		{
			rocketPersistentData = new RocketPersistentData
			{
				flightCrazynessLevel = 1,
				flightCrazyness = new[] { new RocketPersistentData.FlightCrazynessLevel { maxFlightCrazyness = 40, minFlightCrazyness = 10, seekable = seekable } }
			}
		};
	}

	[Fact]
	public void ASeekingRocketTurnsToItsTargetWithTheWeaveOfItsRocketLevel()
	{
		Transform target = new GameObject("Target").transform;
		target.position = new Vector3(100, 0, 0);
		Rocket Launched(bool seekable)
		{
			RocketStore(seekable);
			Rocket rocket = new GameObject("Rocket").AddComponent<Rocket>();
			// The launch aims at the target's position at launch time.
			rocket.Launch(target.position, target, 0, PlayerGun.WeaponType.Shotgun);
			return rocket;
		}
		Rocket seeking = Launched(true);
		Rocket straight = Launched(false);
		Assert.Equal(40f, seeking.maxFlightCrazyness);
		Assert.Equal(10f, seeking.minFlightCrazyness);

		// The target moves away after the launch: only the seeking rocket turns after it.
		target.position = new Vector3(-100, 0, 0);
		// After 200 steps the straight rocket's weave has moved it off Vector3.forward. The
		// seeking one must point at least 0.2 further toward -x, where the target now is.
		EngineLoop.Step(200);
		Assert.NotEqual(Vector3.forward, straight.transform.forward);
		Assert.True(seeking.transform.forward.x < straight.transform.forward.x - 0.2f);
	}

	[Fact]
	public void AnAirStrikeDropsItsBombsAfterUseThenStops()
	{
		// The air strike looks for an object with this tag.
		new GameObject("Player") { tag = "Player" };
		GameObject go = Inactive("AirStrike");
		AirStrike strike = go.AddComponent<AirStrike>();
		strike.bombCount = 3;
		strike.initialDropDelay = 0.1f;
		strike.bombInterval = 0.1f;
		go.SetActive(true);
		// Without OnUseItem, no bomb drops, however many steps pass.
		EngineLoop.Step(10);
		Assert.Equal(3, strike.bombCount);

		// The 0.1 second initial delay has not passed after four steps but has after eight, when
		// bombCount drops to 2. The remaining bombs fall within 15 more steps, and then the
		// component disables itself.
		go.SendMessage("OnUseItem");
		EngineLoop.Step(4);
		Assert.Equal(3, strike.bombCount);
		EngineLoop.Step(4);
		Assert.Equal(2, strike.bombCount);
		EngineLoop.Step(15);
		Assert.Equal(0, strike.bombCount);
		Assert.False(strike.enabled);
	}

	[Fact]
	public void BulletTracersTakeTheNextSlotOfTheRingAndSetTheLinesUVsAndColours()
	{
		// A static gradient from black to white at slot 0, which the tracer colours are compared
		// against below.
		TracerManager.textureGradients[0] = new SineColorGradient { colorA = new Color(0, 0, 0, 1), colorB = new Color(1, 1, 1, 1) };
		GameObject go = Inactive("Tracers");
		SharedBulletTracer tracers = go.AddComponent<SharedBulletTracer>();
		// A ring of two tracers, each with two segments.
		tracers.maxTracers = 2;
		tracers.tracerSegments = 2;
		tracers.tracerScrollTime = 1;
		tracers.tracerFadeTime = 1;
		go.SetActive(true);

		// The first spawn leaves lastTracerIndex at 1. It fills UV x values of 0, 0.5, 0.4 and
		// 0.5, and colours whose red is twice the gradient's value at 0.5.
		tracers.SpawnTracer(Vector3.zero, new Vector3(0, 0, 10), 0);
		Assert.Equal(1, Field<int>(tracers, "lastTracerIndex"));
		VectorLine line = Field<VectorLine>(tracers, "vectorLine");
		Assert.Equal(new[] { 0f, 0.5f, 0.4f, 0.5f }, Array.ConvertAll(line.uvs, uv => uv.x));
		Assert.Equal(line.colors[0].r, line.colors[2].r);
		Assert.Equal(2 * new SineColorGradient { colorA = new Color(0, 0, 0, 1), colorB = new Color(1, 1, 1, 1) }.Evaluate(0.5f).r, line.colors[0].r, 3);

		// OnPostLoad resets the ring, so the next spawn takes index 0 and again gets UV x 0.4 at
		// position 2.
		go.SendMessage("OnPostLoad");
		tracers.SpawnTracer(Vector3.zero, new Vector3(0, 0, 10), 0);
		Assert.Equal(0, Field<int>(tracers, "lastTracerIndex"));
		Assert.Equal(0.4f, Field<VectorLine>(tracers, "vectorLine").uvs[2].x);
	}
}

public class RoboTests : SceneTest
{
	RoboInvicibility robo;
	GameObject player;
	AudioSource music;
	/// <summary>
	/// Named clips, so a test can tell which one the camera's AudioSource holds.
	/// </summary>
	AudioClip levelMusic = new AudioClip { name = "Level" }, roboMusic = new AudioClip { name = "Robo" };

	public RoboTests()
	{
		new GameObject("Store").AddComponent<Store>().storePersistentData = new StorePersistentData
		{
			armourPersistentData = new ArmourPersistentData { abilityLevel = 1, armour = new[] { new ArmourPersistentData.ArmourLevel { maxPower = 1 }, new ArmourPersistentData.ArmourLevel { maxPower = 2 } } }
		};
		GameObject cameraObject = Inactive("Camera");
		cameraObject.tag = "MainCamera";
		cameraObject.AddComponent<Camera>();
		music = cameraObject.AddComponent<AudioSource>();
		cameraObject.AddComponent<MusicController>().music = levelMusic;
		cameraObject.SetActive(true);
		// Level music is playing before the power-up swaps it out.
		cameraObject.GetComponent<MusicController>().PlayMusic();

		player = Inactive("Player");
		player.tag = "PlayerObject";
		GameObject model = new GameObject("PlayerModel");
		model.transform.parent = player.transform;
		// The model's material alpha is where the invincibility blink shows.
		model.AddComponent<Renderer>().material = new Material();
		player.AddComponent<ChildLookup>();
		player.AddComponent<PlayerUniqueAbilities>();
		player.AddComponent<PlayerArmourController>();
		player.AddComponent<PlayerPowerUp>();
		Animation animation = player.AddComponent<Animation>();
		// The clip names are spelled exactly as the power-up plays them.
		animation.AddClip(new AnimationClip("RoboInvincibile", 1), "RoboInvincibile");
		animation.AddClip(new AnimationClip("RoboWarn", 1), "RoboWarn");
		player.AddComponent<PlayerAnimation>().animationComponent = animation;
		player.SetActive(true);

		GameObject go = Inactive("Robo");
		go.AddComponent<TakeConsumableEvent>();
		go.AddComponent<ShowMessageOnPowerupUsed>();
		robo = go.AddComponent<RoboInvicibility>();
		robo.invincibilityEffect = new BlinkerParameters { speed = 0.2f };
		robo.roboFlashTimeout = new AnimationClip("Timeout", 0.5f);
		robo.roboMusic = roboMusic;
		robo.playerPowerUpEffect = new GameObject("Effect");
		robo.playerPowerUpEffect.AddComponent<ParticleSystem>();
		robo.playerPowerUpEffect.AddComponent<UVScroll>().enabled = false;
		go.SetActive(true);
		EngineLoop.Step();
	}

	float Weight(string clip) { return player.GetComponent<Animation>()[clip].weight; }

	[Fact]
	public void UsedInAGameItMakesThePlayerInvincibleForItsArmourTimeWarnsThenEnds()
	{
		GameState.Running = true;
		// useEvent is a delegate field, invoked directly here as if the consumable were taken.
		robo.GetComponent<TakeConsumableEvent>().useEvent();
		Assert.Same(robo.gameObject, player.GetComponent<PlayerPowerUp>().activePowerUp);
		Assert.Same(roboMusic, music.clip);
		Assert.True(robo.playerPowerUpEffect.GetComponent<UVScroll>().enabled);
		Assert.Equal(12f, robo.playerPowerUpEffect.GetComponent<ParticleSystem>().emissionRate);
		Assert.NotNull(robo.GetComponent<ShowMessageOnPowerupUsed>().shownMessage);
		Assert.Same(player.transform, robo.playerPowerUpEffect.transform.parent);
		EngineLoop.Step();
		// After one step the blink has lowered the model's alpha below 1.
		Assert.True(player.transform.GetChild(0).GetComponent<Renderer>().material.color.a < 1);

		// After 116 more steps the warning clip is at full weight and the power-up is still
		// active. After 10 more, everything has been restored.
		EngineLoop.Step(116);
		Assert.Equal(1f, Weight("RoboWarn"));
		Assert.NotNull(player.GetComponent<PlayerPowerUp>().activePowerUp);

		EngineLoop.Step(10);
		Assert.Null(player.GetComponent<PlayerPowerUp>().activePowerUp);
		Assert.Same(levelMusic, music.clip);
		Assert.False(robo.playerPowerUpEffect.GetComponent<UVScroll>().enabled);
		Assert.False(robo.GetComponent<TakeConsumableEvent>().enabled);
		Assert.Null(robo.GetComponent<ShowMessageOnPowerupUsed>().shownMessage);
		Assert.Equal(1f, player.transform.GetChild(0).GetComponent<Renderer>().material.color.a);
		Assert.Equal(0f, robo.playerPowerUpEffect.GetComponent<ParticleSystem>().emissionRate);

		// Re-armed outside a running game, a second use warns again
		GameState.Running = false;
		// A use outside a running game only re-arms the power-up. The next use in a game reaches
		// the warning again after 117 steps.
		robo.GetComponent<TakeConsumableEvent>().useEvent();
		GameState.Running = true;
		robo.GetComponent<TakeConsumableEvent>().useEvent();
		EngineLoop.Step(117);
		Assert.Equal(1f, Weight("RoboWarn"));
	}

	[Fact]
	public void UsedOutsideARunningGameItOnlyRearms()
	{
		GameState.Running = false;
		TakeConsumableEvent consumable = robo.GetComponent<TakeConsumableEvent>();
		consumable.useEvent();
		Assert.Null(player.GetComponent<PlayerPowerUp>().activePowerUp);
		Assert.Same(levelMusic, music.clip);
		Assert.Equal(1f, Weight("RoboInvincibile"));
		// Re-arming leaves exactly one handler on useEvent.
		Assert.Single(consumable.useEvent.GetInvocationList());

		// Woken in a level with no player, it waits for the load, which removes it
		UnityEngine.Object.Destroy(player);
		EngineLoop.Step();
		GameObject menuLevel = Inactive("Robo");
		menuLevel.AddComponent<RoboInvicibility>().roboFlashTimeout = robo.roboFlashTimeout;
		menuLevel.SetActive(true);
		EngineLoop.Step();
		menuLevel.GetComponent<RoboInvicibility>().OnPostLoad();
		EngineLoop.Step();
		// Unity's bool conversion is false for a destroyed object, so this checks that OnPostLoad
		// removed it.
		Assert.False(menuLevel);
	}
}
