// The wagering leaderboard (uidata.leaderWageringboardTable).
public struct LeaderboardWageringTableT
{
	public int numRows;
	public int userRowIndex;
	public leaderboardWageringRow[] rows;
}
