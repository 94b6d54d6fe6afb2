using System.Runtime.CompilerServices;

namespace RuntimeInit
{
	internal partial class AssemblyInitializer
	{
		private static bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static AssemblyInitializer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AssemblyInitializer()
		{
		}
	}
}
