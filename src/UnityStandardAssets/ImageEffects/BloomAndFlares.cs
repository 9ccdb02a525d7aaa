/*
 * Two enums: a basic or complex tweak level, and an HDR bloom setting that is automatic, on or
 * off.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum TweakMode34
	{
		Basic = 0, 
		Complex = 1, 
	}

	public enum HDRBloomMode
	{
		Auto = 0, 
		On = 1, 
		Off = 2, 
	}

}
