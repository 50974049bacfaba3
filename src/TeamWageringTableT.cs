// The two teams of the match of the week (uidata.teamWageringTable).
public struct TeamWageringTableT
{
	public int numTeams;
	public teamWageringData[] teams;
}
