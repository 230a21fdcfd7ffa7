/*
 * A mutable pair of integer coordinates; the empty constructor leaves both X and Y at 0.
 */
namespace AeroCheckSharedLib.Data
{
    public class MyPoint
    {
        public MyPoint()
        {
        }

        public MyPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }
        public int Y { get; set; }
    }
}
