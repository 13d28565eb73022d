/// <summary>
/// An empty value type, so every tile equals default(UtilityTile).
/// </summary>
public struct UtilityTile
{
}
