/*
 * Supports loading a C++ module. Two serializable exception types report load failures; the second
 * also carries a nested exception raised while the first was being handled. ModuleUninitializer
 * keeps a stack of handlers that run when the application domain unloads or the process exits. The
 * remaining types are fixed-size opaque value types that only reproduce the size and alignment of
 * native structures, so pointers to them can move between managed and native code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Security;
using System.Collections;
using System.Threading;
using System.Runtime.ConstrainedExecution;

namespace ModuleLoading
{
    /// <summary>
    /// Base type for load failures. The protected constructor is the one serialization uses to
    /// rebuild the exception.
    /// </summary>
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        /// <summary>
        /// Prefix for the nested case. It ends with a newline so the detail that follows starts on
        /// its own line.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ModuleLoadException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Keeps both failures: InnerException holds the primary exception and NestedException the one
    /// that followed it.
    /// </summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders: 0 is the type, 1 the message, 2 the primary exception text and 3 the
        /// nested exception text.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        private Exception nestedException;

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Reads the value GetObjectData stored under the same key. The key strings must match,
            // since GetValue throws when the name is missing.
            this.NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            this.NestedException = nestedException;
        }

        public Exception NestedException { get => nestedException; set => nestedException = value; }

        /// <summary>
        /// Each part falls back to an empty string. With no inner or nested exception the output
        /// still has both start and end marker blocks, just with nothing between them.
        /// </summary>
        public override string ToString()
        {
            object innerExceptionString;
            if (InnerException != null)
            {
                innerExceptionString = InnerException.ToString();
            }
            else
            {
                innerExceptionString = string.Empty;
            }

            object nestedExceptionString;
            if (NestedException != null)
            {
                nestedExceptionString = NestedException.ToString();
            }
            else
            {
                nestedExceptionString = string.Empty;
            }

            // GetType() gives the runtime type, so a derived exception prints its own type name.
            return string.Format(formatString, GetType(), (Message != null ? Message : string.Empty), (innerExceptionString != null ? innerExceptionString : string.Empty),
                                                              (nestedExceptionString != null ? nestedExceptionString : string.Empty));
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is stored first, then the nested exception under the key the deserializing
            // constructor reads, with Exception as its declared type.
            base.GetObjectData(info, context);
            info.AddValue("NestedException", NestedException, typeof(Exception));
        }
    }

    /// <summary>
    /// Process-wide stack of cleanup handlers with a single instance built in the static
    /// constructor. Because a Stack enumerates from the most recently pushed item, handlers run in
    /// reverse order of registration.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        [SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock is created before the instance, so it exists before any handler can be
            // added or run.
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler ev = new EventHandler(SingletonDomainUnload);
            // The same delegate is attached to both events, so each event that is raised runs the
            // whole stack.
            AppDomain.CurrentDomain.DomainUnload += ev;
            AppDomain.CurrentDomain.ProcessExit += ev;
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool @lockTaken = false;
            // Marks the following try/finally as a constrained execution region, so the runtime
            // prepares the finally block ahead of time and the lock release does not depend on
            // work done at that moment.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // lockTaken becomes true only once the lock is held, so finally releases it only
                // in that case, even if Enter is interrupted.
                Monitor.Enter(@lock, ref @lockTaken);

                // Handlers run while the lock is held, so AddHandler waits until they finish. An
                // exception from one handler ends the loop, and finally still releases the lock.
                foreach (EventHandler e in this)
                {
                    e(source, arguments);
                }
            }
            finally
            {
                if (@lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool @lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref @lockTaken);

                // Prepares the delegate ahead of time so it can run inside the constrained region
                // at unload.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (@lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        static object @lock;
        /// <summary>
        /// The one instance, used to add handlers.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer;
    }
}

/// <summary>
/// Each struct below declares only a size and one private field. Size sets the total byte count (33
/// here) and the field type sets the alignment (8 bytes for long). C# code cannot read their
/// contents, so they are used through pointers, and NativeCppClass marks them as native types.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 33)]
[UnsafeValueType]
[NativeCppClass]
internal struct BlockRecordA
{
    private long data;
}
/// <summary>
/// UnsafeValueType marks a type as holding a buffer that can overflow, so the runtime adds stack
/// buffer checks where it is a local. The short field gives 2-byte alignment over 4098 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4098)]
[NativeCppClass]
[UnsafeValueType]
internal struct MnpTubeParamSimpleRecord
{
    private short data;
}
/// <summary>
/// Four bytes with int alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HWND__
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICorRuntimeHost
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 5152)]
[NativeCppClass]
[UnsafeValueType]
internal struct MnpTubeParamMiscRecord
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 4112)]
[UnsafeValueType]
[NativeCppClass]
internal struct MnpTubeParamDiameterRecord
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct __s_GUID
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 47)]
[UnsafeValueType]
[NativeCppClass]
internal struct BlockRecordC
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct BlockRecordB
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct HandleRecordA
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
[UnsafeValueType]
[NativeCppClass]
internal struct mcsWorkID
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct _RTL_CRITICAL_SECTION
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct ZoneRecordB
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct ZoneRecordA
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct ZoneRecordC
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct HandleRecordC
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct ZoneRecordD
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct ZoneRecordE
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct HandleRecordB
{
    private long data;
}
/// <summary>
/// Public, unlike its neighbours, because public constructors in MnpNetDialogs take pointers to it,
/// and C# rejects a parameter type less accessible than its method.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 240)]
[NativeCppClass]
[UnsafeValueType]
public struct MnpTrenchDialogData
{
    private long data;
}
/// <summary>
/// Public for the same reason: a public TrenchFormDataSection constructor takes a pointer to it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 96)]
[NativeCppClass]
public struct MnpTrenchDialogDataExt
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8224)]
[NativeCppClass]
[UnsafeValueType]
internal struct MnpShelfTableEditorRecord
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8208)]
[NativeCppClass]
[UnsafeValueType]
internal struct MnpTechPlaneTableEditorRecord
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 5168)]
[NativeCppClass]
[UnsafeValueType]
internal struct MnpCautionSignsDlgRecord
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
[NativeCppClass]
internal struct EckStr
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 2048)]
[NativeCppClass]
[UnsafeValueType]
internal struct MnpUgodjaPropertyRecordForDial
{
    private short data;
}
[StructLayout(LayoutKind.Sequential, Size = 4120)]
[NativeCppClass]
[UnsafeValueType]
internal struct MnpTubeParamThickRecord
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 3136)]
[UnsafeValueType]
[NativeCppClass]
internal struct MnpTubeParamStrengthRecord
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 1032)]
[UnsafeValueType]
[NativeCppClass]
internal struct MnpTubeParamTableEditorData
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct MnpLinearZoneArray
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 96)]
[NativeCppClass]
internal struct MnpUgodjaProjectSetting
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 2136)]
[UnsafeValueType]
[NativeCppClass]
internal struct MnpUgodjaDialData
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
[NativeCppClass]
internal struct MnpOneBendForDial
{
    /// <summary>
    /// The double field gives 8-byte alignment over 32 bytes.
    /// </summary>
    private double data;
}
/// <summary>
/// Sixteen bytes, the size of a GUID, with 4-byte alignment from the int field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct _GUID
{
    private int data;
}
/// <summary>
/// Sixty-four bytes with 2-byte alignment from the short field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[UnsafeValueType]
internal struct _IMAGE_DOS_HEADER
{
    private short data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct _s__CatchableType
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICLRRuntimeHost
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct MnpRegionsProjectSetting
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct MnpPierDialData
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HINSTANCE__
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct _MEMORY_BASIC_INFORMATION
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct __std_exception_data
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct _com_error
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct _s__RTTICompleteObjectLocator2
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 4144)]
[NativeCppClass]
[UnsafeValueType]
internal struct MnpStraightKbDialData
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 1304)]
[NativeCppClass]
[UnsafeValueType]
internal struct MnpUgodjaRecordForDial
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct _s__RTTIBaseClassDescriptor
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct _s__RTTIClassHierarchyDescriptor
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 192)]
[NativeCppClass]
[UnsafeValueType]
internal struct MnpRecoveryDlgRecord
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 3096)]
[NativeCppClass]
[UnsafeValueType]
internal struct MnpTechTrenchZoneTableEditorRecord
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 6160)]
[NativeCppClass]
[UnsafeValueType]
internal struct MnpTechLinearCrossingsTableEditorRecord
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 6176)]
[UnsafeValueType]
[NativeCppClass]
internal struct MnpBallastTableEditorRecord
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct EHExceptionRecord
{
    private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct _s__ThrowInfo
{
    private int data;
}
/// <summary>
/// Eight bytes with long alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IUnknown
{
    private long data;
}
