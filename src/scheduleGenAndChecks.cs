// Progress of the schedule generation of one league.
public struct scheduleGenAndChecks
{
	public bool complete;
	public bool started;
	public int leagueid;
}
