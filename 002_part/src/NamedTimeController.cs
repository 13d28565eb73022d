public enum NamedTimeController
{
    UI
}
