/*
 * Floats its object upward at speed units per UI-clock second, fades its opacity linearly from 1
 * toward 0 and destroys it once elapsed UI time reaches time; travelled sums the distance moved.
 */
using UnityEngine;

public class FlyOut : MonoBehaviour 
{
    public float time;
    public float speed;

    public PPOpacityController opacityController;

    #region Properties

    public float travelled { get; set; }

    #endregion

    Transform __transform;
    TimeController __time;
    float __timeElapsed = 0;

    void Start()
    {
        __transform = transform;

        Vector3 pos = __transform.position;
        pos.z = 20f;
        __transform.position = pos;

        __time = TimeManager.current.GetController(NamedTimeController.UI);
    }

    void Update()
    {
        __timeElapsed += __time.dt;
        // A time of zero or less destroys the object on its first frame, before the division
        // below.
        if (__timeElapsed >= time)
        {
            Destroy(gameObject);
        }
        else
        {
            if (opacityController != null)
            {
                // With time 2 and 0.5 elapsed, opacity is 0.75.
                opacityController.opacity = 1f - __timeElapsed / time;
            }

            float delta = __time.dt * speed;
            Vector3 pos = __transform.position;
            pos.y += delta;
            __transform.position = pos;
            travelled += delta;
        }
    }
}
