/// <summary>
/// Sound names: BUTTON_PRESS, value 0, is the only one.
/// </summary>
public enum ENUM_SOUNDS
{
	BUTTON_PRESS = 0
}
