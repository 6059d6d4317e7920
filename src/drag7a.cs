/// <summary>
/// scene7's wrench, dragged like a part onto "item"+count+"a"; placed, it starts the 3 s turn.
/// </summary>
public class drag7a : drag7 {
	protected override void placed(scene7 scene)
	{
		scene.step20();
	}
}
