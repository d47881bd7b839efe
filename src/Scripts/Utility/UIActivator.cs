/*
 * Sets every target active or inactive each frame, in edit mode too, from a condition over the
 * objects list. An object counts by its own UIActivator's state when it has one, otherwise by
 * activeSelf. whenHidden inverts each value, and anyOf chooses OR instead of AND. A null objects
 * array makes the state follow this object's own activeSelf.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIActivator : MonoBehaviour
{
	public bool anyOf;

	public GameObject[] objects;

	private UIActivator[] objectActivators;

	public bool whenHidden;

	public GameObject[] targets;

	private bool mLastState;

	private bool mInited;

	/// <summary>
	/// Frame of the last evaluation. Parent activators call Update through GetObjectValue, so this
	/// stops repeat work within one frame; OnEnable resets it to -1 to force a fresh evaluation.
	/// </summary>
	private int mUpdateFrame = -1;

	public bool State
	{
		get
		{
			return this.mLastState;
		}
	}

	private void Start()
	{
		this.InitIfNeed();
	}

	private void InitIfNeed()
	{
		// Rebuilds the cached activators when OnValidate has cleared mInited or the objects array
		// has changed length.
		if (!this.mInited || this.objectActivators.Length != this.objects.Length)
		{
			this.mInited = true;
			this.objectActivators = new UIActivator[this.objects.Length];
			for (int i = 0; i < this.objects.Length; i++)
			{
				GameObject gameObject = this.objects[i];
				if (gameObject != null)
				{
					this.objectActivators[i] = gameObject.GetComponent<UIActivator>();
				}
			}
		}
	}

	private void OnEnable()
	{
		this.mUpdateFrame = -1;
	}

	private void OnValidate()
	{
		this.mInited = false;
	}

	private void Update()
	{
		this.InitIfNeed();
		int frameCount = Time.frameCount;
		if (this.mUpdateFrame != frameCount)
		{
			// Set before evaluating, so an activator cycle stops at the repeat and reads the
			// previous mLastState.
			this.mUpdateFrame = frameCount;
			if (this.objects != null)
			{
				// This starting value covers empty or all-null lists: true for AND, false for OR.
				bool flag = !this.anyOf;
				for (int i = 0; i < this.objects.Length; i++)
				{
					GameObject gameObject = this.objects[i];
					if (!(gameObject == null))
					{
						bool objectValue = this.GetObjectValue(gameObject, this.objectActivators[i]);
						bool flag2 = (this.whenHidden && !objectValue) || (!this.whenHidden && objectValue);
						if (this.anyOf && flag2)
						{
							flag = true;
							break;
						}
						if (!this.anyOf && !flag2)
						{
							flag = false;
							break;
						}
					}
				}
				this.mLastState = flag;
			}
			else
			{
				this.mLastState = base.gameObject.activeSelf;
			}
			if (this.targets != null)
			{
				GameObject[] array = this.targets;
				for (int j = 0; j < array.Length; j++)
				{
					GameObject gameObject2 = array[j];
					if (!(gameObject2 == null))
					{
						gameObject2.SetActive(this.mLastState);
					}
				}
			}
		}
	}

	private bool GetObjectValue(GameObject obj, UIActivator objActivator)
	{
		UIActivator uIActivator = objActivator;
		if (uIActivator != null)
		{
			uIActivator.Update();
			return uIActivator.mLastState;
		}
		return obj.activeSelf;
	}
}
