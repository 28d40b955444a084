/*
 * Defines an in-memory hatch over a 100 by 100 square with the predefined ANGLE pattern at scale
 * 2, evaluates it, reports how many hatch lines it produced, steps through each line index and
 * then disposes the hatch.
 */
using System;
using System.Windows.Forms;
namespace ClassLibrary
{
    using Teigha.DatabaseServices;
    using Teigha.Runtime;
    using Teigha.Geometry;

    public class HatchTestCommand
    {
       public HatchTestCommand(){}


        /// <summary>
        /// Registered as the command "MNGEOcmd"; the hatch is never added to a database, so it
        /// stays in memory until Dispose.
        /// </summary>
        [CommandMethod("MNGEOcmd")]
        public static void MNGEOtest()
        {           
            Hatch h = new Hatch();          
            Vector3d NewNormal = new Vector3d(0,0,1);
            h.Normal = NewNormal;
            h.Elevation = 0;
            h.Associative = false;
            h.PatternScale = 2;
            h.SetHatchPattern(HatchPatternType.PreDefined, "ANGLE");

            //Create the new Loop
            HatchLoop hlNew = new HatchLoop(HatchLoopTypes.External);
            //Add Vertices  
            BulgeVertex bv1 = new BulgeVertex(new Point2d(0, 0), 0);
            // Bulge 0 makes each edge straight; the four vertices trace the square corner by
            // corner.
            hlNew.Polyline.Add(bv1);
            BulgeVertex bv2 = new BulgeVertex(new Point2d(100, 0), 0);
            hlNew.Polyline.Add(bv2);
            BulgeVertex bv3 = new BulgeVertex(new Point2d(100, 100), 0);
            hlNew.Polyline.Add(bv3);
            BulgeVertex bv4 = new BulgeVertex(new Point2d(0, 100), 0);
            hlNew.Polyline.Add(bv4);
            //Add The loop to the new HatchObject.
            h.AppendLoop(hlNew);         
                  
            // Evaluation runs after AppendLoop so the line count reflects the square boundary.
            h.EvaluateHatch(true);
            int NumberOfHatchLine = h.NumberOfHatchLines;
            MessageBox.Show(Convert.ToString(NumberOfHatchLine));
            // A count of zero skips this loop entirely.
            for (int i = 0; i < NumberOfHatchLine; i++ )
            {
                Line2d L = new Line2d();
                h.GetHatchLineDataAt(i);
            }
            MessageBox.Show("end");
            // Reached only if nothing above throws.
            h.Dispose();
        }
    }
}
