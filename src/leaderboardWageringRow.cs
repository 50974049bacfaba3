// One row of the wagering leaderboard.
public struct leaderboardWageringRow
{
	public float wageringbalance;
	public int coachid;
	public int position;
	public string username;
}
