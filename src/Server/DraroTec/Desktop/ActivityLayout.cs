/*
 * Resolves a constructor from metadata tokens of the executing assembly's first module, builds a
 * dynamic method that forwards its arguments to that constructor, and stores the result as a
 * delegate in each static non-public field of a given type. The static constructor captures the
 * module handle once. BindConstructor then resolves the field-holding type and the constructor and
 * fills the fields one by one, skipping without error any field whose delegate can't be built.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
namespace CytaTro.Server.DraroTec.Desktop
{
	internal sealed class ActivityLayout
	{
		/// <summary>
		/// Handle of the executing assembly's first module, against which every token in
		/// BindConstructor is resolved; it keeps its default value when the static constructor's
		/// check finds no type.
		/// </summary>
		private static readonly System.ModuleHandle moduleHandle;
		static ActivityLayout()
		{
			if (System.Type.GetTypeFromHandle(TextFileSet.GetTypeHandle()) != null)
			{
				ActivityLayout.moduleHandle = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
			}
		}
		public ActivityLayout()
		{
		}
		public static void BindConstructor(int typeToken, int methodToken, int declaringTypeToken)
		{
			System.Type typeFromHandle;
			System.Reflection.ConstructorInfo constructorInfo;
			try
			{
				typeFromHandle = System.Type.GetTypeFromHandle(ActivityLayout.moduleHandle.ResolveTypeHandle(typeToken));
				object method;
				// 16777215 resolves the method handle alone; any other value resolves it in the
				// context of the declaring type's handle, which generic declaring types need.
				if (declaringTypeToken == 16777215)
				{
					method = System.Reflection.MethodBase.GetMethodFromHandle(ActivityLayout.moduleHandle.ResolveMethodHandle(methodToken));
				}
				else
				{
					System.RuntimeMethodHandle methodHandle = ActivityLayout.moduleHandle.ResolveMethodHandle(methodToken);
					method = System.Reflection.MethodBase.GetMethodFromHandle(methodHandle, ActivityLayout.moduleHandle.ResolveTypeHandle(declaringTypeToken));
				}
				constructorInfo = TemplateList.Cast(method);
			}
			catch (System.Exception)
			{
				// Failures resolving the type or constructor propagate to the caller, while
				// failures per field below are swallowed.
				throw;
			}
			System.Reflection.FieldInfo[] fields = typeFromHandle.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetField);
			System.Reflection.FieldInfo fieldInfo;
			for (int i = 0; i < (int)ControlConverter.GetLength(fields); i++)
			{
				fieldInfo = fields[i];
				try
				{
					System.Reflection.ParameterInfo[] parameters = constructorInfo.GetParameters();
					int num = (int)EmulatorCollection.GetLength(parameters);
					System.Type[] array = StreamTree.NewArray(num);
					for (int j = 0; j < num; j++)
					{
						array[j] = parameters[j].ParameterType;
					}
					// The dynamic method returns the constructor's declaring type and takes the
					// constructor's parameter types in order. It is owned by the field-holding
					// type, and visibility checks are skipped.
					DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, constructorInfo.DeclaringType, array, typeFromHandle, true);
					ILGenerator iLGenerator = dynamicMethod.GetILGenerator();
					// Each argument is pushed in order, using short forms for indexes 0–3 and
					// Ldarg_S from 4 on. For example, a three-parameter constructor emits Ldarg_0,
					// Ldarg_1, Ldarg_2 and then Newobj.
					if (num > 0)
					{
						iLGenerator.Emit(OpCodes.Ldarg_0);
					}
					if (num > 1)
					{
						iLGenerator.Emit(OpCodes.Ldarg_1);
					}
					if (num > 2)
					{
						iLGenerator.Emit(OpCodes.Ldarg_2);
					}
					if (num > 3)
					{
						iLGenerator.Emit(OpCodes.Ldarg_3);
					}
					if (num > 4)
					{
						for (int k = 4; k < num; k++)
						{
							iLGenerator.Emit(OpCodes.Ldarg_S, (byte)k);
						}
					}
					iLGenerator.Emit(OpCodes.Newobj, constructorInfo);
					iLGenerator.Emit(OpCodes.Ret);
					// The delegate type is the field-holding type itself, so its signature must
					// match the constructor's parameters and return type. The field is static, so
					// SetValue gets a null target.
					System.Delegate value = dynamicMethod.CreateDelegate(typeFromHandle);
					fieldInfo.SetValue(null, value);
				}
				catch (System.Exception)
				{
				}
			}
		}
	}
}
