//the moment in the game that an ad event is tied to (AdEvents.gameEvent)
public enum GameState
{
}
