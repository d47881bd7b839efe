using UnityEngine;

// Keeps the boundsPivot point of this object's widgets on a side of the container's widgets (or
// of the UI camera's view without a container), moved by a part of that rectangle's size and by pixels.
public class UIBoundsAnchor : MonoBehaviour
{
	// Read row by row from the top left, as UIWidget.Pivot.
	public enum Side
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	public Camera uiCamera;
	public GameObject container;
	public Side side = Side.Center;
	public UIWidget.Pivot boundsPivot = UIWidget.Pivot.Center;
	public bool runOnlyOnce = true;
	public Vector2 relativeOffset = Vector2.zero;
	public Vector2 pixelOffset = Vector2.zero;

	void Start()
	{
		if (uiCamera == null)
			uiCamera = UICamera.mainCamera;
		Reposition();
		if (runOnlyOnce)
			enabled = false;
	}

	void Update()
	{
		Reposition();
	}

	static Vector2 Fraction(int pivot)
	{
		return new Vector2(pivot % 3 * 0.5f, 1f - pivot / 3 * 0.5f);
	}

	void Reposition()
	{
		Transform parent = transform.parent;
		Vector3 min, max;
		if (container != null)
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(parent, container.transform, false);
			min = b.min;
			max = b.max;
		}
		else if (uiCamera != null)
		{
			min = uiCamera.ViewportToWorldPoint(new Vector3(0f, 0f, 0f));
			max = uiCamera.ViewportToWorldPoint(new Vector3(1f, 1f, 0f));
			if (parent != null)
			{
				min = parent.InverseTransformPoint(min);
				max = parent.InverseTransformPoint(max);
			}
		}
		else
		{
			return;
		}
		Vector2 f = Fraction((int)side) + relativeOffset;
		Vector3 anchor = new Vector3(min.x + (max.x - min.x) * f.x + pixelOffset.x, min.y + (max.y - min.y) * f.y + pixelOffset.y, 0f);

		Bounds own = NGUIMath.CalculateRelativeWidgetBounds(parent, transform, false);
		Vector2 p = Fraction((int)boundsPivot);
		Vector3 at = new Vector3(own.min.x + own.size.x * p.x, own.min.y + own.size.y * p.y, 0f);
		transform.localPosition += anchor - at;
	}
}
