/*
 * Holds one file's name, direction flag (0 or 1) and X and Y scale factors.
 */
using System.Windows.Forms;

namespace ReadProfile
{
    public class FileRecord
    {
        public string fileName = "";
        public int dir;
        public double scaleX;
        public double scaleY;
        public FileRecord()
        {
            dir = 0;
            scaleX = 0.2;
            scaleY = 0.05;
        }
    }
}
