/*
 * The bedroom's decor catalogue: six categories (btn0..btn5 of BedroomDecorInterface), none colourable.
 */
public class DressBedRoom : DressRoom
{
	protected override string ActiveKey { get { return "bedroomActive"; } }
	protected override string SeenKey { get { return "BedroomSeen"; } }
	protected override string BoughtKey { get { return "boughtBedroom"; } }
}
