// Stand-in for the Cardboard SDK's magnet sensor. There is no magnetometer: while it is enabled,
// a mouse-button press stands for the magnet pull. Not the SDK.
using UnityEngine;

public static class CardboardMagnetSensor
{
    static bool detecting, clicked;

    public static void SetEnabled(bool enabled) => detecting = enabled;

    /// <summary>A pull counts as clicked until ResetClick.</summary>
    public static bool CheckIfWasClicked()
    {
        if (detecting && Input.GetMouseButtonDown(0)) clicked = true;
        return clicked;
    }

    public static void ResetClick() => clicked = false;

    internal static void Clear() => detecting = clicked = false;
}
