/// <summary>
/// Game state shared by all scenes. A plain singleton, so it outlives scene loads: scene1 stores
/// the chosen level in it for the next scene.
/// </summary>
public class GameManager {
	public static readonly GameManager Instance = new GameManager();

	public int count, counting, counters, lv, snd;
	public bool p1, p2, p3, CarStp, firstcollider, b_ExitDialogEnable;
}
