/*
 * Unity component holding three PlayerKevlar references and a fly-off effect object, with a Copy
 * method that takes another EquipmentKevlar.
 */
using UnityEngine;

public class EquipmentKevlar : MonoBehaviour
{
	public PlayerKevlar naked;

	public PlayerKevlar dressed;

	public PlayerKevlar roboKevlar;

	public GameObject flyOffEffect;

	public void Copy(EquipmentKevlar other)
	{
	}
}
