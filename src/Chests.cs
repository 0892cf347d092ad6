/// <summary>
/// The treasure chests, dug in the order Four, Two, One, Three; End comes after the last dig.
/// </summary>
public enum Chests { One, Two, Three, Four, End }
