namespace System.Runtime.CompilerServices
{
    /// <summary>Lets net48 compile C# 9 <c>init</c> accessors.</summary>
    internal static class IsExternalInit
    {
    }
}
