// A list of players shown in one table.
public struct playerTable
{
	public int numPlayers;
	public int selectedRow;
	public playerData[] players;
	public string name;
}
