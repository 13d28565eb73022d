using UnityEngine;

public class PPOpacityController : MonoBehaviour
{
    /// <summary>
    /// The alpha of the Renderer material's colour, so setting it fades what the object draws.
    /// </summary>
    public float opacity
    {
        get { return GetComponent<Renderer>().material.color.a; }
        set
        {
            Material material = GetComponent<Renderer>().material;
            Color color = material.color;
            color.a = value;
            material.color = color;
        }
    }
}
