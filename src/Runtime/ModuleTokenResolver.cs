using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace RuntimeTokens
{
	internal partial class ModuleTokenResolver
	{
		internal static ModuleHandle moduleHandle;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ModuleTokenResolver()
		{
			ModuleTokenResolver.moduleHandle = ModuleTokenResolver.GetModuleHandle(((object[])ModuleTokenResolver.GetModules(ModuleTokenResolver.GetTypeFromHandle(typeof(ModuleTokenResolver).TypeHandle).Assembly))[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return ModuleTokenResolver.moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return ModuleTokenResolver.moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
		{
			return Type.GetTypeFromHandle(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModules(object a)
		{
			return ((Assembly)a).GetModules();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ModuleHandle GetModuleHandle(object a)
		{
			return ((Module)a).ModuleHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModuleTokenResolver()
		{
		}
	}
}
