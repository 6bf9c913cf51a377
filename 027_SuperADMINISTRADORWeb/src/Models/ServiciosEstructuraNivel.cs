/*
 * Manages level structures (EstructuraNivel): a space-separated mask such as "9999 99 99" plus
 * labelled levels that say how hierarchical codes split into parts. ObtenerEstructuraNivel builds
 * one from form input. The Buscar methods look one up by kind and, if the DAO returns an entity
 * with Id 0, seed and save fixed defaults for that kind. Save and Update hand off to
 * ServiciosCuentaContable, resolved from the Spring context, to repair accounting accounts
 * whenever the structure has Tipo 4, the kind used for the accounting-account default. So seeding
 * that default also triggers the repair.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models {
    public class ServiciosEstructuraNivel :ServiciosBarraBotones<EstructuraNivel,Int32>, IServiciosEstructuraNivel{
        #region Variables

        private IEstructuraNivelDAO _DAO;
        private SessionManager sm = new SessionManager();
        #endregion

        public ServiciosEstructuraNivel(IEstructuraNivelDAO dao)
            : base(dao) {
            _DAO = dao;
        }

        /// <summary>
        /// Each element of niveles is a "level,label,digits" string, and the built list replaces
        /// NombresNiveles outright; an empty array leaves an empty list. NumeroDigitos is the
        /// character count of the third field read as an integer, not its value. For example
        /// "2,Subcuenta,99" gives Nivel 2 with 2 digits, and "1,Mayor,0999" gives 3, because the
        /// leading zero is lost.
        /// </summary>
        public EstructuraNivel ObtenerEstructuraNivel(int id, int tipo, string estructura, Array niveles) {
            EstructuraNivel nuevaEstructura = new EstructuraNivel();

            if (id != 0) {
                nuevaEstructura = FindById(id);
            }

            IList<EtiquetaNivel> etiquetasNivel = new List<EtiquetaNivel>();

            nuevaEstructura.Estructura = estructura;
            nuevaEstructura.Tipo = tipo;

            if (niveles.Length > 0) {
                Array niv;
                for (int i = 0; i < niveles.Length; i++) {
                    // An element with fewer than three comma-separated parts makes GetValue throw
                    // IndexOutOfRangeException.
                    niv = ((string)niveles.GetValue(i)).Split(',');
                    var nivel = new EtiquetaNivel();
                    nivel.Nivel = Convert.ToInt32(niv.GetValue(0));
                    nivel.NombreEtiqueta = niv.GetValue(1).ToString();
                    nivel.NumeroDigitos = Convert.ToInt32(niv.GetValue(2)).ToString().Length;
                    etiquetasNivel.Add(nivel);
                }
            }

            nuevaEstructura.NombresNiveles = etiquetasNivel;

            return nuevaEstructura;
        }

        /// <summary>
        /// Método para Obtener el maximo numero de niveles de una estructura de cuentas contables para una empresa
        /// </summary>
        /// <returns>No. Maximo de niveles de una estructura de cuentas contables de una empresa</returns>
        public int ObtenerMaximoNivelesCuentasContables() {
            return _DAO.ObtenerMaximoNivelesCuentasContables();
        }

        public EstructuraNivel BuscarEstructuraPorTipo(int tipo) {
            return _DAO.BuscarEstructuraPorTipo(tipo);
        }

        public EstructuraNivel BuscarEstructuraPorTipo(int tipo, int idNumeroCatalogo) {
            return _DAO.BuscarEstructuraPorTipo(tipo, idNumeroCatalogo);
        }

        /// <summary>
        /// Relies on the DAO returning an entity with Id 0 rather than null when the company has
        /// none. The seeded Tipo 4 structure has four 4-digit levels matching the mask, and its
        /// Save call also runs RepararCuentasContables.
        /// </summary>
        public EstructuraNivel BuscarEstructuraCuentaContable(int idEmpresa) {
            EstructuraNivel estructura = new EstructuraNivel();
            estructura = _DAO.BuscarEstructuraCuentaContable(idEmpresa);

            if (estructura.Id == 0) {
                estructura.Empresa = new EmpresaSesion() { Id = idEmpresa };
                estructura.Tipo = 4;
                estructura.Estructura = "9999 9999 9999 9999";
                estructura.NombresNiveles = new List<EtiquetaNivel>() {
                    new EtiquetaNivel() { Nivel = 1, NombreEtiqueta = "Cuenta de Mayor", NumeroDigitos = 4 },
                    new EtiquetaNivel() { Nivel = 2, NombreEtiqueta = "Subcuenta", NumeroDigitos = 4 },
                    new EtiquetaNivel() { Nivel = 3, NombreEtiqueta = "Subsubcuenta", NumeroDigitos = 4 },
                    new EtiquetaNivel() { Nivel = 4, NombreEtiqueta = "Subsubsubcuenta", NumeroDigitos = 4 }
                };
                estructura = Save(estructura);
            }

            return estructura;
        }

        /// <summary>
        /// Seeds three 3-digit cost-centre levels (Tipo 3) when the company has no structure.
        /// </summary>
        public EstructuraNivel BuscarEstructuraCentroCosto(int idEmpresa) {
            EstructuraNivel estructura = new EstructuraNivel();
            estructura = _DAO.BuscarEstructuraCentroCosto(idEmpresa);

            if (estructura.Id == 0) {
                estructura.Empresa = new EmpresaSesion() { Id = idEmpresa };
                estructura.Tipo = 3;
                estructura.Estructura = "999 999 999";
                estructura.NombresNiveles = new List<EtiquetaNivel>() {
                    new EtiquetaNivel() { Nivel = 1, NombreEtiqueta = "Centro", NumeroDigitos = 3 },
                    new EtiquetaNivel() { Nivel = 2, NombreEtiqueta = "SubCentro", NumeroDigitos = 3 },
                    new EtiquetaNivel() { Nivel = 3, NombreEtiqueta = "SubSubCentro", NumeroDigitos = 3 }
                };
                estructura = Save(estructura);
            }

            return estructura;
        }

        /// <summary>
        /// idSucursal only narrows the DAO lookup; a seeded Tipo 8 structure records the company
        /// but not the branch.
        /// </summary>
        public EstructuraNivel BuscarEstructuraActivoFijo(int idEmpresa, int idSucursal) {
            EstructuraNivel estructura = _DAO.BuscarEstructuraActivoFijo(idEmpresa, idSucursal);

            if(estructura.Id == 0) {
                estructura.Empresa = new EmpresaSesion() { Id = idEmpresa};
                estructura.Tipo = 8;
                estructura.Estructura = "9999 9999 9999 9999";
                estructura.NombresNiveles = new List<EtiquetaNivel>() {
                    new EtiquetaNivel(){Nivel =1, NombreEtiqueta = "Cuenta de Mayor", NumeroDigitos=4},
                    new EtiquetaNivel(){Nivel =2, NombreEtiqueta = "Subcuenta", NumeroDigitos=4},
                    new EtiquetaNivel(){Nivel =3, NombreEtiqueta = "Subsubcuenta", NumeroDigitos=4},
                    new EtiquetaNivel(){Nivel =4, NombreEtiqueta = "Subsubsubcuenta", NumeroDigitos=4}
                };
                estructura = Save(estructura);
            }

            return estructura;
        }

        /// <summary>
        /// The seeded treasury mask has one 4-digit group followed by three 2-digit groups, and the
        /// level digit counts match it.
        /// </summary>
        public EstructuraNivel BuscarEstructuraCuentaTesoreria(int idEmpresa) {
            EstructuraNivel estructura = new EstructuraNivel();

            estructura = _DAO.BuscarEstructuraCuentaTesoreria(idEmpresa);

            if(estructura.Id == 0) {
                estructura.Empresa = new EmpresaSesion() { Id = idEmpresa };
                estructura.Tipo = 7;
                estructura.Estructura = "9999 99 99 99";
                estructura.NombresNiveles = new List<EtiquetaNivel>() { 
                    new EtiquetaNivel() { Nivel = 1, NombreEtiqueta = "Cuenta Mayor", NumeroDigitos = 4 },
                    new EtiquetaNivel() { Nivel = 2, NombreEtiqueta = "SubCuenta", NumeroDigitos = 2},
                    new EtiquetaNivel() { Nivel = 3, NombreEtiqueta = "SubSubCuenta", NumeroDigitos = 2 },
                    new EtiquetaNivel() { Nivel = 4, NombreEtiqueta = "SubSubSubCuenta", NumeroDigitos = 2 }
                };
                estructura = Save(estructura);
            }
            return estructura;
        }

        /// <summary>
        /// The Tipo 9 default is not tied to a company, since Empresa is not set before saving.
        /// </summary>
        public EstructuraNivel BuscarEstructuraLineaComision() {
            EstructuraNivel estructura = _DAO.BuscarEstructuraLineaComision();

            if(estructura.Id == 0) {
                estructura.Tipo = 9;
                estructura.Estructura = "99 99";
                estructura.NombresNiveles = new List<EtiquetaNivel>() { 
                    new EtiquetaNivel() { Nivel = 1, NombreEtiqueta = "Linea", NumeroDigitos = 2},
                    new EtiquetaNivel() { Nivel = 2, NombreEtiqueta = "Sublinea", NumeroDigitos = 2 }
                };
                estructura = Save(estructura);
            }
            return estructura;
        }

        /// <summary>
        /// Seeds the same Tipo 9 two-level default as BuscarEstructuraLineaComision.
        /// </summary>
        public EstructuraNivel BuscarEstructuraLinea() {
            EstructuraNivel estructura = _DAO.BuscarEstructuraLinea();
            if (estructura.Id == 0) {
                estructura.Tipo = 9;
                estructura.Estructura = "99 99";
                estructura.NombresNiveles = new List<EtiquetaNivel>() {
                    new EtiquetaNivel() { Nivel = 1, NombreEtiqueta = "Linea", NumeroDigitos = 2 },
                    new EtiquetaNivel() { Nivel = 2, NombreEtiqueta = "Sublinea", NumeroDigitos = 2 }
                };
                estructura = Save(estructura);
            }
            return estructura;
        }

        /// <summary>
        /// Chooses DAO Update or Save by whether Id is non-zero, and returns the entity it was
        /// given rather than the DAO result. Tipo 4 triggers the account repair after persisting.
        /// </summary>
        public EstructuraNivel Save(EstructuraNivel entity) {
            if (entity.Id != 0) {
                _DAO.Update(entity);
            }
            else {
                _DAO.Save(entity);
            }
            if (entity.Tipo == 4) {
                RepararCuentasContables();
            }
            return entity;
        }

        public EstructuraNivel FindById(int id) {
            return _DAO.FindById(id);
        }

        public IList<EstructuraNivel> FindAll() {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Unlike Save, it returns the DAO's updated instance.
        /// </summary>
        public EstructuraNivel Update(EstructuraNivel entity) {
            EstructuraNivel estructura = _DAO.Update(entity);
            if (entity.Tipo == 4) {
                RepararCuentasContables();
            }
            return estructura;
        }

        /// <summary>
        /// Método para reparar las cuentas contables en cuanto a su numero de nivel y a su linea de impresión
        /// </summary>
        private void RepararCuentasContables() {
            // The account service is looked up from Spring on each call, and both arguments passed
            // to the repair are 0.
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCuentaContable servicioCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");
            servicioCuentaContable.RepararCuentasContables(0, 0);
        }

        //método creado para reprocesar la linea de impression de las cuentas contables si es que se modifica la estructura
        private void ReprocesarCuentasContables(EstructuraNivel estructura) {
            // Builds each account's LineaImpresion by walking up the Padre chain and prefixing
            // every ancestor's Clave, zero-padded to the width of its level's mask group. With
            // mask "9999 99 99" and an account at level 3 with key 5, whose parent (level 2) has
            // key 12 and root (level 1) has key 101, it yields "0101 12 05".
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCuentaContable servicioCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");

            var cuentasContables = servicioCuentaContable.ObtenerCuentasContables(estructura.Empresa.Id, "");
            // The mask groups are split on single spaces, so a NumeroNivel above the group count
            // throws on the index.
            var niveles = estructura.Estructura.Split(' ');
            string linea;
            foreach (CuentaContable cuenta in cuentasContables) {
                linea = "";
                var padre = cuenta;

                while (padre != null) {
                    linea = RellenaCeros(niveles[padre.NumeroNivel - 1].Length, padre.Clave) + " " + linea;
                    padre = padre.Padre;
                }
                // Removes the trailing space left by the first iteration, which appended an empty
                // line after the account's own key.
                cuenta.LineaImpresion = linea.Substring(0, linea.Length - 1);
            }
        }


        /// <summary>
        /// Metodo que recibe los parametros necesarios para obtener la cadena de ceros a agregar para una cuenta contable
        /// </summary>
        /// <param name="num">Numero de ceros a agregar</param>
        /// <param name="clave">Clave de la cuenta contable a procesar</param>
        /// <returns>Cadena de ceros a agregar a la clave de la cuenta contable</returns>
        private string RellenaCeros(int num, int clave) {
            // Returns the key with zeros in front: width 4 and key 7 give "0007". A key already as
            // wide as or wider than num is returned unchanged, e.g. width 2 and key 123 give
            // "123".
            string ceros = "";
            for (int i = 0; i < num - clave.ToString().Length; i++) {
                ceros += "0";
            }
            return ceros + clave.ToString();
        }

        /// <summary>
        /// Removal goes through the DAO's MakeTransient; no account repair runs here, even for Tipo
        /// 4.
        /// </summary>
        public void Delete(EstructuraNivel entity) {
            _DAO.MakeTransient(entity);
        }
    }
}
