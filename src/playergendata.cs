// Averages used to generate players of a country.
public struct playergendata
{
	public float aveHeightcm;
	public float aveSkill;
	public float aveSpeed;
	public float aveStrength;
	public float kgPercm;
}
