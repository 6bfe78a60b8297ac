/*
 * Adapts one GameObject to the current build restrictions, which combine platform, content,
 * quality and debug config. Awake runs Init and then ApplySpecifics with
 * RestrictionSettings.currentRestrictions. For each non-empty table, ApplySpecifics finds the
 * first entry equal to that restriction and applies it: material shaders, local scale, local
 * position, TextMesh font and material, or TextMesh text. Entries are compared by the value
 * equality of Restrictions, so separate objects with the same four settings match.
 */
using UnityEngine;

public class BuildRestrictions : MonoBehaviour 
{
	
	[HideInInspector][SerializeField]
	public Restrictions[] restrictions= new Restrictions[0];
	
		
	/// <summary>
	/// Pairs a restriction with the materials whose shaders are applied when it matches, one per
	/// renderer material slot in order.
	/// </summary>
	[System.Serializable]
	public class MaterialPerRestriction
	{
		public Restrictions restrictions;
		public Material[] mat;
		
		public MaterialPerRestriction(Restrictions _restrictions, Material[] _mat)
		{
			restrictions = _restrictions;
			mat = _mat;
		}
	}
	
	[System.Serializable]
	public class LocalScalePerRestriction
	{
		public Restrictions restrictions;
		public Vector3 localScale;
		public LocalScalePerRestriction(Restrictions _restrictions, Vector3 _localScale)
		{
			restrictions = _restrictions;
			localScale = _localScale;
		}
	}

	[System.Serializable]
	public class LocalScalePerAspectRatio
	{
		public AspectRatio aspectRatio;
		public LocalScalePerAspectRatio(AspectRatio _aspectRatio, Vector3 _localScale)
		{
			aspectRatio = _aspectRatio;
		}
	}

	
	[System.Serializable]
	public class LocalPositionPerRestriction
	{
		public Restrictions restrictions;
		public Vector3 localPosition;
		
		public LocalPositionPerRestriction(Restrictions _restrictions, Vector3 _localPosition)
		{
			restrictions = _restrictions;
			localPosition = _localPosition;
		}
	}
	
	[System.Serializable]
	public class LocalPositionPerAspectRatio
	{
		public AspectRatio aspectRatio;
		
		public LocalPositionPerAspectRatio(AspectRatio _aspectRatio, Vector3 _localPosition)
		{
			aspectRatio = _aspectRatio;
		}
		
	}
	
	[System.Serializable]
	public class FontPerRestriction
	{
		public Restrictions restrictions;
		public Font font;
		public Material mat;
		
		public FontPerRestriction(Restrictions _restrictions, Font _font, Material _mat)
		{
			restrictions = _restrictions;
			font = _font;
			mat = _mat;
		}
		
	}
	
	[System.Serializable]
	public class TextMeshTextPerRestriction
	{
		public Restrictions restrictions;
		public string text;
		public TextMeshTextPerRestriction(Restrictions _restrictions, string _text)
		{
			restrictions = _restrictions;
			text = _text;
		}
		
	}

	public enum RestrictionType
	{
		IncludeIn,
        ExcludeFrom
	}
	
	public RestrictionType buildRestrictionType;

	public bool debug;
	/// <summary>
	/// When set, a playing object is kept across scene loads after its specifics are applied.
	/// </summary>
	public bool neverDestroyImmeditely;
	public bool buildTimeOnlyRestrict = true;

	public MaterialPerRestriction[] materialPerRestriction;
	public LocalScalePerRestriction[] localScalePerRestriction;
	public LocalScalePerAspectRatio[] localScalePerAspectRatio;
	public LocalPositionPerRestriction[] localPositionPerRestriction;
	public LocalPositionPerAspectRatio[] localPositionPerAspectRatio;
	
	//settings for text meshes
	[HideInInspector]
	public FontPerRestriction[] fontPerRestriction;
	public TextMeshTextPerRestriction[] textMeshTextPerPlatform;
	
	void Awake () 
	{
		// Awake runs before Start, so scale, position, materials and text are already set when the
		// scene's Start calls read them.
		FirstRun();
	}
	
	void FirstRun()
	{
		Init();
		// BuildParameters.Awake sets this value. While it is still null, the == operator matches
		// only table entries that are themselves null.
		ApplySpecifics(RestrictionSettings.currentRestrictions);
	}
	
	void OnEnable () 
	{
	}

	public void Init()
	{
		
	}
	
	//Will apply restrictions as per the current set of game conditions: platform, content, quality, etc.
	public void ApplySpecifics(Restrictions _restriction)
	{
		// Passing true also runs the debug log and the keep-across-loads step.
		ApplySpecifics(_restriction, true);
	}
	
	//Overload to allow restriction applied without destroying Restictions component afterwards
	public void ApplySpecifics(Restrictions _restriction, bool applyRestrictions)
	{

		// Each table is applied only when it has entries; an empty table leaves that property as
		// authored.
		if(materialPerRestriction.Length != 0 )
		{
			ApplyMaterial(_restriction);
		}
		
		if(localScalePerRestriction.Length != 0)
		{
			ApplyLocalScale(_restriction);
		}

		if(localPositionPerRestriction.Length != 0)
		{
			ApplyLocalPosition(_restriction);
		}
		
		if(fontPerRestriction.Length != 0)
		{
			ApplyFont(_restriction);
		}
		
		if(textMeshTextPerPlatform.Length != 0)
		{
			ApplyTextMeshText(_restriction);
		}
		
		// With false only the table lookups run, and the log and DontDestroyOnLoad steps are
		// skipped.
		if(applyRestrictions)
		{
			if(debug)
			{
				Debug.LogWarning(this.gameObject.name + " Restriction => " + _restriction.platform.ToString() +"\n" + _restriction.content.ToString()+"\n" + _restriction.quality.ToString() +"\n"
					+ _restriction.debugConfig.ToString());
			}

			//store any objects only needed in sceen
			if(Application.isPlaying)
			{
				// The object is kept across loads only in play mode; in edit mode the branch below
				// only logs.
				if(neverDestroyImmeditely)
				{
					Object.DontDestroyOnLoad(gameObject);
				}
			}
			else
			{
				if(debug)
				{
					Debug.Log("Restrictions Removed - Editor Mode");
				}
			}
		}
	}
	
	public void ApplyMaterial(Restrictions _restriction)
	{
		//cycle through materials per restriction looking for the matched restriction
		foreach(MaterialPerRestriction _mat in materialPerRestriction)
		{
			// All four settings must match, and the first matching entry wins because of the break
			// below.
			if(_mat.restrictions == _restriction)
			{
				//Loop through each set material (this is to allow sub-mesh i.e. different materials per index set 
				//in the mesh Render
				for(int i = 0; i < _mat.mat.Length; i++)
				{
					//apply reffered to material to the set shared material
					renderer.materials[i].shader = _mat.mat[i].shader;	//must reference .material not .sharedMaterial
					
					//For GUI texts we need to apply the defined texture to the gui
					if(transform.GetComponent<GUIText>() != null)
					{
						// A GUIText gets every property of the chosen material copied onto its own
						// material, not just the shader; entry i of mat must have a matching
						// renderer material slot.
						transform.GetComponent<GUIText>().material.CopyPropertiesFromMaterial(_mat.mat[i]);
					}
				}
				break;
			}
		}
	}
	
	public void ApplyLocalScale(Restrictions _restriction)
	{
		foreach(LocalScalePerRestriction _scale in localScalePerRestriction)
		{
			if(_scale.restrictions == _restriction)
			{
				transform.localScale = _scale.localScale;
				break;
			}
		}
	}
	
	public void ApplyLocalPosition(Restrictions _restriction)
	{
		foreach(LocalPositionPerRestriction _position in localPositionPerRestriction)
		{
			if(_position.restrictions == _restriction)
			{
				transform.localPosition = _position.localPosition;
				break;
			}
		}
	}
	
	public void ApplyFont(Restrictions _restriction)
	{
		foreach(FontPerRestriction _font in fontPerRestriction)
		{
			if(_font.restrictions == _restriction)
			{
				// This assumes a TextMesh on this object. The font is set even when no material is
				// given; in that case only an error is logged and the renderer keeps its material.
				transform.GetComponent<TextMesh>().font = _font.font;
				
				if(_font.mat != null)
				{
					// Assigning sharedMaterial changes which material this renderer references
					// without creating a per-instance copy.
					renderer.sharedMaterial = _font.mat;
				}
				else
				{
					Debug.LogError(gameObject.name + " TextMesh doesn't have a TextMesh Font Defined");
				}
				break;
			}
		}
	}
	
	public void ApplyTextMeshText(Restrictions _restriction)
	{
		foreach(TextMeshTextPerRestriction _text in textMeshTextPerPlatform)
		{
			if(_text.restrictions == _restriction)
			{
				// This needs a TextMesh on this object; the matched text replaces whatever was
				// authored.
				transform.GetComponent<TextMesh>().text = _text.text;

				break;
			}
		}
	}
}
