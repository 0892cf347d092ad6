/// <summary>
/// The scenes LevelLoader loads, each named after its scene.
/// </summary>
public enum Level { Promo }
