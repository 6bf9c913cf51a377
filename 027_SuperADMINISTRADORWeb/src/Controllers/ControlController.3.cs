/*
 * Builds C# source text that fills an entity's properties from a key/value table, and serves
 * controller actions that fetch an entity by Id, check alternate-key duplicates, load and save
 * per-control column settings for the generic search, and delete a file from the invoicefiles
 * folder. CreateInstances learns property types by composing small reflection snippets and passing
 * them to Evaluador.Eval, then accumulates assignment statements in one StringBuilder. The Id
 * lookups and the duplicate check go through EjecutarMetodoServicio, which takes the entity name
 * and a method name. The column-settings actions resolve their service from the Spring context
 * registry, and every ActionResult method here answers with a JsonDataResult.
 */
using System;
using log4net;
using System.Reflection;
using System.Text;
using VelleLio.Base;
using VelleLio.Base.View;
using VelleLio.Base.Security;
using Spring.Context;
using System.Collections;
using Spring.Context.Support;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ControlController : Controller
    {
        /// <summary>
        /// For each table entry whose key names a property path of the type named by entidad,
        /// appends C# statements that create missing intermediate objects and assign the entry's
        /// value. It returns them all in one StringBuilder. The statements use a variable ent
        /// without declaring it, so the code they are joined to must declare ent, of type entidad,
        /// before them.
        /// </summary>
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter()]
        public StringBuilder CreateInstances(Hashtable tabla, String entidad)
        {
            // agr counts every entry, including skipped ones, and is appended to generated
            // variable names such as k0 and k1, so each entry's temporaries get distinct names.
            int agr = 0;
            StringBuilder sb = new StringBuilder();
            foreach (DictionaryEntry d in tabla)
            {
                // The key is split on dots: "Cliente.Nombre" yields two segments, while a plain
                // "Nombre" yields one and goes to the else branch further down.
                Array paramsplit = d.Key.ToString().Split(new char[] { '.' });
                if (paramsplit.Length > 1)
                {
                    // Keys whose first segment is InformacionGenerica produce no text, but agr
                    // still advances for them.
                    if (paramsplit.GetValue(0).ToString() != "InformacionGenerica")
                    {
                        // i runs from 0 to Length-2, so a two-segment key visits case 0 only and a
                        // three-segment key visits cases 0 and 1. With four or more segments,
                        // neither case's i == Length-2 test holds, so only the null-initialisation
                        // blocks are emitted.
                        for (int i = 0; i <= paramsplit.Length - 2; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    StringBuilder sb1 = new StringBuilder();
                                    // The snippet asks for the property named by segment Length-2
                                    // on a new entidad: segment 0 for "A.B" and segment 1 for
                                    // "A.B.C". Its type name is used to construct ent.A below.
                                    sb1.Append(entidad + " ent = new " + entidad + "();\n");
                                    sb1.Append(" return ent.GetType().GetProperty(\"" + paramsplit.GetValue((paramsplit.Length - 2)).ToString() + "\");");

                                    PropertyInfo p = (PropertyInfo)Evaluador.Eval(sb1.ToString());
                                    // Searching everything generated so far keeps each "if(ent.A
                                    // == null)" block to one copy when several keys share the
                                    // prefix A. The searched text must equal the appended text
                                    // character for character, so these two literals have to stay
                                    // identical.
                                    if (sb.ToString().IndexOf("\n if(ent." + paramsplit.GetValue(0).ToString() + " == null){\n ent." + paramsplit.GetValue(0).ToString() + "= new " + p.PropertyType.Name + "();\n}") == -1)
                                    {
                                        sb.Append("\n if(ent." + paramsplit.GetValue(0).ToString() + " == null){\n ent." + paramsplit.GetValue(0).ToString() + "= new " + p.PropertyType.Name + "();\n}");
                                    }
                                    // Holds only for two-segment keys. The leaf property is then
                                    // looked up on the type found above, and an assignment to
                                    // ent.A.B is emitted.
                                    if (i == paramsplit.Length - 2)
                                    {
                                        StringBuilder sb6 = new StringBuilder();
                                        // PropertyType.Name is the short type name without
                                        // namespace, so the generated code must be able to resolve
                                        // it unqualified.
                                        sb6.Append((p).PropertyType.Name + " ent = new " + (p).PropertyType.Name + "();");
                                        sb6.Append("return ent.GetType().GetProperty(\"" + paramsplit.GetValue((paramsplit.Length - 1)).ToString() + "\");");

                                        PropertyInfo pi = (PropertyInfo)Evaluador.Eval(sb6.ToString());
                                        // Clearing sb6 lets the same builder carry the assignment
                                        // text once the lookup snippet has been evaluated.
                                        sb6.Length = 0;
                                        // For enum properties, segment 1 is passed to
                                        // Evaluador.ConvertStringToObject to get an instance whose
                                        // type Enum.Parse uses. The raw value is parsed into k
                                        // plus agr and cast to the type named by segment 1.
                                        // Example: key "A.Estado", value "Activo", agr 3 gives
                                        // object k3 = Enum.Parse(..., "Activo") and ent.A.Estado =
                                        // (Estado)k3.
                                        if (pi.PropertyType.IsEnum)
                                        {
                                            sb6.Append("Enum PropertyEnumerator = (Enum)(Evaluador.ConvertStringToObject(\"" + paramsplit.GetValue(1).ToString() + "\"));\n");
                                            sb6.Append("object k" + agr + " = Enum.Parse(PropertyEnumerator.GetType(), \"" + d.Value.ToString() + "\");\n");
                                            sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = (" + paramsplit.GetValue((i + 1)).ToString() + ")k" + agr + "; \n");

                                        }
                                        else
                                        {
                                            // Matches on the CLR type name. Char and string values
                                            // are emitted inside double quotes, while numeric,
                                            // DateTime and decimal values are pasted unquoted, so
                                            // the value text becomes part of the generated
                                            // expression. Example: an Int32 leaf with value 42
                                            // yields ent.A.B = Convert.ToInt32(42);. Type names
                                            // not listed add nothing here.
                                            switch (pi.PropertyType.Name)
                                            {
                                                case "char":
                                                    sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = Convert.ToChar(\"" + d.Value.ToString() + "\");\n");
                                                    break;
                                                case "Char":
                                                    sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = Convert.ToChar(\"" + d.Value.ToString() + "\");\n");
                                                    break;
                                                case "Int32":
                                                    sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = Convert.ToInt32(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "Int16":
                                                    sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = Convert.ToInt16(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "Int64":
                                                    sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = Convert.ToInt64(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "Int":
                                                case "int":
                                                    sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = (int)(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "Float":
                                                case "float":
                                                    sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = (float)(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "Long":
                                                case "long":
                                                    sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = (long)(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "string":
                                                case "String":
                                                    sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = (string)(\"" + d.Value.ToString() + "\");\n");
                                                    break;
                                                case "DateTime":
                                                    sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = Convert.ToDateTime(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "decimal":
                                                    sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = Convert.ToDecimal(" + d.Value.ToString() + ");\n");
                                                    break;
                                            }
                                            // A Nullable<T> type reports its Name as "Nullable`1",
                                            // ten characters long. The length guard keeps
                                            // Substring from throwing on shorter names. An empty
                                            // value becomes Convert.ToInt32("0"); any other value
                                            // is pasted as is.
                                            if (pi.PropertyType.Name.Length > 8)
                                                if (pi.PropertyType.Name.Substring(0, 8) == "Nullable")
                                                {
                                                    sb6.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = " + (d.Value.ToString() == "" ? "Convert.ToInt32(\"0\")" : d.Value.ToString()) + ";\n");
                                                }
                                        }
                                        // sb6 holds only this entry's statements and is appended
                                        // after the null-initialisation block, so in the generated
                                        // text the object exists before it is assigned into.
                                        sb.Append(sb6).ToString();
                                    }
                                    break;

                                case 1:

                                    // Second level, for three-segment keys: ensures ent.A.B
                                    // exists, constructing it with segment 1 used directly as the
                                    // type name. The property's name must therefore also be a type
                                    // name the generated code can resolve.
                                    if (sb.ToString().IndexOf("\n if(ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " == null){\n ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "= new " + paramsplit.GetValue(1).ToString() + "();\n}") == -1)
                                    {
                                        sb.Append("\n if(ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " == null){\n ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "= new " + paramsplit.GetValue(1).ToString() + "();\n}");
                                    }
                                    if (i == paramsplit.Length - 2)
                                    {
                                        StringBuilder sb7 = new StringBuilder();
                                        // The leaf's type is looked up on a new instance of the
                                        // type named by segment 1.
                                        sb7.Append(paramsplit.GetValue((paramsplit.Length - 2)).ToString() + " ent = new " + paramsplit.GetValue((paramsplit.Length - 2)).ToString() + "();");
                                        sb7.Append("return ent.GetType().GetProperty(\"" + paramsplit.GetValue((paramsplit.Length - 1)).ToString() + "\");");

                                        PropertyInfo pi = (PropertyInfo)Evaluador.Eval(sb7.ToString());
                                        sb7.Length = 0;
                                        // Mirrors the level-0 enum text, with the cast type taken
                                        // from segment 2.
                                        if (pi.PropertyType.IsEnum)
                                        {
                                            sb7.Append("Enum PropertyEnumerator = (Enum)(Evaluador.ConvertStringToObject(\"" + paramsplit.GetValue(1).ToString() + "\"));\n");
                                            sb7.Append("object k" + agr + " = Enum.Parse(PropertyEnumerator.GetType(), \"" + d.Value.ToString() + "\");\n");
                                            sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + " = (" + paramsplit.GetValue((i + 1)).ToString() + ")k" + agr + "; \n");

                                        }
                                        else
                                        {
                                            // Same type table as level 0, but the assignment
                                            // targets the three-segment path ent.A.B.C.
                                            switch (pi.PropertyType.Name)
                                            {
                                                case "char":
                                                    sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "." + paramsplit.GetValue(2).ToString() + " = Convert.ToChar(\"" + d.Value.ToString() + "\");\n");
                                                    break;
                                                case "Char":
                                                    sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "." + paramsplit.GetValue(2).ToString() + " = Convert.ToChar(\"" + d.Value.ToString() + "\");\n");
                                                    break;
                                                case "Int32":
                                                    sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "." + paramsplit.GetValue(2).ToString() + " = Convert.ToInt32(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "Int16":
                                                    sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "." + paramsplit.GetValue(2).ToString() + " = Convert.ToInt16(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "Int64":
                                                    sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "." + paramsplit.GetValue(2).ToString() + " = Convert.ToInt64(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "Int":
                                                case "int":
                                                    sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "." + paramsplit.GetValue(2).ToString() + " = (int)(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "Float":
                                                case "float":
                                                    sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "." + paramsplit.GetValue(2).ToString() + " = (float)(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "Long":
                                                case "long":
                                                    sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "." + paramsplit.GetValue(2).ToString() + " = (long)(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "string":
                                                case "String":
                                                    sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "." + paramsplit.GetValue(2).ToString() + " = (string)(\"" + d.Value.ToString() + "\");\n");
                                                    break;
                                                case "DateTime":
                                                    sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "." + paramsplit.GetValue(2).ToString() + " = Convert.ToDateTime(" + d.Value.ToString() + ");\n");
                                                    break;
                                                case "decimal":
                                                    sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "." + paramsplit.GetValue(2).ToString() + " = Convert.ToDecimal(" + d.Value.ToString() + ");\n");
                                                    break;
                                            }
                                            // Same Nullable rule as level 0: an empty value
                                            // becomes Convert.ToInt32("0"); any other value is
                                            // pasted unchanged.
                                            if (pi.PropertyType.Name.Length > 8)
                                                if (pi.PropertyType.Name.Substring(0, 8) == "Nullable")
                                                {
                                                    sb7.Append("ent." + paramsplit.GetValue(0).ToString() + "." + paramsplit.GetValue(1).ToString() + "." + paramsplit.GetValue(2).ToString() + " = " + (d.Value.ToString() == "" ? "Convert.ToInt32(\"0\")" : d.Value.ToString()) + ";\n");
                                                }
                                        }
                                        sb.Append(sb7.ToString());
                                    }
                                    break;
                            }
                        }
                    }

                }
                else
                {
                    // A single-segment key names a property directly on entidad. The snippet
                    // instantiates entidad and returns GetProperty(key), so a key that is not a
                    // public property yields null, and the PropertyType access below then throws.
                    PropertyInfo prop1 = (PropertyInfo)Evaluador.Eval(entidad + " en = new " + entidad + "(); PropertyInfo p = en.GetType().GetProperty(\"" + d.Key.ToString() + "\"); return p;");
                    if (prop1.PropertyType.IsEnum)
                    {
                        StringBuilder sb2 = new StringBuilder();

                        // PropertyEnumerator and k both carry the agr suffix, so each entry's
                        // declarations have distinct names. The cast uses the property type's
                        // short name.
                        sb2.Append("\nEnum PropertyEnumerator" + agr.ToString() + " = (Enum)(Evaluador.ConvertStringToObject(\"" + prop1.PropertyType.Name.ToString() + "\"));\n");
                        sb2.Append("object k" + agr + " = Enum.Parse(PropertyEnumerator" + agr.ToString() + ".GetType(), \"" + d.Value.ToString() + "\");\n");
                        sb2.Append("ent." + d.Key.ToString() + " = (" + prop1.PropertyType.Name.ToString() + ")k" + agr + "; \n");

                        sb.Append(sb2.ToString());
                    }
                    else
                    {
                        // Other property types are handed to Evaluador.AsignarPropiedadPorTipo
                        // together with the split key, property, counter and entry, and its
                        // returned text is appended as is.
                        sb.Append(Evaluador.AsignarPropiedadPorTipo(paramsplit, prop1, agr, d, 0, 0));
                    }
                }
                // Incremented once per entry, whichever branch ran.
                agr++;
            }
            // Hashtable enumeration does not follow insertion order, so statement order across
            // keys can vary. Within one key, the null checks still come before its assignment.
            return sb;
        }

        /// <summary>
        /// Buscar una entidad del negocio por su identidicador unico en base de datos (Id), compatible con Silverlight
        /// </summary>
        /// <param name="id" type="String">
        ///     <para>
        ///         Identificador de la entidad.
        ///     </para>
        /// </param>
        /// <param name="entidad" type="String">
        ///     <para>
        ///         Nombre de la entidad que coincide con el nombre del negocio.
        ///     </para>
        /// </param>
        /// <returns>
        ///     <para>
        ///         Regresa un JsonDataResult.
        ///     </para>
        /// </returns>
        /// <example> 
        /// <code>        
        /// BuscarEntidadPorIdSL(String id, String entidad);
        /// </code> 
        /// </example> 
        [TransaccionSinBloqueos()]
        public ActionResult BuscarEntidadPorIdSL(String id, String entidad)
        {
            // Any failure in the type lookup, the id parsing or the service call lands in the
            // catch and yields an empty result.
            try
            {
                object arg = null;
                // The entity is instantiated from its name, and the type of its Id property
                // decides how id is parsed.
                PropertyInfo propiedadId = JsonManager.ConvertStringToObject(entidad).GetType().GetProperty("Id");
                // Example: an Id of type Int32 with id "15" passes 15, and Int64 or long passes a
                // long. For int, Int, Int16 or any other type name, arg stays null and null is
                // what FindById receives.
                switch (propiedadId.PropertyType.Name)
                {
                    case "int":
                    case "Int":
                    case "Int16":
                        break;
                    case "Int32":
                        arg = int.Parse(id);
                        break;
                    case "Int64":
                        arg = long.Parse(id);
                        break;
                    case "long":
                        arg = long.Parse(id);
                        break;
                }
                // FindById is dispatched by name through EjecutarMetodoServicio, keyed by entidad,
                // with arg as its only argument.
                object entidadBD = EjecutarMetodoServicio(entidad, "FindById", arg);
                // A missing entity and a failed lookup both answer with an empty string, so the
                // body alone does not tell them apart.
                if (entidadBD != null)
                {
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(entidadBD, string.Empty));
                }
                else
                {
                    return new JsonDataResult("");
                }
            }
            catch (Exception ex)
            {
                // The logger is named after the full request URL, and the message carries
                // ex.Message only, not the stack trace.
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error("Error al buscar la entidad " + entidad + " con id " + id + ", ERROR: " + ex.Message);

                // Rolls back the transaction on the database held in smgr.currentDataBase before
                // the empty answer is returned.
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// Buscar una entidad del negocio por su identidicador unico en base de datos (Id),
        /// </summary>
        /// <param name="id" type="String">
        ///     <para>
        ///         Identificador de la entidad.
        ///     </para>
        /// </param>
        /// <param name="entidad" type="String">
        ///     <para>
        ///         Nombre de la entidad que coincide con el nombre del negocio.
        ///     </para>
        /// </param>
        /// <returns>
        ///     <para>
        ///         Regresa un JsonDataResult.
        ///     </para>
        /// </returns>
        /// <example> 
        /// <code>        
        /// BuscarEntidadPorId(String id, String entidad);
        /// </code> 
        /// </example> 
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter()]
        public ActionResult BuscarEntidadPorId(String id, String entidad)
        {
            // id is always converted with Convert.ToInt32, whatever the Id type. A non-numeric id
            // throws FormatException, which nothing here catches, and a null id becomes 0.
            object entidadBD = EjecutarMetodoServicio(entidad, "FindById", Convert.ToInt32(id));

            // The success flag is passed as true unconditionally, and the entity's JSON follows
            // the literal prefix "registro:".
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", "registro:" + JsonManager.ConvertObjectToJSON(entidadBD, string.Empty)));
        }

        /// <summary>
        /// Validación en la clave alterna de la entidad del negocio.
        /// </summary>
        /// <param name="filtro" type="String">
        ///     <para>
        ///         Cadena  impresa de los campos que integran la clave alterna.
        ///     </para>
        /// </param>
        /// <param name="entidad" type="String">
        ///     <para>
        ///         Nombre de la entidad que coincide con el nombre del negocio.
        ///     </para>
        /// </param>
        /// <returns>
        ///     <para>
        ///         Regresa un JsonDataResult.
        ///     </para>
        /// </returns>
        /// <example> 
        /// <code>        
        /// ValidarRegistroDuplicado(String filtro, String entidad);
        /// </code> 
        /// </example> 
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter()]
        public ActionResult ValidarRegistroDuplicado(String filtro, String entidad)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            // Undoes the client's placeholder encoding in sequence. For example,
            // "a_ampersam_b_signomas_c" becomes "a&b+c", "_menosDiagonal" becomes "</", and
            // doubled single quotes collapse to one.
            filtro = filtro.Replace("_ampersam_", "&").Replace("_signomas_", "+").Replace("_menosDiagonal", "</").Replace("''", "'");
            // The service answers with a string array; an empty array means no duplicate was
            // found.
            String[] registroduplicado = (string[])EjecutarMetodoServicio(entidad, "ValidarRegistroDuplicado", filtro, entidad);

            // The service has already run by this point. For entidad Linea, when
            // smgr.nombreEmpresa starts with the prefix tested here, the answer is empty whatever
            // the service returned.
            if (entidad == "Linea" && smgr.nombreEmpresa.StartsWith("ACCION"))
            {
                return new JsonDataResult("");
            }
            else if (registroduplicado.Length.Equals(0))
            {
                return new JsonDataResult("");
            }
            else
            {
                // A non-empty result must hold at least three elements, which are joined with
                // pipes. For example, {"x","y","z"} gives "x|y|z", and any further elements are
                // dropped.
                return new JsonDataResult(String.Format("{0}|{1}|{2}", registroduplicado[0], registroduplicado[1], registroduplicado[2]));
            }
        }
        /// <summary>
        /// Devuelve el detalle con las columnas para la busqueda generica
        /// </summary>
        /// <param name="entidad">
        /// Nombre del control que se esta usando para filtrar el DetalleBusquedaGenerica
        /// </param>
        /// <returns>
        /// JsonDataResult
        /// </returns>
        /// <example>
        /// this.ObtenerBusquedaGenericaColumnas(this.entidad);
        /// </example>
        /// 
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter()]
        public ActionResult ObtenerBusquedaGenericaColumnas(String entidad)
        {
            // Resolves the Spring object registered as ServiciosBusquedaGenericaColumnas and
            // serialises whatever it returns for entidad.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBusquedaGenericaColumnas generica = (IServiciosBusquedaGenericaColumnas)contexto.GetObject("ServiciosBusquedaGenericaColumnas");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(generica.ObtenerBusquedaGenericaColumnas(entidad)));
        }
        /// <summary>
        /// Crea o actualiza la configuración de las columnas para la busqueda generalizada del usuario sobre un control
        /// </summary>
        /// <param name="entidad">
        /// Objeto detalle de busqueda generica de columnas codificado
        /// </param>
        /// <returns>
        /// JsonDataResult
        /// </returns>
        /// <example>
        ///this.GuardarActualizarBusquedaGenericaColumnas(data);
        /// </example>
        /// 
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter()]
        public ActionResult GuardarActualizarBusquedaGenericaColumnas(String entidad)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBusquedaGenericaColumnas generica = (IServiciosBusquedaGenericaColumnas)contexto.GetObject("ServiciosBusquedaGenericaColumnas");
            // Here entidad carries Base64 text: it is decoded first, and the JSON inside is then
            // deserialised to BusquedaGenericaColumnas.
            SuperADMINISTRADOR.Core.BusquedaGenericaColumnas detalle = (SuperADMINISTRADOR.Core.BusquedaGenericaColumnas)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.BusquedaGenericaColumnas), EncryptionHelper.Base64Decode(entidad));
            // An Id of 0 goes to Save; any other Id goes to Update.
            if (detalle.Id == 0)
            {
                generica.Save(detalle);
            }
            else
            {
                generica.Update(detalle);
            }
            // The reply is the configuration reloaded by detalle.Nombre after saving, not an echo
            // of the input.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(generica.ObtenerBusquedaGenericaColumnas(detalle.Nombre)));
        }

         /// <summary>
         /// Deletes the file named by nombre from the invoicefiles folder under the application
         /// base directory. It returns the same empty JSON result whether the file was missing,
         /// deleted, or failed to delete.
         /// </summary>
         public ActionResult EliminarArchivoCatalogo(String nombre)
        {
            // nombre is appended to the folder path without any change.
            String PathArchivo = AppDomain.CurrentDomain.BaseDirectory + "\\invoicefiles\\"+nombre;

            if (System.IO.File.Exists(PathArchivo))
            {
                // Exceptions from Delete, such as a locked file or missing permissions, are
                // swallowed, so the caller still gets the empty result.
                try
                {
                    System.IO.File.Delete(PathArchivo);
                }
                catch 
                {
                }                
            }

            return new JsonDataResult("");
        }
    }
}
