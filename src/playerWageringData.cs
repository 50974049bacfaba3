// Try-scoring record of a player of the match of the week.
public struct playerWageringData
{
	public int firstTryMatches;
	public int firstTryOwnTeamMatches;
	public int lastTryMatches;
	public int played;
	public int scoredATryMatches;
	public int threeOrMoreTryMatches;
	public int tries;
	public int twoOrMoreTryMatches;
}
