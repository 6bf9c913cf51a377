/*
 * Gives each test its own company database on the fixture's server, built from the web app's
 * schema script and dropped on Dispose, then checks the NHibernate mappings of
 * SuperADMINISTRADOR.Core against it. The test first compares every mapped table and column with
 * the database, creating missing tables or adding nullable columns and writing each statement to
 * the test output. It then runs RegistrarYGuardarPorLosDAO through a BaseTemporal; that method
 * reads its inputs with AppDomain GetData under the names the test passes to Dato, and writes its
 * results with SetData under the names the test reads back. The method saves and rereads catalogs,
 * accounts and an entry through the DAOs, then lists every mapped entity, collecting the failures.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Engine;
using NHibernate.Mapping;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Data;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;
using Xunit.Abstractions;

namespace SuperADMINISTRADOR.Tests.Mappings
{
    /// <summary>
    /// The NHibernate mappings embedded in SuperADMINISTRADOR.Core, on the session factory that NHibernateHelper builds
    /// from the configuration ServiciosBaseDatos.CrearBaseDatosXML writes for a company database made with the web
    /// app's schema script, against the SQL Server stand-in.
    /// </summary>
    [Collection("Web")]
    public class MapeosTests : IClassFixture<StandInServer>, IDisposable
    {
        /// <summary>
        /// Creates, fills and drops the test database, and gives the connection string used to add
        /// the missing columns.
        /// </summary>
        private readonly BaseDatosDAO baseDatos = new BaseDatosDAO();
        /// <summary>
        /// Describes the database for both CrearBaseDatos and the registration in
        /// RegistrarYGuardarPorLosDAO; its name carries a random suffix so that each test instance
        /// gets a database of its own.
        /// </summary>
        private readonly BaseDatos entidad;
        /// <summary>
        /// Receives each CREATE TABLE and ALTER TABLE statement that AgregarColumnasFaltantes runs.
        /// </summary>
        private readonly ITestOutputHelper salida;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs once per test and each test
        /// starts on a new database.
        /// </summary>
        public MapeosTests(StandInServer server, ITestOutputHelper salida)
        {
            this.salida = salida;
            // Servidor uses SQL Server's "host,port" form; the name is "PRUEBAMAPEOS" followed by
            // the first eight hex characters of a new GUID, upper-cased.
            entidad = new BaseDatos
            {
                Grupo = "Pruebas Mapeos",
                Empresa = "Empresa Mapeos",
                Servidor = "127.0.0.1," + server.Port,
                Login = "sa",
                Password = "sa",
                NombreBaseDatos = "PRUEBAMAPEOS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant()
            };
            // The database must exist before CrearTablas runs the schema script in it.
            baseDatos.CrearBaseDatos(entidad);
            baseDatos.CrearTablas(entidad, CarpetaWeb());
        }

        /// <summary>
        /// xUnit calls Dispose after each test whether it passed or failed, so the database is
        /// dropped either way.
        /// </summary>
        public void Dispose()
        {
            baseDatos.EliminarBaseDatos(entidad);
        }

        /// <summary>
        /// Walks up from the test's base directory to the first ancestor that holds
        /// 027_SuperADMINISTRADORWeb/Scripts and returns the web folder itself, not Scripts; for
        /// example, from /a/b/tests/bin with the folder under /a/b it returns
        /// /a/b/027_SuperADMINISTRADORWeb.
        /// </summary>
        private static string CarpetaWeb()
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                // Requires the Scripts subfolder, so a web folder without scripts does not stop
                // the search.
                if (Directory.Exists(Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb", "Scripts")))
                {
                    return Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb");
                }
            }
            // Used only when no ancestor of the base directory has the folder.
            return "/work/main/027_SuperADMINISTRADORWeb";
        }

        /// <summary>
        /// The tables and columns the mappings name that the schema script does not create yet: written to the
        /// test's output and added to the test database (nullable), so that the job below runs on the mappings.
        /// </summary>
        private void AgregarColumnasFaltantes()
        {
            // This configuration is built apart from NHibernateHelper, only to read the mappings;
            // "none" for Hbm2ddlKeyWords keeps NHibernate from auto-quoting reserved words in the
            // names it reports.
            Configuration configuracion = new Configuration();
            configuracion.SetProperty(NHibernate.Cfg.Environment.Dialect, typeof(MsSql2008Dialect).AssemblyQualifiedName);
            configuracion.SetProperty(NHibernate.Cfg.Environment.Hbm2ddlKeyWords, "none");
            // Loads the hbm mappings embedded in the SuperADMINISTRADOR.Core assembly.
            configuracion.AddAssembly("SuperADMINISTRADOR.Core");
            Dialect dialecto = new MsSql2008Dialect();
            // Building the factory checks every mapping and completes the tables of the collections.
            configuracion.BuildSessionFactory().Dispose();
            // GetSqlType needs this IMapping to resolve the types of columns that refer to other
            // entities.
            IMapping mapeo = configuracion.BuildMapping();

            var tablas = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
            foreach (PersistentClass clase in configuracion.ClassMappings)
            {
                tablas[clase.Table.Name] = clase.Table;
            }
            foreach (NHibernate.Mapping.Collection coleccion in configuracion.CollectionMappings)
            {
                if (!tablas.ContainsKey(coleccion.CollectionTable.Name))
                {
                    tablas[coleccion.CollectionTable.Name] = coleccion.CollectionTable;
                }
            }
            // Columns of one table named by several classes (Empresa and EmpresaDTO on tblEmpresas) come together.
            var columnas = new Dictionary<string, Dictionary<string, Column>>(StringComparer.OrdinalIgnoreCase);
            // Class tables are merged before collection tables, so a column named by both keeps
            // the class's definition.
            foreach (PersistentClass clase in configuracion.ClassMappings)
            {
                Agregar(columnas, clase.Table);
            }
            foreach (NHibernate.Mapping.Collection coleccion in configuracion.CollectionMappings)
            {
                Agregar(columnas, coleccion.CollectionTable);
            }

            // Connects straight to the test database, outside NHibernate, to read and change its
            // schema.
            using (SqlConnection conexion = new SqlConnection(baseDatos.CrearConexionBaseDatos(entidad)))
            {
                conexion.Open();
                // Tables go in name order, so the statements in the output come in the same order
                // on every run.
                foreach (var tabla in columnas.OrderBy(t => t.Key))
                {
                    // A null set means the table could not be read, which is taken as the table
                    // not existing.
                    HashSet<string> existentes = ColumnasExistentes(conexion, tabla.Key);
                    if (existentes == null)
                    {
                        // Every column of a new table is nullable; the regex below gives id its
                        // key.
                        string definicion = string.Join(", ", tabla.Value.Values.Select(c => "[" + c.Name + "] " + c.GetSqlType(dialecto, mapeo) + " NULL"));
                        salida.WriteLine("CREATE TABLE " + tabla.Key + " (" + definicion + ")");
                        // Only a leading "[id] INT NULL" or "[id] BIGINT NULL" becomes an identity
                        // primary key, in upper case as the regex matches it; "[id] INT NULL,
                        // [nombre] NVARCHAR(255) NULL" becomes "[id] INT IDENTITY(1,1) NOT NULL
                        // PRIMARY KEY, [nombre] NVARCHAR(255) NULL", and a table whose first
                        // column is not id gets no key.
                        new SqlCommand("CREATE TABLE [dbo].[" + tabla.Key + "] (" + System.Text.RegularExpressions.Regex.Replace(definicion, @"^\[id\] (INT|BIGINT) NULL", "[id] $1 IDENTITY(1,1) NOT NULL PRIMARY KEY") + ")", conexion).ExecuteNonQuery();
                        // A table just created already has all its mapped columns, so the ALTER
                        // pass is skipped for it.
                        continue;
                    }
                    // Names are compared case-insensitively, so a column that exists with a
                    // different case is not added again.
                    foreach (Column columna in tabla.Value.Values.Where(c => !existentes.Contains(c.Name)))
                    {
                        // Added as NULL so the rows the schema script already put in the table
                        // stay valid.
                        string definicion = "[" + columna.Name + "] " + columna.GetSqlType(dialecto, mapeo) + " NULL";
                        salida.WriteLine("ALTER TABLE " + tabla.Key + " ADD " + definicion);
                        new SqlCommand("ALTER TABLE [dbo].[" + tabla.Key + "] ADD " + definicion, conexion).ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Merges one table's columns into the map keyed by table name, creating that table's entry
        /// the first time; when two mappings name the same column, the first Column seen is kept
        /// and decides its SQL type.
        /// </summary>
        private static void Agregar(Dictionary<string, Dictionary<string, Column>> columnas, Table tabla)
        {
            Dictionary<string, Column> deTabla;
            if (!columnas.TryGetValue(tabla.Name, out deTabla))
            {
                deTabla = new Dictionary<string, Column>(StringComparer.OrdinalIgnoreCase);
                columnas[tabla.Name] = deTabla;
            }
            foreach (Column columna in tabla.ColumnIterator)
            {
                if (!deTabla.ContainsKey(columna.Name))
                {
                    deTabla[columna.Name] = columna;
                }
            }
        }

        /// <summary>
        /// "select top 0 *" returns no rows but still reports the columns, so the reader's field
        /// names are the table's columns; any SqlException, not only a missing table, makes it
        /// return null.
        /// </summary>
        private static HashSet<string> ColumnasExistentes(SqlConnection conexion, string tabla)
        {
            try
            {
                using (SqlCommand comando = new SqlCommand("select top 0 * from [" + tabla + "]", conexion))
                using (SqlDataReader lector = comando.ExecuteReader())
                {
                    var nombres = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < lector.FieldCount; i++)
                    {
                        nombres.Add(lector.GetName(i));
                    }
                    return nombres;
                }
            }
            catch (SqlException)
            {
                return null;
            }
        }

        [Fact]
        public void LosCatalogosYLasPolizasDeUnaEmpresaSeGuardanYSeLeenPorSusDAO()
        {
            // Must run before the DAOs, so that every column the mappings name exists when they
            // read and write.
            AgregarColumnasFaltantes();
            using (BaseTemporal baseTemporal = new BaseTemporal())
            {
                // Starts the config file with an empty BD root before CrearBaseDatosXML registers
                // the database in the temporary folder.
                File.WriteAllText(baseTemporal.RutaConfig("BaseDatosCreadas.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><BD></BD>");
                baseTemporal.Dato("servidor", entidad.Servidor);
                baseTemporal.Dato("nombre", entidad.NombreBaseDatos);
                // The same key the DAOs and NHibernateHelper receive, made from the server without
                // slash, an underscore, the database name and ".config".
                baseTemporal.Dato("clave", entidad.ServidorWithoutSlash + "_" + entidad.NombreBaseDatos + ".config");

                // Results come back only through the named values read with Dato below.
                baseTemporal.Ejecutar(RegistrarYGuardarPorLosDAO);

                Assert.Equal("CLAVE-CIFRADA", baseTemporal.Dato("claveAcceso"));
                // The first element is whether the stored class id equals the FACTURACION class's
                // id, so the check does not depend on which id the database assigned.
                Assert.Equal(new object[] { true, "EMPRESA UNO", "CLAVE-CIFRADA", 5, "3" }, (object[])baseTemporal.Dato("licencia"));
                Assert.Equal(5, baseTemporal.Dato("estaciones"));
                Assert.Equal(true, baseTemporal.Dato("baja"));
                Assert.Equal(new[] { "MATRIZ", "NORTE" }, (string[])baseTemporal.Dato("sucursales"));
                Assert.Equal(2, baseTemporal.Dato("totalSucursales"));
                Assert.Equal("EMPRESA UNO", baseTemporal.Dato("empresaConfiguracion"));
                Assert.Equal(new[] { "BANCOS" }, (string[])baseTemporal.Dato("cuentasMayor"));
                Assert.Equal(new[] { "BANCOS NACIONALES|102 01|EMPRESA UNO" }, (string[])baseTemporal.Dato("subcuentas"));
                // The account has one child and no parent name; the subaccount has none and names
                // BANCOS as its parent.
                Assert.Equal(new[] { "102|1|True|", "102 01|0|True|BANCOS" }, (string[])baseTemporal.Dato("combos"));
                Assert.Equal(new[] { "CLIENTE UNO|MAYOREO|1|CENTRO" }, (string[])baseTemporal.Dato("clientes"));
                Assert.Equal(1, baseTemporal.Dato("totalClientes"));
                Assert.Equal("PROVEEDOR UNO|CENTRO", baseTemporal.Dato("proveedor"));
                Assert.Equal("TORNILLO|LINEA FERRETERIA", baseTemporal.Dato("articulo"));
                Assert.Equal(new[] { "1|D|BANCOS NACIONALES|100.00|0.00", "2|D|BANCOS|0.00|100.00" }, (string[])baseTemporal.Dato("poliza"));
                // An empty array means every mapped entity was listed without an exception.
                Assert.Equal(new string[0], (string[])baseTemporal.Dato("noSeLeen"));
            }
        }

        /// <summary>
        /// Takes no arguments: server, name and key arrive through AppDomain data, and every result
        /// leaves through SetData.
        /// </summary>
        private static void RegistrarYGuardarPorLosDAO()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            // Registers the database so that NHibernateHelper can open sessions on it under the
            // key read next.
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(new BaseDatos
            {
                Grupo = "Pruebas Mapeos",
                Empresa = "Empresa Mapeos",
                Servidor = (string)dominio.GetData("servidor"),
                NombreBaseDatos = (string)dominio.GetData("nombre"),
                Login = "sa",
                Password = "sa"
            });
            string clave = (string)dominio.GetData("clave");
            EmpresaDAO empresas = new EmpresaDAO(clave);
            SucursalDAO sucursales = new SucursalDAO(clave);
            ClaseEmpresaDAO clases = new ClaseEmpresaDAO(clave);

            // Each block begins a transaction, saves, commits and closes the session, so the reads
            // that follow do not find the saved objects in that session's cache.
            NHibernateHelper.Instance.BeginTransactionOn(clave);
            clases.Save(new ClaseEmpresa { Clave = 1, Nombre = "NORMAL" });
            // Two classes are saved so that the company's class is the second one, which the
            // licence check below compares by id.
            ClaseEmpresa clase = clases.Save(new ClaseEmpresa { Clave = 2, Nombre = "FACTURACION" });
            Empresa empresa = empresas.Save(new Empresa
            {
                Clave = 1,
                Nombre = "EMPRESA UNO",
                Rfc = "AAA010101AAA",
                Clase = clase,
                ClaveAcceso = "CLAVE-CIFRADA",
                NumeroEstaciones = 5,
                NumeroUsuariosCorporativos = "3",
                InformacionGenerica = new InformacionGenerica { Alta = DateTime.Today, Baja = DateTime.Today }
            });
            // Refers to the company by id only; branches, settings, accounts, customers and the
            // entry all point at it through this object.
            EmpresaDTO empresaDTO = new EmpresaDTO { Id = empresa.Id };
            sucursales.Save(new Sucursal { Clave = 1, Nombre = "MATRIZ", Empresa = empresaDTO, InformacionGenerica = new InformacionGenerica { Alta = DateTime.Today } });
            sucursales.Save(new Sucursal { Clave = 2, Nombre = "NORTE", Empresa = empresaDTO, InformacionGenerica = new InformacionGenerica { Alta = DateTime.Today } });
            NHibernateHelper.Instance.CommitTransactionOn(clave);
            NHibernateHelper.Instance.CloseSessionOn(clave);

            // What the licence check (ServiciosEmpresa.ObtenerEmpresaValidarClave, ObtenerNumeroUsuariosEmpresa) and the
            // company's branches read through the DAOs.
            dominio.SetData("claveAcceso", empresas.ObtenerClaveAccesoEmpresa(empresa.Id));
            // Element 0 of the list is the single row; coalesce turns a missing user count into 0,
            // and here the stored "3" comes back.
            object[] licencia = (object[])empresas.FindObjectsByQuery(@"select emp.Clase.Id, emp.Nombre, emp.ClaveAcceso, emp.NumeroEstaciones, coalesce(emp.NumeroUsuariosCorporativos,0) from Empresa as emp where emp.Id = " + empresa.Id, 1)[0];
            // Replaces the class id with a comparison to the saved class, and turns the user count
            // into a string so it compares whatever type the query returns.
            dominio.SetData("licencia", new object[] { (int)licencia[0] == clase.Id, licencia[1], licencia[2], licencia[3], licencia[4].ToString() });
            dominio.SetData("estaciones", (int)empresas.FindObjectByQuery(@"select NumeroEstaciones from Empresa where Id = " + empresa.Id));
            dominio.SetData("baja", empresas.ObtenerFechaBajaEmpresa(empresa.Id));
            // Sorted so the result does not depend on the order the query returns branches in.
            dominio.SetData("sucursales", sucursales.ObtenerListaSucursalesPorIdEmpresa(empresa.Id).Select(s => s.Nombre).OrderBy(n => n).ToArray());
            dominio.SetData("totalSucursales", sucursales.TotalSucursalesPorEmpresa(empresa.Id));
            NHibernateHelper.Instance.CloseSessionOn(clave);

            // A global setting of the company, read back with the company it points at.
            ConfiguracionGlobalPrueba configuraciones = new ConfiguracionGlobalPrueba(clave);
            NHibernateHelper.Instance.BeginTransactionOn(clave);
            ConfiguracionGlobal configuracion = configuraciones.Save(new ConfiguracionGlobal { Campo = "UsarCfdi40", Valor = "1", Empresa = empresaDTO });
            NHibernateHelper.Instance.CommitTransactionOn(clave);
            NHibernateHelper.Instance.CloseSessionOn(clave);
            // The referenced company's name is read before the session closes on the next line, so
            // the reference can still be loaded.
            dominio.SetData("empresaConfiguracion", configuraciones.FindById(configuracion.Id).Empresa.Nombre);
            NHibernateHelper.Instance.CloseSessionOn(clave);

            // The company's chart of accounts: an account and its subaccount, read as the account screens and
            // reports do (the accounts of level 1, the children of an account, the tree's combos).
            CuentaContableDAO cuentas = new CuentaContableDAO(clave);
            NHibernateHelper.Instance.BeginTransactionOn(clave);
            // A level-1 account whose print line is its key; the child below is level 2 with print
            // line "102 01" and Padre set to it.
            CuentaContable bancos = cuentas.Save(new CuentaContable { Clave = 102, Nombre = "BANCOS", NumeroNivel = 1, LineaImpresion = "102", CuentaNivel1 = 102, NaturalezaDelSaldo = 1, Empresa = empresaDTO, InformacionGenerica = new InformacionGenerica { Alta = DateTime.Today } });
            cuentas.Save(new CuentaContable { Clave = 1, Nombre = "BANCOS NACIONALES", NumeroNivel = 2, LineaImpresion = "102 01", CuentaNivel1 = 102, CuentaNivel2 = 1, NaturalezaDelSaldo = 1, Empresa = empresaDTO, Padre = bancos, InformacionGenerica = new InformacionGenerica { Alta = DateTime.Today } });
            NHibernateHelper.Instance.CommitTransactionOn(clave);
            NHibernateHelper.Instance.CloseSessionOn(clave);
            // Only BANCOS is expected, as the only level-1 account.
            dominio.SetData("cuentasMayor", cuentas.ObtenerCuentasContablesMayor(empresa.Id).Select(c => c.Nombre).ToArray());
            dominio.SetData("subcuentas", cuentas.ObtenerCuentasPorIdPadre(bancos.Id).Select(c => c.Nombre + "|" + c.LineaImpresion + "|" + c.Empresa.Nombre).ToArray());
            NHibernateHelper.Instance.CloseSessionOn(clave);
            // Each combo is written as print line, number of children, debtor flag and, only when
            // its parent is BANCOS, that parent's name, found in the same list, so the parent must
            // itself be among the combos.
            List<CuentaContableCombo> combos = cuentas.ObtenerCuentasContablesCombo(empresa.Id);
            dominio.SetData("combos", combos.OrderBy(c => c.LineaImpresion).Select(c => c.LineaImpresion + "|" + c.NumeroHijos + "|" + c.EsDeudora + "|"
                + (c.IdPadre == bancos.Id ? combos.First(p => p.Id == c.IdPadre).Nombre : "")).ToArray());
            NHibernateHelper.Instance.CloseSessionOn(clave);

            // A customer and a supplier saved with their addresses as their screens send them, and an article of the
            // branch, read as their DAOs find them (by branch, by id, by key with the article's category).
            ClienteDAO clientes = new ClienteDAO(clave);
            ProveedorDAO proveedores = new ProveedorDAO(clave);
            ArticuloServicioDAO articulos = new ArticuloServicioDAO(clave);
            LineaPrueba lineas = new LineaPrueba(clave);
            NHibernateHelper.Instance.BeginTransactionOn(clave);
            GrupoTipo tipo = new GrupoTipoDAO(clave).Save(new GrupoTipo { Clave = 1, Nombre = "MAYOREO", Orden = 1 });
            Grupo grupo = new GrupoDAO(clave).Save(new Grupo { Clave = 1, Nombre = "CLIENTES MAYOREO", GrupoTipo = tipo });
            CategoriaArticulo categoria = new CategoriaArticuloDAO(clave).Save(new CategoriaArticulo { Clave = 7, Nombre = "FERRETERIA" });
            FormaPago contado = new FormaPagoDAO(clave).Save(new FormaPago { Clave = 1, Nombre = "CONTADO" });
            // Finds MATRIZ by name among the company's branches and refers to it by id only.
            SucursalDTO matriz = new SucursalDTO { Id = sucursales.ObtenerListaSucursalesPorIdEmpresa(empresa.Id).First(s => s.Nombre == "MATRIZ").Id };
            clientes.Save(new Cliente { Clave = 1, Nombre = "CLIENTE UNO", Rfc = "XAXX010101000", Empresa = empresaDTO, Sucursal = matriz, Grupo = grupo, Direccion = new Direccion { Calle = "REFORMA", Colonia = "CENTRO", CodigoPostal = "06000" }, FormaPago = contado, InformacionGenerica = new InformacionGenerica { Alta = DateTime.Today } });
            Proveedor proveedor = proveedores.Save(new Proveedor { Clave = 1, Nombre = "PROVEEDOR UNO", Empresa = empresaDTO, Sucursal = matriz, Direccion = new Direccion { Calle = "JUAREZ", Colonia = "CENTRO" }, InformacionGenerica = new InformacionGenerica { Alta = DateTime.Today } });
            Linea linea = lineas.Save(new Linea { Clave = 1, Nombre = "LINEA FERRETERIA", NumeroNivel = 1, LineaImpresion = "01", InformacionGenerica = new InformacionGenerica { Alta = DateTime.Today } });
            articulos.Save(new ArticuloServicio { Clave = "T-100", Nombre = "TORNILLO", Empresa = empresaDTO, Sucursal = matriz, Categoria = categoria, Linea = linea, InformacionGenerica = new InformacionGenerica { Alta = DateTime.Today } });
            NHibernateHelper.Instance.CommitTransactionOn(clave);
            NHibernateHelper.Instance.CloseSessionOn(clave);
            dominio.SetData("clientes", clientes.ObtenerClientesPorIdSucursal(matriz.Id).Select(c => c.Nombre + "|" + c.Grupo.GrupoTipo.Nombre + "|" + c.Grupo.Clave + "|" + c.Direccion.Colonia).ToArray());
            dominio.SetData("totalClientes", clientes.TotalClientesSucursal(empresa.Id, matriz.Id));
            ProveedorDTO proveedorDTO = proveedores.FindByIdDTO(proveedor.Id);
            dominio.SetData("proveedor", proveedorDTO.Nombre + "|" + proveedorDTO.Direccion.Colonia);
            // Passes "7", the key of the category saved above, as the allowed categories.
            ArticuloServicio articulo = articulos.BuscarArticuloPorClaves(empresa.Id, matriz.Id, "T-100", categoriasPermiso: "7");
            dominio.SetData("articulo", articulo.Nombre + "|" + articulo.Linea.Nombre);
            NHibernateHelper.Instance.CloseSessionOn(clave);

            // An accounting entry with its lines on the company's accounts, saved with its header and found again by
            // its number, as the entry screen does.
            CapturaPolizaDAO polizas = new CapturaPolizaDAO(clave);
            // The child account is read in its own session and that session is closed before the
            // new transaction.
            CuentaContable nacionales = cuentas.ObtenerCuentasPorIdPadre(bancos.Id).Single();
            NHibernateHelper.Instance.CloseSessionOn(clave);
            NHibernateHelper.Instance.BeginTransactionOn(clave);
            TipoPoliza diario = new TipoPolizaDAO(clave).Save(new TipoPoliza { Clave = "D", Nombre = "DIARIO", IniciaNumeracion = 1, ClasePoliza = new ClasePoliza { Id = 3 } });
            CapturaPoliza poliza = new CapturaPoliza { Clave = 1, Fecha = new DateTime(2026, 3, 15), Mes = 3, Concepto = "TRASPASO", Estado = enumEstadoPoliza.Ejercicio, Empresa = empresaDTO, Sucursal = matriz, TipoPoliza = diario, InformacionGenerica = new InformacionGenerica { Alta = DateTime.Today } };
            // Each line points back to the entry, so both sides of the association are set before
            // it is saved.
            poliza.CapturaPolizaDetalle = new List<CapturaPolizaDetalle>
            {
                new CapturaPolizaDetalle { Orden = 1, Concepto = "CARGO", ImporteCargo = 100m, CuentaContable = nacionales, CapturaPoliza = poliza },
                new CapturaPolizaDetalle { Orden = 2, Concepto = "ABONO", ImporteAbono = 100m, CuentaContable = bancos, CapturaPoliza = poliza }
            };
            // Only the header is passed; the test expects both lines to be read back, so they are
            // saved with it.
            polizas.GuardarCapturaPolizaEncabezado(poliza);
            NHibernateHelper.Instance.CommitTransactionOn(clave);
            NHibernateHelper.Instance.CloseSessionOn(clave);
            // Finds the entry by company, branch, entry type, date and number 1.
            CapturaPoliza leida = polizas.BuscarPolizaPorNumero(empresa.Id, matriz.Id, diario.Id, poliza.Fecha, 1);
            // Invariant "0.00" makes an amount of 100 read "100.00" and an unset one "0.00"
            // whatever the thread's culture.
            dominio.SetData("poliza", leida.CapturaPolizaDetalle.OrderBy(d => d.Orden).Select(d => d.Orden + "|" + leida.TipoPoliza.Clave + "|" + d.CuentaContable.Nombre + "|"
                + d.ImporteCargo.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "|" + d.ImporteAbono.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).ToArray());
            NHibernateHelper.Instance.CloseSessionOn(clave);

            // Every mapped entity is read back from its tables (joins, formulas and components included).
            var noSeLeen = new List<string>();
            NHibernate.ISession sesion = NHibernateHelper.Instance.GetSessionFrom(clave);
            // Sorted entity names keep the failures in the same order on every run.
            foreach (string entidad in sesion.SessionFactory.GetAllClassMetadata().Keys.OrderBy(n => n))
            {
                try
                {
                    // Listing all rows of each entity runs its joins, formulas and components
                    // against the real tables.
                    sesion.CreateCriteria(entidad).List();
                }
                catch (Exception e)
                {
                    // A failure is recorded and the loop goes on, so one assertion reports every
                    // entity that cannot be read.
                    noSeLeen.Add(entidad + ": " + e.Message);
                }
                // Empties the session after each entity, so objects loaded for one do not stay in
                // the session for the next.
                sesion.Clear();
            }
            dominio.SetData("noSeLeen", noSeLeen.ToArray());
            NHibernateHelper.Instance.CloseSessionOn(clave);
        }
    }

    /// <summary>
    /// The NHibernate DAO of the article lines as 026's LineaDAO holds it, on a given database key.
    /// </summary>
    public class LineaPrueba : GenericNHibernateDAO<Linea, int>
    {
        /// <summary>
        /// Passes the database key to GenericNHibernateDAO, which opens its sessions on that
        /// database.
        /// </summary>
        public LineaPrueba(string sf) : base(sf) { }
    }

    /// <summary>
    /// The NHibernate DAO of the global settings as 026's ConfiguracionGlobalDAO holds it, on a given database key
    /// (026's asks the request for it).
    /// </summary>
    public class ConfiguracionGlobalPrueba : GenericNHibernateDAO<ConfiguracionGlobal, int>
    {
        /// <summary>
        /// Takes the database key as a parameter, so the test can give it the key of the test
        /// database.
        /// </summary>
        public ConfiguracionGlobalPrueba(string sf) : base(sf) { }
    }
}
