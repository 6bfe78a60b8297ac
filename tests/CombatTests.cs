/*
 * Tests shot handling on a Shootable crate and the spawner and checkpoint components, driving a
 * simulated scene with EngineLoop.Step and reading results from helper components. DamageListener
 * records each damage value that the target's OnDamaged message carries, so a test can see what
 * was broadcast and when. Target builds the combo and accuracy counters, a gun with a shotgun
 * special attack, and the crate itself, then steps one frame. Each of these objects is created
 * inactive and activated only after its fields are set. Checkpoint state is static on Spawn, so
 * each checkpoint test clears it first with Spawn.Trigger(null, false, false).
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DamageListener : MonoBehaviour
{
	/// <summary>
	/// Damage values in arrival order, so a test can compare the whole sequence, including several
	/// hits in one frame.
	/// </summary>
	public readonly List<float> damage = new List<float>();

	/// <summary>
	/// Reached by message name, so the method signature is the only link to Health's broadcast.
	/// </summary>
	void OnDamaged(Health.OnDamagedParameters parameters) { damage.Add(parameters.damage); }
}

public class ShootableTests : SceneTest
{
	/// <summary>
	/// Set by each Target call, so assertions can read the counters that call built.
	/// </summary>
	ComboCounter combo;
	AccuracyCounter accuracy;

	Shootable Target(float explosionDelay = 0, bool immune = false)
	{
		combo = new GameObject("Combo").AddComponent<ComboCounter>();
		// The counters object stays inactive until totalShots, totalHits and accuracy are
		// assigned, so AccuracyCounter already has them when it wakes.
		GameObject counters = Inactive("Accuracy");
		accuracy = counters.AddComponent<AccuracyCounter>();
		accuracy.totalShots = counters.AddComponent<StatCounter>();
		accuracy.totalHits = new GameObject("Hits").AddComponent<StatCounter>();
		accuracy.accuracy = new GameObject("Ratio").AddComponent<StatCounter>();
		counters.SetActive(true);

		GameObject gun = Inactive("Gun");
		PlayerGun playerGun = gun.AddComponent<PlayerGun>();
		playerGun.ballisticControllerObject = new GameObject("Muzzle");
		// A shotgun shot with spray id 2 matches this special attack, which supplies the "Sparks"
		// effect that the first test looks for.
		playerGun.specialAttackManager = new SpecialAttackManager
		{
			specialAttacks = new[] { new SpecialAttack { weaponType = PlayerGun.WeaponType.Shotgun, sprayId = 2, hitEffect = new GameObject("Sparks") } }
		};
		gun.SetActive(true);

		GameObject go = Inactive("Crate");
		go.AddComponent<Rigidbody>();
		go.AddComponent<DamageListener>();
		go.AddComponent<Explosion>();
		Shootable shootable = go.AddComponent<Shootable>();
		// A multiplier of 2 is what turns a shot of 10 into a broadcast of 20 in these tests.
		shootable.damageMultiplier = 2;
		shootable.countInCombo = true;
		shootable.countTowardsAccuracy = true;
		shootable.explosionDamageDelay = explosionDelay;
		shootable.immuneToPowerShots = immune;
		GameObject effect = new GameObject("HitEffect");
		effect.AddComponent<SpawnEffect>();
		shootable.hitEffect = effect;
		go.SetActive(true);
		// One step lets the new components run their start-up before any shot is fired.
		EngineLoop.Step();
		return shootable;
	}

	/// <summary>
	/// The default spray id of -1 matches no special attack, and every shot here is a shotgun shot.
	/// </summary>
	static Shootable.OnShotParameters Shot(float damage, int sprayId = -1)
	{
		return new Shootable.OnShotParameters { damage = damage, sprayID = sprayId, weaponType = PlayerGun.WeaponType.Shotgun };
	}

	[Fact]
	public void AShotIsScaledBroadcastAtTheEndOfTheFrameAndCountsAccuracyComboPushAndEffect()
	{
		Shootable shootable = Target();
		shootable.Shot(Shot(10, 2));
		DamageListener listener = shootable.GetComponent<DamageListener>();
		// Right after Shot the listener is still empty. Damage is broadcast only at the end of the
		// frame, so the step below is needed before the 20 appears.
		Assert.Empty(listener.damage);
		EngineLoop.Step();
		Assert.Equal(new[] { 20f }, listener.damage);

		Assert.Equal(1, accuracy.totalHits.Count);
		Assert.Equal(1, combo.comboHits);
		// A nonzero velocity shows that the hit pushed the crate's Rigidbody.
		Assert.NotEqual(Vector3.zero, shootable.GetComponent<Rigidbody>().velocity);
		Assert.Equal(2, shootable.GetComponent<Explosion>().sprayId);
		// Picks the SpawnEffect in the scene whose effect was assigned; the test expects it to be
		// the spray-2 sparks.
		SpawnEffect spawned = System.Array.Find(Object.FindObjectsOfType<SpawnEffect>(), e => e.effect != null);
		Assert.Equal("Sparks", spawned.effect.name);

		// Both shots are broadcast in order after a single step. The test expects -5 to arrive as
		// 0 and 3 to arrive as 6 (3 × 2).
		shootable.Shot(Shot(-5));
		shootable.Shot(Shot(3));
		EngineLoop.Step();
		Assert.Equal(new[] { 20f, 0f, 6f }, listener.damage);
	}

	[Fact]
	public void AChainReactionOnlyPassesTheDamageOnAndAnImmuneObjectIgnoresPowerShots()
	{
		Shootable shootable = Target(0, true);
		Shootable.OnShotParameters chain = Shot(10);
		chain.chainReaction = true;
		// The test expects a chain-reaction shot to be broadcast as 20, but not to count toward
		// accuracy or combo and not to push the body.
		shootable.Shot(chain);
		Shootable.OnShotParameters power = Shot(10);
		power.shotPower = 3;
		// On an immune target, a power shot of 3 is expected to have no effect at all, so the list
		// holds only the single 20.
		shootable.Shot(power);
		EngineLoop.Step();
		Assert.Equal(new[] { 20f }, shootable.GetComponent<DamageListener>().damage);
		Assert.Equal(0, accuracy.totalHits.Count);
		Assert.Equal(0, combo.comboHits);
		Assert.Equal(Vector3.zero, shootable.GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void ADelayedExplosionGoesOffAfterItsDelay()
	{
		Shootable shootable = Target(0.1f);
		shootable.Shot(Shot(10, 2));
		Explosion explosion = shootable.GetComponent<Explosion>();
		// A spray id still at 0 shows the explosion has not yet been given the shot's spray while
		// its 0.1 second delay runs.
		Assert.Equal(0, explosion.sprayId);
		// Eight steps let the delay run out, after which the explosion carries spray 2.
		EngineLoop.Step(8);
		Assert.Equal(2, explosion.sprayId);
	}
}

public class SpawnTests : SceneTest
{
	// The prefab stays in the scene, so its copies are counted less one.
	static SpawnObject Spawner(SpawnObject.SpawnOn on, string name)
	{
		GameObject prefab = new GameObject(name);
		prefab.AddComponent<Rigidbody>();
		GameObject go = Inactive("Spawner");
		go.transform.position = new Vector3(1, 2, 3);
		SpawnObject spawner = go.AddComponent<SpawnObject>();
		spawner.spawnOn = on;
		spawner.spawnObject = prefab;
		return spawner;
	}

	static List<GameObject> Copies(string name)
	{
		List<GameObject> copies = new List<GameObject>();
		// Every call must find at least the prefab, because RemoveAt(0) on an empty list throws.
		foreach (Transform t in Object.FindObjectsOfType<Transform>())
			if (t.name == name) copies.Add(t.gameObject);
		copies.RemoveAt(0);
		return copies;
	}

	[Fact]
	public void ASpawnerSpawnsOnStartAtItsNodeParentedWithMomentumAndOnItsEvents()
	{
		SpawnObject spawner = Spawner(SpawnObject.SpawnOn.Start, "Smoke");
		GameObject node = new GameObject("Node");
		node.transform.position = new Vector3(5, 0, 0);
		spawner.spawnTransform = node.transform;
		spawner.parentToSpawnNode = true;
		spawner.preserveMomentium = true;
		spawner.rigidbodyNode = new GameObject("Body").AddComponent<Rigidbody>();
		spawner.rigidbodyNode.velocity = new Vector3(0, 3, 0);
		// With SpawnOn.Start, activation alone spawns, so no step is needed before looking for the
		// copy.
		spawner.gameObject.SetActive(true);

		// The copy is parented to the node, placed at the node's (5, 0, 0), and takes the
		// rigidbodyNode's velocity of (0, 3, 0).
		GameObject copy = Copies("Smoke")[0];
		Assert.Same(node.transform, copy.transform.parent);
		Assert.Equal(new Vector3(5, 0, 0), copy.transform.position);
		Assert.Equal(new Vector3(0, 3, 0), copy.GetComponent<Rigidbody>().velocity);

		SpawnObject onCollision = Spawner(SpawnObject.SpawnOn.Collision, "Rubble");
		onCollision.gameObject.SetActive(true);
		// A collision and an OnKill each spawn once. That gives two copies, both at the spawner's
		// own position because no node is set.
		onCollision.gameObject.SendMessage("OnCollisionEnter", new Collision());
		onCollision.gameObject.SendMessage("OnKill", false);
		Assert.Equal(2, Copies("Rubble").Count);
		Assert.Equal(new Vector3(1, 2, 3), Copies("Rubble")[0].transform.position);

		SpawnObject onTrigger = Spawner(SpawnObject.SpawnOn.Trigger, "Sparks");
		onTrigger.gameObject.SetActive(true);
		onTrigger.gameObject.SendMessage("OnTriggerEnter");
		Assert.Single(Copies("Sparks"));
	}

	[Fact]
	public void ATimeoutSpawnerKeepsSpawningAndADeathTimeoutOneStopsAtItsCount()
	{
		// With delay and interval both 0.05 seconds, 30 steps are expected to spawn more than five
		// copies, so spawning keeps going.
		SpawnObject timeout = Spawner(SpawnObject.SpawnOn.Timeout, "Smoke");
		timeout.delay = 0.05f;
		timeout.interval = 0.05f;
		timeout.gameObject.SetActive(true);
		EngineLoop.Step(30);
		Assert.True(Copies("Smoke").Count > 5);

		// A DeathTimeout spawner spawns nothing before OnKill. After OnKill it spawns count = 3
		// copies at 0.02 second intervals, and the test expects exactly three even after 30 steps.
		SpawnObject death = Spawner(SpawnObject.SpawnOn.DeathTimeout, "Debris");
		death.count = 3;
		death.interval = 0.02f;
		death.gameObject.SetActive(true);
		EngineLoop.Step(3);
		Assert.Empty(Copies("Debris"));
		death.gameObject.SendMessage("OnKill", false);
		EngineLoop.Step(30);
		Assert.Equal(3, Copies("Debris").Count);
	}

	static Spawn Checkpoint(Spawn.CheckpointType type, Transform location)
	{
		GameObject go = Inactive("Checkpoint");
		Spawn spawn = go.AddComponent<Spawn>();
		spawn.spawnParameters.checkpointType = type;
		spawn.spawnParameters.spawnLocation = location;
		// The flag is set so a test can see it copied into the static
		// Spawn.checkpointResetsCameraY.
		spawn.spawnParameters.resetCameraY = true;
		go.SetActive(true);
		return spawn;
	}

	[Fact]
	public void ADropOffCheckpointTriggersOnAMovingBodyOrACollision()
	{
		// Clears static checkpoint state that other tests may have left behind.
		Spawn.Trigger(null, false, false);
		Transform location = new GameObject("Here").transform;
		Spawn spawn = Checkpoint(Spawn.CheckpointType.DropOff, location);
		Collider still = new GameObject("Still").AddComponent<Collider>();
		still.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		// Neither a kinematic body nor a collider without a body triggers the drop-off. Only the
		// non-kinematic body below does.
		spawn.gameObject.SendMessage("OnTriggerEnter", still);
		spawn.gameObject.SendMessage("OnTriggerEnter", new GameObject("Wall").AddComponent<Collider>());
		Assert.Null(Spawn.checkpointLocation);

		Collider moving = new GameObject("Moving").AddComponent<Collider>();
		moving.gameObject.AddComponent<Rigidbody>();
		spawn.gameObject.SendMessage("OnTriggerEnter", moving);
		Assert.Same(location, Spawn.checkpointLocation);
		Assert.True(Spawn.checkpointResetsCameraY);

		Spawn.Trigger(null, false, false);
		// After another reset, a collision triggers the checkpoint with no body check.
		spawn.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.Same(location, Spawn.checkpointLocation);
	}

	[Fact]
	public void AnInstantCheckpointTriggersOnWakeAndRemovesItself()
	{
		Spawn.Trigger(null, false, false);
		Transform location = new GameObject("Start").transform;
		// Without a Store in the scene, an Instant checkpoint neither triggers nor removes itself.
		Spawn noStore = Checkpoint(Spawn.CheckpointType.Instant, location);
		Assert.Null(Spawn.checkpointLocation);

		new GameObject("Store").AddComponent<Store>().storePersistentData = new StorePersistentData();
		Spawn spawn = Checkpoint(Spawn.CheckpointType.Instant, location);
		Assert.Same(location, Spawn.checkpointLocation);
		EngineLoop.Step();
		// Unity's overloaded equality makes a destroyed component compare equal to null.
		Assert.True(spawn == null);
		Assert.True(noStore != null);
	}
}
