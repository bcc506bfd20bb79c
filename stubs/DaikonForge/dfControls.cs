// Stand-in for the Daikon Forge GUI (the df… controls and tweens): they keep their state and draw
// nothing. Only the members that src/ calls.
using UnityEngine;

public class dfControl : MonoBehaviour
{
	static int order;
	float opacity = 1f;
	public bool IsVisible = true;
	public bool IsEnabled = true;
	public bool IsInteractive = true;
	public int ZOrder;

	public float Opacity {
		get { return opacity; }
		set { opacity = Mathf.Clamp (value, 0f, 1f); }
	}

	public void BringToFront ()
	{
		ZOrder = ++order;
	}

	public void SendToBack ()
	{
		ZOrder = -++order;
	}
}

public class dfLabel : dfControl
{
	public string Text = "";
}

public class dfTextbox : dfControl
{
	public string Text = "";
	public Color TextColor = Color.white;
}

public class dfButton : dfControl
{
}

public class dfSprite : dfControl
{
}

public class dfTextureSprite : dfControl
{
}

public class dfPanel : dfControl
{
}

public class dfTweenPlayableBase : MonoBehaviour
{
	public dfTweenState State;

	public void Play ()
	{
		State = dfTweenState.Playing;
	}
}

public class dfTweenVector3 : dfTweenPlayableBase
{
}

public class dfTweenRotation : dfTweenPlayableBase
{
}
