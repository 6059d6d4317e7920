// Stand-in for Unity's UI (not Unity): an image's colour, and a button whose click the host gives,
// heard only while the button is enabled.
using System;

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Button : Behaviour
	{
		public Action onClick;

		public void Click()
		{
			if (enabled && onClick != null) onClick();
		}
	}
}
