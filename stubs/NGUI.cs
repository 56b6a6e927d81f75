// Stand-in for the NGUI UI package: the label and the position tween the scripts use.
using UnityEngine;

public class UILabel : MonoBehaviour { public string text; }
public class TweenPosition : MonoBehaviour { public float tweenFactor = 1; public void ResetToBeginning() => tweenFactor = 0; }
