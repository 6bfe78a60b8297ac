/*
 * Holds the slide, animation, sound, medal, title text and particle references for a rank
 * promotion, plus a coroutine taking the old and new ranks, delay, texture and title.
 */
using System.Collections;
using UnityEngine;

public class PromotionPopup : MonoBehaviour
{
    public SlideOnOff slideOnOff;

	public AnimationClip rankUpAnimation;

	public AudioClip rankUpSound;
	
	public Renderer medalRenderer;
	public TextMesh rankTitleText;

	string rankUpAnimationName;

	public SharedParticleEmitter emitOnce;

	void Awake()
	{
	}

    public IEnumerator OnRankedUp(int oldRank, bool instant, float rankDelay, int newRank, int ranks, Texture newTexture, string newTitle, SharedParticleEmitter emitOnce)
	{
        yield break;
    }
}
