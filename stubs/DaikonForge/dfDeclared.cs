// Stand-in for the Daikon Forge GUI: the names that dfDelegates.cs and dfInterfaces.cs use, declared
// bare.
using System;

[AttributeUsage (AttributeTargets.All)]
public class dfEventCategoryAttribute : Attribute
{
	public dfEventCategoryAttribute (string category)
	{
	}
}

public class dfTouchEventArgs { }

public class dfDragEventArgs { }

public class dfFocusEventArgs { }

public class dfKeyEventArgs { }

public class dfMouseEventArgs { }

public class dfGestureBase { }

public class dfList<T> { }

public class dfRenderData { }

public class dfTouchInfo { }
