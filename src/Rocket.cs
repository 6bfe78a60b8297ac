/*
 * Steers a rocket each physics step by blending its heading toward a direction and adding sine and
 * cosine wobble. On launch it reads flight ranges and the seeking flag for the stored upgrade
 * level. FixedUpdate then advances the travelled distance and uses its sign to pick the minimum or
 * maximum crazyness. It turns `from` toward `to`, which is re-aimed at the target when seeking,
 * and adds sideways and vertical noise. The result is kept as the next step's `from`.
 */
using UnityEngine;

public class Rocket : Ballistic
{
	public float maxFlightCrazyness;
	public float minFlightCrazyness;

	public float CrazynessAmplitudeX;
	public float CrazynessAmplitudeY;
	
	private float yNoise;
	private float xNoise;

	public bool explodeOnTarget;

	private bool seeking;

	private bool predictPositionOnShoot;
	
	// Refresh the seeking settings when the rocket is launched
	protected override void LaunchSpecific( Vector3 target, int newSprayId, PlayerGun.WeaponType newWeaponType ){
		UpdateSeekableVariables();
	}
	
	// Update the RocketSourceTarget variables, which are save/load specific values
	private void UpdateSeekableVariables()
	{
		RocketPersistentData rocketPersistentData = Store.GetInstance().storePersistentData.rocketPersistentData;
		// flightCrazynessLevel counts from 1: level 1 reads entry 0, and level 0 would index -1.
		maxFlightCrazyness				= rocketPersistentData.flightCrazyness[ rocketPersistentData.flightCrazynessLevel - 1 ].maxFlightCrazyness;
		minFlightCrazyness				= rocketPersistentData.flightCrazyness[ rocketPersistentData.flightCrazynessLevel - 1 ].minFlightCrazyness;
		
		seeking							= rocketPersistentData.flightCrazyness[ rocketPersistentData.flightCrazynessLevel - 1 ].seekable;
		predictPositionOnShoot			= rocketPersistentData.flightCrazyness[ rocketPersistentData.flightCrazynessLevel - 1 ].predictPositionOnShoot;
	}

	// This updates the rockets position on the sin and cos graph each frame
	void FixedUpdate()
	{
		distanceTravelled += (speed * Time.fixedDeltaTime);
		time += Time.deltaTime;


		#region Crazyness
		
		float crazyness = 0.0f;
		
		// Mathf.Sign gives 1 or -1, so odd is 1 or 0. At distance 4, sin is negative, so odd is 0
		// and crazyness equals the minimum.
		float odd = (Mathf.Sign(Mathf.Sin(distanceTravelled))+1)/2;
		
		crazyness = ( ( maxFlightCrazyness - minFlightCrazyness ) * odd) + minFlightCrazyness;
		#endregion

		xNoise = (Mathf.Sin(distanceTravelled*CrazynessAmplitudeX + odd))*0.25f;
		yNoise = (Mathf.Cos(distanceTravelled*CrazynessAmplitudeY + odd))*0.25f;

		if(seeking) to = (target.position - transform.position).normalized;
		// Higher crazyness turns the rocket more slowly. With crazyness 50 and a step of 0.02, the
		// blend fraction is 0.5 × 0.02 = 0.01.
		Vector3 newForward = Vector3.Slerp(from, to, (1-crazyness*0.01f) * Time.fixedDeltaTime);

		// The noise axes are perpendicular to world up and currentTarget, and then to the new
		// heading and that right axis.
		Vector3 right = Vector3.Cross(Vector3.up, currentTarget.normalized).normalized;
		newForward += (right * xNoise);
		
		Vector3 negativeUp = Vector3.Cross(newForward, right).normalized;
		newForward += (negativeUp * yNoise);

		transform.forward = (newForward);

		// The noisy heading becomes the next step's starting direction, so the wobble carries over
		// from frame to frame.
		from = newForward;
	}
}
