using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Validation;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core.Enumeraciones;
using VelleLio.Base.Security;
using System.IO;
using System.Collections;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEmpresa :  ServiciosBarraBotones<Empresa,int>, IServiciosEmpresa,IGenericServices<Empresa, int> 
    {
        //Propósito: Declaración de variables a utilizar. Se declara la variable sm para poder obtener la sesión
        //en cualquier parte de los servicios.
        private IEmpresaDAO _DAO;
        private IModuloEmpresaDAO _DAOModuloEmpresa;
        private IDireccionDAO _DAODIRECCION;
        private DateTime? fechaBajaAnterior;
        private SessionManager sm = new SessionManager();

        public ServiciosEmpresa(IEmpresaDAO dao, IDireccionDAO daoDireccion)
            : base(dao)
        {
            this._DAO = dao;
            this._DAODIRECCION = daoDireccion;
            fechaBajaAnterior = null;
        }

        /// <summary>
        /// Función para verificar si la empresa contabilidad tiene el activo la regla 30 - 165 
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <returns></returns>
        public bool UsaCP30(int idEmpresa)
        {
            // After a fixed cutoff date this always returns true and the database flag is no
            // longer read.
            if (DateTime.Now > new DateTime(2024, 01, 01))
                return true;

            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // isnull(...,0) makes a missing company read as false rather than null.
            string query = "select isnull((select usaCP30 from tblEmpresas where id = " + idEmpresa + "),0);";

            bool usaCP30 = Convert.ToBoolean(serviciosBaseDatos.ExecuteScalar(t,query));

            return usaCP30;
        }

        public bool EsCYVANO()
        {
            bool flag = false;
            if (sm.nombreEmpresa == "COMERCIAL EJEMPLO NORTE, S.A. DE C.V." || sm.nombreEmpresa == "COMERCIAL EJEMPLO OBRAS SAPI DE CV" || sm.nombreEmpresa == "COMERCIAL EJEMPLO PONIENTE SAPI DE CV")
            {
                flag = true;
            }
            return flag;
        }

        //Propósito: Verifica si el módulo esta activo en una empresa.
        public bool VerificarModuloEmpresa(int idEmpresa, enumModulosEmpresa modulo)
        {
            int? id = null;
            //Tanto la empresa como el módulo debe de estar activos.

            id =  (int?)_DAO.FindObjectByQuery("select m.Id from Empresa e inner join e.Modulos m where e.Id = " + idEmpresa + " and e.Id <> 9999 and m.Id = " + ((int)modulo).ToString());

            return id == null ? false : true;
        }

        //Propósito: A partir del idEmpresa, se obtiene el rfc de su registro.
        public string BuscarRfcEmpresa(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // A missing company gives an empty string instead of null. The nolock hint reads
            // without waiting for locks, so uncommitted data may be seen.
            string result = serviciosBaseDatos.ExecuteScalar(t, @"select isnull((select top 1 emp.rfc from tblEmpresas emp with(nolock) where emp.id = " + idEmpresa.ToString() + "),'');").ToString();            
            return result;
        }

        //Propósito: Verifica si una empresa usa la versión del CFDI 3.3
        public bool EmpresaUsaCfdiVersion33(int idEmpresa)
        {
            // The cast to bool assumes that a row exists. If the company is missing, the query
            // gives null and the unboxing throws.
            return (bool)_DAO.FindObjectByQuery("select coalesce(UsarCfdi33,0) from Empresa where Id = " + idEmpresa);
        }

        public string BuscarCiecEmpresa(int idEmpresa)
        {
            object ciec = _DAO.FindObjectByQuery("select ClaveCIEC from Empresa where Id = " + idEmpresa);
            // A missing company or a null CIEC both come back as an empty string.
            return ciec == null ? "" : ciec.ToString();
        }

        /// <summary>
        /// Función para actualizar la fecha mínima de proceso 
        /// </summary>
        public void ActualizarFechaMinimaProceso()
        {
            // Any failure in either update is swallowed, so the caller never learns that the dates
            // were not moved.
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();

                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                //fechaMinimaProceso
                serviciosBaseDatos.ExecuteNonQuery(@"update tblEmpresas set fechaMinimaProceso = DATEADD(DAY, isnull(diasrestarFechaminima,0) * -1, getdate()) where isnull(actualizafechaminimaproceso,0) = 1", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

                //fechaMinimaProcesoContabilidad
                serviciosBaseDatos.ExecuteNonQuery(@"update tblEmpresas set fechaMinimaProcesoContabilidad = DATEADD(DAY, isnull(diasRestarFechaMinimaContabilidad,0) * -1, getdate()) where isnull(actualizaFechaMinimaProcesoContabilidad,0) = 1", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }
            catch { }
        }

        public DateTime ObtenerFechaDeZonaHorariaEmpresa(int idEmpresa, DateTime fechaConvertir)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // This uses the plain connection string, not the current transaction, so the read runs
            // outside any open transaction.
            string zonaHoraria = serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion,@"select isnull(zonahoraria,'') from tblEmpresas where id = " + idEmpresa).ToString();

            if (!string.IsNullOrEmpty(zonaHoraria))
            {
                // The stored value has to be a Windows time-zone id. An unknown id throws
                // TimeZoneNotFoundException. An empty value returns the input date unchanged.
                TimeZoneInfo infoVar = TimeZoneInfo.FindSystemTimeZoneById(zonaHoraria);
                // ConvertTime treats the input according to its DateTimeKind: a Local or
                // Unspecified date is read as local time before it is converted.
                return TimeZoneInfo.ConvertTime(fechaConvertir, infoVar);
            }
            else
                return fechaConvertir;
        }

        public DireccionSAT ObtenerDireccionComplementoComercioExterior(int idEmpresa)
        { 
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            string query = @"select                         
                        isnull(dir.clavePais,''),
                        isnull(dir.codigoPostal,''),
                        isnull(dir.claveEstado,''),
                        isnull(dir.claveCiudad,''),
                        isnull(dir.claveMunicipio,''),
                        isnull(dir.claveColonia,''),
                        isnull(dir.calle,''),
                        isnull(dir.numeroExterior,''),
                        isnull(dir.numeroInterior,'')
                        from tblEmpresas cli with(nolock) 
                        left join tblDireccionesSAT dir on dir.id = cli.idDireccionSAT
                        where cli.id = " + idEmpresa;

            // The left join keeps the company row even with no SAT address, and every column then
            // comes back as ''. No row exists only when the company id is unknown, and then
            // Rows[0] throws.
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, query);

          
            DataRow dr = dt.Rows[0];
            DireccionSAT domicilio = new DireccionSAT()
            {
                ClavePais = dr[0].ToString(),
                CodigoPostal = dr[1].ToString(),
                ClaveEstado = dr[2].ToString(),
                ClaveCiudad = dr[3].ToString(),
                ClaveMunicipio = dr[4].ToString(),
                ClaveColonia = dr[5].ToString(),
                Calle = dr[6].ToString(),
                NumeroExterior = dr[7].ToString(),
                NumeroInterior = dr[8].ToString()
            };
            return domicilio;
        }

        public bool EmpresaUsaCfdiVersion40(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The cast expects a bit column. A missing company returns null and the cast throws.
            bool usaCFDI40 = (bool)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(usaCFDI40,0) from tblEmpresas where id = " + idEmpresa);

            if (!usaCFDI40) {
                // After a fixed cutoff date, CFDI 4.0 is reported as in use for every company,
                // whatever the flag says.
                if (DateTime.Now >= new DateTime(2023, 04, 01)) {
                    usaCFDI40 = true;
                }
            }
            return usaCFDI40;
        }

        public IList<Empresa> ObtenerEmpresasDescargaSAT()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            System.Data.DataTable tablaEmpresas = serviciosBaseDatos.ObtenerEmpresasDescargaSAT(sm.cadenaConexion);

            IList<Empresa> empresasSAT = new List<Empresa>();

            if (tablaEmpresas != null)
            {
                foreach (DataRow row in tablaEmpresas.Rows)
                {
                    // Company 9999 is skipped here, as it is in the other company queries.
                    if (Convert.ToInt32(row[0]) != 9999)
                    {
                        empresasSAT.Add(new Empresa()
                        {
                            Id = (int)row[0],
                            Rfc = row[1].ToString(),
                            ClaveCIEC = row[1].ToString()
                        });
                    }
                }
            }
            return empresasSAT;
        }

        public void ActualizarCiecEmpresa(int idEmpresa, string ciec)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Single quotes are doubled so that the value stays inside the SQL literal. A null
            // CIEC is stored as an empty string.
            serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, @"update tblEmpresas set claveciec = '" + (ciec ?? "").Replace("'", "''") + @"' where id = " + idEmpresa);
        }
        /// <summary>
        /// Modulo que se ejecuta cada vez que ingresa una nueva empresa
        /// Cambia el estado de @MostrarAsstente del Administrador de Empresas 
        /// como si ya lo hubiese visto para asi mostrar que ya entro por lo 
        /// menos a un asistente guiado
        /// </summary>
        /// 
        public void CambiarEstadoAsistente(int idEmpresa)
        {
            _DAO.CambiarEstadoAsistente(idEmpresa);
        }

        //Propósito: Función que devuelve si existe empresa en el sistema de demostración.
        public bool ExisteEmpresaDemo()
        {
            // Only a demo company that still has its assistant pending counts. After
            // CambiarEstadoAsistente this may return false.
            Object emp =  _DAO.FindObjectByQuery("select emp.Id from Empresa emp where emp.EsDemo = 1 and emp.MostrarAsistente = 1 and emp.Id <> 9999 ");

            return ((emp == null) ? false : true);
        }

        //Propósito: Función que devuelve la empresa en el sistema de demostracion.
        public Empresa ObtenerEmpresaDemo()
        {
            return (Empresa)_DAO.FindObjectByQuery("from Empresa emp where emp.EsDemo = 1 and emp.MostrarAsistente = 1 and emp.Id <> 9999 ");
        }

        //Propósito: Obtener el número de estaciones existentes por empresa
        public int ObtenerNumeroUsuariosEmpresa(int idEmpresa)
        {
            // The unboxing cast throws if the company does not exist or the station count is null.
            int idEmpresaUsuarios =  (int)_DAO.FindObjectByQuery(@"select NumeroEstaciones from Empresa where Id = " + idEmpresa);

           return idEmpresaUsuarios;
        }

        //Propósito: Obtener el número de usuarios corporativos existentes
        public int ObtenerNumeroUsuariosCorporativos()
        {
            // sum() over no rows, or over only nulls, gives null, which turns into an empty string
            // and then returns 0.
            string idEmpresaUsuariosCorporativos = Convert.ToString(_DAO.FindObjectByQuery(@"select sum(NumeroUsuariosCorporativos) from Empresa"));
            if (string.IsNullOrEmpty(idEmpresaUsuariosCorporativos))
                return 0;
            else
                return int.Parse(idEmpresaUsuariosCorporativos);
          
        }
        
        //Propósito: Se obtiene el nombre de la ClaseEmpresa a partir del id proporcionado.
        //a partir de la empresa indicada.
        public string ObtenerNombreClaseEmpresa(int idEmpresa)
        {
            object nombreclase = _DAO.FindObjectByQuery(@"select Clase.Nombre from Empresa where Id = " + idEmpresa);
            return nombreclase == null?"": nombreclase.ToString();
        }

        //Propósito: Se obtiene el nombre de la empresa
        public string ObtenerNombreEmpresa(int idEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = "select isnull(nombre,'') from tblEmpresas with(NOLOCK) where id = " + idEmpresa.ToString();

            string empresa = serviciosBaseDatos.ExecuteScalar(t, query).ToString();
            return empresa;
        }

        //Propósito: Se obtiene la clave de acceso de la empresa a partir de su id.
        public string ObtenerClaveAccesoEmpresa(int idEmpresa)
        {
            return _DAO.ObtenerClaveAccesoEmpresa(idEmpresa);
        }

        public bool ObtenerFechaBajaEmpresa(int idEmpresa)
        {
                return _DAO.ObtenerFechaBajaEmpresa(idEmpresa);
        }

        public bool ObtenerEsDemoEmpresa(int idEmpresa)
        {
            return _DAO.ObtenerEsDemoEmpresa(idEmpresa);
        }

        //Propósito: Devuelve las empresas que tienen una o más sucursales.
        public IList ObtenerEmpresasConSucursales()
        {
            return _DAO.ObtenerEmpresasConSucursales();
        }

        public IList<EmpresaDTO> ObtenerEmpresasConSucursalesSL()
        {
            return _DAO.ObtenerEmpresasConSucursalesSL(); ;
        }

        public Empresa ObtenerEmpresaPorRFC(string rfc)
        {
            // The RFC is sent as a named parameter. The query expects at most one match.
            return (Empresa)_DAO.FindObjectByQuery("select emp from Empresa emp where emp.Rfc = :rfcEmpresa", new string[] { "rfcEmpresa" }, new object[] { rfc });
        }

        public IList<string> ObtenerRegimenes(int idEmpresa)
        {
            IList<string> regimes = new List<string>();

            return regimes;
        }

        public int ObtenerIdEmpresaPorClave(int clave)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos srBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            System.Data.DataTable dt;
            int id = 0;
            string query = string.Empty;

            query = string.Format("select id from tblEmpresas where clave = {0} ", clave);

            // If several companies share the key, the id of the last row wins. With no match the
            // result is 0.
            dt = (System.Data.DataTable)srBD.ObtenerDataTable(t, query);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                id = int.Parse(dt.Rows[i][0].ToString());
            }
            return id;
        }

        public bool ExisteEmpresaNombre(string nombreEmpresa)
        {
            bool existe = false;
            Empresa em = _DAO.ObtenerEmpresaPorNombre(nombreEmpresa);
            if (em != null)
            {
                existe = true;
            }

            return existe;
        }

        //Propósito: Obtener la entidad de Empresa apartir de varios parametros
        public Empresa ObtenerEmpresa(bool edit, int idEmpresa, int claveEmpresa, bool demostracion, string nombreEmpresa, string[] modulosCkecked, int estacionesTrabajo, int tipoEmpresas,
                                        string claveAcceso, string RFC, string CURP, string apellidoPaterno, string apellidoMaterno, string nombreRepresentante, string RFCrepresentante, string CURPrepresentante,
                                        string cadenaContabilidad, string cadenaNomina, string nombreLogotipo, string nombreLogotipoTiquetera, string nombreCedula, string comentarios, string fechaBaja, string fechaAlta, string fechaCambio,
                                        int? idCodigoPersona, int idUsuario, bool rfcValidoEmpresa, bool rfcValidoRepresentanteLegal, int direccion_id, Nullable<int> pais_id, string pais_nombre, string codigo_postal, string calle,
                                        string colonia, string ciudad, string municipio, int? estado_id, string estado_nombre, string referencia, string telefonos, string internet, string numeroInterior, string numeroExterior,
                                        Array contactos, string lema)
        {
            //Variables a utilizar.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosContacto srContacto = (IServiciosContacto)ctx.GetObject("ServiciosContacto");
            IServiciosUsuario srUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            DateTime hoy = DateTime.Today;
            Empresa empresa = null;

            //Si el id es mayor a 0, es porque quiere editar una empresa existente. En caso contrario, en la variable empresa se tiene guardada la empresa que se quiere editar.
            if (idEmpresa > 0)
                empresa = _DAO.FindById(idEmpresa);

            //Si la variable empresa no se esta utilizando, la ponemos en uso.
            //En caso contrario, en la variable empresa se tiene guardada la empresa que se quiere editar.
            if (empresa == null)
            {
                empresa = new Empresa();

                empresa.InformacionGenerica = new InformacionGenerica();
                empresa.InformacionGenerica.Alta = DateTime.Parse(hoy.ToShortDateString());
            }
             // The previous baja date is kept in a field of this service instance.
             // ValidaBajaEmpresa later compares against it, so ObtenerEmpresa must run on the same
             // instance before Save.
             fechaBajaAnterior = empresa.InformacionGenerica.Baja;
            //La empresa puede regresar con un error por lo cual agregamos el siguiente código.
            // A Empresa le agrego una nueva entidad ClaseEmpresa la cual si regresa nula por herror produce que nos de un error en la ejecución.
            if (empresa.Clase == null || empresa.Clase.Id != tipoEmpresas)
                empresa.Clase = new ClaseEmpresa();

            if (tipoEmpresas != 0)
                empresa.Clase.Id = tipoEmpresas;

            //Ciclo para recorrer los módulos marcados
            #region Modulos
            if (modulosCkecked != null)
            {
                //Si la longitud del arreglo que contiene los módulos a guardar es mayor a 0
                //se ejecutará el cilco.
                if (modulosCkecked.Length > 0 && modulosCkecked[0] != "")
                {
                    //Si la lista de módulos esta vacía hacemos referecia.
                    if (empresa.Modulos == null)
                        empresa.Modulos = new List<SubModulo>();

                    //Variables a utilizar.
                    bool hallado = false;

                    //Se recorre cada elemento del parámetro que contiene los módulos -> arreglo.
                    for (int i = 0; i < modulosCkecked.Length; i++)
                    {
                        hallado = false;
                        //si dentro de la lista de módulos de la empresa ya existe un elemento, por default es false la variable "hallado".
                        //por lo cual la pones a true y no se agrega
                        if (empresa.Modulos.Count > 0)
                        {
                            foreach (SubModulo sc in empresa.Modulos)
                            {
                                SubModulo modulo = sc;

                                //si el id del módulo actual es igual al id del módulo que se esta recorriendo del parámetro, la variable "hallado" se pone en true.
                                if (modulo.Id == int.Parse(modulosCkecked[i]))
                                    hallado = true;
                            }
                        }

                        //Si la variable "hallado" se encuentra con el valor de false, quiere decir que el módulo debe de agregarse.
                        if (!hallado)
                        {
                            SubModulo sc = new SubModulo();
                            sc.Id = int.Parse(modulosCkecked[i]);

                            empresa.Modulos.Add(sc);
                        }
                    }


                    //Se pone en false la variable hallado
                    hallado = false;

                    //Esta lista define los módulos que se van a eliminar.
                    IList<SubModulo> m_respaldo = new List<SubModulo>();

                    //Se recorren los módulos existentes de la empresa.
                    foreach (SubModulo sc in empresa.Modulos)
                    {
                        SubModulo modulo = sc;
                        //Vuelve a poner en default falso la variable "hallado"
                        hallado = false;

                        //Recorremos el apartado de módulos que trae el ckeck (activado) desde la vista
                        for (int i = 0; i < modulosCkecked.Length; i++)
                        {
                            //si el modulo de la empresa (iterado en esta linea) es igual a alguno existente en el checkbox, la variable "hallado" se pone en true
                            if (modulo.Id == int.Parse(modulosCkecked[i]))
                                hallado = true;
                        }

                        //si la variable "hallado" es false, significa que anteriormente se guardó un módulo pero el usuario ahora lo deseleccionó, por lo cual se eliminará de la lista de módulos de la empresa.
                        if (!hallado)
                        {
                            m_respaldo.Add(modulo);
                        }
                    }

                    //ahora recorremos la lista respaldo, que contiene los módulos existentes que no estan activos.
                    foreach (SubModulo we in m_respaldo)
                    {
                        SubModulo modulo = we;
                        //eliminamos los módulos deseleccionados de la lista de módulos de la empresa.
                        empresa.Modulos.Remove(modulo);
                    }


                }
                else
                {
                    //Eliminamos el arreglo que contiene la informción de los módulos
                    empresa.Modulos = null;
                }
            }
            #endregion

            #region Ciclo No. 2
            //Encriptamos a través de la clase EncryptionHelper, cadenaContabilidad.
            cadenaContabilidad = EncryptionHelper.Encrypt(cadenaContabilidad);

            //Encriptamos a través de la clase EncryptionHelper, cadenaNomina.
            cadenaNomina = EncryptionHelper.Encrypt(cadenaNomina);

            //Encriptamos a través de la clase EncryptionHelper, claveAcceso.
            claveAcceso = EncryptionHelper.Encrypt(claveAcceso);

            empresa.Clave = claveEmpresa;
            empresa.Nombre = nombreEmpresa;
            empresa.EsDemo = demostracion;
            empresa.NumeroEstaciones = estacionesTrabajo;
            // The access key is stored encrypted. ValidarAcceso decrypts it again before checking.
            empresa.ClaveAcceso = claveAcceso;
            empresa.Rfc = RFC;
            empresa.ValidoRFCEmpresa = rfcValidoEmpresa;
            empresa.ValidoRFCRepresentanteLegal = rfcValidoRepresentanteLegal;
            empresa.Curp = CURP;
            empresa.RepApellidoPaterno = apellidoPaterno;
            empresa.RepApellidoMaterno = apellidoMaterno;
            empresa.RepNombre = nombreRepresentante;
            empresa.RepRfc = RFCrepresentante;
            empresa.RepCurp = CURPrepresentante;
            empresa.InformacionGenerica.Comentario = comentarios;

            //Si la empresa no contiene dirección entonces la Instancia.
            if (empresa.Direccion == null)
                empresa.Direccion = new Direccion();

            //Si uno de los campos de la tabla dirección tienen valor se crea la variable y se iguala a true.
            bool valor_campos_null_k;

            //Lo iniciamos en falso.
            valor_campos_null_k = false;

            //Se comienza a evaluar para saber si se llenaron los campos
            if (Convert.ToInt32(pais_id) != 0)
                valor_campos_null_k = true;

            if (!string.IsNullOrEmpty(pais_nombre))
                valor_campos_null_k = true;

            if (!string.IsNullOrEmpty(codigo_postal))
                valor_campos_null_k = true;

            if (!string.IsNullOrEmpty(calle))
                valor_campos_null_k = true;

            if (!string.IsNullOrEmpty(colonia))
                valor_campos_null_k = true;

            if (!string.IsNullOrEmpty(ciudad))
                valor_campos_null_k = true;

            if (!string.IsNullOrEmpty(municipio))
                valor_campos_null_k = true;

            if (Convert.ToInt32(estado_id) != 0)
                valor_campos_null_k = true;

            if (!string.IsNullOrEmpty(referencia))
                valor_campos_null_k = true;

            if (!string.IsNullOrEmpty(telefonos))
                valor_campos_null_k = true;

            if (!string.IsNullOrEmpty(internet))
                valor_campos_null_k = true;

            if (!string.IsNullOrEmpty(numeroInterior))
                valor_campos_null_k = true;

            if (!string.IsNullOrEmpty(numeroExterior))
                valor_campos_null_k = true;

            if (valor_campos_null_k)
            {
                // An id of 0 marks the address as new to the persistence layer.
                empresa.Direccion.Id = direccion_id == 0 ? 0 : direccion_id;

                // A country or state of 0 means "not chosen" and is stored as null together with
                // its name.
                if (Convert.ToInt32(pais_id) == 0)
                {
                    empresa.Direccion.Pais = null;
                    empresa.Direccion.PaisNombre = null;
                }
                else
                {
                    empresa.Direccion.Pais = Convert.ToInt32(pais_id);
                    empresa.Direccion.PaisNombre = pais_nombre;
                }
                empresa.Direccion.CodigoPostal = codigo_postal;
                empresa.Direccion.Calle = calle;
                empresa.Direccion.Colonia = colonia;
                empresa.Direccion.Ciudad = ciudad;
                empresa.Direccion.Municipio = municipio;
                if (Convert.ToInt32(estado_id) == 0)
                {
                    empresa.Direccion.Estado = null;
                    empresa.Direccion.EstadoNombre = null;
                }
                else
                {
                    empresa.Direccion.Estado = Convert.ToInt32(estado_id);
                    empresa.Direccion.EstadoNombre = estado_nombre;
                }
                empresa.Direccion.EntreCalle = referencia;
                empresa.Direccion.Telefono = telefonos;
                empresa.Direccion.Internet = internet;
                empresa.Direccion.NumeroInterior = numeroInterior;
                empresa.Direccion.NumeroExterior = numeroExterior;
            }
            else
            {
                // With every field empty but an existing address id, the existing address stays as
                // it was.
                if (direccion_id == 0)
                    empresa.Direccion = null;
            }

            empresa.InformacionGenerica.CodigoPersona = new UsuarioDTO { Id = idUsuario };
            if (string.IsNullOrEmpty(fechaBaja))
            {
                empresa.InformacionGenerica.Baja = null;
            }
            else
            {
                empresa.InformacionGenerica.Baja = Convert.ToDateTime(fechaBaja);
            }

            // Saved companies always get today as the change date. New companies get it only when
            // a change date was sent.
            if (empresa.Id != 0)
                empresa.InformacionGenerica.Cambio = DateTime.Today;
            else
            {
                if (string.IsNullOrEmpty(fechaCambio))
                { empresa.InformacionGenerica.Cambio = null; }
                else
                {
                    empresa.InformacionGenerica.Cambio = DateTime.Today;
                }
            }

            //Verificamos si el contacto esta en null
            //Sería nuevo el contacto
            if (empresa.Contactos == null)
                empresa.Contactos = new List<Contacto>();

            // The contacts from the view are merged into the entity's list, which has to be
            // non-null here.
            srContacto.ObtenerContactosPorArray(contactos, empresa.Contactos);
            #endregion

            //retornamos la entidad
            return empresa;
        }

        public Empresa ObtenerEmpresaDemostracion(bool edit, int idEmpresa, int claveEmpresa, bool demostracion, string nombreEmpresa, string[] modulosCkecked, int estacionesTrabajo, int tipoEmpresas,
                    string claveAcceso, string RFC, string CURP, string apellidoPaterno, string apellidoMaterno, string nombreRepresentante, string RFCrepresentante, string CURPrepresentante,
                    string cadenaContabilidad, string cadenaNomina, string nombreLogotipo, string nombreCedula, string cuentaTraspaso, string comentarios, string fechaBaja, string fechaAlta, string fechaCambio,
                    int? idCodigoPersona, int idUsuario, bool rfcValidoEmpresa, bool rfcValidoRepresentanteLegal, int direccion_id, Nullable<int> pais_id, string pais_nombre, string codigo_postal, string calle,
                    string colonia, string ciudad, string municipio, int? estado_id, string estado_nombre, string referencia, string telefonos, string internet, string numeroInterior, string numeroExterior,
                    Array contactos, string lema)
        {
            //Variables a utilizar.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosContacto srContacto = (IServiciosContacto)ctx.GetObject("ServiciosContacto");
            IServiciosUsuario srUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            DateTime hoy = DateTime.Today;
            Empresa empresa = null;

            //Si el id es mayor a 0, es porque quiere editar una empresa existente. En caso contrario, en la variable empresa se tiene guardada la empresa que se quiere editar.
            if (idEmpresa > 0)
                empresa = _DAO.FindById(idEmpresa);

            //Si la variable empresa no se esta utilizando, la ponemos en uso.
            //En caso contrario, en la variable empresa se tiene guardada la empresa que se quiere editar.
            if (empresa == null)
            {
                empresa = new Empresa();

                empresa.InformacionGenerica = new InformacionGenerica();
                empresa.InformacionGenerica.Alta = DateTime.Parse(hoy.ToShortDateString());
            }
            fechaBajaAnterior = empresa.InformacionGenerica.Baja;
            //La empresa puede regresar con un error por lo cual agregamos el siguiente código.
            // A Empresa le agrego una nueva entidad ClaseEmpresa la cual si regresa nula por herror produce que nos de un error en la ejecución.
            if (empresa.Clase == null || empresa.Clase.Id != tipoEmpresas)
                empresa.Clase = new ClaseEmpresa();

            if (tipoEmpresas != 0)
                empresa.Clase.Id = tipoEmpresas;

            //Ciclo para recorrer los módulos marcados
            #region Modulos
            if (modulosCkecked != null)
            {
                //Si la longitud del arreglo que contiene los módulos a guardar es mayor a 0
                //se ejecutará el cilco.
                if (modulosCkecked.Length > 0 && modulosCkecked[0] != "")
                {
                    //Si la lista de módulos esta vacía hacemos referecia.
                    if (empresa.Modulos == null)
                        empresa.Modulos = new List<SubModulo>();

                    //Variables a utilizar.
                    bool hallado = false;

                    //Se recorre cada elemento del parámetro que contiene los módulos -> arreglo.
                    for (int i = 0; i < modulosCkecked.Length; i++)
                    {
                        hallado = false;
                        //si dentro de la lista de módulos de la empresa ya existe un elemento, por default es false la variable "hallado".
                        //por lo cual la pones a true y no se agrega
                        if (empresa.Modulos.Count > 0)
                        {
                            foreach (SubModulo sc in empresa.Modulos)
                            {
                                SubModulo modulo = sc;

                                //si el id del módulo actual es igual al id del módulo que se esta recorriendo del parámetro, la variable "hallado" se pone en true.
                                if (modulo.Id == int.Parse(modulosCkecked[i]))
                                    hallado = true;
                            }
                        }

                        //Si la variable "hallado" se encuentra con el valor de false, quiere decir que el módulo debe de agregarse.
                        if (!hallado)
                        {
                            SubModulo sc = new SubModulo();
                            sc.Id = int.Parse(modulosCkecked[i]);

                            empresa.Modulos.Add(sc);
                        }
                    }


                    //Se pone en false la variable hallado
                    hallado = false;

                    //Esta lista define los módulos que se van a eliminar.
                    IList<SubModulo> m_respaldo = new List<SubModulo>();

                    //Se recorren los módulos existentes de la empresa.
                    foreach (SubModulo sc in empresa.Modulos)
                    {
                        SubModulo modulo = sc;
                        //Vuelve a poner en default falso la variable "hallado"
                        hallado = false;

                        //Recorremos el apartado de módulos que trae el ckeck (activado) desde la vista
                        for (int i = 0; i < modulosCkecked.Length; i++)
                        {
                            //si el modulo de la empresa (iterado en esta linea) es igual a alguno existente en el checkbox, la variable "hallado" se pone en true
                            if (modulo.Id == int.Parse(modulosCkecked[i]))
                                hallado = true;
                        }

                        //si la variable "hallado" es false, significa que anteriormente se guardó un módulo pero el usuario ahora lo deseleccionó, por lo cual se eliminará de la lista de módulos de la empresa.
                        if (!hallado)
                        {
                            m_respaldo.Add(modulo);
                        }
                    }

                    //ahora recorremos la lista respaldo, que contiene los módulos existentes que no estan activos.
                    foreach (SubModulo we in m_respaldo)
                    {
                        SubModulo modulo = we;
                        //eliminamos los módulos deseleccionados de la lista de módulos de la empresa.
                        empresa.Modulos.Remove(modulo);
                    }


                }
                else
                {
                    //Eliminamos el arreglo que contiene la informción de los módulos
                    empresa.Modulos = null;
                }
            }
            #endregion

            #region Ciclo No. 2
            //Encriptamos a través de la clase EncryptionHelper, cadenaContabilidad.
            cadenaContabilidad = EncryptionHelper.Encrypt(cadenaContabilidad);

            //Encriptamos a través de la clase EncryptionHelper, cadenaNomina.
            cadenaNomina = EncryptionHelper.Encrypt(cadenaNomina);

            //Encriptamos a través de la clase EncryptionHelper, claveAcceso.
            claveAcceso = EncryptionHelper.Encrypt(claveAcceso);

            empresa.Clave = claveEmpresa;
            empresa.Nombre = nombreEmpresa;
            empresa.EsDemo = demostracion;
            empresa.NumeroEstaciones = estacionesTrabajo;
            empresa.ClaveAcceso = claveAcceso;
            empresa.Rfc = RFC;
            empresa.ValidoRFCEmpresa = rfcValidoEmpresa;
            empresa.ValidoRFCRepresentanteLegal = rfcValidoRepresentanteLegal;
            empresa.Curp = CURP;
            empresa.RepApellidoPaterno = apellidoPaterno;
            empresa.RepApellidoMaterno = apellidoMaterno;
            empresa.RepNombre = nombreRepresentante;
            empresa.RepRfc = RFCrepresentante;
            empresa.RepCurp = CURPrepresentante;
            empresa.InformacionGenerica.Comentario = comentarios;

             

            // Unlike ObtenerEmpresa, a new address is always created, and country and state 0 are
            // stored as 0 rather than null.
            empresa.Direccion = new Direccion();
           
            empresa.Direccion.Pais = Convert.ToInt32(pais_id);
            empresa.Direccion.PaisNombre = pais_nombre;
            empresa.Direccion.CodigoPostal = codigo_postal;
            empresa.Direccion.Calle = calle;
            empresa.Direccion.Colonia = colonia;
            empresa.Direccion.Ciudad = ciudad;
            empresa.Direccion.Municipio = municipio;
            empresa.Direccion.Estado = Convert.ToInt32(estado_id);
            empresa.Direccion.EstadoNombre = estado_nombre;
            empresa.Direccion.EntreCalle = referencia;
            empresa.Direccion.Telefono = telefonos;
            empresa.Direccion.Internet = internet;
            empresa.Direccion.NumeroInterior = numeroInterior;
            empresa.Direccion.NumeroExterior = numeroExterior;

            empresa.InformacionGenerica.CodigoPersona = new UsuarioDTO { Id = idUsuario };
            if (string.IsNullOrEmpty(fechaBaja))
            {
                empresa.InformacionGenerica.Baja = null;
            }
            else
            {
                empresa.InformacionGenerica.Baja = Convert.ToDateTime(fechaBaja);
            }

            if (empresa.Id != 0)
                empresa.InformacionGenerica.Cambio = DateTime.Today;
            else
            {
                if (string.IsNullOrEmpty(fechaCambio))
                { empresa.InformacionGenerica.Cambio = null; }
                else
                {
                    empresa.InformacionGenerica.Cambio = DateTime.Today;
                }
            }

            //Verificamos si el contacto esta en null
            //Sería nuevo el contacto
            if (empresa.Contactos == null)
                empresa.Contactos = new List<Contacto>();

            srContacto.ObtenerContactosPorArray(contactos, empresa.Contactos);
            #endregion

            //retornamos la entidad
            return empresa;
        }

        //Propósito: Devuelve la entidad empresa, a partir de su clave.
        public Empresa ObtenerEmpresaPorClave(int clave)
        {
            return _DAO.FindByProperties(new string[] { "Clave" }, new object[] { clave });
        }
        
        //Propósito: Devuelve la entidad empresa, a partir de su id.
        public Empresa ObtenerEmpresaPorId(int id)
        {
            return _DAO.FindByProperties(new string[] { "Id" }, new object[] { id });
        }

        //Propósito: Obtener la última entidad de Empresa
        public Empresa BuscarUltimaEntidadEmpresa()
        {
            return _DAO.BuscarUltimaEntidadEmpresa();
        }

        //Propósito: Devuelve todos los módulos disponibles.
        //Estos módulos son los que se pueden activar en cada empresa existente.
        public IList BusquedaModulos()
        {
            return _DAO.BusquedaModulos();
        }

        public void ValidaBajaEmpresa(Empresa objEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal sr = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            List<Sucursal> objSuc = sr.ObtenerListaSucursalesPorIdEmpresa(objEmpresa.Id);

            foreach (Sucursal s in objSuc)
            {
                //nulo -> fecha
                if ((objEmpresa.InformacionGenerica.Baja != null && fechaBajaAnterior == null) && (s.InformacionGenerica.Baja == null))
                    CambiarStatusSucursal(objEmpresa, s);

                //fecha -> nulo
                if ((objEmpresa.InformacionGenerica.Baja == null && fechaBajaAnterior != null) && (s.InformacionGenerica.Baja == fechaBajaAnterior))
                    CambiarStatusSucursal(objEmpresa, s);
            }
        }

        public void CambiarStatusSucursal(Empresa objEmpresa, Sucursal objSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal sr = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            objSucursal.InformacionGenerica.Cambio = objEmpresa.InformacionGenerica.Cambio;
            objSucursal.InformacionGenerica.Baja = objEmpresa.InformacionGenerica.Baja;
            objSucursal.InformacionGenerica.CodigoPersona = objEmpresa.InformacionGenerica.CodigoPersona;            
            // The previous baja date is passed to the branch service so that it can make the same
            // comparison when it saves.
            sr.FechaBajaAnterior = fechaBajaAnterior;
        }

        public ModuloEmpresa Save(ModuloEmpresa entity)
        {
            if (entity.Id != 0)
            {
                _DAOModuloEmpresa.Update(entity);
            }
            else
            {
                _DAOModuloEmpresa.Save(entity);
            }
            return entity;
        }

        /// <summary>
        /// Propósito: Guarda la entidad Empresa
        /// </summary>
        public Empresa SaveSL(Empresa entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sr = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosUsuario srUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosSucursal srSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            // The registration date is always set to today and the user is taken from the session,
            // even for an existing id.
            if (entity.InformacionGenerica == null)
                entity.InformacionGenerica = new InformacionGenerica();
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = srUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            // A plain key (ClaveAccesoEnc) is encrypted only when no encrypted key has been set.
            if (String.IsNullOrEmpty(entity.ClaveAcceso))
                entity.ClaveAcceso = EncryptionHelper.Encrypt(entity.ClaveAccesoEnc);


            if (entity.Id != 0)
            {
                _DAO.Update(entity);
            }
            else
            {
                try
                    {
                        // ExisteEntidadPorClave signals a duplicate key by throwing
                        // ClaveExistenteException, which carries the next free key to use.
                        this.ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
                    }
                    catch (ClaveExistenteException exc)
                    { 
                        entity.Clave = int.Parse( exc.ClaveNueva);
                        _DAO.Save(entity);
                        
                    }
                    catch (Exception exc)
                    { 
                        throw exc; 
                    }
                _DAO.Save(entity);
            }
            // The account structure, the check of branch closing against the previous baja date,
            // the database folders and the default "Matriz" branch all need entity.Id, so they
            // must come after the save.
            CrearEstructuraNivelCuentasContables(entity);
            ValidaBajaEmpresa(entity);
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            sr.CrearBaseDatosCarpetas(sm.cadenaConexion.ToString(), sr.ObtenerBaseDatosEntidad(sm.cadenaConexion.ToString()), entity.Id, 0, false, t);

            //Crear la sucursal por default
            try
            {

                Sucursal objSucursal = new Sucursal();
                EmpresaDTO objEmpresaDTO = new EmpresaDTO();
                TotalReporte objTotalReporteDefault = new TotalReporte();
                objTotalReporteDefault.Id = 1;

                InformacionGenerica objInformacionGenerica = new InformacionGenerica();
                Direccion objDireccion = new Direccion();
                List<Contacto> ListaContactos = new List<Contacto>();
                Contacto objContacto = new Contacto();
                ListaContactos.Add(objContacto);

                objSucursal.Direccion = objDireccion;
                objSucursal.Contactos = ListaContactos;
                objSucursal.InformacionGenerica = objInformacionGenerica;

                if (objSucursal.InformacionGenerica.Alta == null)
                {
                    objSucursal.InformacionGenerica.Alta = DateTime.Today;
                    objSucursal.InformacionGenerica.CodigoPersona = srUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
                }
                objSucursal.Clave = 1;
                objSucursal.Empresa = objEmpresaDTO;
                objSucursal.Empresa.Id = entity.Id;
                objSucursal.Empresa.Clave = entity.Clave;

                //************** Crear Sucursal *********
                objSucursal.Nombre = "Matriz";

                objSucursal.TotalReporte = objTotalReporteDefault;
                srSucursal.SaveSL(objSucursal);
            }
            catch { throw new VelleLioException("Para la Empresa " + entity.Nombre + " no se pudo crear la Sucursal Matriz predeterminada.", 0, "");  }

            return entity;
        }


        //Propósito: Guarda la entidad Empresa.
        public Empresa Save(Empresa entity)
        {
            //Se realiza la validación de empresa, si la clave que se ingresó ya existe no se guardará la empresa, mandará un mensaje de error.
            if (entity.Id != 0)
            {
                _DAO.Update(entity);
            }
            else
            {

                try
                    {
                        this.ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
                    }
                    catch (ClaveExistenteException exc)
                    {
                        entity.Clave = int.Parse( exc.ClaveNueva);
                        _DAO.Save(entity);

                    }
                    catch (Exception exc)
                    {
                        throw exc;
                    }
                _DAO.Save(entity);
            }
            ValidaBajaEmpresa(entity);
            return entity;
        }

        //Propósito: Devuelve la entidad deseada a partir de la interfaz del DAO correspondiente.
        public Empresa FindById(int id)
        {
            return _DAO.FindById(id);
        }

        //Propósito: Se obtienen todas las entidades de la empresa existentes.
        public IList<Empresa> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Propósito: Función para actualizar una empresa 
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public Empresa Update(Empresa entity)
        {

            Empresa respuesta = _DAO.Update(entity);

            return respuesta;

        }

        public Empresa UpdateSL(Empresa entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sr = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosUsuario srUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = srUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            // Resetting the address id makes the address be saved as a new row on every update.
            if (entity.Direccion != null)
                entity.Direccion.Id = 0;
            

            // The plain key is upper-cased before encryption, in line with the upper-casing done
            // when it is validated.
            entity.ClaveAcceso = EncryptionHelper.Encrypt(entity.ClaveAccesoEnc.ToUpper());

            //utilizamos el campo de usarCfdi33, si quiere usar la nueva version.
            if (entity.UsarCfdi33)
            {
                // The CFDI 3.3 activation date is set only the first time the flag is on, so an
                // existing date is kept. Turning the flag off clears it.
                object cfdi33 = sr.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select FechaActivoVersion33 from tblEmpresas where id = " + entity.Id);

                if (cfdi33 == DBNull.Value)
                    entity.FechaActivoVersion33 = DateTime.Today;
            }
            else
            {
                entity.FechaActivoVersion33 = null;
            }


            Empresa respuesta = _DAO.Update(entity);

            ValidaBajaEmpresa(entity);

            return respuesta;

        }

        //Propósito: Eliminar la entidad deseada a partir de la interfaz del DAO correspondiente.
        public void Delete(Empresa entity)
        {
            _DAO.MakeTransient(entity);
        }

        //Propósito: Se obtiene la primer Empresa de la base de datos
        public object BuscarPrimerEmpresa()
        {
            return _DAO.BuscarPrimerEmpresa();
        }

        //Propósito: Se obtiene la primer Empresa de la base de datos
        public string BuscarPrimerEmpresaSL()
        {
            return _DAO.BuscarPrimerEmpresaSL();
        }

        //Propósito: Se obtiene la empresa como emisor CFD.
        //Guardamos los parámetros en cadenas -> de igual forma elegimos las columnas seleccionadas.
        public Empresa ObtenerEmpresaComoEmisorCFD(int idEmpresa, bool porClave = false)
        {
            // When porClave is true, idEmpresa is matched against the company key instead of the
            // id.
            string campoCondicion = porClave ? "Clave" : "Id";

            string[] condiciones = new string[] { campoCondicion };
            string[] propiedades = new string[] { "Rfc", "Nombre", "Direccion", "Curp" };

            object[] valores = new object[] { idEmpresa };

            // The returned array follows the order of propiedades: Rfc, Nombre, Direccion, Curp.
            // Nulls become empty strings, or a null address.
            System.Array arreglo = _DAO.FindByExpressionsProjections(condiciones, valores, propiedades);

            Empresa emisor = new Empresa { 
                                            Rfc = arreglo.GetValue(0) != null ? arreglo.GetValue(0).ToString() : "",
                                            Nombre = arreglo.GetValue(1) != null ? arreglo.GetValue(1).ToString() : "",
                                            Direccion = arreglo.GetValue(2) != null ? (Direccion)arreglo.GetValue(2) : null,
                                            Curp = arreglo.GetValue(3) != null ? arreglo.GetValue(3).ToString() : ""
                                         };
            return emisor;
        }

        //Propósito: Se pregunta si la empresa existe a partir de un rfc
        public bool ExisteEmpresaPorRfc(string strRfc)
        {
            //Se guarda en un array el objeto Empresa y su rfc en dos cadenas distintas.
            Array arregloEmpresa = _DAO.FindByExpressionsProjections(new string[] { "Rfc" }, new object[] { strRfc }, new string[] { "Clave" });
            //Se valida si en efecto el arreglo trae algo, y si es asi se pregunta por el largo de la longitud del dicho.
            //Si arreglo tiene un largo de longitud mayor a 0, quiere decir que la empresa existe.
            if (arregloEmpresa != null)
            {
                // Any projected match means the RFC exists. A null result means it does not.
                if (arregloEmpresa.Length > 0) return true;
                else return false;
            }
            else
            {
                //En caso de no regresar nada el arreglo, quiere decir que la empresa no existe.
                return false;
            }
        }

        //Propósito: Se obtiene la dirección de la entidad a partir del id y la entidad donde se encuentra.
        public Direccion ObtenerDireccionEntidad(int idEntidad, string Entidad)
        {
            Direccion objDireccion = _DAODIRECCION.ObtenerDirecciondeEntidad(idEntidad, Entidad);
            return objDireccion;
        }

        //Propósito: Se verifica si existe el logotipo en la ruta indicada.
        public bool ExisteLogotipoEnRutaSistema(string strNombreLogotipo, string strRutaLogotipo)
        {
            if (!string.IsNullOrEmpty(strNombreLogotipo))
                return System.IO.File.Exists(strRutaLogotipo + strNombreLogotipo);
            else return false;
        }

        //Propósito: Se verifican los módulos disponibles corresponde al sistema de la facturación.
        public int VerificarModulosDisponibles(int numeroModulo, string menuBuscar)
        {
            int encontrado = 0;
            // Every list starts and ends with a comma so that a ",n," search finds whole entries
            // only. Any new entry must keep that form. Duplicate entries do no harm because only
            // presence is tested.
            string todosModulosAdministrador = 
            ",214,71,72,74,75,12,13,14,15,16,17,82,84,85,86,87,127,128,931,932,105,107,110,111,115,119,120,121,123,124,125,130,133,141,142,145,150,151,152,157,158,160,161,162,163,164,165,167,168,170,198,230,330,340,801,809,810,811,812,813,820,821,822,830,831,840,841,842,124,960,970,965,171,172,173,174,175,176,178,179,1179,1180,1185,181,182,183,184,185,186,188,189,199,934,192,193,194,195,196,197,140,710,730,740,742,971,972,144,145,164,166,169,81,1051,1052,1053,37,2002,2003,2004,2005,2006,2007,2008,2009,832,2000,2010,2012,2013,2014,2015,2016,2017,2018,2019,2033,10001,1196,20001,20002,20003,605,1183,10002,90,91,1197,10003,10004,10005,20004,20005,20006,20007,10006,2041,823,";


            string modulos_1_BancosyTesoreria = ",202,214,71,211,215,217,242,243,245,261,262,264,266,267,286,288,289,931,932,210,220,230,296,240,241,250,260,2610,263,268,269,270,271,272,273,274,275,293,294,295,296,297,298,742,190,191,219,299,710,730,740,742,204,205,291,292,841,6,1202,1203,231,1204,2600,";

           
            string modulos_2_CuentasporCobrarCobranza = ",71,931,932,310,320,330,331,332,333,340,350,353,354,355,356,360,361,370,371,372,373,374,375,380,381,382,383,384,386,388,389,390,391,392,393,394,395,396,397,398,399,934,710,730,740,742,377,378,379,351,362,841,302,";

            
            string modulos_3_CuentasporPagar = ",71,931,932,405,410,420,425,430,440,441,443,444,445,450,460,461,462,463,464,465,466,470,471,480,485,486,490,492,493,494,495,530,710,730,740,742,330,495,496,497,498,";


            string modulos_4_Inventarios = ",71,931,932,510,515,520,530,540,541,550,555,560,561,562,563,564,565,566,570,571,574,580,590,595,710,730,740,742,575,589,";

            
            string todosModulos_5_RecursosHumanos = ",931,932,605,610,613,614,615,616,617,618,620,621,624,625,626,627,630,635,640,648,650,652,653,6654,656,657,658,659,660,665,667,670,675,676,677,680,683,685,4,687,688,689,690,691,693,694,";

            todosModulos_5_RecursosHumanos = todosModulos_5_RecursosHumanos + ",71,696,697,698,699,710,730,740,742,743,639,530,1601,6961,6962,6963,6964,";

            string modulos_7_CajasDistribuidorDeDulces = ",71,131,132,134,135,136,137,138,139,143,146,1147,1148,1149,147,1131,148,153,154,1154,149,156,159,155,180,122,1301,1302,1303,1304,1305,2021,2022,2023,2024,2025,2031,2032,1291,1292,1293,1294,1295,1296,20004,20005,1297,";

            string modulos_8_CierreAnual = ",71,741,";

         
            string modulos_9_CrmyVentas = ",7,810,71,710,730,740,742,744,745,746,747,748,749,7750,751,752,753,754,755,756,757,7757,758,759,760,768,761,762,763,710,730,740,742,763,764,765,766,767,768,769,780,711,770,7770,771,772,7101,7111,7112,7113,7114,7115,7121,7011,7012,530,7116,7117,7118,7751,823,7002,781,";

          
            string modulos_10_ProduccionyCostosIndirectos = ",71,1130,1140,1145,1150,1161,1165,1166,1167,1168,710,730,740,742,1171,1172,1174,1175,1176,1177,1178,1181,1182,";


            string modulos_11_OrdenesdeProduccionyCostos = ",71,931,932,105,110,115,120,130,135,150,160,170,120,801,809,810,811,812,820,821,830,831,840,710,730,740,742,1201,823,";

            modulos_11_OrdenesdeProduccionyCostos = modulos_11_OrdenesdeProduccionyCostos + ",71,1001,1005,1010,1015,1020,1025,";
            string todosModulos_12_MisinformesDINAMICOSCFD = ",71,126,";
            string modulocompletos_13_EmbarqueyVehículos = "";
            string todosModulos_14_Puntodeventa = "";
            string todosModulos_15_contrarecibosysolicituddepago = "";
            string todosModulos_16_OrdenesdeProduccionyCostosNUEVO = ",71,1001,1005,1010,1015,1020,1025,710,730,740,742,";

            //modulos a todos los sistemas
            string todosModulos_17_PolizasAutomaticas = ",95,809,810,811,812,822,832,830,831,820,821,840,841,842,972,813,823,";

            // The automatic-journal menus are appended to every group, so a company with any one
            // of these modules can reach them.
            todosModulosAdministrador = todosModulosAdministrador + todosModulos_17_PolizasAutomaticas;
            modulos_1_BancosyTesoreria = modulos_1_BancosyTesoreria + todosModulos_17_PolizasAutomaticas;
            modulos_2_CuentasporCobrarCobranza = modulos_2_CuentasporCobrarCobranza + todosModulos_17_PolizasAutomaticas;
            modulos_3_CuentasporPagar = modulos_3_CuentasporPagar + todosModulos_17_PolizasAutomaticas;
            modulos_4_Inventarios = modulos_4_Inventarios + todosModulos_17_PolizasAutomaticas;
            todosModulos_5_RecursosHumanos = todosModulos_5_RecursosHumanos + todosModulos_17_PolizasAutomaticas;
            modulos_7_CajasDistribuidorDeDulces = modulos_7_CajasDistribuidorDeDulces + todosModulos_17_PolizasAutomaticas;
            modulos_8_CierreAnual = modulos_8_CierreAnual + todosModulos_17_PolizasAutomaticas;
            modulos_9_CrmyVentas = modulos_9_CrmyVentas + todosModulos_17_PolizasAutomaticas;
            modulos_10_ProduccionyCostosIndirectos = modulos_10_ProduccionyCostosIndirectos + todosModulos_17_PolizasAutomaticas;
            modulos_11_OrdenesdeProduccionyCostos = modulos_11_OrdenesdeProduccionyCostos + todosModulos_17_PolizasAutomaticas;
            todosModulos_12_MisinformesDINAMICOSCFD = todosModulos_12_MisinformesDINAMICOSCFD + todosModulos_17_PolizasAutomaticas;
            modulocompletos_13_EmbarqueyVehículos = modulocompletos_13_EmbarqueyVehículos + todosModulos_17_PolizasAutomaticas;
            todosModulos_14_Puntodeventa = todosModulos_14_Puntodeventa + todosModulos_17_PolizasAutomaticas;
            todosModulos_15_contrarecibosysolicituddepago = todosModulos_15_contrarecibosysolicituddepago + todosModulos_17_PolizasAutomaticas;
            todosModulos_16_OrdenesdeProduccionyCostosNUEVO = todosModulos_16_OrdenesdeProduccionyCostosNUEVO + todosModulos_17_PolizasAutomaticas;

            // A numeroModulo outside 1–16, or a menu not in the chosen list, gives 0. Groups 13–15
            // contain only the automatic-journal menus.
            switch (numeroModulo)
            {
                case 1: if (todosModulosAdministrador.IndexOf(menuBuscar) != -1) { return 1; } break;
                case 2: if (modulos_1_BancosyTesoreria.IndexOf(menuBuscar) != -1) { return 2; } break;
                case 3: if (modulos_2_CuentasporCobrarCobranza.IndexOf(menuBuscar) != -1) { return 3; } break;
                case 4: if (modulos_3_CuentasporPagar.IndexOf(menuBuscar) != -1) { return 4; } break;
                case 5: if (modulos_4_Inventarios.IndexOf(menuBuscar) != -1) { return 5; } break;
                case 6: if (todosModulos_5_RecursosHumanos.IndexOf(menuBuscar) != -1) { return 6; } break;
                case 7: if (modulos_7_CajasDistribuidorDeDulces.IndexOf(menuBuscar) != -1) { return 7; } break;
                case 8: if (modulos_8_CierreAnual.IndexOf(menuBuscar) != -1) { return 8; } break;
                case 9: if (modulos_9_CrmyVentas.IndexOf(menuBuscar) != -1) { return 9; } break;
                case 10: if (modulos_10_ProduccionyCostosIndirectos.IndexOf(menuBuscar) != -1) { return 10; } break;
                case 11: if (modulos_11_OrdenesdeProduccionyCostos.IndexOf(menuBuscar) != -1) { return 11; } break;
                case 12: if (todosModulos_12_MisinformesDINAMICOSCFD.IndexOf(menuBuscar) != -1) { return 12; } break;
                case 13: if (modulocompletos_13_EmbarqueyVehículos.IndexOf(menuBuscar) != -1) { return 13; } break;
                case 14: if (todosModulos_14_Puntodeventa.IndexOf(menuBuscar) != -1) { return 14; } break;
                case 15: if (todosModulos_15_contrarecibosysolicituddepago.IndexOf(menuBuscar) != -1) { return 15; } break;
                case 16: if (todosModulos_16_OrdenesdeProduccionyCostosNUEVO.IndexOf(menuBuscar) != -1) { return 16; } break;
            }

            return encontrado;
        }
        
        //Propósito: Ejecutar el validador en la frontal -> si es que regresa verdadero, quiere decir que el usuario cuenta con el modulo
        //para realizar dicha función.
        public bool verificarPermisoModulo(int menu, int empresa)
        {

            bool validacion = VelleLio.Base.Utils.Tools.EsDesarrollo();
            if (validacion)
            {
                return true;
            }

            IEnumerable<SubModulo> modsEmpresa = ObtenerModulosEmpresa(empresa);         
            bool permiso = false;            
            // The menu id is wrapped in commas so IndexOf matches a whole entry. For example,
            // ",71," does not match inside ",710,".
            string niveles = "," + menu.ToString() + ",";
            // Menus 1–99 and 900–952 are always allowed, whatever modules the company has.
            if ((menu >= 1 && menu <= 99) || (menu >= 900 && menu <= 952))
            {
                return true;
            }
            // Each of the 16 module groups is asked whether it contains the menu. The group number
            // that comes back is compared with the ids of the company's enabled modules. A return
            // of 0 means "not in this group" and only matches a module whose id is 0.
            for (int i = 1; i <= 16; i++)
            {
                // VerificarModulosDisponibles returns the group number itself on a match. This
                // means module ids are expected to equal these group numbers 1 to 16.
                int noMod = VerificarModulosDisponibles(i, niveles);
                foreach (SubModulo s in modsEmpresa) {
                    if (s.Id == noMod) { 
                        permiso = true; 
                        i = 15; 
                        break; 
                    } 
                }
            }        
            
            return permiso;            
        }

        private IList<SubModulo> ObtenerModulosEmpresa(int idEmpresa)
        {
            // The query returns the Modulos collection rows of one company, read here as SubModulo
            // items.
            return _DAO.FindObjectsByQuery(@"select emp.Modulos from Empresa emp where emp.Id = " + idEmpresa, 1).Cast<SubModulo>().ToList();
        }

        //Propósito: Se válida el acceso de la empresa a partir de su nombre, modulos, password, tipoempresa, numero de usuarios y la clave
        public bool ValidarAcceso(string nombreEmpresa, string modulos, string password, string tipoEmpresa, string numeroUsuarios, out string clavePac3)
        {
            clavePac3 = "";
            // In a development environment every access check passes, so licence failures cannot
            // be reproduced there.
            if (VelleLio.Base.Utils.Tools.EsDesarrollo()) 
            {
                return true;
            }
            bool valido = false;
            // The layout "N{modules} PS{class}{users}" has to match the format the access key was
            // issued against. Changing spacing or letters makes every stored key fail.
            string datosClave = String.Format("N{0} PS{1}{2}", modulos, tipoEmpresa, numeroUsuarios);
            CASAdmin13 casAdmin = new CASAdmin13();
            int crcE = CrcCalc(nombreEmpresa);
            // The password is upper-cased before checking, which makes key validation
            // case-insensitive. The result comes back as a double and is read as true when it is
            // non-zero.
            double lCK = casAdmin.PW(nombreEmpresa, datosClave, password.ToUpper(), crcE, ref clavePac3);
            valido = Convert.ToBoolean(lCK);
            return valido;

        }

        /// <summary>
        /// This is a simple checksum over the company name: the sum of the character codes, times
        /// 100, plus 1. For "AB" (65 + 66 = 131) it gives 13101. Any change in spelling, spacing or
        /// case of the name changes it. Very long names can overflow int without raising an error,
        /// because the code runs unchecked.
        /// </summary>
        private static int CrcCalc(string name)
        {
            int aux = 0;
            char[] characters = name.ToCharArray();
            foreach (char c in characters) { aux = aux + c; }
            aux = aux * 100 + 1;
            return aux;
        }
        
        //Propósito: Valída al empresa a partir de su id y su clave de acceso
        public bool ValidarClaveAccesoPorEmpresa(int idEmpresa, string claveAcceso)
        {
                // Only the id is passed on. The claveAcceso argument does not take part in the
                // result; the stored key is validated instead.
                return ValidarAcceso(idEmpresa, 0, false);
        }

        //Propósito: Se regresa la empresa indicada a partir de las propiedades y valores
        //indicados
        public Empresa FindByProperties(string[] parameters, object[] values)
        {


            Empresa e = _DAO.FindByProperties(parameters, values);
            return e;
        }

        //Propósito: Se válida la clave de la empresa.

        public Empresa ObtenerEmpresaValidarClave(int idEmpresa)
        {
            Empresa empresa = new Empresa();
            // Projection columns by index: 0 class id, 1 name, 2 encrypted access key, 3 stations,
            // 4 corporate users (coalesced to 0). The reads below depend on this order.
            ArrayList arreglo = (ArrayList)_DAO.FindObjectsByQuery(@"select emp.Clase.Id, emp.Nombre, emp.ClaveAcceso, emp.NumeroEstaciones, coalesce(emp.NumeroUsuariosCorporativos,0) from Empresa as emp where emp.Id = " + idEmpresa, 1);
            ArrayList arregloModulos = (ArrayList)_DAO.FindObjectsByQuery(@"select emp.Modulos from Empresa as emp where emp.Id = " + idEmpresa, 1);
            //Si el arreglo que contiene la informacion de los módulos no esta vacío.
            //Si esto sucede, le llenamos los datos a la empresa que regresaremos.
            if (arreglo != null)
            {
                empresa.Modulos = new List<SubModulo>();
                foreach (SubModulo modulo in arregloModulos)
                {
                    empresa.Modulos.Add(modulo);
                }
                if (arreglo.Count > 0)
                {
                    // Corporate users is kept as a string on the entity. An empty value becomes
                    // "0" so the later int.Parse in ValidarAcceso succeeds.
                    String usurios = ((object[])arreglo[0])[4].ToString();
                    if (String.IsNullOrEmpty(usurios))
                        usurios = "0";
                    // A company saved without a class or access key keeps them null.
                    if (((object[])arreglo[0])[0] != null)
                        empresa.Clase = new ClaseEmpresa { Id = (int)((object[])arreglo[0])[0] };
                    empresa.Nombre = ((object[])arreglo[0])[1].ToString();
                    empresa.ClaveAcceso = ((object[])arreglo[0])[2] as string;
                    empresa.NumeroEstaciones = (int)((object[])arreglo[0])[3];
                    empresa.NumeroUsuariosCorporativos = usurios;
                }
            }

            return empresa;
        }

        //Propósito: Se válida el acceso de la empresa a partir de la empresa y el número de módulo.
        public bool ValidarAcceso(int iEmpresa, int numeroModulo = 0, bool validarModulo = false)
        {
            bool validacion = VelleLio.Base.Utils.Tools.EsDesarrollo();
            if (validacion)
            {
                return true;
            }
            IList<SubModulo> todos = BusquedaModulos().Cast<SubModulo>().ToList();
            Empresa emp = ObtenerEmpresaValidarClave(iEmpresa);
            // Without a class or an access key there is nothing to validate: the company is refused.
            if (emp.Clase == null || string.IsNullOrEmpty(emp.ClaveAcceso))
                return false;
            IList<SubModulo> mods = emp.Modulos;
            string datamods = string.Empty;
            // The catalogue is walked from its last item to its first, so the S/N string is in
            // reverse catalogue order. With catalogue [A, B, C] and enabled {A, C}, the string is
            // "SNS" read from C to A. The external check depends on this order.
            for (int i = todos.Count - 1; i >= 0; i--)
            {
                SubModulo s = todos[i];
                // Contains relies on SubModulo equality between catalogue items and the company's
                // own module list. A mismatch there marks an enabled module as "N".
                if (mods.Contains(s))
                {
                    datamods += "S";
                }
                else
                {
                    datamods += "N";
                }
            }
            string datamodule = string.Empty;
            // Only class ids 1 to 4 get a letter. Any other class sends an empty letter to the
            // check.
            switch (emp.Clase.Id)
            {
                case 1:
                    datamodule = "N";
                    break;
                case 2:
                    datamodule = "F";
                    break;
                case 3:
                    datamodule = "D";
                    break;
                case 4:
                    datamodule = "C";
                    break;
            }
            bool resultValidarAcceso = false;
            string clavePac3 = "";
            // The key data sent to the external check is built from the same values stored for the
            // company: one S/N letter per catalogue module, a letter for the company class, and
            // stations plus corporate users as one number. If the catalogue order, the class
            // letters or this sum changes, a previously issued access key no longer matches.
            resultValidarAcceso = ValidarAcceso(emp.Nombre, datamods, EncryptionHelper.Decrypt(emp.ClaveAcceso).ToUpper(), datamodule, (emp.NumeroEstaciones + int.Parse(emp.NumeroUsuariosCorporativos)).ToString(), out clavePac3);
            //si la variable es verdadera y si la funcionalidad de la válidación valor -> modulo es verdadero.
            if ((resultValidarAcceso) && validarModulo)
            {
                //Validamos si la empresa tiene permiso -> en caso de que marque un null, no quiere decir que no tenga el permiso
                if ((mods.Where(f => f.Id.Equals(numeroModulo)).FirstOrDefault()) == null)
                {
                    throw new VelleLioException("La Empresa " + emp.Nombre + " no tiene permiso para el módulo de facturación con sistema externo.", 0, "");
                }
                //De lo contrario regresamos verdadero para que no nos genere el error
                return true;
            }
            else
            {
                // When validation fails, or no module check was requested, the company still
                // passes if the DAO's baja check returns true. That result overrides a negative
                // access-key result.
                bool fechaBaja = ObtenerFechaBajaEmpresa(iEmpresa);
                if (fechaBaja)
                {
                    resultValidarAcceso = true;
                }

                return resultValidarAcceso;
            }
        }

        private void CrearEstructuraNivelCuentasContables(Empresa entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEstructuraNivel srEstructuraNivel = (IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");

            // Four levels of 4 digits each, matching the "9999 9999 9999 9999" mask. The level
            // count and digit counts have to agree with the mask.
            EstructuraNivel estructura = new EstructuraNivel
            {
                Empresa = new EmpresaSesion { Id = entity.Id },
                Estructura = "9999 9999 9999 9999",
                Tipo = 4,
                NombresNiveles = new List<EtiquetaNivel>
                {
                    new EtiquetaNivel {Nivel = 1, NombreEtiqueta = "Cuenta Mayor", NumeroDigitos = 4},
                    new EtiquetaNivel {Nivel = 2, NombreEtiqueta = "Subcuenta", NumeroDigitos = 4},
                    new EtiquetaNivel {Nivel = 3, NombreEtiqueta = "SubsubCuenta", NumeroDigitos = 4},
                    new EtiquetaNivel {Nivel = 4, NombreEtiqueta = "SubsubsubCuenta", NumeroDigitos = 4},
                }
            };

            srEstructuraNivel.Save(estructura);

        }

        /// <summary>
        /// Función para obtener la fecha mínima de proceso 
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <returns></returns>
        public Nullable<DateTime> ObtenerFechaMinimaProceso(int idEmpresa, int CXP = 0)
        {
            Nullable<DateTime> fechaMinimaProceso = null;
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos srBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // CXP = 1 reads the accounts-payable column (fechaMinimaProcesoCXP). Any other value
            // reads the general one. No row, or a null value, gives null.
            DataTable dt = srBD.ObtenerDataTable(t, string.Format( @"select fechaMinimaProceso{0} from tblEmpresas with(NOLOCK) where id = {1}", CXP == 1 ? "CXP" : "",idEmpresa));

            if (dt.Rows.Count > 0)
                if (dt.Rows[0][0].GetType() != typeof(DBNull))
                    fechaMinimaProceso = new Nullable<DateTime>((DateTime)dt.Rows[0][0]);

            return fechaMinimaProceso;
        }

        public Nullable<DateTime> ObtenerFechaMinimaProcesoContabilidad(int idEmpresa)
        {
            Nullable<DateTime> fechaMinimaProcesoContabilidad = null;
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos srBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt = srBD.ObtenerDataTable(t, @"select fechaMinimaProcesoContabilidad from tblEmpresas with(NOLOCK) where id = " + idEmpresa);

            // Convert.ToDateTime is used here, so this column may also come back as a non-DateTime
            // value.
            if (dt.Rows.Count > 0)
                if (dt.Rows[0][0].GetType() != typeof(DBNull))
                    fechaMinimaProcesoContabilidad = new Nullable<DateTime>(Convert.ToDateTime(dt.Rows[0][0]));

            return fechaMinimaProcesoContabilidad;
        }

        public Nullable<DateTime> ObtenerFechaMinimaProcesoCXP(int idEmpresa)
        {
           return  _DAO.ObtenerFechaMinimaProcesoCXP(idEmpresa);

        }

        public System.Collections.Generic.List<Empresa> ObtenerEmpresasIdClaveNombre()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos srBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<Empresa> result = new List<Empresa>();
            DataTable dt = srBD.ObtenerDataTable(t, @"select id,clave,nombre from tblEmpresas;");

            foreach (DataRow row in dt.Rows)
            {
                // Each row must have a non-null id and key, otherwise Convert.ToInt32 throws on
                // DBNull.
                result.Add(new Empresa() { Id = Convert.ToInt32(row[0]), Clave = Convert.ToInt32(row[1]), Nombre = row[2].ToString() });
            }

            return result;
        }

    }
}
