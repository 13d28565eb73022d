using UnityEngine;

/// <summary>
/// Base of a game-wide singleton: the first instance becomes current and outlives scene loads; a
/// later one destroys its own GameObject.
/// </summary>
public abstract class GlobalSingletonBehaviour<T> : MonoBehaviour where T : GlobalSingletonBehaviour<T>
{
	public static T current { get; private set; }

	void Awake()
	{
		if (current != null)
		{
			Destroy(gameObject);
			return;
		}
		current = (T)this;
		DontDestroyOnLoad(gameObject);
		DoAwake();
	}

	void OnDestroy()
	{
		if (current == this)
		{
			DoDestroy();
			current = null;
		}
	}

	protected abstract void DoAwake();

	protected abstract void DoDestroy();
}
