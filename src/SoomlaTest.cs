using Soomla.Store;

namespace Soomla
{
	/// <summary>
	/// The game's store list: one item for each purchase that Utils' IAP region unlocks, in its
	/// order, so goods[3] is the baskets.
	/// </summary>
	public class SoomlaTest
	{
		public static readonly VirtualGood[] goods =
		{
			new VirtualGood("all"),
			new VirtualGood("addons"),
			new VirtualGood("backgrounds"),
			new VirtualGood("baskets"),
			new VirtualGood("drinks"),
			new VirtualGood("flavor"),
		};
	}
}
