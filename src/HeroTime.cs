/*
 * Unity component with a static instance reference, a time scale with slow-down and speed-up
 * times, and references to a timebomb timer, combo counter, slow-time controller, player
 * animation, shooting, armour, a message, music and a HUD button. A private timer, duration and
 * active flag sit beside hooks for enable, disable, item use, starting effects and ending.
 */
using UnityEngine;

public class HeroTime : MonoBehaviour
{
	/// <summary>
	/// Static, so there is one field for the whole class, not one per instance.
	/// </summary>
	private static HeroTime instance;

	public float timeScale;

	public float slowDownTime;

	public float speedUpTime;

	public TimebombTimer timebombTimer;

	public ComboCounter comboCounter;

	private SlowTimeController slowTimeController;

	private PlayerAnimation playerAnimation;

	private PlayerShooting playerShooting;

	private PlayerArmourController playerArmourController;

	private InfoMessage message;

	public GameObject playerPowerUpEffect;

	public AudioClip heroMusic;

	private MusicController musicController;

	public ConsumableItemHUDButton hudButton;

	private float heroTimeDuration;

	private float timer;

	private bool heroTimeActive;

	/// <summary>
	/// Unity runs Awake before Start, so although Start is written first here, Awake runs first.
	/// </summary>
	private void Start()
	{
	}

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	public void OnPostLoad()
	{
	}

	public void ResetPowerUp()
	{
	}

	private void Update()
	{
	}

	private void OnEnable()
	{
	}

	private void OnDisable()
	{
	}

	private void OnUseItem()
	{
	}

	private void StartHeroTimeEffects()
	{
	}

	private void HeroTimeOver()
	{
	}
}
