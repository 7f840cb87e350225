/// <summary>
/// Holds the sound numbers that callers pass to SoundController.sc.PlaySound.
/// </summary>
public static class SoundIndex
{
	public const int zvuk_close = 0;
	public const int zvuk_refillCoins = 28;
	public const int zvuk_coinsSpent = 57;
}
