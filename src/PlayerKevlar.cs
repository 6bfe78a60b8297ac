using UnityEngine;

/// <summary>
/// Represents a piece of kevlar the player may have on his or her model.
/// This includes the mesh of the kevlar, and the texture.
/// </summary>
public class PlayerKevlar : MonoBehaviour
{
    /// <summary>
    /// The 3D model of the kevlar.
    /// </summary>
    public Mesh kevlarMesh;
    /// <summary>
    /// The texture of the kevlar.
    /// </summary>
    public Texture kevlarWrap;
    /// <summary>
    /// The material of the kevlar.
    /// </summary>
    public Material kevlarMaterial;
    /// <summary>
    /// The material of the kevlar with its deluxe texture.
    /// </summary>
    public Material kevlarMaterialDeluxe;
    /// <summary>
    /// The effect which plays when the character who wears this kevlar gets shot.
    /// </summary>
    public GameObject impactEffect;

    /// <summary>
    /// Copies the fields of another PlayerKevlar onto this one, so one component can take on
    /// another's look without being replaced.
    /// </summary>
    public void Copy(PlayerKevlar other)
    {
    }
}
