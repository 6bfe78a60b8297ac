using UnityEngine;

/// <summary>
/// PlayersGrenade prepares and throws a grenadee. The grenade model's gets released from his hand.
/// If you're looking for the damages, prefab/model of a grenade, and the grenade spawn direction, you can modify those in the editor by clicking:
/// ChopperCharlie->InteractionPlane->ChopperModel->PlayersGrenade->cam(once under PlayersGrenade)->grenade(Under 'Grenade In Game', under InspectorHierarchy).
/// </summary>
public class PlayersGrenade : MonoBehaviour
{
    /// <summary>
    /// This camera is used to determine the throw of the grenade.
    /// </summary>
	public Camera cam;

    /// <summary>
    /// The time it takes the grenade to prepare to be thrown.
    /// </summary>
    public float prepareThrowTime;

    /// <summary>
    /// Data holder for the grenade. See BallisticShellParameters for all about serialisation and deserialisation of grenades.
    /// </summary>
    public BallisticShellParameters grenade;

    /// <summary>
    /// The magical name of the node from which the grenade should start at, on charlie.
    /// A ray is drawn from this node to determine in what trajectory to throw the grenade. It behaves as if it were the bullet tracer.
    /// </summary>
    public string grenadeReleaseNodeName;
    /// <summary>
    /// Found by grenadeReleaseNodeName, so renaming the node in the model breaks the lookup.
    /// </summary>
    Transform grenadeReleaseNode;
    public PlayerAnimation playerAnimation;

    public LayerMask ShootableLayers;

    public AudioClip grenadePrepSound;
    public AudioClip grenadeThrowSound;

    /// <summary>
    /// An int, so the throw distance can only be a whole number of units.
    /// </summary>
    public int maxDistance;

    /// <summary>
    /// Serialised by integer position. Order is Idle, then ThrowPrepared, then Throwing.
    /// </summary>
    public enum GrenadeThrowState
    {
        Idle,
        ThrowPrepared,
        Throwing
    }

    GrenadeThrowState state;

    Ray throwRay;

    Transform dynamicBin;

    void Awake()
    {
    }

    void CalculateNadeTarget(Vector3 screenPoint)
    {
    }

    /// <summary>
    /// Spawns a new grenade whose position is the grenade release node's position.
    /// </summary>
    void ReleaseGrenade()
    {
    }

    void ThrowPrepared()
    {
    }

    /// <summary>
    /// If the grenade hasn't already been released by the throw animation, releases the grenade.
    /// </summary>
    void ThrowGrenade()
    {
    }

    /// <summary>
    /// Flags this PlayerGrenade as throwing done. Eventually recalls gun.
    /// </summary>
    void GrenadeThrowOver()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Spawns the grenade
    /// </summary>
    public void SpawnGrenade()
    {
    }

    void OnEnable()
    {
    }

    void OnKill(bool gameOver)
    {
    }

    /// <summary>
    /// If the player decides to switch to a copilot camera, then we should swap him back to the gun
    /// </summary>
    /// <param name="state"></param>
    void OnPlayerMovementStateChange(PlayerMovement.MovementState state)
    {
    }

    void SwapBackToGun()
    {
    }


}
