/*
 * Serves several level-structured catalogs from one DAO. Most methods take the HQL entity name as
 * a string, concatenate it with numeric ids into HQL, and run the query on the current session.
 * The named entity must therefore expose whichever members a query uses, such as Id, Clave,
 * Nombre, NumeroNivel, Padre, LineaImpresion or InformacionGenerica. A node's subtree is every
 * entity whose LineaImpresion starts with the node's own value. Both GuardarFechaSubNiveles
 * overloads and EliminarNivel load the node first and then act on that subtree, while other
 * methods find the next free Clave or list levels by number.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public partial class NivelDAO:GenericNHibernateDAO<Nivel,int>,INivelDAO
    {
        /// <summary>
        /// Forwards its string unchanged to the generic base constructor.
        /// </summary>
        public NivelDAO(string sf)
            : base(sf) { }

        /// <summary>
        /// Turns the numeric tipo into one of five entity names through enumTipoNivel and lists the
        /// direct children of idPadre; any other tipo leaves tabla as an empty string in the query
        /// text.
        /// </summary>
        public IList<ClaseGenericaDTO> CargarNivelPorTipo(int idPadre,int tipo)
        {
            string tabla = "";

            switch (tipo)
            {
                case (int)enumTipoNivel.Linea:   
                    tabla = "Linea";
                    break;
                case (int)enumTipoNivel.Puesto:
                    tabla = "Puesto";
                    break;
                case (int)enumTipoNivel.CentroCosto:
                    tabla = "CentroCosto";
                    break;
                case (int)enumTipoNivel.CuentaContable:
                    tabla = "CuentaContable";
                    break;
                case (int)enumTipoNivel.CuentaTesoreriaNivel:
                    tabla = "CuentaTesoreriaNivel";
                    break;
                default:
                    break;
            }
            
            IList result = base.FindObjectsByQuery("select ent.Id, ent.Clave, ent.Nombre from " + tabla + " as ent where ent.Padre.Id = " + idPadre.ToString(), 1);
            IList<ClaseGenericaDTO> lstValores = new List<ClaseGenericaDTO>();
            // Each row is an object array in select order Id, Clave, Nombre; ClaveNombre joins the
            // last two with a space, so Clave 12 and Nombre Caja give "12 Caja".
            for (int i = 0; i < result.Count; i++)
            {
                ClaseGenericaDTO valor = new ClaseGenericaDTO();
                valor.Id = Convert.ToInt32(((object[])result[i])[0]);
                valor.Clave = (((object[])result[i])[1]).ToString();
                valor.Nombre = (((object[])result[i])[2]).ToString();
                valor.ClaveNombre =  (((object[])result[i])[1]).ToString() + " " + (((object[])result[i])[2]).ToString();
                lstValores.Add(valor);
            }
            return lstValores;
        }

        /// <summary>
        /// Returns the lowest free Clave among the siblings at level nivel under idPadre. No
        /// siblings gives 1, and a smallest Clave above 1 also gives 1. Otherwise the result is one
        /// above the first Clave that has no successor.
        /// </summary>
        public int ClaveSiguiente(int nivel, string tipo, int idPadre)
        {
            int devolver = 0;

            NHibernate.IQuery query;

            // idPadre 0 selects top-level nodes, which are matched by a null Padre rather than by
            // a Padre.Id comparison; the gap query below splits the same way.
            if(idPadre == 0)
                query = _sf.GetCurrentSession().CreateQuery("select min(ent.Clave) from " + tipo + " as ent where ent.NumeroNivel = " + nivel + " and ent.Padre is null ");
            else
                query = _sf.GetCurrentSession().CreateQuery("select min(ent.Clave) from " + tipo + " as ent where ent.NumeroNivel = " + nivel + " and ent.Padre.Id = " + idPadre.ToString());
            
            // min over no rows yields null, so an empty sibling set returns 1 here;
            // Convert.ToUInt16 throws OverflowException for a minimum outside 0 to 65535.
            if(query.UniqueResult() != null)
                devolver = Convert.ToUInt16(query.UniqueResult());
            else
                return 1;

             // Clave 1 is free whenever the smallest Clave exceeds 1; for example, siblings 3 and
             // 4 give 1.
             if(devolver > 1)
                return 1;
                                            
            string consulta = "";

            // Picks the smallest sibling Clave whose Clave+1 is not taken, and the answer is one
            // above it. Siblings 1, 2, 4 yield 2 here and 3 as the result, while 1, 2, 3 yield 4.
            if (idPadre == 0)
                consulta = "select min(ent.Clave) from " + tipo + " as ent where" +
                "(ent.NumeroNivel = " + nivel + " and ent.Padre is null) and not exists" +
                " (select linea2.Clave from " + tipo + " as linea2 "
                + "where linea2.Clave = ent.Clave + 1 and linea2.NumeroNivel = " + nivel + " and linea2.Padre is null )";
            else
                consulta = "select min(ent.Clave) from " + tipo + " as ent where" +
                "(ent.NumeroNivel = " + nivel + " and ent.Padre.Id = " + idPadre.ToString() + ") and not exists" +
                " (select linea2.Clave from " + tipo + " as linea2 "
                + "where linea2.Clave = ent.Clave + 1 and linea2.NumeroNivel = " + nivel + " and linea2.Padre.Id = " + idPadre.ToString() + " )"; ;

            NHibernate.IQuery query2 = _sf.GetCurrentSession().CreateQuery(consulta);
            devolver = Convert.ToUInt16(query2.UniqueResult());
            return devolver + 1;
        }

        /// <summary>
        /// Counts only direct children, the entities whose Padre.Id equals id; grandchildren are
        /// not included.
        /// </summary>
        public int BuscarSubNiveles(int id,string tipo)
        {
            string consulta = "select count(entidad)from " + tipo + " as entidad where entidad.Padre.Id = " + id;
            NHibernate.IQuery query2 = _sf.GetCurrentSession().CreateQuery(consulta);
            return Convert.ToInt32(query2.UniqueResult());
        }

        //guarda la fecha a la cual fue elimando un level en su tabla correspondiente
        public void GuardarFechaSubNiveles(int id, string tipo, DateTime fechaBaja)
        {
            object valor = ConvertStringToObject(tipo);
            string consulta = string.Empty;

            // Loads the node by id; if none exists, valor is null and the reflection call below
            // throws NullReferenceException.
            valor = _sf.GetCurrentSession().CreateQuery("from " + tipo + " as ent where ent.Id = " + id).UniqueResult();

            // Fetches the node and its descendants by prefix-matching LineaImpresion, doubling
            // single quotes so the value stays one HQL string literal.
            IList<object> niveles = _sf.GetCurrentSession().CreateQuery("from " + tipo + " as ent where ent.LineaImpresion"
                + " like '" + valor.GetType().GetProperty("LineaImpresion").GetValue(valor, null).ToString().Replace("'", "''") + "%'").List<object>();
                
            foreach(var nivel in niveles)
            {
                // Reads InformacionGenerica through reflection, sets its Baja property to
                // fechaBaja, and saves each entity on the current session; if the type lacks
                // either property, GetProperty returns null and the call throws.
                nivel.GetType().GetProperty("InformacionGenerica").GetValue(nivel, null).GetType().GetProperty("Baja").SetValue(nivel.GetType().GetProperty("InformacionGenerica").GetValue(nivel, null), fechaBaja, null);
                _sf.GetCurrentSession().Save(nivel);
            }
        }

        /// <summary>
        /// Walks the same LineaImpresion subtree as the DateTime overload but sets Baja to null on
        /// every matched entity.
        /// </summary>
        public void GuardarFechaSubNiveles(int id, string tipo, bool nulo)
        {
            object valor = ConvertStringToObject(tipo);
            string consulta = string.Empty;

            valor = _sf.GetCurrentSession().CreateQuery("from " + tipo + " as ent where ent.Id = " + id).UniqueResult();

            IList<object> niveles = _sf.GetCurrentSession().CreateQuery("from " + tipo + " as ent where ent.LineaImpresion"
                + " like '" + valor.GetType().GetProperty("LineaImpresion").GetValue(valor, null).ToString().Replace("'", "''") + "%'").List<object>();

            foreach (var nivel in niveles)
            {
                nivel.GetType().GetProperty("InformacionGenerica").GetValue(nivel, null).GetType().GetProperty("Baja").SetValue(nivel.GetType().GetProperty("InformacionGenerica").GetValue(nivel, null), null, null);
                _sf.GetCurrentSession().Save(nivel);
            }
        }

        /// <summary>
        /// Deletes the node and every prefix-matched descendant, and returns the number of those
        /// entities counted just before the delete.
        /// </summary>
        public int EliminarNivel(int id, string tipo)
        {
            object valor = ConvertStringToObject(tipo);
            int numSubNive = 0;
            string idBorrar = string.Empty;

            valor = _sf.GetCurrentSession().CreateQuery("from " + tipo + " as ent where ent.Id = " + id).UniqueResult();

            IList<object> niveles = _sf.GetCurrentSession().CreateQuery("from " + tipo + " as ent where ent.LineaImpresion"
                + " like '" + valor.GetType().GetProperty("LineaImpresion").GetValue(valor, null).ToString().Replace("'", "''") + "%'").List<object>();

            // Builds a comma-separated id list; ids 7, 9 and 12 give "7,9,12," and the next step
            // cuts the trailing comma.
            foreach (var nivel in niveles)
            {
                idBorrar = idBorrar + nivel.GetType().GetProperty("Id").GetValue(nivel, null).ToString() + ",";
            }

            idBorrar = idBorrar.Substring(0, idBorrar.Length - 1);

            numSubNive = Convert.ToInt32(_sf.GetCurrentSession().CreateQuery("select count(ent.Id)from " + tipo + " as ent where ent.Id in(" + idBorrar + ")").UniqueResult());

            // ISession.Delete with an HQL string loads each matching entity and deletes it through
            // the session.
            _sf.GetCurrentSession().Delete("from " + tipo + " as ent where ent.Id in(" + idBorrar + ")");
            
            return numSubNive;
        }

        /// <summary>
        /// Creates SuperADMINISTRADOR.Core.&lt;entidad&gt; from the assembly named
        /// SuperADMINISTRADOR.Core using its parameterless constructor; an unknown type name throws
        /// TypeLoadException.
        /// </summary>
        public static object ConvertStringToObject(string entidad)
        {
            string clase = "SuperADMINISTRADOR.Core." + entidad;
            System.Runtime.Remoting.ObjectHandle handle = AppDomain.CurrentDomain.CreateInstance("SuperADMINISTRADOR.Core", clase);
            object obj = handle.Unwrap();
            return obj;
        }

        /// <summary>
        /// Applies no parent, company or branch filter, so every entity of the type at that
        /// NumeroNivel is returned.
        /// </summary>
        public IList<object> BuscarTodosNiveles(string tipo,int nivel)
        {
            return _sf.GetCurrentSession().CreateQuery("from " + tipo + " as ent where ent.NumeroNivel = " + nivel).List<object>().ToList();
        }

        /// <summary>
        /// Restricts ConceptoGasto levels to one NumeroCatalogo id.
        /// </summary>
        public IList<object> BuscarTodosNivelesConceptoGasto(int nivel, int idNumeroCatalogo)
        {
            ConceptoGasto concepto = new ConceptoGasto();
            return _sf.GetCurrentSession().CreateQuery(string.Format("from ConceptoGasto as ent where ent.NumeroNivel = {0} and ent.NumeroCatalogo.Id={1} ", nivel, idNumeroCatalogo)).List<object>().ToList();
        }
        /// <summary>
        /// Runs the same HQL as the next method, but returns the rows untyped as objects.
        /// </summary>
        public IList<object> BuscarTodosNivelesCuentaContable_old(int nivel, int idEmpresa)
        {
            return _sf.GetCurrentSession().CreateQuery(string.Format("from CuentaContable as ent where ent.NumeroNivel = {0} and ent.Empresa.Id={1} ", nivel, idEmpresa)).List<object>().ToList();
        }
        public IList<CuentaContable> BuscarTodosNivelesCuentaContable(int nivel, int idEmpresa)
        {
            return _sf.GetCurrentSession().CreateQuery(string.Format("from CuentaContable as ent where ent.NumeroNivel = {0} and ent.Empresa.Id={1} ", nivel, idEmpresa)).List<CuentaContable>().ToList();
        }

        /// <summary>
        /// Returns only the Clave values of the combo entity for one company; each value is unboxed
        /// as Int32, so a Clave mapped to another type throws InvalidCastException.
        /// </summary>
        public List<int> BuscarTodosNivelesCuentaContableCombo(int nivel, int idEmpresa)
        {
            CuentaContableCombo cta = new CuentaContableCombo();
            List<int> lista = new List<int>();
            ArrayList clavesCta = (ArrayList) base.FindObjectsByQuery(string.Format("select ent.Clave from CuentaContableCombo as ent where ent.NumeroNivel = {0} and ent.IdEmpresa={1} ", nivel, idEmpresa),1);
            foreach (var item in clavesCta)
            {
                lista.Add((Int32)item);
            }
            return lista;
        }

        /// <summary>
        /// Uses the same Int32 unboxing as above, reading CentroCostoCombo instead.
        /// </summary>
        public List<int> BuscarTodosNivelesCentroCostoCombo(int nivel, int idEmpresa)
        {
            CuentaContableCombo cta = new CuentaContableCombo();
            List<int> lista = new List<int>();
            ArrayList clavesCta = (ArrayList)base.FindObjectsByQuery(string.Format("select ent.Clave from CentroCostoCombo as ent where ent.NumeroNivel = {0} and ent.IdEmpresa={1} ", nivel, idEmpresa), 1);
            foreach (var item in clavesCta)
            {
                lista.Add((Int32)item);
            }
            return lista;
        }

        /// <summary>
        /// Uses the same pattern over CuentaTesoreriaNivelCombo.
        /// </summary>
        public List<int> BuscarTodosNivelesCuentaTesoreriaCombo(int nivel, int idEmpresa)
        {
            CuentaTesoreriaNivelCombo cta = new CuentaTesoreriaNivelCombo();
            List<int> lista = new List<int>();
            ArrayList clavesCta = (ArrayList)base.FindObjectsByQuery(string.Format("select ent.Clave from CuentaTesoreriaNivelCombo as ent where ent.NumeroNivel = {0} and ent.IdEmpresa={1} ", nivel, idEmpresa), 1);
            foreach (var item in clavesCta)
            {
                lista.Add((Int32)item);
            }
            return lista;
        }

        /// <summary>
        /// Lists ActivoFijo levels filtered by both company and branch.
        /// </summary>
        public IList<object> BuscarTodosNivelesActivosFijo(int nivel, int idEmpresa, int idSucursal)
        {
            SuperADMINISTRADOR.Core.ActivoFijo activoFijo = new SuperADMINISTRADOR.Core.ActivoFijo();
            return _sf.GetCurrentSession().CreateQuery(string.Format("from ActivoFijo as ent where ent.NumeroNivel = {0} and ent.Empresa.Id={1} and ent.Sucursal.Id={2} ", nivel, idEmpresa, idSucursal)).List<object>().ToList();
        }

    }
}
