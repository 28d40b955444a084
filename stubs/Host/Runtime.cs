// Stand-in for the CAD host's Teigha.Runtime namespace: only the members the plug-ins call.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    [Flags]
    public enum CommandFlags { Modal = 0, Transparent = 1, UsePickSet = 2, Redraw = 4, Session = 0x200000 }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) { GlobalName = globalName; }
        public CommandMethodAttribute(string globalName, CommandFlags flags) : this(globalName) { }
        public string GlobalName { get; }
    }

    public enum ErrorStatus { OK = 0, InvalidInput = 3, KeyNotFound = 47, FilerError = 61 }

    public class Exception : System.Exception
    {
        public Exception(ErrorStatus status) : base(status.ToString()) { ErrorStatus = status; }
        public ErrorStatus ErrorStatus { get; }
    }

    public class RXClass
    {
        internal RXClass(string dxfName) { DxfName = dxfName; }
        public string DxfName { get; }
    }

    /// <summary>
    /// Base of the host's wrapped objects. A managed object here has no native side: its "unmanaged pointer" is a
    /// GC handle to itself, so code that hands the pointer on and wraps it again with Create gets the same object.
    /// </summary>
    public class RXObject : IDisposable
    {
        internal IntPtr handle;

        public IntPtr UnmanagedObject
        {
            get
            {
                if (handle == IntPtr.Zero) handle = GCHandle.ToIntPtr(GCHandle.Alloc(this));
                return handle;
            }
        }

        public static RXObject Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return unmanagedPointer == IntPtr.Zero ? null : (RXObject)GCHandle.FromIntPtr(unmanagedPointer).Target;
        }

        public virtual RXClass GetRXClass() { return new RXClass(GetType().Name.ToUpperInvariant()); }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) { }
    }
}
