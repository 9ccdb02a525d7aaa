/*
 * Two values that choose screen or additive blending for bloom.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum BloomScreenBlendMode
	{
		Screen = 0, 
		Add = 1, 
	}
}
