public struct UtilityTile
{
}
