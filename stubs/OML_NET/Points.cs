// Stand-in for the outside optimisation library OML_NET: the point types used by the program.
namespace OML_NET
{
    /// <summary>One trial of a search method: the point x and the function value z.</summary>
    public class NextPoint
    {
        public double x;
        public double z;

        public NextPoint() { }

        public NextPoint(double x, double z)
        {
            this.x = x;
            this.z = z;
        }
    }

    /// <summary>A node of a spline function.</summary>
    public class DPoint
    {
        public double X { get; set; }
        public double Y { get; set; }

        public DPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
