/*
 * Resolves a method from metadata tokens of the executing assembly's first module and stores a
 * delegate to it in each static non-public field of a given type. Static methods are bound
 * directly with Delegate.CreateDelegate using each field's own type. Instance methods are wrapped
 * in a dynamic method whose first parameter is the call target, followed by the method's
 * parameters. The static constructor captures the module handle once, and fields whose delegate
 * can't be built are skipped without error.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
namespace CytaTro.Server.DraroTec.Desktop
{
	internal sealed class ContextList
	{
		/// <summary>
		/// Keeps its default value when the static constructor's check finds no type.
		/// </summary>
		private static readonly System.ModuleHandle moduleHandle;
		static ContextList()
		{
			if (System.Type.GetTypeFromHandle(TextFileSet.GetTypeHandle()) != null)
			{
				ContextList.moduleHandle = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
			}
		}
		public ContextList()
		{
		}
		/// <summary>
		/// typeToken names the type whose static fields get bound, methodToken the method, and
		/// declaringTypeToken its declaring type, or 16777215 for none.
		/// </summary>
		public static void BindMethod(int typeToken, int methodToken, int declaringTypeToken)
		{
			System.Type typeFromHandle;
			System.Reflection.MethodInfo methodInfo;
			try
			{
				typeFromHandle = System.Type.GetTypeFromHandle(ContextList.moduleHandle.ResolveTypeHandle(typeToken));
				object method;
				if (declaringTypeToken == 16777215)
				{
					method = System.Reflection.MethodBase.GetMethodFromHandle(ContextList.moduleHandle.ResolveMethodHandle(methodToken));
				}
				else
				{
					System.RuntimeMethodHandle methodHandle = ContextList.moduleHandle.ResolveMethodHandle(methodToken);
					method = System.Reflection.MethodBase.GetMethodFromHandle(methodHandle, ContextList.moduleHandle.ResolveTypeHandle(declaringTypeToken));
				}
				methodInfo = NodeTree.Cast(method);
			}
			catch (System.Exception)
			{
				// Failures resolving the type or method propagate, while per-field failures below
				// are swallowed.
				throw;
			}
			System.Reflection.FieldInfo[] fields = typeFromHandle.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetField);
			System.Reflection.FieldInfo fieldInfo;
			for (int i = 0; i < (int)ControlConverter.GetLength(fields); i++)
			{
				fieldInfo = fields[i];
				try
				{
					System.Delegate value;
					if (methodInfo.IsStatic)
					{
						// The static path binds to each field's declared type, unlike the instance
						// path, which uses the field-holding type.
						value = System.Delegate.CreateDelegate(fieldInfo.FieldType, methodInfo);
					}
					else
					{
						System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
						// Adds one slot for the target. A method with two parameters gives num =
						// 3, with array[0] holding the target and array[1] and array[2] holding
						// the method's parameters.
						int num = (int)EmulatorCollection.GetLength(parameters) + 1;
						System.Type[] array = StreamTree.NewArray(num);
						// Instance methods on a value type take their target as a managed
						// reference, so slot 0 becomes a by-ref of the declaring type; otherwise
						// it takes the type from AspectEditor.GetTypeHandle.
						if (methodInfo.DeclaringType.IsValueType)
						{
							array[0] = methodInfo.DeclaringType.MakeByRefType();
						}
						else
						{
							array[0] = System.Type.GetTypeFromHandle(AspectEditor.GetTypeHandle());
						}
						for (int j = 1; j < num; j++)
						{
							array[j] = parameters[j - 1].ParameterType;
						}
						DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, methodInfo.ReturnType, array, typeFromHandle, true);
						ILGenerator iLGenerator = dynamicMethod.GetILGenerator();
						// Ldarg_0 always loads the target, and the rest push the method's
						// parameters in order, switching to Ldarg_S from index 4.
						iLGenerator.Emit(OpCodes.Ldarg_0);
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
						// Fields marked protected internal get a virtual call; all others get a
						// non-virtual call to exactly the resolved method.
						iLGenerator.Emit((fieldInfo.IsFamilyOrAssembly ? OpCodes.Callvirt : OpCodes.Call), methodInfo);
						iLGenerator.Emit(OpCodes.Ret);
						// Here the delegate type is the field-holding type itself, so its
						// signature must match the target-plus-parameters list built above.
						value = dynamicMethod.CreateDelegate(typeFromHandle);
					}
					fieldInfo.SetValue(null, value);
				}
				catch (System.Exception)
				{
				}
			}
		}
	}
}
