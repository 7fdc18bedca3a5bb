/// <summary>
/// A static game-over flag that lasts across scenes and across tests.
/// </summary>
public class Global_Sky {
    public static bool GameOver;
}
