// A country: name, jerseys, quality and how its free agents and youth players are generated.
public struct countrydata
{
	public float aveQuality;
	public playergendata freeAgentGen;
	public playergendata youthGen;
	public string awayJersey;
	public string homeJersey;
	public string name;
}
