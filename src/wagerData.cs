// One wager.
public struct wagerData
{
	/// <summary>
	/// wagerData is a struct, so a copy taken from an array or list is independent, and changing
	/// its fields leaves the stored value untouched.
	/// </summary>
	public float wagerOnAdditionalFloat;
	public float wageredDollars;
	public float wageredPriceOffered;
	public int coachid;
	public int gameid;
	public int matchid;
	public int roundnum;
	public int seasonnum;
	public int wagerStatus;
	public int wageredOnAdditionalInt;
	public int wageredOnPlayerid;
	public int wageredOnTeamid;
	public string wagerDisplayString;
	public string wagerType;
}
