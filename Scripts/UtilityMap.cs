/*
 * Holds a width-by-height tile grid and an empty position queue. A default instance leaves both
 * null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RalteNex;

public struct UtilityMap
{
	public UtilityTile[, ] map;
	public Queue<IntVector2> queue;
	
	public UtilityMap(int width, int height)
	{
		map = new UtilityTile[width, height];
		queue = new Queue<IntVector2>();
	}
}
