/*
 * Exposes native graph handles and native-owned values to managed code. The node and edge structs
 * each hold one raw pointer: equality compares addresses, isnil tests for null, and index asks
 * Module1 for the native number, while their internal constructors keep outside code from wrapping
 * pointers of its own. The two exception types build their message from a zero-terminated native
 * byte string, and Misc passes the native clock through. The other structs are opaque native
 * blocks, most with a byte count set by their layout attribute; those with copy, assign, release
 * or destroy members forward the addresses to Module1 and do no managed work.
 */
using System;
using System.Runtime.InteropServices;

namespace std {
    /// <summary>
    /// Declares no fields, so managed code works with it only through the pointers that AssignFrom
    /// receives.
    /// </summary>
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [System.Runtime.CompilerServices.NativeCppClass]
    struct NativeAssignable {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void AssignFrom(NativeAssignable* target, NativeAssignable* source) {
            Module1.CopyNativeAssignable(target, source);
        }
    }
}

namespace LEDAWrapper {
    public class LEDAWrapperException : System.Exception {
        /// <summary>
        /// new string(sbyte*) reads bytes up to the first zero, so _msg must point at a
        /// zero-terminated buffer; the text is copied into the managed string, so the buffer may be
        /// freed once the constructor returns.
        /// </summary>
        public unsafe LEDAWrapperException(sbyte* _msg) : base(new string(_msg)) {
        }
    }
    
    public class LEDAException : LEDAWrapperException {
        /// <summary>
        /// Passes the pointer on unchanged; a catch for LEDAWrapperException also catches this
        /// type, while a catch for LEDAException lets other wrapper errors through.
        /// </summary>
        public unsafe LEDAException(sbyte* _msg) : base(_msg) {
        }
    }

    /// <summary>
    /// Can be used by clients to access leda's underlying node type. Replicates pointer semantics to avoid full object encapsulation.
    /// </summary>
    public struct node {
        /// <summary>
        /// Null marks a nil node. The struct has no release code, so copying it or dropping it
        /// never frees the native node, and every copy keeps pointing at the same address.
        /// </summary>
        internal unsafe leda.node_struct* nativeNode;

        [System.Runtime.CompilerServices.SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Equality(node _rhs) {
            // Address comparison only: two wrappers around the same native node are equal, and any
            // two nil nodes are equal because both hold null.
            return nativeNode == _rhs.nativeNode;
        }

        [System.Runtime.CompilerServices.SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Inequality(node _rhs) {
            return nativeNode != _rhs.nativeNode;
        }

        public unsafe int index() {
            // The number comes from native code; the pointer is passed even when it is null, with
            // no check on this side.
            return Module1.WrapperNodeIndex(nativeNode);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isnil() {
            // True for default(node) and for a node wrapped around a null pointer, since neither
            // holds an address.
            return nativeNode == null;
        }

        /// <summary>
        /// Internal, so code outside the assembly cannot wrap a pointer of its own; it receives
        /// nodes from wrapper methods, or gets a nil one from default(node).
        /// </summary>
        internal unsafe node(leda.node_struct* _n) {
            nativeNode = _n;
        }
    }

    /// <summary>
    /// Can be used by clients to access leda's underlying edge type. Replicates pointer semantics to avoid full object encapsulation.
    /// </summary>
    public struct edge {
        /// <summary>
        /// Same single-pointer shape as node: copies share the address and nothing here frees the
        /// native edge.
        /// </summary>
        internal unsafe leda.edge_struct* nativeEdge;

        [System.Runtime.CompilerServices.SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Equality(edge _rhs) {
            // Equal only when both hold the same address; which nodes the edge joins plays no part
            // in the comparison.
            return nativeEdge == _rhs.nativeEdge;
        }

        [System.Runtime.CompilerServices.SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Inequality(edge _rhs) {
            // Exact negation of op_Equality, so for any pair exactly one of the two returns true.
            return nativeEdge != _rhs.nativeEdge;
        }

        public unsafe int index() {
            // Native call on the wrapped pointer, with no nil check on this side.
            return Module1.WrapperEdgeIndex(nativeEdge);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isnil() {
            return nativeEdge == null;
        }

        /// <summary>
        /// ASGraph.new_edge and get_edge_info wrap pointers from native code through this
        /// constructor; a lookup key built this way matches a stored edge because struct equality
        /// compares the pointer field.
        /// </summary>
        internal unsafe edge(leda.edge_struct* _e) {
            nativeEdge = _e;
        }
    }

    public class Misc {
        /// <summary>
        /// Processor seconds this process has used so far.
        /// </summary>
        public static double used_time() {
            // Returned unchanged; TimeReporter takes two of these readings and reports their
            // difference.
            return leda.functions.used_time();
        }
    }
}

namespace leda {
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [Microsoft.VisualC.DebugInfoInPDB]
    struct @string {
        /// <summary>
        /// Fills the declared 8 bytes exactly; the shown code never reads it and handles the struct
        /// only through pointers.
        /// </summary>
        long storage;

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void AssignFrom(@string* target, @string* source) {
            Module1.CopyNativeString(target, source);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Release(@string* target) {
            // Gives whatever target holds back to native code through Module1; nothing on the
            // managed side resets storage afterwards.
            Module1.ReleaseNativeString(target);
        }
    }
}

namespace std {
    /// <summary>
    /// Same eight-byte shape as leda.@string, but with Copy and Destroy in place of AssignFrom and
    /// Release, each forwarding its addresses to Module1.
    /// </summary>
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [Microsoft.VisualC.DebugInfoInPDB]
    struct NativeBlock8 {
        long storage;

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Copy(NativeBlock8* target, NativeBlock8* source) {
            Module1.CopyNativeBlock8(target, source);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Destroy(NativeBlock8* target) {
            Module1.DestroyNativeBlock8(target);
        }
    }

    /// <summary>
    /// With no fields declared, C# gives the struct the smallest size it allows, one byte, and
    /// managed code works with it only through the pointers passed to Copy.
    /// </summary>
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    struct NativeCopyable {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Copy(NativeCopyable* target, NativeCopyable* source) {
            Module1.CopyNativeCopyable(target, source);
        }
    }
}

/// <summary>
/// The long field covers 8 of the 33 declared bytes, leaving 25 with no managed field; every
/// NativeBlock type below repeats this single-long pattern, changing only the declared size.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 33)]
[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB]
struct NativeBlock33 {
    long storage;
}

[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 34)]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
struct NativeBlock34 {
    long storage;
}

[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 35)]
[System.Runtime.CompilerServices.NativeCppClass]
struct NativeBlock35 {
    long storage;
}

[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
struct NativeBlock36 {
    long storage;
}

[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 37)]
struct NativeBlock37 {
    long storage;
}

[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 38)]
[Microsoft.VisualC.DebugInfoInPDB]
struct NativeBlock38 {
    long storage;
}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 39)]
struct NativeBlock39 {
    long storage;
}

/// <summary>
/// Forty bytes is room for five longs, yet only the first eight have a field; the shown code
/// touches none of the rest.
/// </summary>
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
struct NativeBlock40 {
    long storage;
}

[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 41)]
struct NativeBlock41 {
    long storage;
}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 42)]
struct NativeBlock42 {
    long storage;
}

[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 43)]
struct NativeBlock43 {
    long storage;
}

[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 46)]
struct NativeBlock46 {
    long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
struct NativeBlock48 {
    long storage;
}

[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 49)]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
struct NativeBlock49 {
    long storage;
}

[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 53)]
struct NativeBlock53 {
    long storage;
}

[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 55)]
[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.DebugInfoInPDB]
struct NativeBlock55 {
    long storage;
}

[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
struct NativeBlock56 {
    long storage;
}

[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 57)]
[Microsoft.VisualC.DebugInfoInPDB]
struct NativeBlock57 {
    long storage;
}

[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 58)]
struct NativeBlock58 {
    long storage;
}

[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 59)]
struct NativeBlock59 {
    long storage;
}

[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 60)]
struct NativeBlock60 {
    long storage;
}

[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 61)]
struct NativeBlock61 {
    long storage;
}

[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 62)]
struct NativeBlock62 {
    long storage;
}

[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
struct NativeBlock64 {
    long storage;
}

[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 66)]
[System.Runtime.CompilerServices.NativeCppClass]
struct NativeBlock66 {
    long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 68)]
[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
struct NativeBlock68 {
    long storage;
}

[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 70)]
[System.Runtime.CompilerServices.UnsafeValueType]
struct NativeBlock70 {
    long storage;
}

[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 71)]
struct NativeBlock71 {
    long storage;
}

[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
struct NativeBlock72 {
    long storage;
}

[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 74)]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
struct NativeBlock74 {
    long storage;
}

[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 80)]
struct NativeBlock80 {
    long storage;
}

[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 86)]
[System.Runtime.CompilerServices.UnsafeValueType]
struct NativeBlock86 {
    long storage;
}

/// <summary>
/// Largest of the long-based blocks: 98 declared bytes, 90 of them past the field.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 98)]
[System.Runtime.CompilerServices.UnsafeValueType]
struct NativeBlock98 {
    long storage;
}

/// <summary>
/// The int-based blocks start here: a 4-byte field covers 4 of the 20 declared bytes, and these
/// blocks lack the UnsafeValueType attribute that the long-based blocks carry.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
struct NativeIntBlock20A {
    int storage;
}

[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
[Microsoft.VisualC.DebugInfoInPDB]
struct NativeIntBlock28A {
    int storage;
}

/// <summary>
/// Same 20-byte size and field as NativeIntBlock20A but a separate type, so a pointer to one does
/// not convert implicitly to a pointer to the other.
/// </summary>
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
struct NativeIntBlock20B {
    int storage;
}

/// <summary>
/// Twin of NativeIntBlock28A in the same way: equal size and field, distinct type.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
struct NativeIntBlock28B {
    int storage;
}

/// <summary>
/// Same declared size as NativeBlock36 but with an int rather than a long field, and as a separate
/// type it is not interchangeable with that block as a pointer target.
/// </summary>
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
struct NativeIntBlock36 {
    int storage;
}

/// <summary>
/// Smallest int-based block: 12 declared bytes, 8 of them past the field.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB]
struct NativeIntBlock12 {
    int storage;
}

/// <summary>
/// Declares 64 bytes behind one long field, with a 32-byte type nested inside it; the nesting only
/// scopes the name and adds no field, so the outer size stays at 64.
/// </summary>
[Microsoft.VisualC.DebugInfoInPDB]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
struct EHExceptionRecord {
    long storage;

    /// <summary>
    /// Declared public, but its accessibility stays limited to that of the internal enclosing
    /// struct; CLSCompliant(false) marks it as outside the CLS rules.
    /// </summary>
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    [System.CLSCompliant(false)]
    public struct EHParameters {
        long storage;
    }
}

/// <summary>
/// Four declared bytes match the one int field exactly, so, like the two structs after it, it has
/// no space past its field.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
struct HDC__ {
    int storage;
}

[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
struct HINSTANCE__ {
    int storage;
}

[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
struct HWND__ {
    int storage;
}

/// <summary>
/// Declares 8 bytes but its field is an int, so 4 bytes sit past the field.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(65)]
struct _Collvec {
    int storage;
}

/// <summary>
/// Declares 24 bytes behind one long, so 16 bytes sit past the field.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[Microsoft.VisualC.DebugInfoInPDB]
struct _Ctypevec {
    long storage;
}
