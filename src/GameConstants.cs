/// <summary>
/// Game-wide state; RotationAndRayCast sets isGameOver when the teacher catches the girl.
/// </summary>
public class GameConstants {

	public static bool isGameOver = false;
}
