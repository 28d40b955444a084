using HostMgd.EditorInput;
using Application = HostMgd.ApplicationServices.Application;

using Utils;

namespace PlanUtilites
{
    /// <summary>
    /// Asks for a station on the command line, as "ПК 12+345" (see Utils.Piket), where it cannot be picked on the plan.
    /// </summary>
    public class PiketSelector
    {
        /// <summary>
        /// The station typed; null when the prompt is cancelled or the text is not a station.
        /// </summary>
        public Piket ShowPiket(string prompt)
        {
            PromptResult res = Application.DocumentManager.MdiActiveDocument.Editor.GetString(prompt);
            if (res.Status != PromptStatus.OK) return null;
            try
            {
                return new Piket(res.StringResult);
            }
            catch (System.FormatException)
            {
                return null;
            }
        }
    }
}
