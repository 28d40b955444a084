// Stand-in for the CAD host's infinite line (Teigha.DatabaseServices.Xline), with the members the shelf section
// (002 SyteRia) calls. Branch grid7 declares the same class in stubs/Host/Hatch.cs (with GetClosestPointTo as well):
// when both are merged, this file goes and that one stays.
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    /// <summary>An infinite line through BasePoint along UnitDir.</summary>
    public class Xline : Entity
    {
        public Point3d BasePoint { get; set; }
        public Vector3d UnitDir { get; set; } = Vector3d.XAxis;
    }
}
