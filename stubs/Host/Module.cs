// Stand-in for the CAD host: the parts the pipeline module calls. NrxGate is the host's gate to entities
// whose class a native (C++) module registers: the managed wrapper is the drawing's entity, the native object is a
// block of unmanaged memory that the module's own code reads and writes through the pointer; the host keeps the
// block with the entity and stores its bytes in the drawing file. Also the editor's entity pick, the wrapper
// attribute and the angle converter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml;
using Teigha.DatabaseServices;

namespace NrxGate
{
    public enum UnmanagedPointerType { Entity = 0 }

    /// <summary>Native memory of the module's objects; remembers each block's size (stand-in only).</summary>
    public static class NativeHeap
    {
        static readonly Dictionary<IntPtr, int> sizes = new Dictionary<IntPtr, int>();

        /// <summary>A zero-filled block, as a native constructor leaves its fields before it sets them.</summary>
        public static IntPtr Alloc(int size)
        {
            IntPtr block = Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++) Marshal.WriteByte(block, i, 0);
            lock (sizes) sizes[block] = size;
            return block;
        }

        public static void Free(IntPtr block)
        {
            lock (sizes) sizes.Remove(block);
            Marshal.FreeHGlobal(block);
        }

        internal static int SizeOf(IntPtr block)
        {
            lock (sizes) return sizes.TryGetValue(block, out int size) ? size : 0;
        }
    }
}

namespace NrxGate.DatabaseServices
{
    /// <summary>Base of the managed wrappers of native entities; UnmanagedObject is the native object.</summary>
    public class Entity : Teigha.DatabaseServices.Entity
    {
        protected Entity(UnmanagedPointerType type, IntPtr unmanagedPointer, bool autoDelete)
        {
            handle = unmanagedPointer;
        }

        internal override void Write(XmlElement e)
        {
            base.Write(e);
            e.SetAttribute("wrapper", GetType().FullName);
            byte[] data = new byte[NativeHeap.SizeOf(UnmanagedObject)];
            Marshal.Copy(UnmanagedObject, data, 0, data.Length);
            e.SetAttribute("native", Convert.ToBase64String(data));
        }

        internal override void Read(XmlElement e)
        {
            base.Read(e);
            byte[] data = Convert.FromBase64String(e.GetAttribute("native"));
            Marshal.Copy(data, 0, UnmanagedObject, Math.Min(data.Length, NativeHeap.SizeOf(UnmanagedObject)));
        }

        /// <summary>The wrapper class named in the drawing file, from the loaded plug-ins.</summary>
        internal static Type WrapperType(string name)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name);
                if (type != null) return type;
            }
            throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.FilerError);
        }
    }
}

namespace Teigha.Runtime
{
    /// <summary>Names the native class a managed wrapper stands for.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WrapperAttribute : Attribute
    {
        public WrapperAttribute(string unmanagedClassName) { }
    }
}

namespace HostMgd.EditorInput
{
    public class PromptEntityResult : PromptResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId id) : base(status, null) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }
}

namespace HostMgd.Runtime
{
    /// <summary>Angles (radians) as degrees, minutes and seconds with the host's "d" marker: 12d30'15".</summary>
    public static class Converter
    {
        public static string AngleToString(double value)
        {
            long seconds = (long)Math.Round(value * 180.0 / Math.PI * 3600.0);
            string sign = seconds < 0 ? "-" : "";
            seconds = Math.Abs(seconds);
            return sign + (seconds / 3600) + "d" + (seconds / 60 % 60) + "'" + (seconds % 60) + "\"";
        }

        public static double StringToAngle(string value)
        {
            string[] parts = value.Trim().Split(new[] { 'd', '\'', '"' }, StringSplitOptions.RemoveEmptyEntries);
            bool negative = value.Trim().StartsWith("-");
            double degrees = 0, scale = 1;
            foreach (string part in parts)
            {
                degrees += Math.Abs(double.Parse(part, CultureInfo.InvariantCulture)) / scale;
                scale *= 60;
            }
            return (negative ? -degrees : degrees) * Math.PI / 180.0;
        }
    }
}
