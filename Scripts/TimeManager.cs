/*
 * One shared manager creates one TimeController per name on first request and returns that same
 * instance on later calls.
 */
using System.Collections.Generic;

public class TimeManager
{
    public static TimeManager current { get; } = new TimeManager();

    Dictionary<NamedTimeController, TimeController> __controllers = new Dictionary<NamedTimeController, TimeController>();

    public TimeController GetController(NamedTimeController name)
    {
        TimeController controller;
        // The first request for a name creates the controller and stores it.
        if (!__controllers.TryGetValue(name, out controller))
        {
            controller = new TimeController();
            __controllers[name] = controller;
        }
        return controller;
    }
}
