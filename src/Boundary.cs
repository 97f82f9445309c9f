using UnityEngine;

/// <summary>
/// Serializable so a script holding it can set min and max in the inspector. Both default to zero.
/// </summary>
[System.Serializable]
public class Boundary
{
    public Vector2 min = Vector2.zero;
    public Vector2 max = Vector2.zero;
}
