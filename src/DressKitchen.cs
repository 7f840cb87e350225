/*
 * The kitchen's decor catalogue: six categories (btn0..btn5 of KitchenDecorInterface), none colourable.
 */
public class DressKitchen : DressRoom
{
	protected override string ActiveKey { get { return "kitchenActive"; } }
	protected override string SeenKey { get { return "KitchenSeen"; } }
	protected override string BoughtKey { get { return "boughtKitchen"; } }
}
