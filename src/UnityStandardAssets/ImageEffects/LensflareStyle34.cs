/*
 * Three lens flare styles, where Combined is numbered last at 2.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum LensflareStyle34
	{
		Ghosting = 0, 
		Anamorphic = 1, 
		Combined = 2, 
	}
}
