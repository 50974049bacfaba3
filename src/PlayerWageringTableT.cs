// The players of the match of the week (uidata.playerWageringTable).
public struct PlayerWageringTableT
{
	public int numPlayers;
	public int selectedRow;
	public playerData[] playerData;
	public playerWageringData[] playersWageringData;
}
