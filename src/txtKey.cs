// Popup ids named by message. LogoMessageNone is the in-game customisation popup the main menu opens on a pending request.
public enum txtKey
{
	LogoMessageNone = 37
}
