/*
 * Builds T-SQL scripts from lists of parsed import rows and runs them against the database behind
 * `sm.cadenaConexion`. It gets the `IServiciosBaseDatos` instance from the Spring context. Each
 * Importar method drops rows that carry a `MensajeError` and sorts the rest. It optionally deletes
 * existing rows, then emits one update-or-insert block per row and sends the script wrapped in
 * `begin tran`/`commit tran` through `ExecuteScalar`. `RD` and `RDRI` turn comma-separated text
 * rows into import objects, and `RIV`/`RIVUpdate` render those objects' columns for
 * `ImportarItemRI`. The static helpers at the end each read one field or test `MensajeError`, in
 * the shape LINQ `Where`/`OrderBy` delegates take.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using System.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Utils;
using VelleLio.Base;
using VelleLio.Base.View;

namespace VelleLio.Infraestructure.Services
{
	public partial class ServiciosTablaSistema : IServiciosTablaSistema
	{
		/// <summary>
		/// Group types are matched by `TipoClave` and groups by `Clave`. Every group inserted here
		/// gets `tipo = 3`.
		/// </summary>
		public void ImportarGruposClientes(List<GrupoClienteImportar> lista, bool actualizar, bool NoEliminarRegistros)
		{			
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			IServiciosBaseDatos bd = (IServiciosBaseDatos) ctx.GetObject("ServiciosBaseDatos");

			string conexion = this.sm.cadenaConexion.ToString();

			// `@idTipo` is declared once for the whole script and reassigned for each row at the
			// top of the loop.
			StringBuilder sql = new StringBuilder("begin tran\r\ndeclare @idTipo int = null;\r\n");

			if (NoEliminarRegistros == false)
            {
				// When deletion is enabled, the DELETE runs inside the same transaction as the
				// inserts. It removes only groups with `tipo = 3`, but every group type.
				sql.Append("DELETE tblGrupos where tipo = 3;DELETE tblGruposTipo;\r\n");
			}

			lista = lista
				.Where(f => string.IsNullOrEmpty(f.MensajeError))
				.OrderBy(f => f.Clave)
				.ToList();
			
			foreach (var item in lista)
			{				
				// The lookup runs even when `TipoClave` is zero or negative. In that case
				// `@idTipo` is whatever the lookup finds, or null, and that value goes into the
				// group insert.
				sql.Append("set @idTipo = (select top 1 id from tblGruposTipo where clave = "+item.TipoClave+");\r\n");

				// Only a positive `TipoClave` can rename or create a group type.
				if (item.TipoClave > 0)
				{				
					sql.Append("if @idTipo is not null begin\r\n");

					// `actualizar` is written into the SQL as the literal condition `1 = 1` or `1
					// = 0`. An existing type is renamed only when it is true. Single quotes in the
					// name are doubled so the string literal stays intact.
					sql.Append("  if 1 = "+(actualizar? "1" : "0")+" begin update tblGruposTipo set nombre = '"+item.TipoNombre.Replace("'","''")+"' where clave = "+item.TipoClave+";\tend\r\n");

					sql.Append("end else begin\r\n");

					sql.Append("  insert tblGruposTipo(clave,nombre) values("+item.TipoClave+",'"+item.TipoNombre.Replace("'","''")+"');\r\n");
					// `@@IDENTITY` holds the id of the type just inserted, so the group insert
					// below links to the new type.
					sql.Append("  set @idTipo = @@IDENTITY;\r\n");
					sql.Append("end\r\n");
				}

				// An existing group gets only its `nombre` updated; its `idGrupoTipo` is left as
				// stored.
				sql.Append("if (select COUNT(id) from tblGrupos where clave = "+item.Clave+") > 0 begin\r\n");

				sql.Append("  if 1 = "+(actualizar? "1" : "0")+" begin update tblGrupos set nombre = '"+item.Nombre.Replace("'","''")+"' where clave = "+item.Clave+";\tend\r\n");

				sql.Append("end else begin\r\n");

				sql.Append("  insert tblGrupos(clave,nombre,idGrupoTipo,tipo) values("+item.Clave+",'"+item.Nombre.Replace("'","''")+"',@idTipo,3);\r\n");

				sql.Append("end\r\n");
			}

			// If every row was filtered out, nothing is sent, so the DELETE does not run either.
			if (lista.Count > 0)
			{				
				// The whole script, commit included, goes to the database in one call, and the
				// scalar result is ignored.
				bd.ExecuteScalar(conexion, sql.ToString() + " commit tran ");
			}
		}
		
		/// <summary>
		/// Writes quantities per article, year and month. The script is split into batches of under
		/// about 30 million characters, and each batch runs as its own transaction. Existing rows
		/// for the same article, `anio` and `mes` are updated whether or not `actualizar` is set.
		/// </summary>
		public void ImportarProduccionProgramar(List<CantidadProgramarImportar> lista, bool actualizar, bool NoEliminarRegistros)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			IServiciosBaseDatos bd = (IServiciosBaseDatos) ctx.GetObject("ServiciosBaseDatos");
			string conexion = this.sm.cadenaConexion.ToString();
			
			// `count` is the number of rows appended to the current batch; `sum` is the number of
			// rows already sent in earlier batches.
			int count = 0;
			int sum = 0;

			lista = lista
				.Where(f => string.IsNullOrEmpty(f.MensajeError))
				.OrderBy(f => f.Anio)
				.ToList();

			string tabla = "tblProduccionProgramar";
										
			// Each pass builds and sends one batch, starting at the first row not yet sent. An
			// empty list never enters the loop.
			while (sum < lista.Count)
			{
				//Variable que guarda lo que se va a Insertar en la Base de Datos
				StringBuilder txtInsert = new StringBuilder("begin tran declare @idProducto int = null," +
					"@idProgramados int = null ," +
					"@idCantidadProgramar int = null;\r\n");
				
				// This check runs once per batch, so with deletion enabled each batch script
				// starts with the DELETE.
				if (NoEliminarRegistros == false)
				{
					txtInsert.Append(@"DELETE " + tabla + ";" + "\r\n");
				}
				// `Skip(sum)` starts at the first unsent row. `Take(lista.Count)` never shortens
				// the slice, so the slice is everything still pending.
				var listaDocumentos = lista.Skip(sum).Take(lista.Count).ToList();
					
				foreach (var documento in listaDocumentos)
				{
					//Variables auxiliares
					StringBuilder txtImport = new StringBuilder();
					//Busca el producto con la clave y ve si tiene pd asignado
					txtImport.Append($"SELECT TOP 1 @idProducto = A.id, " +
						$"@idProgramados = P.Id " +
						$"FROM tblArticulos A " +
						$"LEFT JOIN "+tabla+" P ON P.idArticulo = A.Id AND P.anio= {documento.Anio} " +
						$" and P.mes= {documento.Mes} " +
						$"WHERE A.clave = '{EscaparComillasSql(documento.Articulo)}'; \r\n");
					
					// verifica que no haya null si tiene PD en ese mes y actualiza sino lo crea
					txtImport.Append($"IF @idProgramados IS NOT NULL \r\n");
					// `@idProgramados` is non-null only when the LEFT JOIN found a row for this
					// article in the same year and month. That row is updated; otherwise a new one
					// is inserted.
					txtImport.Append("BEGIN" + $" UPDATE " + tabla + 
						"  \r\n");
					// `Cantidad`, `Anio` and `Mes` are interpolated as bare numbers, not quoted.
					txtImport.Append($"SET anio = {documento.Anio},mes = {documento.Mes},idArticulo = @idProducto,Cantidad ={ documento.Cantidad } \r\n");
					txtImport.Append($"WHERE id = @idProgramados \r\n");
					txtImport.Append("END ELSE BEGIN \r\n");
					txtImport.Append("INSERT INTO "+ tabla+" (anio, mes, idArticulo, Cantidad) \r\n");
					txtImport.Append($"VALUES ( {documento.Anio},{documento.Mes}, @idProducto, {documento.Cantidad}) \r\n");
					txtImport.Append($"END \r\n");

					//Se verifica que no tenga mas de 30000000 caracteres ya que es muy lento con un appendString
					if ((29999980-txtInsert.Length) > txtImport.Length)
					{
						// Only rows that fit are counted. For example, with the batch at
						// 29,999,900 characters, the room left is 29,999,980 − 29,999,900 = 80. A
						// 150-character row does not fit, so it is not appended.
						count++;
						txtInsert.Append(txtImport.ToString());
					}
					else
					{
						// The batch is full, so it is sent and the loop exits. The row that did
						// not fit is not counted and becomes the first row of the next pass.
						bd.ExecuteScalar(conexion, txtInsert.ToString() + " commit tran ");
						break;
					}
		
					// Every row of the pending slice fit, so this final batch is sent and the
					// `while` condition will end the loop.
					if (count == listaDocumentos.Count)
					{
						bd.ExecuteScalar(conexion, txtInsert.ToString() + " commit tran ");
						break;
					}
				}
				// Reset for the next pass: `sum` moves past exactly the rows that were sent.
				txtInsert.Clear();
				sum += count;
				count = 0;
			}			
		}
		
		/// <summary>
		/// Imports consignees of `tipo = 1` that belong to clients, matched by consignee `Clave`
		/// together with the client's id.
		/// </summary>
		public void ImportarConsignadoClienteImportar(List<ConsignadoClienteImportar> lista, bool actualizar, bool NoEliminarRegistros)
		{			
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			IServiciosBaseDatos bd = (IServiciosBaseDatos) ctx.GetObject("ServiciosBaseDatos");

			string conexion = this.sm.cadenaConexion.ToString();

			StringBuilder sql = new StringBuilder("begin tran\r\ndeclare @idDireccion int = null;\r\ndeclare @idCliente int = null;\r\ndeclare @idRegion int = null;\r\n");

			if (NoEliminarRegistros == false)
            {
				// Only consignees with `tipo = 1` are removed when deletion is enabled.
				sql.Append("DELETE tblConsignadosA where tipo = 1;\r\n");
			}

			lista = lista
				.Where(f => string.IsNullOrEmpty(f.MensajeError))
				.OrderBy(f => f.Clave)
				.ToList();
			
			foreach (var item in lista)
			{				
				// The variables are script-level, so they are reset or reassigned at the start of
				// each row to avoid carrying values from the previous one.
				sql.Append("set @idDireccion = null;\r\n");
				
				// `@idRegion` ends up null when no region has that `clave`, and the insert stores
				// the null.
				sql.Append("set @idRegion = (select top 1 id from tblRegionesCliente where clave = "+item.Region+");\r\n");

				// Rows whose `ClienteClave` matches no client produce no changes, because all the
				// work below sits inside this `if`.
				sql.Append("set @idCliente = (select top 1 id from tblClientes where clave = "+item.ClienteClave+");\r\n");

				sql.Append("if @idCliente is not null begin \r\n");

				// An address row is inserted for every row whose client is found, including rows
				// that end up as updates. Quotes in the address fields are removed rather than
				// doubled, and `Pais` and `Estado` are written as bare numbers.
				sql.Append("insert tblDirecciones(genePais,geneCP,geneCalle,geneNumeroInterior,geneNumeroExterior,geneColonia,geneCiudad,geneMunicipio,geneEstado,geneTelefono,geneInternet)\r\n" +
						$"values({item.Pais},'{ item.CP.Replace("'","")}','{item.Calle.Replace("'","")}','{item.NoInterior.Replace("'","")}','{item.NoExterior.Replace("'","")}','{item.Colonia.Replace("'","")}','{item.Ciudad.Replace("'","")}','{item.Municipio.Replace("'","")}',{item.Estado},'{item.Telefonos.Replace("'","")}','{item.Internet.Replace("'","")}');\r\n" +
						$"set @idDireccion = @@identity;\r\n");

				sql.Append("if (select COUNT(id) from tblConsignadosA where clave = "+item.Clave+" and idPersona = @idCliente and tipo = 1) > 0 begin\r\n");

				// An update touches only `nombre`, `codigoContable` and `centroCosto`. The
				// address, RFC, CURP and region of an existing consignee stay as stored.
				sql.Append("  if 1 = "+(actualizar? "1" : "0")+" begin\r\n" +
"    update tblConsignadosA set nombre = '"+item.Nombre.Replace("'","''")+"',\r\n" +
"    codigoContable='"+EscaparComillasSql(item.CodigoContable)+"', centroCosto='"+EscaparComillasSql(item.CentroCosto)+"'\r\n" +
"     where clave = "+ item.Clave + " and idPersona = @idCliente and tipo = 1;\r\n" +
"  end\r\n");
				
				sql.Append("end else begin\r\n");

				sql.Append("  insert tblConsignadosA(clave,nombre,rfc,curp,idDireccion,idPersona,tipo,idTipoSAT,nombreCorto,rfcValido,codigoContable,centroCosto,idRegion)\r\n");
				// New consignees are stored with `tipo = 1` and `rfcValido = 0`, and linked to the
				// address inserted above.
				sql.Append($"  values ({item.Clave},'{EscaparComillasSql(item.Nombre)}','{EscaparComillasSql(item.RFC)}','{EscaparComillasSql(item.CURP)}',@idDireccion,@idCliente,1,{item.TipoPersona},'{EscaparComillasSql(item.NombreCorto)}',0,'{EscaparComillasSql(item.CodigoContable)}','{EscaparComillasSql(item.CentroCosto)}',@idRegion);\r\n");

				// The first `end` closes the exists/else branch and the second closes the client
				// check opened earlier.
				sql.Append("end\r\n");
				sql.Append("end\r\n");
			}

			if (lista.Count > 0)
			{				
				bd.ExecuteScalar(conexion, sql.ToString() + " commit tran ");
			}
		}

		/// <summary>
		/// Before splitting, every `NULL,` becomes an empty field and all single quotes are
		/// stripped. A `NULL` at the very end of the row has no comma after it and is left as text.
		/// </summary>
		public void RD(string row, List<ClaveNombreImportar> lista)
		{
			string[] datos = DesglozarRenglon(row.Replace("NULL,",",").Replace("'",""));

			ClaveNombreImportar claveNombre = new ClaveNombreImportar();

			int valor = 0;

			// When the first field is not an integer, `Clave` keeps the value the new object was
			// created with.
			if(int.TryParse(datos[0], out valor))
			{
				claveNombre.Clave = valor;
			}

			// The second field is passed to `StringTruncate` with a limit of 30 before being
			// stored as the name.
			claveNombre.Nombre = VelleLio.Base.Utils.Tools.StringTruncate(datos[1],30);
			
			lista.Add(claveNombre);
		}

		/// <summary>
		/// Update-or-insert into the table named by `tabla`, which must have `id`, `clave` and
		/// `nombre` columns. `tabla` is concatenated directly into the SQL.
		/// </summary>
		public void ImportarClaveNombre(List<ClaveNombreImportar> lista, string tabla, bool actualizar, bool NoEliminarRegistros)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			IServiciosBaseDatos bd = (IServiciosBaseDatos) ctx.GetObject("ServiciosBaseDatos");

			string conexion = this.sm.cadenaConexion.ToString();

			StringBuilder sql = new StringBuilder("begin tran\r\n");

			if (NoEliminarRegistros == false)
            {
				sql.Append("DELETE "+tabla+";\r\n");
			}

			lista = lista
				.Where(f => string.IsNullOrEmpty(f.MensajeError))
				.OrderBy(f => f.Clave)
				.ToList();

			foreach (var item in lista)
			{
				sql.Append("if (select COUNT(id) from "+tabla+" where clave = "+item.Clave+") > 0 begin\r\n");

				sql.Append("  if 1 = " +(actualizar? "1" : "0")+" begin update "+tabla+" set nombre = '"+item.Nombre.Replace("'","''")+"' where clave = "+item.Clave+";\tend\r\n");

				sql.Append("end else begin\r\n");

				sql.Append("  insert "+tabla+"(clave,nombre) values("+item.Clave+",'"+item.Nombre.Replace("'","''")+"');\r\n");

				sql.Append("end\r\n");
			}

			if (lista.Count > 0)
			{
				bd.ExecuteScalar(conexion, sql.ToString() + " commit tran ");
			}
		}

		/// <summary>
		/// For the sample row in the comment below, the text that is split becomes
		/// `1,,02,NACIONAL,,NULL`. Each column then reads the field at its `Index`.
		/// </summary>
		public void RDRI(string row, List<RenglonImportar> lista, RenglonImportar item)
		{
			//1,NULL,02,'NACIONAL',NULL,NULL

			string[] datos = DesglozarRenglon(row.Replace("NULL,",",").Replace("'",""));

			// Columns with `Index -1` get no value from the row, but `ImportarItemRI` still lists
			// them in its SQL.
			foreach (ColumnaImportar col in item.Columnas.Where(f => f.Index != -1))
			{
				if (col.EsString)
				{
					// String columns are passed to `StringTruncate` with a limit of 30.
					col.Valor = VelleLio.Base.Utils.Tools.StringTruncate(datos[col.Index],30);
				}
				else
				{
					long valor = 0;

					// Numeric fields are parsed as `long`. If parsing fails, `Valor` keeps its
					// previous content. A column named `clave`, in any letter case, also sets the
					// row's `Clave`, which the importer uses for matching.
					if(long.TryParse(datos[col.Index], out valor))
					{
						col.Valor = valor.ToString();

						if (col.Columna.ToLower() == "clave") item.Clave = valor;
					}
				}
			}

			// The item is added even when none of its fields parsed.
			lista.Add(item);
		}

		/// <summary>
		/// Works like `ImportarClaveNombre`, but the column list comes from each item's `Columnas`.
		/// The rows are matched on `Clave`, which `RDRI` sets from the `clave` column.
		/// </summary>
		public void ImportarItemRI(List<RenglonImportar> lista, string tabla, bool actualizar, bool NoEliminarRegistros)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			IServiciosBaseDatos bd = (IServiciosBaseDatos) ctx.GetObject("ServiciosBaseDatos");

			string conexion = this.sm.cadenaConexion.ToString();

			StringBuilder sql = new StringBuilder("begin tran\r\n");

			if (NoEliminarRegistros == false)
            {
				sql.Append("DELETE "+tabla+";\r\n");
			}

			lista = lista
				.Where(f => string.IsNullOrEmpty(f.MensajeError))
				.OrderBy(f => f.Clave)
				.ToList();

			foreach (var item in lista)
			{
				sql.Append("if (select COUNT(id) from "+tabla+" where clave = "+item.Clave+") > 0 begin\r\n");

				// The SET list covers every column in `Columnas`, including `clave` itself.
				sql.Append("  if 1 = "+(actualizar? "1" : "0")+" begin update "+tabla+" set "+RIVUpdate(item)+" where clave = "+item.Clave+";\tend\r\n");

				sql.Append("end else begin\r\n");
				
				// Column names and values come from the same `Columnas` sequence, so their order
				// matches.
				sql.Append("  insert "+tabla+"("+string.Join(",", item.Columnas.Select(f => f.Columna).ToArray())+") values("+RIV(item)+");\r\n");

				sql.Append("end\r\n");
			}

			if (lista.Count > 0)
			{
				bd.ExecuteScalar(conexion, sql.ToString() + " commit tran ");
			}
		}

		/// <summary>
		/// Renders values in `Columnas` order for an insert. For example, `clave` (numeric, "7")
		/// and `nombre` (string, "O'Neil") give `7,'O''Neil'`.
		/// </summary>
		public string RIV(RenglonImportar item)
		{
			List<string> vals = new List<string>();

			foreach (ColumnaImportar col in item.Columnas)
			{
				vals.Add(string.Format("{0}{1}{0}",(col.EsString? "'" : "") , col.EsString ? EscaparComillasSql(col.Valor) : col.Valor));
			}

			return string.Join(",",vals.ToArray());
		}

		/// <summary>
		/// Renders `column = value` pairs. With the same example it gives `clave = 7,nombre =
		/// 'O''Neil'`.
		/// </summary>
		public string RIVUpdate(RenglonImportar item)
		{
			List<string> vals = new List<string>();

			foreach (ColumnaImportar col in item.Columnas)
			{
				vals.Add(string.Format("{2} = {0}{1}{0}",(col.EsString? "'" : "") , col.EsString ? EscaparComillasSql(col.Valor) : col.Valor, col.Columna));
			}

			return string.Join(",",vals.ToArray());
		}

		/// <summary>
		/// Doubles single quotes so text can sit inside a T-SQL string literal. A null input comes
		/// back as null.
		/// </summary>
		private static string EscaparComillasSql(string valor)
		{
			return valor == null ? null : valor.Replace("'", "''");
		}
		
		private static bool EmpiezaConUno(string line)
		{
			return line.StartsWith("1");
		}
		
		
		/// <summary>
		/// Returns the second comma-separated field, at index 1. A line with no comma throws
		/// `IndexOutOfRangeException`.
		/// </summary>
		private static string ObtenerCampo1(string line)
		{
			return line.Split(',')[(1)];
		}
		
		
		private static bool EmpiezaConUno2(string line)
		{
			return line.StartsWith("1");
		}
		
		
		/// <summary>
		/// Returns the fifth comma-separated field, at index 4.
		/// </summary>
		private static string ObtenerCampo4(string line)
		{
			return line.Split(',')[(4)];
		}
		
		
		private static bool MovimientoCXCSinError(MovimientoCXCImportar f)
		{
			return string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static int MovimientoCXCEmpresa(MovimientoCXCImportar f)
		{
			return f.ClaveEmpresa;
		}
		
		
		private static int MovimientoCXCSucursal(MovimientoCXCImportar f)
		{
			return f.ClaveSucursal;
		}
		
		
		private static int MovimientoCXCFecha(MovimientoCXCImportar f)
		{
			return f.FechaInt;
		}
		
		
		private static int MovimientoCXCNumeroDetalles(MovimientoCXCImportar f)
		{
			return f.Detalle.Count;
		}
		
		
		private static int CuentaContableEmpresa(CuentaContableImportar f)
		{
			return f.EmpresaClave;
		}
		
		
		private static string CuentaContableLinea(CuentaContableImportar f)
		{
			return f.LineaImpresion;
		}
		
		
		private static bool CuentaContableSinError(CuentaContableImportar f)
		{
			return string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static bool CuentaContableConError(CuentaContableImportar f)
		{
			return !string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static bool CapturaPolizaSinError(CapturaPolizaImportar f)
		{
			return string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static bool CapturaPolizaSinError2(CapturaPolizaImportar f)
		{
			return string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static int CapturaPolizaDetalleOrden(CapturaPolizaDetalleImportar f)
		{
			return f.Orden;
		}
		
		
		private static int CapturaPolizaDetalleOrden2(CapturaPolizaDetalleImportar f)
		{
			return f.Orden;
		}
		
		
		private static bool CapturaPolizaDetalleConError(CapturaPolizaDetalleImportar f)
		{
			return !string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static bool CapturaPolizaConError(CapturaPolizaImportar f)
		{
			return !string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static int ActivoFijoEmpresa(ActivoFijoImportar f)
		{
			return f.EmpresaClave;
		}
		
		
		private static string ActivoFijoLinea(ActivoFijoImportar f)
		{
			return f.LineaImpresion;
		}
		
		
		private static bool ActivoFijoSinError(ActivoFijoImportar f)
		{
			return string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static int PresupuestoEmpresa(PresupuestoImportar f)
		{
			return f.Empresa;
		}
		
		
		private static int PresupuestoSucursal(PresupuestoImportar f)
		{
			return f.Sucursal;
		}
		
		
		private static int PresupuestoAnio(PresupuestoImportar f)
		{
			return f.Anio;
		}
		
		
		private static string PresupuestoCuentaContable(PresupuestoImportar f)
		{
			return f.CuentaContable;
		}
		
		
		private static bool PresupuestoSinError(PresupuestoImportar f)
		{
			return string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static bool AsientoContableSinError(AsientoContableImportar f)
		{
			return string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static string CentroCostoLinea(CentroCostoImportar f)
		{
			return f.LineaImpresion;
		}
		
		
		private static bool CentroCostoSinError(CentroCostoImportar f)
		{
			return string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static bool CentroCostoConError(CentroCostoImportar f)
		{
			return !string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static int PolizaNominaEmpresa(TransaccionPolizaNomina f)
		{
			return f.EmpresaClave;
		}
		
		
		private static int PolizaNominaSucursal(TransaccionPolizaNomina f)
		{
			return f.SucursalClave;
		}
		
		
		private static int PolizaNominaAnio(TransaccionPolizaNomina f)
		{
			return f.AnioPoliza;
		}
		
		
		private static int PolizaNominaMes(TransaccionPolizaNomina f)
		{
			return f.MesPoliza;
		}
		
		
		private static string PolizaNominaTipo(TransaccionPolizaNomina f)
		{
			return f.TipoPoliza;
		}
		
		
		private static int PolizaNominaNumero(TransaccionPolizaNomina f)
		{
			return f.NumeroPoliza;
		}
		
		
		private static int PolizaNominaRenglon(TransaccionPolizaNomina f)
		{
			return f.RenglonPoliza;
		}
		
		
		private static bool PolizaNominaSinError(TransaccionPolizaNomina f)
		{
			return string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static bool PolizaNominaConError(TransaccionPolizaNomina f)
		{
			return !string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static int MovimientoTesoreriaEmpresa(MovimientoTesoreriaImportar f)
		{
			return f.Empresa;
		}
		
		
		private static int MovimientoTesoreriaSucursal(MovimientoTesoreriaImportar f)
		{
			return f.Sucursal;
		}
		
		
		private static int MovimientoTesoreriaFecha(MovimientoTesoreriaImportar f)
		{
			
            // The `yyyyMMdd` text parses to year×10000 + month×100 + day, so the integers sort in
            // date order. `Fecha.Value` throws `InvalidOperationException` when `Fecha` has no
            // value.
            return Convert.ToInt32(
                                f.Fecha.Value.ToString("yyyyMMdd"));
		}
		
		
		private static bool MovimientoTesoreriaSinError(MovimientoTesoreriaImportar f)
		{
			return string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static bool MovimientoTesoreriaConError(MovimientoTesoreriaImportar f)
		{
			return !string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static int MovimientoCXPEmpresa(MovimientoCXPContabilidadImportar f)
		{
			return f.Empresa;
		}
		
		
		private static int MovimientoCXPSucursal(MovimientoCXPContabilidadImportar f)
		{
			return f.Sucursal;
		}
		
		
		private static DateTime? MovimientoCXPFecha(MovimientoCXPContabilidadImportar f)
		{
			return f.Fecha;
		}
		
		
		private static bool MovimientoCXPSinError(MovimientoCXPContabilidadImportar f)
		{
			return string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static bool MovimientoCXPConError(MovimientoCXPContabilidadImportar f)
		{
			return !string.IsNullOrEmpty(f.MensajeError);
		}
		
		
		private static int PolizaDIOTEmpresa(PolizaDatosDIOTImportar f)
		{
			return f.Empresa;
		}
	}
}
