// Stand-in for NGUI, which is not to be had here: the tweener, panel, label and button the scripts use, with
// only the members they call.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float mFactor;

	/// <summary>factor runs from 0 to 1 over duration; isFinished is true at its end.</summary>
	protected abstract void OnUpdate(float factor, bool isFinished);

	/// <summary>Gets or adds T on go, starts it over duration and enables it.</summary>
	static public T Begin<T>(GameObject go, float duration) where T : UITweener, new()
	{
		T comp = go.GetComponent<T>() ?? go.AddComponent<T>();
		comp.duration = duration;
		comp.mFactor = 0f;
		comp.enabled = true;
		return comp;
	}

	/// <summary>A duration of 0 finishes in the first Update; finished, the tweener turns itself off.</summary>
	void Update()
	{
		mFactor = duration > 0f ? Math.Min(1f, mFactor + Time.deltaTime / duration) : 1f;
		OnUpdate(mFactor, mFactor >= 1f);
		if (mFactor >= 1f) enabled = false;
	}
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

public class UILabel : MonoBehaviour
{
	public string text;
}

/// <summary>Turning enabled off turns the button off.</summary>
public class UIButton : MonoBehaviour { }
