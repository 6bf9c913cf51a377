using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Reflection;
using Microsoft.CSharp;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// Runs the C# text that ControlController.CreateInstances builds. Eval compiles the statements given as the body
    /// of a method that returns object (with the namespaces of the entities, SuperADMINISTRADOR.Core, and of this class)
    /// and returns what they return; the text may itself call Evaluador.
    /// </summary>
    public static class Evaluador
    {
        public static object Eval(string codigo)
        {
            string fuente = "using System;\nusing System.Reflection;\nusing SuperADMINISTRADOR.Core;\nusing SuperADMINISTRADOR.Web.Controllers;\n"
                + "public static class EvaluadorCodigo\n{\npublic static object Ejecutar()\n{\n" + codigo + "\n}\n}\n";
            CompilerParameters parametros = new CompilerParameters();
            parametros.GenerateInMemory = true;
            parametros.ReferencedAssemblies.Add("System.dll");
            parametros.ReferencedAssemblies.Add(typeof(SuperADMINISTRADOR.Core.ConsultaGenerica).Assembly.Location);
            parametros.ReferencedAssemblies.Add(typeof(Evaluador).Assembly.Location);
            using (CSharpCodeProvider compilador = new CSharpCodeProvider())
            {
                CompilerResults resultado = compilador.CompileAssemblyFromSource(parametros, fuente);
                if (resultado.Errors.HasErrors)
                {
                    throw new InvalidOperationException(resultado.Errors[0].ErrorText);
                }
                return resultado.CompiledAssembly.GetType("EvaluadorCodigo").GetMethod("Ejecutar").Invoke(null, null);
            }
        }

        /// <summary>
        /// A new instance of the class or enum of SuperADMINISTRADOR.Core named tipo.
        /// </summary>
        public static object ConvertStringToObject(string tipo)
        {
            return JsonManager.ConvertStringToObject(tipo);
        }

        /// <summary>
        /// The statement that sets ent.&lt;parts desde to hasta of the key&gt; from the text value of d, converted as
        /// CreateInstances converts each property type.
        /// </summary>
        public static string AsignarPropiedadPorTipo(Array paramsplit, PropertyInfo propiedad, int agr, DictionaryEntry d, int desde, int hasta)
        {
            string destino = "ent";
            for (int i = desde; i <= hasta; i++)
            {
                destino += "." + paramsplit.GetValue(i).ToString();
            }
            string valor = d.Value.ToString();
            switch (propiedad.PropertyType.Name)
            {
                case "char":
                case "Char":
                    return destino + " = Convert.ToChar(\"" + valor + "\");\n";
                case "Int32":
                    return destino + " = Convert.ToInt32(" + valor + ");\n";
                case "Int16":
                    return destino + " = Convert.ToInt16(" + valor + ");\n";
                case "Int64":
                    return destino + " = Convert.ToInt64(" + valor + ");\n";
                case "Int":
                case "int":
                    return destino + " = (int)(" + valor + ");\n";
                case "Float":
                case "float":
                    return destino + " = (float)(" + valor + ");\n";
                case "Long":
                case "long":
                    return destino + " = (long)(" + valor + ");\n";
                case "string":
                case "String":
                    return destino + " = (string)(\"" + valor + "\");\n";
                case "DateTime":
                    return destino + " = Convert.ToDateTime(" + valor + ");\n";
                case "decimal":
                    return destino + " = Convert.ToDecimal(" + valor + ");\n";
            }
            if (propiedad.PropertyType.Name.StartsWith("Nullable"))
            {
                return destino + " = " + (valor == "" ? "Convert.ToInt32(\"0\")" : valor) + ";\n";
            }
            return string.Empty;
        }
    }
}
