/*
 * Builds a new class at run time from a list of property names that all share one type. Each call
 * defines a fresh in-memory, run-only assembly and module. It adds one private field and a public
 * get/set pair per name, then returns the finished Type, which callers can instantiate through
 * reflection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;


namespace VelleLio.Silverlight.Base
{
    public class Evaluador
    {
        public static Type CrearClaseDinamica(string newTypeName, string[] props, Type propertyType)
        {
            // A new dynamic assembly is created on every call, so two calls with the same type
            // name give two distinct, unrelated types.
            AssemblyBuilder builder = Thread.GetDomain().DefineDynamicAssembly(new AssemblyName("tmpAssembly"), AssemblyBuilderAccess.Run);
            ModuleBuilder module = builder.DefineDynamicModule("tmpModule");



            TypeBuilder typeBldr = module.DefineType(newTypeName, TypeAttributes.Public);
            foreach (var prop in props)
            {
                // Null or empty names are skipped. The name "Edad" produces the field "_Edad" plus
                // the methods get_Edad and set_Edad.
                if (!string.IsNullOrEmpty(prop))
                {
                    FieldBuilder fieldBldr = typeBldr.DefineField("_" + prop, propertyType, FieldAttributes.Private);

                    PropertyBuilder propBldr = typeBldr.DefineProperty(prop, PropertyAttributes.None, propertyType, new[] { propertyType });


                    MethodAttributes getterSetterAttrs = MethodAttributes.Public | MethodAttributes.HideBySig;

                    // Method for Get
                    MethodBuilder methodBldr = typeBldr.DefineMethod("get_" + prop, getterSetterAttrs, propertyType, null);
                    ILGenerator venderCodeIL = methodBldr.GetILGenerator();

                    // Getter body: load this, read the backing field, return it.
                    venderCodeIL.Emit(OpCodes.Ldarg_0);
                    venderCodeIL.Emit(OpCodes.Ldfld, fieldBldr);
                    venderCodeIL.Emit(OpCodes.Ret);

                    //Method for Set
                    MethodBuilder methodBldrSet = typeBldr.DefineMethod("set_" + prop, getterSetterAttrs, null, new[] { propertyType });
                    ILGenerator setMethodIL = methodBldrSet.GetILGenerator();

                    // Setter body: load this and the incoming value, store the value into the
                    // field, return.
                    setMethodIL.Emit(OpCodes.Ldarg_0);
                    setMethodIL.Emit(OpCodes.Ldarg_1);
                    setMethodIL.Emit(OpCodes.Stfld, fieldBldr);
                    setMethodIL.Emit(OpCodes.Ret);

                    propBldr.SetGetMethod(methodBldr);
                    propBldr.SetSetMethod(methodBldrSet);
                }
            }
            // CreateType completes the builder, so no members can be added to this type
            // afterwards.
            return typeBldr.CreateType();
        }
    }
}
