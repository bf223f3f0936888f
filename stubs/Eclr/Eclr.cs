// Stand-in of the eCLR framework types that the function-block libraries are built against.
// On the ADAM-5630 the eCLR runtime supplies these; here they only carry what the blocks and the
// controller stand-in (stubs/ADAM5630) read.
namespace Eclr
{
    using System;

    /// <summary>
    /// Marks a class whose members the runtime's firmware supplies.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class NativeAttribute : Attribute
    {
    }
}

namespace System.Iec61131Lib
{
    /// <summary>
    /// Marks a class as an IEC 61131-3 function block.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class FUNCTION_BLOCK : Attribute
    {
    }

    /// <summary>
    /// Marks a field as an input of a function block, of the given IEC type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class VAR_INPUT : Attribute
    {
        /// <summary>
        /// Creates the mark for the IEC type.
        /// </summary>
        public VAR_INPUT(string type)
        {
            Type = type;
        }

        /// <summary>
        /// The IEC type, such as BOOL or DWORD.
        /// </summary>
        public string Type { get; }
    }

    /// <summary>
    /// Marks a field as an output of a function block, of the given IEC type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class VAR_OUTPUT : Attribute
    {
        /// <summary>
        /// Creates the mark for the IEC type.
        /// </summary>
        public VAR_OUTPUT(string type)
        {
            Type = type;
        }

        /// <summary>
        /// The IEC type, such as BOOL or DWORD.
        /// </summary>
        public string Type { get; }
    }

    /// <summary>
    /// Marks a field as an in-out of a function block, of the given IEC type: the block works on
    /// the caller's variable itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class VAR_IN_OUT : Attribute
    {
        /// <summary>
        /// Creates the mark for the IEC type.
        /// </summary>
        public VAR_IN_OUT(string type)
        {
            Type = type;
        }

        /// <summary>
        /// The IEC type, such as ANY.
        /// </summary>
        public string Type { get; }
    }

    /// <summary>
    /// Places a class's memory area in the controller's M3 memory segment.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AT_M3 : Attribute
    {
        /// <summary>
        /// Places the area at the offset, with the size, both in bytes.
        /// </summary>
        public AT_M3(int offset, int size)
        {
            Offset = offset;
            Size = size;
        }

        /// <summary>
        /// Where the area starts in the M3 segment, in bytes.
        /// </summary>
        public int Offset { get; }

        /// <summary>
        /// The area's size in bytes.
        /// </summary>
        public int Size { get; }
    }

    /// <summary>
    /// The variable wired to an ANY parameter.
    /// </summary>
    public class Any
    {
        /// <summary>
        /// Wires the variable: a byte[] for a buffer, a byte for a character, a bool[] for bits.
        /// </summary>
        public Any(object value)
        {
            Value = value;
        }

        /// <summary>
        /// The wired variable; an array is the caller's own, so the block writes into it.
        /// </summary>
        public object Value { get; }
    }
}

namespace System.Iec61131Lib.TcTask
{
    /// <summary>
    /// Gives the namespace that the blocks import a place; nothing in it is used.
    /// </summary>
    internal static class Placeholder
    {
    }
}
