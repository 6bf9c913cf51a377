using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Utils;
using System.Reflection;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Level service: checks that a level layout fits the codes already stored and builds query
    /// filters from chosen level codes.
    /// </summary>
    public class ServiciosNivel : ServiciosBarraBotones<Nivel, int>, IServiciosNivel
    {

        #region  OBJ DAO 
        private INivelDAO _DAO;
        private IEstructuraNivelDAO _ESTDAO;
        private INivelDAO _DAO_SQL; 
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// The first and third DAOs share one interface; the third is used only for
        /// AltaCambioItemNivel.
        /// </summary>
        public ServiciosNivel(INivelDAO dao, IEstructuraNivelDAO dao2, INivelDAO daoSQL)
            : base(dao)
        {
            this._DAO = dao;
            this._ESTDAO = dao2;
            this._DAO_SQL = daoSQL;
        }
        #endregion

        #region MANEJO DE TRANSACCIONES 

        public int BuscarSubNiveles(int id, string tipo)
        {
            return _DAO.BuscarSubNiveles(id, tipo);
        }

        public void GuardarFechaSubNiveles(int id, string tipo, bool nulo)
        {
            _DAO.GuardarFechaSubNiveles(id, tipo, nulo);
        }

        public void GuardarFechaSubNiveles(int id, string tipo, DateTime fechaBaja)
        {
            _DAO.GuardarFechaSubNiveles(id, tipo, fechaBaja);
        }

        public int ClaveSiguiente(int nivel, string tipo, int idPadre)
        {
            return _DAO.ClaveSiguiente(nivel, tipo, idPadre);
        }

        public object CargaNivel(int id, string tipo)
        {
            // The converted object is never used; the result always comes from FindById whatever
            // the type string.
            Object objeto = Tools.ConvertStringToObject("SuperADMINISTRADOR.Core", tipo);
            return FindById(id);
        }

        public IList<ClaseGenericaDTO> CargarNivelPorTipo(int tipo, int idPadre)
        {
            return _DAO.CargarNivelPorTipo(tipo, idPadre);
        }

        /// <summary>
        /// Save returns the entity unchanged and never calls the DAO, so nothing is stored through
        /// this path.
        /// </summary>
        public override Nivel Save(Nivel entity)
        {
            return entity;
        }

        public override Nivel FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public override IList<Nivel> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Returns false as soon as any stored code of level N is at least as long as the N-th
        /// space-separated segment of est. For example, with est "99 999", a level-1 code "10"
        /// (length 2 &gt;= 2) fails the check.
        /// </summary>
        public bool VerificaNivelesEstructura(int tipo, string est)
        {
            bool resultado = true;
            string tipoString = string.Empty;

            string[] niveles = est.Split(' ');
            int num = niveles.Length;
            // Types 6 and any other value leave tipoString empty, and it is still passed to the
            // DAO.
            switch (tipo)
            {
                case 1:
                    tipoString = "Linea";
                    break;
                case 2:
                    tipoString = "Puesto";
                    break;
                case 3:
                    tipoString = "CentroCosto";
                    break;
                case 4:
                    tipoString = "CuentaContable";
                    break;
                case 5:
                    tipoString = "ConceptoGasto";
                    break;
                case 7:
                    tipoString = "CuentaTesoreriaNivel";
                    break;
                case 8:
                    tipoString = "ActivoFijo";
                    break;
            }

            IList<object> lstResultado = new List<object>();

            IEnumerable<object> dtVariosNiveles = null;

            // Levels are numbered from 1, so segment x is compared against level x + 1.
            for (int x = 0; x < niveles.Length; x++)
            {
                lstResultado = _DAO.BuscarTodosNiveles(tipoString, x + 1);

                // Clave is read by reflection, so every returned object must have a non-null Clave
                // property or this throws.
                dtVariosNiveles = lstResultado.Where(cc => cc.GetType().GetProperty("Clave").GetValue(cc, null).ToString().Length >= niveles.GetValue(x).ToString().Length);

                if (dtVariosNiveles.ToList().Count > 0)
                {//VALIDA SI ENCONTRO UNA ESTRUCTURA CON MAYOR NIVEL YA EXISTENTE
                    resultado = false;
                    break;
                }//VALIDA SI ENCONTRO UNA ESTRUCTURA CON MAYOR NIVEL YA EXISTENTE
            }
            return resultado;
        }

        /// <summary>
        /// Same rule as VerificaNivelesEstructura, but the codes are limited to one catalog number.
        /// </summary>
        public bool VerificaNivelesEstructuraConceptoGasto(string est, int idNumeroCatalogo)
        {//METODO ESPECIAL PARA EGRESOS
            bool resultado = true; 

            string[] niveles = est.Split(' ');
            int num = niveles.Length;
            IList<object> lstResultado = new List<object>();

            IEnumerable<object> dtVariosNiveles = null;

            for (int x = 0; x < niveles.Length; x++)
            {
                lstResultado = _DAO.BuscarTodosNivelesConceptoGasto(x + 1,  idNumeroCatalogo);

                dtVariosNiveles = lstResultado.Where(cc => cc.GetType().GetProperty("Clave").GetValue(cc, null).ToString().Length >= niveles.GetValue(x).ToString().Length);

                if (dtVariosNiveles.ToList().Count > 0)
                {//VALIDA SI ENCONTRO UNA ESTRUCTURA CON MAYOR NIVEL YA EXISTENTE
                    resultado = false;
                    break;
                }//VALIDA SI ENCONTRO UNA ESTRUCTURA CON MAYOR NIVEL YA EXISTENTE
            }
            return resultado;
        }

        /// <summary>
        /// Unlike the reflection-based checks, this one fails only when a code is strictly longer
        /// than the segment. For example, with segment "999", code 1234 fails and 123 passes.
        /// </summary>
        public bool VerificaNivelesEstructuraCuentaContable(string est, int idEmpresa)
        {
            bool resultado = true;
            string tipoString = string.Empty;

            string[] niveles = est.Split(' ');
            int num = niveles.Length;
            
            // The account service is taken from the Spring context on each call, not injected, so
            // the "ServiciosCuentaContable" object must be registered there.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCuentaContable _SERVICIOSCUENTASCONTABLES = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            // All combo accounts of the company are loaded once, then filtered by NumeroNivel on
            // each pass.
            List<CuentaContableCombo> lstResultado = _SERVICIOSCUENTASCONTABLES.ObtenerCuentasContablesCombo(idEmpresa, "");

            List<int> lstCuentasAfectables = new List<int>();
            List<int> dtVariosNiveles = null;

            for (int x = 0; x < niveles.Length; x++)
            {
                lstCuentasAfectables = lstResultado.Where(f => f.NumeroNivel == x + 1).Select(f => f.Clave).ToList();

                // Length is that of the integer as text, so leading zeros in a stored code are not
                // counted.
                dtVariosNiveles = lstCuentasAfectables.Where(f => f.ToString().Length > niveles.GetValue(x).ToString().Length).ToList();

                if (dtVariosNiveles.Count() > 0)
                {//VALIDA SI ENCONTRO UNA ESTRUCTURA CON MAYOR NIVEL YA EXISTENTE
                    resultado = false;
                    break;
                }//VALIDA SI ENCONTRO UNA ESTRUCTURA CON MAYOR NIVEL YA EXISTENTE
            }
            return resultado;
        }

        /// <summary>
        /// Cost-center check: a strictly-longer integer code on a level makes it fail.
        /// </summary>
        public bool VerificaNivelesEstructuraCentroCosto(string est, int idEmpresa)
        {//METODO ESPECIAL PARA CENTROS DE COSTO
            bool resultado = true;
            string tipoString = string.Empty;

            string[] niveles = est.Split(' ');
            int num = niveles.Length;

            List<int> dtVariosNiveles = null;

            for (int x = 0; x < niveles.Length; x++)
            {
                List<int> lstResultado = _DAO.BuscarTodosNivelesCentroCostoCombo(x + 1, idEmpresa);

                dtVariosNiveles = lstResultado.Where(f => f.ToString().Length > niveles.GetValue(x).ToString().Length).ToList();

                if (dtVariosNiveles.Count() > 0)
                {//VALIDA SI ENCONTRO UNA ESTRUCTURA CON MAYOR NIVEL YA EXISTENTE
                    resultado = false;
                    break;
                }//VALIDA SI ENCONTRO UNA ESTRUCTURA CON MAYOR NIVEL YA EXISTENTE
            }
            return resultado;
        }

        /// <summary>
        /// Treasury account check, with the same strictly-longer rule on integer codes.
        /// </summary>
        public bool VerificaNivelesEstructuraCuentaTesoreriaNivel(string est, int idEmpresa)
        {//METODO ESPECIAL PARA CUENTAS DE TESORERIA
            bool resultado = true;
            string tipoString = string.Empty;

            string[] niveles = est.Split(' ');
            int num = niveles.Length;

            List<int> dtVariosNiveles = null;

            for (int x = 0; x < niveles.Length; x++)
            {
                List<int> lstResultado = _DAO.BuscarTodosNivelesCuentaTesoreriaCombo(x + 1, idEmpresa);

                dtVariosNiveles = lstResultado.Where(f => f.ToString().Length > niveles.GetValue(x).ToString().Length).ToList();

                if (dtVariosNiveles.Count() > 0)
                {//VALIDA SI ENCONTRO UNA ESTRUCTURA CON MAYOR NIVEL YA EXISTENTE
                    resultado = false;
                    break;
                }//VALIDA SI ENCONTRO UNA ESTRUCTURA CON MAYOR NIVEL YA EXISTENTE
            }
            return resultado;
        }
        
        /// <summary>
        /// Fixed-asset check, limited by company and branch; it uses the &gt;= reflection rule like
        /// the generic check.
        /// </summary>
        public bool VerificaNivelesEstructuraActivoFijo(string est, int idEmpresa, int idSucursal)
        {//METODO ESPECIAL PARA ACTIVOS FIJOS
            bool resultado = true;
            string tipoString = string.Empty;

            string[] niveles = est.Split(' ');
            int num = niveles.Length;
            IList<object> lstResultado = new List<object>();

            IEnumerable<object> dtVariosNiveles = null;

            for (int x = 0; x < niveles.Length; x++)
            {
                lstResultado = _DAO.BuscarTodosNivelesActivosFijo(x + 1, idEmpresa, idSucursal);

                dtVariosNiveles = lstResultado.Where(cc => cc.GetType().GetProperty("Clave").GetValue(cc, null).ToString().Length >= niveles.GetValue(x).ToString().Length);

                if (dtVariosNiveles.ToList().Count > 0)
                {//VALIDA SI ENCONTRO UNA ESTRUCTURA CON MAYOR NIVEL YA EXISTENTE
                    resultado = false;
                    break;
                }//VALIDA SI ENCONTRO UNA ESTRUCTURA CON MAYOR NIVEL YA EXISTENTE
            }
            return resultado;
        }

        /// <summary>
        /// valor holds one '|'-separated group per level, each a comma list of codes. For example,
        /// with digits 2,3 and valor "1|5,7" the result is "( substring(entidad.LineaImpresion,1,
        /// 2) = '' or ... = '01' ) and ( substring(...,4, 3) = '' or ... = '005' or ... = '007' )".
        /// </summary>
        public string GeneraFiltrosNiveles(int tipo, string valor)
        {
            int numCaracteres = 0;
            string cadenaNivel = string.Empty;
            string nivelPadded = string.Empty;

            string[] cadenas = valor.Split('|');
            int cadenaPosicion = 1;//POSICION EN DONDE SE SUELTA EL HQL
            string hql = string.Empty;
            EstructuraNivel estructura = _ESTDAO.BuscarEstructuraPorTipo(tipo);
            // With no structure for the type the result is an empty string, so callers must handle
            // an empty filter.
            if (estructura != null)
            {
                for (int y = 0; y <= estructura.NombresNiveles.Count - 1; y++)
                {//RECORRE LOS NIVELES PARA ARMAR EL HQL
                    // valor must have at least as many '|' groups as the structure has levels, or
                    // indexing throws.
                    cadenaNivel = cadenas[y].ToString();
                    numCaracteres = estructura.NombresNiveles[y].NumeroDigitos;
                    if (cadenaNivel.Length > 0)
                    {
                        string[] niveles = cadenaNivel.Split(',');
                        // Every group also matches a blank segment, so rows with no code at this
                        // level are still kept.
                        hql += string.Format("( substring(entidad.LineaImpresion,{0}, {1}) = '' ", cadenaPosicion, numCaracteres);
                        foreach (string nivel in niveles)
                        {
                            if (nivel.Length > 0)
                            {
                                string[] cadenaNiveles = cadenaNivel.Split(',');
                                // Codes longer than the digit count are not cut, so they can never
                                // equal the substring.
                                nivelPadded = nivel.PadLeft(numCaracteres, '0');//PARA LLENAR CON CEROS A LA IZQUIERDA SI ES NECESARIO
                                // Doubling quotes keeps the value inside the HQL string literal.
                                hql += string.Format(" or  substring(entidad.LineaImpresion, {0}, {1}) = '{2}' ", cadenaPosicion, numCaracteres, nivelPadded.Replace("'", "''"));
                                //POR CADA ITERACCION SUBE UNA POSICION MAS EL NUMERO DE CARACTERES DEL NIVEL MAS 1 PARA EL PUNTO QUE NO SE CUENTA
                            }
                        }
                        hql += " ) and ";//CUANDO TERMINA DE RECORRER LOS NIVELES AÑADE UN ) Y AND PARA SEGUIR CON EL HQL
                    }
                    // Advances even when the group is empty, because each level holds a fixed
                    // width plus one separator in LineaImpresion.
                    cadenaPosicion += numCaracteres + 1;//SUMA LA POSICION PARA SEGUIR ITERACIONDO
                }
            }

            hql = hql.Trim();
            // Trim first so the trailing "and" is found; the caller can then add the filter
            // without a dangling operator.
            if (hql.EndsWith("and"))
            {//SI HQL TERMINA EN "AND" SE QUITA POR QUE EL ULTIMO HQL NO DEBE DE TERMINAR CON "AND" SINO MARTRA ERROR
                hql = hql.Substring(0, hql.Length - 3);
            }
           

            return hql;
        }

        public override Nivel Update(Nivel entity)
        {
            return _DAO.Update(entity);
        }

        public override void Delete(Nivel entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

        public ItemNivel AltaCambioItemNivel(ItemNivel entity, string extra="")
        {
            return _DAO_SQL.AltaCambioItemNivel(entity,extra);
        }
    }
}
