using UnityEngine;

public partial class SpawnObject : MonoBehaviour
{
	// Spawn the object at the spawn transform (or this one), optionally parented and keeping the momentum
	void OnSpawn()
	{
		if ( spawnOnce && spawnedOnce ){
			return;
		}

		Transform node			= spawnTransform != null ? spawnTransform : transform;
		GameObject spawned		= (GameObject)Instantiate( spawnObject, node.position, useRotation ? node.rotation : spawnObject.transform.rotation );

		if ( parentToSpawnNode ){
			spawned.transform.parent	= node;
		}

		Rigidbody spawnedBody	= spawned.GetComponent<Rigidbody>();
		if ( preserveMomentium && rigidbodyNode != null && spawnedBody != null ){
			spawnedBody.velocity		= rigidbodyNode.velocity;
		}

		spawnedCount++;
		spawnedOnce				= true;
	}

	void UndoKillTriggered()
	{
		killTriggered			= false;
	}
}
