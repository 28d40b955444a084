/*
 * Passes hatch names, per-hatch scales, a global scale and a name into a HatchScales form and
 * shows it with Application.Run, which returns only after the form closes. Afterwards the exit
 * code, the scale array and the global scale are read back from the form. The hatch names are not
 * read back. The arrays must be set, for example through InitializeArrays, before
 * StartHatchScalesForm runs, because it reads their Length.
 */
using System.Windows.Forms;

namespace GridForms
{
    public class HatchScalesRun
    {
        public string[] hatchNamesArray;
        public double[] hatchScalesArray;
        public double globScale = 1.0;
        public string RGEname = "";
        public bool exitCode = false;

        /// <summary>
        /// The return value is always 0; whether the form was confirmed or cancelled is reported
        /// only through exitCode.
        /// </summary>
        public int StartHatchScalesForm()
        {
            HatchScales newForm = new HatchScales();
            newForm.hatchNamesArray = new string[this.hatchNamesArray.Length];
            newForm.hatchScalesArray = new double[this.hatchScalesArray.Length];
            newForm.hatchNamesArray = this.hatchNamesArray;
            newForm.hatchScalesArray = this.hatchScalesArray;
            newForm.globScale = globScale;
            newForm.RGEname = RGEname;
            Application.Run(newForm);
            this.exitCode = newForm.exitCode;
            this.hatchScalesArray = newForm.hatchScalesArray;
            this.globScale = newForm.globScale;
            return 0;
        }

        /// <summary>
        /// Gives both arrays the same length so that a name and its scale share an index; names
        /// start as null and scales as 0.0 until the caller fills them.
        /// </summary>
        public void InitializeArrays(int cnt)
        {
            hatchNamesArray = new string[cnt];
            hatchScalesArray = new double[cnt];
        }
    }
}
