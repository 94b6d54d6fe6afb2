/// <summary>
/// Computes the 32-bit FNV-1a hash of a string, reading its length and characters through the
/// helper methods, and also offers two methods that return fixed true and false values; every
/// method is marked not to be inlined.
/// </summary>
internal sealed class dw
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static uint ComputeStringHash(string s)
    {
        // A null string hashes to 0, while an empty string keeps the offset basis 2166136261.
        uint h = 0;
        if (s != null)
        {
            h = 2166136261u;
            for (int i = 0; i < GetStringLength(s); i++)
            {
                // Each UTF-16 code unit is XORed in before the multiply, which is the FNV-1a
                // order; the product relies on wrapping to 32 bits.
                h = (uint)GetCharCodeAt(s, i) ^ h;
                h = h * 16777619;
            }
        }

        return h;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static char GetCharCodeAt(object a, int b)
    {
        return ((string)a)[b];
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetStringLength(object a)
    {
        // A non-string argument fails the cast with InvalidCastException.
        return ((string)a).Length;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool ComputeTrue3()
    {
        return true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool FalseValue()
    {
        return false;
    }
}
