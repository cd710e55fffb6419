/// <summary>
/// The type of GameMgr.GameState, which nothing sets or reads yet.
/// </summary>
public enum GameState
{
}
