// The look of a player (playerData.appearance).
public struct playerAppearance
{
	/// <summary>
	/// The three vertical position fields are floats; every other feature is stored as an int.
	/// </summary>
	public float eyesPosVert;
	/// <summary>
	/// Headgear colours are kept as separate float channels, primary and secondary, each listed B,
	/// G, R.
	/// </summary>
	public float headgearPrimB;
	public float headgearPrimG;
	public float headgearPrimR;
	public float headgearSecB;
	public float headgearSecG;
	public float headgearSecR;
	public float lipsPosVert;
	public float nosePosVert;
	public int baseNum;
	public int beard;
	public int ears;
	public int eyeColor;
	public int eyebrows;
	public int eyes;
	public int face;
	public int hair;
	public int hairColor;
	public int hasHair;
	public int headgear;
	public int legtape;
	public int lips;
	public int nose;
	public int skinColor;
	public int stubble;
	public int wrinkles;
	public int wristtape;
}
