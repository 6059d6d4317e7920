// Stand-in for the 2D Toolkit (tk2d) plug-in (not tk2d): sprites keep their colour, clip and
// sorting order, and a button, pressed and released by the host, sends its down, up and press
// messages to its target object only while it is enabled.
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int SortingOrder;
}

public class tk2dClippedSprite : tk2dSprite
{
	public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName, buttonDownMessage, buttonUpMessage;

	public void Press() => Send(buttonDownMessage);

	public void Release()
	{
		Send(buttonUpMessage);
		Send(messageName);
	}

	void Send(string message)
	{
		if (enabled && targetObject && !string.IsNullOrEmpty(message)) targetObject.SendMessage(message);
	}
}
