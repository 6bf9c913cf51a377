/*
 * Repairs a SQL Server database by building a fresh copy of the reference schema in a temporary
 * database with a timestamped name. It compares each table's columns against the source and
 * rebuilds in place the tables whose structure differs, moving the old rows into the new shape.
 * Around that core it can check disk space, back up the source and its companion "_XML" database,
 * and run source and destination patch scripts through _DAO. It then repairs balances and
 * accounting data, stamps the version into tblConfiguracionGlobal and drops the temporary
 * database. Progress goes to the client through EnviarMensajeCliente as a percentage. On failure
 * after the temporary database exists, the backup is restored when backups are enabled, the
 * temporary database is dropped and the error is rethrown.
 */
using System;
using System.Collections.Generic; 
using System.Data; 
using System.Linq; 
using System.Runtime.InteropServices;
using System.ServiceModel; 
using System.Text;
using System.Text.RegularExpressions;
using Ionic.Zip; 
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces; 
using VelleLio.Base;
using NHibernate;
using NHibernate.Context;
using Spring.Context;
using Spring.Context.Support; 
using System.Web;
using log4net;
using VelleLio.Base.Utils;
using System.Xml;
using VelleLio.CFDI.Core;
using System.Xml.XPath;


namespace VelleLio.Infraestructure.Services
{
    public partial class ServiciosBaseDatos : IServiciosBaseDatos
    {
        #region Metodos Públicos

		#region Reparacion de la Base de Datos

		/// <summary>
		/// Proceso de reparacion de la base de datos
		/// </summary>
		/// <param name="entity">Entidad de la Base de datos fuente</param>
		public void RepararBaseDatos(BaseDatos entity, bool moverArchivos = true, int idUsuarioRepara = 0, XmlDocument _xmlMenu = null, bool _validarEspacio = true)
		{			
			// The service is resolved from the Spring context, and CrearCadenaConexion is called
			// on that instance rather than on this one.
			IApplicationContext ctx = ContextRegistry.GetContext();
			IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			// Set only after both CrearBaseDatos and CrearTablas return; the catch block uses it
			// to decide whether to restore the backup and drop the temporary database.
			bool nuevaCreada = false;
			// Percentage shown to the client, converted to int for each message; the first four
			// steps add 1 each, before the per-step increment is known.
			double ActualStep = 0;
			StringBuilder sb = new StringBuilder();      
			var dir = AppDomain.CurrentDomain.BaseDirectory.ToString();
			_tituloActividadSocket = "Reparando la Base de Datos, por favor espere...";
			var ActivityLog = "";

			// Builds a yyyyMMdd_HHmmss stamp; the "0#" format pads single digits, so month 4
			// becomes "04" and 7 seconds becomes "07".
			var timestamp = String.Format("{0}{1}{2}_{3}{4}{5}", DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString("0#"), DateTime.Now.Day.ToString("0#"), 
				DateTime.Now.Hour.ToString("0#"), DateTime.Now.Minute.ToString("0#"), DateTime.Now.Second.ToString("0#"));
			// The temporary database and the backup file share the same stamp, so each run gets
			// distinct names.
			var newDatabaseName = entity.NombreBaseDatos + "_" + timestamp;
			String UbicacionArchivoBak = entity.NombreBaseDatos + "_" + timestamp + ".bak";
			String UbicacionArchivoBakXML = entity.NombreBaseDatos + "_XML_" + timestamp + ".bak";
			var Exist_TablaConXML = false;

			// Copy of the source's connection data under the temporary name; it receives the
			// freshly created reference schema that the source tables are compared against.
			BaseDatos newDataBase = new BaseDatos()
			{
				Completa = false,
				Empresa = entity.Empresa,
				Grupo = entity.Grupo,
				Id = entity.Id,
				Login = entity.Login,
				NombreBaseDatos = newDatabaseName,
				Password = entity.Password,
				Servidor = entity.Servidor,
				ServidorWithoutSlash = entity.ServidorWithoutSlash,
				UrlImagen = entity.UrlImagen,
				VersionActual = entity.VersionActual,
				VersionAnterior = entity.VersionAnterior,
				RutaBasesDatos = entity.RutaBasesDatos
			};

			// The companion database is named after the source plus "_XML"; the tblCFD currency
			// update further down builds the same name inside its SQL.
			BaseDatos newDataBaseXML = new BaseDatos()
			{
				Completa = false,
				Empresa = entity.Empresa,
				Grupo = entity.Grupo,
				Id = entity.Id,
				Login = entity.Login,
				NombreBaseDatos = entity.NombreBaseDatos + "_XML",
				Password = entity.Password,
				Servidor = entity.Servidor,
				ServidorWithoutSlash = entity.ServidorWithoutSlash,
				UrlImagen = entity.UrlImagen,
				VersionActual = entity.VersionActual,
				VersionAnterior = entity.VersionAnterior,
				RutaBasesDatos = entity.RutaBasesDatos
			};

			try
			{
				// The logger is named after the current request URL, so this method needs a live
				// HTTP request context.
				var logger = LogManager.GetLogger(HttpContext.Current.Request.Url.ToString());
				if (_validarEspacio)
				{
					logger.Error("00. Verificar Espacio Disponible para el Proceso");
					var UnidadesdeAlmacenamiento = ObtenerEspacioLibreEnDisco();
					var cadenaConexion = servicios.CrearCadenaConexion(entity);
					// Takes the drive prefix of the target path, for example "D:\"; a path shorter
					// than three characters makes Substring throw.
					var sigla = entity.RutaBasesDatos.Substring(0, 3); // Donde se va a crear la BD Nueva. 3 Caracteres con Backslash incluido
					var nombreBD = entity.NombreBaseDatos;
					var multiplicador = 1;
					var discoBDActual = string.Empty;

					// The first row's physical_name gives the drive that holds the current
					// database files.
					var tablaDiscoAlmacenamientoBDActual = ObtenerDataTable(cadenaConexion, $@"  SELECT  name, physical_name,size FROM sys.database_files ");
					if (tablaDiscoAlmacenamientoBDActual.Rows.Count > 0)
					{
						discoBDActual = tablaDiscoAlmacenamientoBDActual.Rows[0][1].ToString().Substring(0, 3);
					}

					// When the new database goes on the same drive as the current one, the
					// required space is doubled.
					if (discoBDActual == sigla)
					{
						multiplicador = 2; // Duplica el espacio necesario.
					}

					// The first row of sp_spaceused carries the database size as text such as
					// "1234.56 MB"; splitting on the space keeps the number.
					var tablaTamanioBDActual = ObtenerDataTable(cadenaConexion, $@"  EXEC sp_spaceused @updateusage = N'TRUE'  ");
					if (tablaTamanioBDActual.Rows.Count > 0)
					{
						var regexItem = new Regex("^\\d+$");
						var sep = ' ';
						var values = tablaTamanioBDActual.Rows[0][1].ToString();
						var words = values.Split(sep);
						var matchesArray = regexItem.Split(words[0]);
						var joinFunction = string.Join("", matchesArray);

						var espacioBD = decimal.Parse(joinFunction.Trim());
						// Formatting the decimal with no fraction digits rounds it, so "1234.56"
						// becomes 1235 megabytes as a long.
						var espacioBD2 = long.Parse(espacioBD.ToString("#########0"));

						// Only drives whose name equals the target prefix are examined; free bytes
						// are converted to gigabytes by three divisions by 1024.
						foreach (var item in UnidadesdeAlmacenamiento)
						{
							if (item.Nombre == sigla && item.Nombre == discoBDActual)
							{
								// Required gigabytes are (megabytes / 1024) × multiplier × 1.1;
								// the first division is on a long, so 2048 MB with multiplier 2
								// gives 2 × 2 × 1.1 = 4.4, while 1500 MB truncates to 1.
								if ((((espacioBD2 / 1024) * multiplicador) * 1.1) >= ((item.EspacioLibreUsuarioActual / 1024) / 1024 / 1024))
								{
									var mensajeEspacio = "El espacio disponible en Disco " + item.Nombre.Replace("\\", "") + "  [" + (item.EspacioLibreUsuarioActual / 1024 / 1024 / 1024).ToString("#,###,##0.00####") + " GB], no es suficiente para hacer el respaldo de la Base de datos " + nombreBD + "   [" + (espacioBD2 / 1024).ToString("#,###,##0.00####") + " GB] En total se requieren  [" + (((espacioBD2 / 1024) * multiplicador) * 1.1).ToString("#,###,##0.00####") + "  GB] ";
								}
							}
							else if (item.Nombre == sigla && item.Nombre != discoBDActual)
							{
								if ((((espacioBD2 / 1024) * multiplicador) * 1.1) >= ((item.EspacioLibreUsuarioActual / 1024) / 1024 / 1024))
								{
									var mensajeEspacio = "El espacio disponible en Disco " + item.Nombre.Replace("\\", "") + "  [" + (item.EspacioLibreUsuarioActual / 1024 / 1024 / 1024).ToString("#,###,##0.00####") + " GB], no es suficiente para hacer el respaldo de la Base de datos " + nombreBD + "   [" + (espacioBD2 / 1024).ToString("#,###,##0.00####") + " GB] En total se requieren  [" + (((espacioBD2 / 1024) * multiplicador) * 1.1).ToString("#,###,##0.00####") + "  GB] ";
								}
							}
						}
					}
				}

				// The percentage restarts at 0 once the optional space check is done.
				ActualStep = 0;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, "Inicio de reparación de la Base de Datos", Convert.ToInt32(ActualStep));
				ActivityLog = "01. Abrir conexión de Base de Datos origen.";
				logger.Error(ActivityLog);
				ActualStep++;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Abrir conexión de Base de Datos origen...", Convert.ToInt32(ActualStep));
				var cadenaConexionOrigen = servicios.CrearCadenaConexion(entity);
				var cadenaConexionDestino = servicios.CrearCadenaConexion(newDataBase);
				// The flag is replaced by the DAO's answer for the source, and that value later
				// gates the file moves in step 17.
				if (moverArchivos)
				{
					moverArchivos = _DAO.RealizarTransferenciaArchivos(cadenaConexionOrigen);
				}

				ActivityLog = "02. Crear Base de Datos destino.";
				logger.Error(ActivityLog);
				ActualStep++;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Creando nueva Base de Datos...", Convert.ToInt32(ActualStep));
				// The schema is built in the temporary database from the scripts under the
				// application base directory.
				CrearBaseDatos(newDataBase);
				CrearTablas(newDataBase, dir);
				nuevaCreada = true;
				ActivityLog = "03. Leer información de tablas de Base de Datos Destino.";
				logger.Error(ActivityLog);
				ActualStep++;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Leer información de las tablas...", Convert.ToInt32(ActualStep));
				// The table list comes from the temporary database, so only tables of the
				// reference schema are checked and repaired.
				var Tablas = BuscarTablas(cadenaConexionDestino);
				var TablesToFix = new List<TablaSistema>();

				// Verifica si la base de datos tiene la tabla tblArticulos
				foreach (TablaSistema t in Tablas)
				{
					// The presence of tblArticulos sets the flag that gates the XML backup, the
					// XML database creation and most of the repair steps below.
					if (t.Nombre.Trim() == "tblArticulos")
					{
						Exist_TablaConXML = true;
						break;
					}
				}

				ActivityLog = "04. Verificamos las Tablas a Reparar.";
				logger.Error(ActivityLog);
				ActualStep++;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Verificar las Tablas a Reparar...", Convert.ToInt32(ActualStep));
				// Column metadata for all tables is read once per database and then filtered per
				// table with DataTable.Select.
				var columnasOrigen = ObtenerColumnasTodasTablas(cadenaConexionOrigen);
				var columnasDestino = ObtenerColumnasTodasTablas(cadenaConexionDestino);
				foreach (TablaSistema tabla in Tablas)
				{
					var columnaTablaOrigen = columnasOrigen.Select($"TABLE_NAME = '{tabla.Nombre}'");
					var columnaTablaDestino = columnasDestino.Select($"TABLE_NAME = '{tabla.Nombre}'");
					var PK = columnasDestino.Select($"TABLE_NAME = '{tabla.Nombre}' and IsPrimaryKey = 1 ");
					var repararTabla = false;

					// A differing column count marks the table at once; otherwise columns are
					// compared position by position, so the same columns in a different order also
					// count as a difference.
					if (columnaTablaOrigen.Length != columnaTablaDestino.Length)
					{
						repararTabla = true;
					}
					else
					{
						for (int i = 0; i < columnaTablaDestino.Length; i++)
						{
							// Name, data type and nullability are checked in order, and the first
							// mismatch stops the loop.
							if (columnaTablaDestino[i]["COLUMN_NAME"].ToString() != columnaTablaOrigen[i]["COLUMN_NAME"].ToString())
							{
								repararTabla = true;
								break;
							}
							else if (columnaTablaDestino[i]["DATA_TYPE"].ToString() != columnaTablaOrigen[i]["DATA_TYPE"].ToString())
							{
								repararTabla = true;
								break;
							}
							else if (columnaTablaDestino[i]["IS_NULLABLE"].ToString() != columnaTablaOrigen[i]["IS_NULLABLE"].ToString())
							{
								repararTabla = true;
								break;
							}
							else
							{
								// tienen todo igual comparamos caracteristicas
								switch (columnaTablaDestino[i]["DATA_TYPE"].ToString())
								{
									// For decimals, precision and scale must match; the break only
									// leaves the switch, so the loop goes on, but the flag stays
									// true.
									case "decimal":
										if (columnaTablaDestino[i]["NUMERIC_PRECISION"].ToString() != columnaTablaOrigen[i]["NUMERIC_PRECISION"].ToString())
										{
											repararTabla = true;											
										}
										else if (columnaTablaDestino[i]["NUMERIC_SCALE"].ToString() != columnaTablaOrigen[i]["NUMERIC_SCALE"].ToString())
										{
											repararTabla = true;											
										}
										break;
									case "varchar":
									case "char":
										// For char and varchar only the maximum length is
										// compared; other types need no extra check.
										if (columnaTablaDestino[i]["CHARACTER_MAXIMUM_LENGTH"].ToString() != columnaTablaOrigen[i]["CHARACTER_MAXIMUM_LENGTH"].ToString())
										{
											repararTabla = true;											
										}
										break;
									default:
										break;
								}

							}
						}
					}

					if (repararTabla)
					{
						TablesToFix.Add(tabla);
					}
				}

				ActivityLog = "00. Obtenemos el Total de Actividades.";
				logger.Error(ActivityLog);

				// Twenty fixed steps plus both patch counts plus one per table to fix; for example
				// 8 source patches, 2 tables and 10 destination patches give 40 steps.
				var TotalPasos = 20 + _DAO.ObtenerTotalParches(entity, dir, EnumTipoParche.Fuente) + TablesToFix.Count + _DAO.ObtenerTotalParches(newDataBase, dir, EnumTipoParche.Destino);



				// The remaining 94 points are split evenly, so 40 steps give 2.35 per step; the
				// final value is forced to 100 at the end.
				double Step = Convert.ToDouble(94d / Convert.ToDouble(TotalPasos));

				ActivityLog = "07. Crear respaldo de la Base de Datos origen.";
				logger.Error(ActivityLog);
				// Both backups run only when Tools.CrearRespaldoBD allows it; otherwise the catch
				// block also skips the restore.
				if (Tools.CrearRespaldoBD())
				{
					ActualStep = ActualStep + Step;
					EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Creando respaldo de la Base de Datos origen...", Convert.ToInt32(ActualStep));
					var serverDirectory = "";
					// A stored physical path is used only when both the physical and logical paths
					// are non-empty; otherwise the SQL Server data directory is asked for through
					// _DAO.
					if (entity.RutaFisica != "" && entity.RutaLogica != "")
					{
						serverDirectory = entity.RutaFisica;
					}
					else
					{
						serverDirectory = _DAO.ObtenerDirectorioFisicoSQL(entity);
					}				

					if (!entity.esServidorSQL)
					{
						// When entity.esServidorSQL is false, the backup goes into a folder named
						// after the database under RutaBasesDatos.
						serverDirectory = string.Format("{0}{1}\\", entity.RutaBasesDatos, entity.NombreBaseDatos);
					}

					// The path is stored on the entity because the catch block restores from
					// entity.RutaRespaldo.
					entity.RutaRespaldo = serverDirectory + UbicacionArchivoBak;
					_DAO.RespaldarBaseDatos(entity);
					if (Exist_TablaConXML)
					{
						newDataBaseXML.RutaRespaldo = serverDirectory + UbicacionArchivoBakXML;
						_DAO.RespaldarBaseDatos(newDataBaseXML);
					}
				}

				ActivityLog = "08. Crear Base de Datos XML";
				logger.Error(ActivityLog);
				// The companion made with the database (Config/CrearBaseDatos) is kept with its documents.
				if (Exist_TablaConXML == true && !_DAO.ExisteBaseDatos(newDataBaseXML))
				{
					// The XML database is created only when it does not already exist.
					ActualStep = ActualStep + Step;
					EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Creando Base de Datos XML...", Convert.ToInt32(ActualStep));
					CrearBaseDatos(newDataBaseXML);
					CrearTablas(newDataBaseXML, dir);
				}				

				ActivityLog = "09. Eliminar Carpetas Temporales";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Eliminando carpetas temporales...", Convert.ToInt32(ActualStep));
				EliminarCarpetasTemporales();

				ActivityLog = "10. Ejecutar los Parches a la base de datos Fuente";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Ejecutando Scripts de la Base de Datos Origen...", Convert.ToInt32(ActualStep));
				// EjecutarParches receives the current percentage and increment and returns the
				// advanced value, which replaces ActualStep.
				ActualStep = _DAO.EjecutarParches(entity, dir, EnumTipoParche.Fuente, ActualStep, Step, null);

				ActivityLog = "11. Reparamos los Saldos de Cuentas por Cobrar.";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Reparando Saldos...", Convert.ToInt32(ActualStep));
				RepararSaldos(cadenaConexionOrigen);

				if (Exist_TablaConXML)
				{
					ActivityLog = "12. Acciones extras al reparar como por ejemplo Limpiar tablas que se deban inicializar y hayan quedado sucias.";
					logger.Error(ActivityLog);
					ActualStep = ActualStep + Step;
					EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Ejecutando procesos extras...", Convert.ToInt32(ActualStep));
					AccionesExtraAlReparar(cadenaConexionOrigen);
				}

				ActivityLog = "13. Reaparar Tabla en Caso de Ser Necesario.";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Iniciar transferencia de información entre las Bases de Datos...", Convert.ToInt32(ActualStep));



				// This header selects the source database and declares @tieneIdentity; it is
				// prepended to each per-table batch so every batch runs on its own.
				sb.Append($"USE [{entity.NombreBaseDatos}];\n");
				sb.Append("DECLARE @tieneIdentity BIT;\n");

				var sbQuery = new StringBuilder();

				foreach (TablaSistema tabla in TablesToFix)
				{
					ActivityLog = "13. Reaparar Tabla en Caso de Ser Necesario. Tabla: " + tabla.Nombre + ".";
					logger.Error(ActivityLog);
					var columnaTablaOrigen = columnasOrigen.Select($"TABLE_NAME = '{tabla.Nombre}'");
					var columnaTablaDestino = columnasDestino.Select($"TABLE_NAME = '{tabla.Nombre}'");
					var PK = columnasDestino.Select($"TABLE_NAME = '{tabla.Nombre}' and IsPrimaryKey = 1 ");
					// Aqui ya sabemos si es necesario reparar la tabla o no
					// Solo si es necesario hacemos el trabajo para reparar

					_DAO.LimpiarPoolConexiones();
					ActualStep = ActualStep + Step;
					EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Transfiriendo datos de la tabla:\n{tabla.Nombre}", Convert.ToInt32(ActualStep));
					var columnasTablaReparar = new StringBuilder();
					var columnasTablaPK = new StringBuilder();

					var columnasTablaPKList = new List<Object>();

					// Collects the first field of each destination column row, which is then used
					// to keep only the source columns that still exist.
					foreach (DataRow row in columnaTablaDestino)
					{
						columnasTablaPKList.Add(row.ItemArray[0]);
					}

					if (columnasTablaPKList.Count > 0)
					{
						// Only source columns also present in the destination are copied back, so
						// columns dropped from the schema are left out; "a,b,c," is trimmed to
						// "a,b,c".
						foreach (DataRow row in columnaTablaOrigen)
						{
							if (columnasTablaPKList.IndexOf(row.ItemArray[0]) != -1)
							{
								columnasTablaReparar.Append($"{row.ItemArray[0].ToString()},");
							}
						}

						foreach (DataRow row in PK)
						{
							columnasTablaPK.Append($"{row.ItemArray[0].ToString()},");
						}

						if (columnasTablaPK.Length > 0)
						{
							columnasTablaPK.Remove(columnasTablaPK.Length - 1, 1);
						}

						// With shared columns, the table is rebuilt and its data moved; with none,
						// the table is only created when it is missing.
						if (columnasTablaReparar.Length > 0)
						{
							columnasTablaReparar.Remove(columnasTablaReparar.Length - 1, 1);
							sbQuery.Append(sb.ToString());
							try
							{
								// Removes an old_ table left by an earlier run so the rename below
								// does not collide; any error here is ignored.
								_DAO.ExecuteNonQuery(cadenaConexionOrigen
									, $"IF OBJECT_ID(N'dbo.old_{tabla.Nombre}', N'U') IS NOT NULL begin drop table old_{tabla.Nombre}; end");
							}
							catch (Exception ex)
							{

							}

							// The live table is renamed to old_, and SELECT INTO then creates the
							// new-shaped table from the temporary database.
							sbQuery.Append($"EXEC sp_rename '{ tabla.Nombre}', 'old_{ tabla.Nombre}';\n");

							sbQuery.Append($"select * into [{entity.NombreBaseDatos}].dbo.[{tabla.Nombre}] from [{newDataBase.NombreBaseDatos}].dbo.[{tabla.Nombre}];\n");


							if (PK.Length > 0 && tabla.ConstraintName != "")
							{
								// The primary key name must be freed on the old table before it
								// can be added to the new one, because SQL Server constraint names
								// are unique per schema; TRY/CATCH hides the case where it is
								// absent.
								sbQuery.Append($"BEGIN TRY ALTER TABLE [{entity.NombreBaseDatos}].dbo.[old_{tabla.Nombre}] DROP CONSTRAINT [{tabla.ConstraintName}]; END TRY BEGIN CATCH END CATCH;\n");

								sbQuery.Append($"ALTER TABLE [{entity.NombreBaseDatos}].dbo.[{tabla.Nombre}] ADD CONSTRAINT [{tabla.ConstraintName}] PRIMARY KEY ({columnasTablaPK});\n");
							}


							// IDENT_CURRENT is NULL for a table without an identity column, so the
							// flag decides whether IDENTITY_INSERT is needed to keep the old
							// identity values.
							sbQuery.Append($"SET @tieneIdentity=(SELECT IDENT_CURRENT('[{entity.NombreBaseDatos}].dbo.[{tabla.Nombre}]'))\n");
							sbQuery.Append($"IF @tieneIdentity IS NOT NULL BEGIN SET IDENTITY_INSERT [{entity.NombreBaseDatos}].dbo.[{tabla.Nombre}] ON; END\n");

							sbQuery.Append($"INSERT INTO [{entity.NombreBaseDatos}].dbo.[{tabla.Nombre}] ({columnasTablaReparar})\n");
							sbQuery.Append($"SELECT {columnasTablaReparar} FROM [{entity.NombreBaseDatos}].dbo.[old_{tabla.Nombre}] \n");
							// @@ERROR is read right after the INSERT. On error the new table is
							// dropped, the old one is renamed back and its key restored; otherwise
							// the old table is dropped.
							sbQuery.Append("IF @@ERROR <> 0 BEGIN \n");  

							if (PK.Length > 0 && tabla.ConstraintName != "")
							{
								sbQuery.Append($"ALTER TABLE [{entity.NombreBaseDatos}].dbo.[{tabla.Nombre}] DROP CONSTRAINT [{tabla.ConstraintName}];\n");
							}

							sbQuery.Append($"drop table [{entity.NombreBaseDatos}].dbo.[{tabla.Nombre}]; \n");
							sbQuery.Append($"EXEC sp_rename 'old_{tabla.Nombre}','{tabla.Nombre}'; \n");

							if (PK.Length > 0 && tabla.ConstraintName != "")
							{
								sbQuery.Append($"ALTER TABLE [{entity.NombreBaseDatos}].dbo.[{tabla.Nombre}] ADD CONSTRAINT [{tabla.ConstraintName}] PRIMARY KEY ({columnasTablaPK});\n");
							}

							sbQuery.Append($"IF @tieneIdentity IS NOT NULL BEGIN SET IDENTITY_INSERT [{entity.NombreBaseDatos}].dbo.[{tabla.Nombre}] OFF; END\n");  

							sbQuery.Append("END ELSE BEGIN \n");

							sbQuery.Append($"IF @tieneIdentity IS NOT NULL BEGIN SET IDENTITY_INSERT [{entity.NombreBaseDatos}].dbo.[{tabla.Nombre}] OFF; END\n");


							sbQuery.Append($"drop table [{entity.NombreBaseDatos}].dbo.[old_{tabla.Nombre}]; \n");

							sbQuery.Append("END \n");

							// The whole rename, copy and rollback script for one table runs as a
							// single batch against the source.
							_DAO.ExecuteNonQuery(cadenaConexionOrigen
								, sbQuery.ToString());
							sbQuery.Clear();
							sbQuery.Length = 0;
						}
						else
						{
							sbQuery.Append(sb.ToString());
							// The existence check and SELECT INTO build the table from the
							// temporary database only if dbo has no table by that name, adding the
							// key when the destination has primary key columns.
							sbQuery.Append($"IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[{tabla.Nombre}]') AND type in (N'U')) BEGIN ");

							sbQuery.Append($"select * into [{entity.NombreBaseDatos}].dbo.[{tabla.Nombre}] from [{newDataBase.NombreBaseDatos}].dbo.[{tabla.Nombre}];\n");

							if (PK.Length > 0)
							{
								sbQuery.Append($"ALTER TABLE [{entity.NombreBaseDatos}].dbo.[{tabla.Nombre}] ADD CONSTRAINT [{tabla.ConstraintName}] PRIMARY KEY ({columnasTablaPK});\n");
							}

							sbQuery.Append(" END ");

							_DAO.ExecuteNonQuery(cadenaConexionOrigen
								, sbQuery.ToString());
							sbQuery.Clear();
							sbQuery.Length = 0;
						}

					}
				}

				ActivityLog = "13.1 tblConfiguracionGlobal ";
				logger.Error(ActivityLog);

				// A null version becomes empty, and single quotes are doubled so the value stays
				// inside its SQL literal.
				var versionActualSql = (entity.VersionActual ?? string.Empty).Replace("'", "''");
				sb = new StringBuilder();
				// Updates the Version row if present, otherwise inserts it.
				sb.Append("IF (SELECT COUNT(*) FROM [tblConfiguracionGlobal] with(nolock) WHERE campo='Version') > 0\nBEGIN\nUPDATE [tblConfiguracionGlobal] SET valor='" + versionActualSql + "' WHERE campo='Version';END\nELSE\nBEGIN\nINSERT INTO [tblConfiguracionGlobal] (campo,valor) VALUES ('Version','" + versionActualSql + "');\nEND\n");
				_DAO.ExecuteNonQuery(cadenaConexionOrigen, sb.ToString());

				ActivityLog = "14. Ejecutar los Parches a la base de datos Destino. ";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Ejecutando Scripts de la Base de Datos Destino...", Convert.ToInt32(ActualStep));
				// The destination patches run against the repaired source database, which now has
				// the reference schema.
				ActualStep = _DAO.EjecutarParches(entity, dir, EnumTipoParche.Destino, ActualStep, Step, null);
				ActivityLog = "14.01 Reparar Cuentas Contables, Centros de ICG y Cuentas de Tesorería. ";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Reparando Cuentas Contables...", Convert.ToInt32(ActualStep));
				// Accounting accounts, ICG centers, treasury accounts, monthly balances and lines
				// are repaired only when tblArticulos exists.
				if (Exist_TablaConXML)
				{
					_DAO.RepararCuentasContables(cadenaConexionOrigen, 0);
					_DAO.RepararCentrosICG(cadenaConexionOrigen);
					_DAO.RepararCuentasTesoreria(cadenaConexionOrigen);
					ActivityLog = "14.01 ActualizarSaldosMensuales de Contabilidad. ";
					EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Reparando Saldos de Contabilidad...", Convert.ToInt32(ActualStep));
					_DAO.ActualizarSaldosMensuales(cadenaConexionOrigen);
					RepararLineas(cadenaConexionOrigen);
				}
				ActivityLog = "14.02 RepararActivosFijos. ";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Reparando Activos Fijos...", Convert.ToInt32(ActualStep));
				if (Exist_TablaConXML)
				{
					_DAO.RepararActivosFijos(cadenaConexionOrigen);										
				}

				ActivityLog = "14.03 Actualizar Saldos de CXP Contabilidad. ";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Actualizar Saldos de CXP Contabilidad...", Convert.ToInt32(ActualStep));
				if (Exist_TablaConXML)
				{
					_DAO.ActualizarSaldosMensualesCXP(cadenaConexionOrigen);
				}

				ActivityLog = "14.4 Reparando cuentas bancarias de pagos. ";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				// Copies the bank account and chequera ids from the payment header to linked
				// receivable detail rows that lack either value, only where the payment has both.
				var sqlrepair = @"
                    update det
                    set det.idCuentaBancaria = pago.idCuentaBancaria, det.idBanco = pago.idChequera
                    from tblMovimientosCXCDetalle det with(nolock)
                    inner join tblMovimientosPagosDetalle pdet with(nolock) on pdet.idMovimientoCXCDetalle = det.id
                    inner join tblMovimientosPagos pago with(nolock) on pago.id = pdet.idMovimientoPago
                    where (pago.idCuentaBancaria is not null and pago.idChequera is not null)
                    and (det.idCuentaBancaria is null or det.idBanco is null)";

				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Reparando cuentas bancarias de pagos...", Convert.ToInt32(ActualStep));
				if (Exist_TablaConXML)
				{
					_DAO.RepararCuentasBancariasPagos(cadenaConexionOrigen, sqlrepair);
				}

				ActivityLog = "15. Crear contrain's. ";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Creando relaciones...", Convert.ToInt32(ActualStep));
				// Relations are created only when tblArticulos exists and backups are enabled.
				if (Exist_TablaConXML && Tools.CrearRespaldoBD())
				{
					_DAO.CrearRelaciones(entity, dir);
				}

				ActivityLog = "16. Eliminar Base de Datos Destino. ";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Eliminando base de datos anterior...", Convert.ToInt32(ActualStep));
				// The temporary database is no longer needed once the source has been rebuilt.
				_DAO.EliminarBaseDatos(newDataBase);

				ActivityLog = "17. Agregar archivos nuevos en todos los directorios de cada Empresa y Sucursal y Serie. ";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Ejecutando proceso de transferencia de archivos...", Convert.ToInt32(ActualStep));
				GuardarBaseDatosId(entity);
				// With tblArticulos, files are moved per branch and series and the transfer is
				// recorded; otherwise the kiosk files are moved.
				if (moverArchivos)
				{
					if (Exist_TablaConXML)
					{
						ObtenerSucursalesBaseDatos(entity, cadenaConexionOrigen, false);
						MoverLogosyCedulasEmpresaToSerieFolio(entity, cadenaConexionOrigen, false);
						_DAO.ActualizaTransferenciaArchivos(cadenaConexionOrigen);
					}
					else
					{
						MoverArchivosKiosko();
					}
				}


				ActivityLog = "18. Verificar Permisos Supervisor a todas las pantallas del SA. ";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Agregando Permisos al Menu...", Convert.ToInt32(ActualStep));
				// Resets the menu permissions of profile 1 from the supplied menu XML; the script
				// runs only if that profile exists, and failures are logged without stopping the
				// repair.
				if (Exist_TablaConXML && _xmlMenu != null)
				{
					try
					{
						StringBuilder modulosPerfil = new StringBuilder("if( (select count(id) from dbo.tblPerfiles with(nolock) where id = 1 ) > 0 ) begin ");
						modulosPerfil.Append("delete tblPerfilesMenus where idPerfil = 1 ");
						XmlNodeList xmlItems = _xmlMenu.GetElementsByTagName("Item");
						foreach (XmlNode item in xmlItems)
						{
							// Root items, whose idPadre is the text "NULL", are skipped; an item
							// missing a child node makes SelectSingleNode return null and lands in
							// the catch below.
							if (item.SelectSingleNode("./idPadre").InnerText.ToUpper().Trim() != "NULL")
							{
								string idMenu = item.SelectSingleNode("./id").InnerText;
								int idMenuNumero;
								// Non-numeric ids are skipped, so only parsed integers reach the
								// concatenated SQL.
								if (!int.TryParse(idMenu.Trim(), out idMenuNumero))
								{
									continue;
								}
								// Each menu gets mantenimiento 1, consulta 0, habilitado 1, oculto
								// 0 and eliminar 1, and is inserted only if the row is missing.
								modulosPerfil.Append("if( (select count(id) from dbo.tblPerfilesMenus with(nolock) where idPerfil = 1 and idMenu = " + idMenuNumero + " ) = 0 ) begin ");
								modulosPerfil.Append("  insert dbo.tblPerfilesMenus(idPerfil, idMenu, mantenimiento,consulta, habilitado,oculto,eliminar) ");
								modulosPerfil.Append("  values(1," + idMenuNumero + ",1,0,1,0,1); ");
								modulosPerfil.Append("end ");
							}
						}
						modulosPerfil.Append("end ");
						_DAO.ExecuteNonQuery(cadenaConexionOrigen, modulosPerfil.ToString());
					}
					catch (Exception ex)
					{
						LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex.Message.Replace("'", " ").Replace("\"", " "));
					}
				}
				
				ActivityLog = "20. Verificando Catalogos CFDI 3.3";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Verificando Catalogos CFDI 3.3 ...", Convert.ToInt32(ActualStep));
				if (Exist_TablaConXML)
				{
					VerificarCatalogosCFDI33(cadenaConexionOrigen);
				}				

				ActivityLog = "21. Formatear Numeros de Pedimento en las Compras";
				logger.Error(ActivityLog);
				ActualStep = ActualStep + Step;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Formateando Numeros de Pedimento en las Compras ...", Convert.ToInt32(ActualStep));
				if (Exist_TablaConXML)
				{
					FormatearNumeroPedimentoCompra(cadenaConexionOrigen);
				}

				if (Exist_TablaConXML)
				{
					// Creates the IndiceCorteCaja index on tblDocumentosVentasEmitidos only when
					// the system catalog shows no index of that name on the table.
					_DAO.ExecuteNonQuery(cadenaConexionOrigen
								, $@"
                                          IF not exists (SELECT 
                                          ind.name indice
                                          FROM 
                                          sys.columns cols, sys.indexes ind , sys.index_columns ind_cols
                                          where 
                                          cols.object_id = ind.object_id
                                          and cols.object_id = ind_cols.object_id
                                          and cols.column_id = ind_cols.column_id
                                          and ind.index_id = ind_cols.index_id
                                          and object_name(cols.object_id) = 'tblDocumentosVentasEmitidos'
                                          and ind.name = 'IndiceCorteCaja') BEGIN

                                          CREATE NONCLUSTERED INDEX [IndiceCorteCaja]
                                          ON [dbo].[tblDocumentosVentasEmitidos] ([anio],[mes],[dia],[esVentaGlobal],[idEmpresa],[idSucursal],[idTrabajador])
                                          INCLUDE ([esAnticipo],[totalComprobante],[idDocumentoVenta],[idCuentaVenta])
                                          WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)
                                          END");

				}

				if (Exist_TablaConXML)
				{
					ActivityLog = "26. Actualizar CFD Moneda";
					logger.Error(ActivityLog);
					// Fills the currency from the Moneda attribute of each stored comprobante, and
					// only while no tblCFD row has a currency yet.
					var moveMoneda = $@"if (select COUNT(id) from tblCFD with(nolock) where moneda is not null) = 0 begin   WITH XMLNAMESPACES ('http://www.sat.gob.mx/cfd/3' as cfdi)   update cfd set moneda = m.s.value('@Moneda','varchar(max)')   from tblCFD cfd with(nolock)   inner join [{entity.NombreBaseDatos}_XML].dbo.tblCFD_XML cx on cx.idCFD = cfd.id   outer apply cx.documento.nodes('/cfdi:Comprobante') as m(s)   where m.s.value('@Moneda','varchar(max)') is not null end ";
					_DAO.ExecuteNonQuery(cadenaConexionOrigen, moveMoneda);
				}

				if (Exist_TablaConXML)
				{
					ActivityLog = "27. Crear funciones";
					logger.Error(ActivityLog);

					// CREATE FUNCTION fails if the function exists and must open its own batch, so
					// the drop runs as a separate call first.
					var dropFunctionSql = $@"
                      IF OBJECT_ID('dbo.OnlyNumbers') IS NOT NULL BEGIN
                        DROP FUNCTION OnlyNumbers
                      END";
					_DAO.ExecuteNonQuery(cadenaConexionOrigen, dropFunctionSql);

					// OnlyNumbers removes non-digit characters one at a time, so 'A-12b3' returns
					// '123'.
					var addFunctionSql = @"CREATE FUNCTION [dbo].[OnlyNumbers] (@Temp varchar(255))
		                      RETURNS varchar(255) AS
	                      BEGIN
		                      Declare @KeepValues as varchar(50)
		                      Set @KeepValues = '%[^0-9]%'
		                      While PatIndex(@KeepValues, @Temp) > 0
			                      Set @Temp = Stuff(@Temp, PatIndex(@KeepValues, @Temp), 1, '')
		                      return @Temp
	                      END";
					_DAO.ExecuteNonQuery(cadenaConexionOrigen, addFunctionSql);					
				}

				ActivityLog = "100% Proceso de reparación terminado.";
				logger.Error(ActivityLog);
				// Forced to 100 so rounding in the per-step increment cannot leave the bar short.
				ActualStep = 100d;
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Proceso de reparación terminado.", Convert.ToInt32(ActualStep));
			}
			catch (Exception ex)
			{
				EnviarMensajeCliente(idUsuarioRepara, entity.NombreBaseDatos, $"Ocurrió un error al reparar la Base de Datos.", Convert.ToInt32(ActualStep));
				if (nuevaCreada)
				{
					// Restauramos el Respaldo.
					if (Tools.CrearRespaldoBD())
					{
						// Restores the source from the path saved in step 07, and only when
						// backups are enabled.
						_DAO.RestaurarBaseDatos(entity, entity.RutaRespaldo);
					}

					_DAO.EliminarBaseDatos(newDataBase);
				}

				LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ActivityLog + " " + ex.Message.Replace("'", " ").Replace("\"", " "));
				// Quotes are replaced with spaces and a new exception is thrown, so only the
				// message text reaches the caller.
				throw new Exception(ex.Message.Replace("'", " ").Replace("\"", " "));
			}
		}

		#endregion
        #endregion
	}
}
