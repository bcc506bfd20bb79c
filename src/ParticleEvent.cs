/// <summary>
/// Three particle event kinds; None is zero, the default value.
/// </summary>
public enum ParticleEvent
{
	None = 0,
	Attack = 1,
	UI = 2
}
