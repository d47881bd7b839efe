using UnityEngine;

// A head-top text that, while hidden, waits under cacheRoot (out of the HUD that is drawn)
// instead of switching its children off, and comes back under hudRoot when it shows again.
public class ECPateTextComponent3 : ECPateTextComponent
{
	public static Transform cacheRoot;

	protected override void OnShow(bool show)
	{
		Transform parent = show ? hudRoot : cacheRoot;
		if (parent == null)
		{
			base.OnShow(show);
			return;
		}
		transform.parent = parent;
	}
}
