/*
 * Solves where two 2D lines, each a point plus a multiple of a direction, meet.
 */
using UnityEngine;

public static class Geometry 
{
    /// <summary>
    /// http://stackoverflow.com/questions/2931573/determining-if-two-rays-intersect
    /// </summary>
    public static bool IntersectRays2D(Vector2 p1, Vector2 d1, Vector2 p2, Vector2 d2, out float t1, out float t2)
    {
        float dx = d1.x;
        float dy = d1.y;
        float ex = d2.x;
        float ey = d2.y;

        // Cross product of the directions; near zero means they are parallel, so no single meeting
        // point exists.
        float denominator = -ex * dy + dx * ey;
        if (Mathf.Abs(denominator) <= float.Epsilon)
        {
            t1 = t2 = 0;
            return false;
        }
        else
        {
            // Gives p1 + t1*d1 = p2 + t2*d2; negative parameters still return true.
            t1 = (ex * (p1.y - p2.y) - ey * (p1.x - p2.x)) / denominator;
            t2 = (-dy * (p1.x - p2.x) + dx * (p1.y - p2.y)) / denominator;
            return true;
        }
    }
}
