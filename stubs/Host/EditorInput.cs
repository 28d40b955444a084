// Stand-in for the CAD host's HostMgd.EditorInput namespace: the command-line editor. Prompts print their text
// and read the next input line (HostStub.Io); messages print to standard output.
using System;
using System.Globalization;
using HostMgd.ApplicationServices;
using HostStub;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace HostMgd.EditorInput
{
    public enum PromptStatus { None = 5000, Modeless = 5027, Other = -5028, OK = 5100, Keyword = -5005, Cancel = -5002, Error = -5001 }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string text) { Status = status; StringResult = text; }
        public PromptStatus Status { get; }
        public string StringResult { get; }
    }

    public class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value) : base(status, null) { Value = value; }
        public Point3d Value { get; }
    }

    public sealed partial class Editor
    {
        readonly Document document;

        internal Editor(Document document) { this.document = document; }

        public void WriteMessage(string message, params object[] parameter)
        {
            Io.Out(parameter == null || parameter.Length == 0 ? message : string.Format(message, parameter));
        }

        /// <summary>Prints the prompt and reads the answer; an empty line, "esc" or the end of input cancel.</summary>
        public string Prompt(string message)
        {
            Io.Out(message);
            string answer = Io.ReadLine();
            if (answer == null || answer.Trim().Length == 0 || answer.Trim().Equals("esc", StringComparison.OrdinalIgnoreCase))
                return null;
            return answer.Trim();
        }

        /// <summary>A point is typed as x,y[,z] with a dot as the decimal separator.</summary>
        public PromptPointResult GetPoint(string message)
        {
            string answer = Prompt(message);
            // "~x,y" puts the cursor there: the point monitor sees it and the prompt stays open (stand-in only).
            while (answer != null && answer.StartsWith("~"))
            {
                PromptPointResult at = GetPointFrom(answer.Substring(1));
                if (at.Status == PromptStatus.OK) OnPointMonitor(at.Value);
                answer = Prompt(message);
            }
            PromptPointResult picked = GetPointFrom(answer);
            if (picked.Status == PromptStatus.OK) OnPointMonitor(picked.Value);
            return picked;
        }

        PromptPointResult GetPointFrom(string answer)
        {
            if (answer == null) return new PromptPointResult(PromptStatus.Cancel, default(Point3d));
            string[] parts = answer.Split(',');
            double[] xyz = new double[3];
            for (int i = 0; i < parts.Length && i < 3; i++)
            {
                if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out xyz[i]))
                    return new PromptPointResult(PromptStatus.Error, default(Point3d));
            }
            if (parts.Length < 2) return new PromptPointResult(PromptStatus.Error, default(Point3d));
            return new PromptPointResult(PromptStatus.OK, new Point3d(xyz[0], xyz[1], xyz[2]));
        }

        /// <summary>An entity is picked by typing its handle as #n, or "last" for the last one in model space.</summary>
        public PromptEntityResult GetEntity(string message)
        {
            string answer = Prompt(message);
            if (answer == null) return new PromptEntityResult(PromptStatus.Cancel, ObjectId.Null);
            Database db = document.Database;
            ObjectId id = ObjectId.Null;
            if (answer.Equals("last", StringComparison.OrdinalIgnoreCase))
            {
                foreach (ObjectId e in (BlockTableRecord)db.Open(db.CurrentSpaceId, false)) if (!e.IsErased) id = e;
            }
            else if (answer.StartsWith("#") && long.TryParse(answer.Substring(1), out long handle))
                id = new ObjectId(db, handle);
            if (id.IsNull || id.IsErased || !(db.Find(id.Handle) is Entity))
                return new PromptEntityResult(PromptStatus.Error, ObjectId.Null);
            return new PromptEntityResult(PromptStatus.OK, id);
        }

        public void Regen() { }
    }
}
