public partial class uiMainLoop
{
	// The screens; ui.currState is the one shown, ui.requestedState the one asked for.
	public enum uiState
	{
		buy,
		contracts,
		developer,
		draftview,
		exit,
		facilities,
		finances,
		freeagents,
		home,
		inbox,
		mainMenu,
		matchcomp,
		matchtraining,
		options,
		playermovement,
		results,
		rollover,
		selection,
		sell,
		statscoach,
		statsleaders,
		statsplayer,
		statsteam,
		strategy,
		trainingfocus,
		traininggeneral,
		trainingweight,
	}

	// A player's squad position; a player in no squad has -1.
	public enum fieldPos
	{
		noSquadAssigned = -1
	}

	// Popup ids named by purpose. turnEnd is the student id popup, which ends the new season set-up in the student version.
	public enum uiPopupList
	{
		turnEnd = 42
	}
}
