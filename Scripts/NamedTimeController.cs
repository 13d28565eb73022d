/// <summary>
/// Keys for TimeManager's per-name controllers; UI is the only name.
/// </summary>
public enum NamedTimeController
{
    UI
}
