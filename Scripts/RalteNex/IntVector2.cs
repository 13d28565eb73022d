/*
 * Two integer coordinates, x and y, with no behaviour of their own.
 */
namespace RalteNex
{
	public struct IntVector2
	{
		public int x;
		public int y;
	}
}
