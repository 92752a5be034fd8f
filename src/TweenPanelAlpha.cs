using UnityEngine;

/// <summary>
/// Tween the object's alpha.
/// </summary>

[AddComponentMenu("NGUI/Tween/PanelAlpha")]
public class TweenPanelAlpha : UITweener
{
public float from = 1f;
public float to = 1f;

Transform mTrans;
UIPanel mPanel;

/// <summary>
/// Tween's current value.
/// </summary>

public float alpha { get { return mPanel.alpha; } set { mPanel.alpha = value; } }

/// <summary>
/// GetComponentInChildren also checks this object itself. If no UIPanel is found, mPanel stays null
/// and the alpha property throws.
/// </summary>
void Awake () { mPanel = GetComponentInChildren<UIPanel>(); }

/// <summary>
/// Tween the value.
/// </summary>

protected override void OnUpdate (float factor, bool isFinished) { alpha = Mathf.Lerp(from, to, factor); }

/// <summary>
/// Start the tweening operation.
/// </summary>

static public TweenPanelAlpha Begin (GameObject go, float duration, float alpha)
{
TweenPanelAlpha comp = UITweener.Begin<TweenPanelAlpha>(go, duration);
comp.from = comp.alpha;
comp.to = alpha;
return comp;
}
}
