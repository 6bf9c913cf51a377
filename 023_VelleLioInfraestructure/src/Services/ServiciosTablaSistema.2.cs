/*
 * Exports a system table's rows to a CSV file under RespaldoBD, and imports rows back into a
 * table, as part of the ServiciosTablaSistema partial class. CrearArchivoCSVContenidoTablaLayout
 * gets data through _DAO and keeps only the columns named in a per-catalog layout list. It then
 * quotes, splits or rewrites values according to the catalog before writing each line.
 * CargarContenidoTabla fills an empty copy of the table through LlenarTablaContenido and matches
 * each row's Id against the rows already stored. It then inserts or updates through _DAO and
 * leaves a summary in Registros and an HTML error list in ErrorLog. CargarPredefinidoTabla loads a
 * CSV from the Predefinidos folder into entity.ContenidoTabla as one string, and the other two
 * methods pass column queries straight to _DAO.
 */
using System;
using System.Data;
using VelleLio.Base;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.IO;
using System.Text;
using System.Collections;
using System.Net;

namespace VelleLio.Infraestructure.Services
{
  public partial class ServiciosTablaSistema : IServiciosTablaSistema
  {
    /// <summary>
    /// Returns the full path of the written file: a header line of the matched column names, then
    /// one line per data row. LayoutColumnas belongs to the caller and is appended to here, so the
    /// caller sees the layout names afterwards. Reusing one list across calls adds the names again,
    /// but that only duplicates entries that IndexOf still finds. delimeterColCSV must be a single
    /// character, because the trailing delimiter is trimmed by removing exactly one character.
    /// </summary>
    public string CrearArchivoCSVContenidoTablaLayout(TablaSistema entity, int catalogo, ArrayList LayoutColumnas, string delimeterColCSV)
    {
      // Used first for the header, then replaced by a fresh builder for each data row.
      StringBuilder ContenidoCSV = new StringBuilder();
      // Catalogs without a case in the switch keep this default name. LineaArticulo, CostoPrecio,
      // FormatoImpresion and Almacen have column layouts further down but no name here, so they
      // are written to NombreArchivoCSV.csv.
      string Archivo = "NombreArchivoCSV";
      // This switch only picks the output file name; the columns are chosen by the second switch,
      // inside the using block.
      switch (catalogo)
      {
        case (int)VelleLio.Infraestructure.Core.Catalogos.ArticuloServicio:
          Archivo = "Articulos_Servicios";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.Cliente:
          Archivo = "Clientes_Deudores";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.Proveedor:
          Archivo = "Proveedores_Acreedores";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.CuentaContable:
          Archivo = "Cuentas_Contables";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.PolizaEjercicio:
          Archivo = "Polizas_Ejercicio";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.ActivoFijo:
          Archivo = "Activos_Fijos";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.RubroSubrubro:
          Archivo = "Rubros_SubRubros";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.Presupuesto:
          Archivo = "Presupuestos";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.AsientoContable:
          Archivo = "AsientosContables";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.CentroICG:
          Archivo = "CentrosICG";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.ClaveSATArticulo: //Clave del SAT de los Artículos y Servicios
          Archivo = "ClavesSATArticulos";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutTipoArticulo: //atos para cargar Tipo de artículos, Generar archivo 
          Archivo = "Layout-TipoArticulo";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutCategoriaArticulo: //atos para cargar categorías de arículos, Generar archivo 
          Archivo = "Layout-CategoriaArticulo";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutAgrupadorArticulo: //atos para cargar agrupador de arículos, Generar archivo 
          Archivo = "Layout-AgrupadorArticulo";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutArticuloKIT: //atos para cargar articulos KIT, Generar archivo 
          Archivo = "Layout-ArticuloKIT";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutListaPreciosArticulos: //atos para cargar lista de precios de artículos por su clasificación, Generar archivo 
          Archivo = "Layout-ArticulosClasificacionporSucursal";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutPronosticosVta: //atos para cargar pronosticos de Venta por artículo, Generar archivo 
          Archivo = "Layout-PronosticosVentas";
          break;
        case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutCantidadProgramar: //atos para cargar Cantidad a programar por artículo, Generar archivo 
          Archivo = "Layout-CantidadProgramar";
          break;
      }
      // Example: with a base directory of C:\App\ and catalogo Cliente, this gives
      // C:\App\RespaldoBD\Clientes_Deudores.csv on Windows. The RespaldoBD folder is not created
      // here, so it must already exist or the FileStream constructor throws.
      string fileCSV = string.Format("{0}{1}{2}.csv", AppDomain.CurrentDomain.BaseDirectory.ToString(), "RespaldoBD" + Path.DirectorySeparatorChar, Archivo);
      // The previous export is removed first; FileMode.Create would also truncate an existing
      // file.
      if (File.Exists(fileCSV))
      {
        File.Delete(fileCSV);
      }

      // The file is created before the data is fetched, so a failing or null query still leaves an
      // empty file at the returned path.
      using (FileStream fs = new FileStream(fileCSV, FileMode.Create))
      {
        // Writes in Windows code page 1252. The writer is closed explicitly at the end of the
        // block, which flushes the buffered lines into fs.
        StreamWriter w = new StreamWriter(fs, Encoding.GetEncoding(1252));

        DataTable dtTabla = null;
        // Rows come from the DAO's selective query for this catalog. When it returns null nothing
        // is written and the file stays empty.
        dtTabla = _DAO.ObtenerDatosSelectivosTabla(entity, catalogo);

        if (dtTabla != null)
        {
          // Counts every column of dtTabla, matched or not, so that the row loop can walk all
          // ordinals.
          int columnas = 0;
          // Adds this catalog's exported column names to the caller's list. Each name must equal
          // the DataTable's ColumnName exactly, because matching uses ArrayList.IndexOf, which
          // compares strings case-sensitively. A name with no matching column is ignored. Catalogs
          // with no case here add nothing, so only names already in LayoutColumnas are exported.
          switch (catalogo)
          {
            case (int)VelleLio.Infraestructure.Core.Catalogos.ArticuloServicio: //Articulos_Servicios
              LayoutColumnas.Add("empresa");
              LayoutColumnas.Add("sucursal");
              LayoutColumnas.Add("clave");
              LayoutColumnas.Add("nombre");
              LayoutColumnas.Add("nombreCorto");
              LayoutColumnas.Add("manejoInfoAduanera");
              LayoutColumnas.Add("localizacion");
              LayoutColumnas.Add("claveMonedaDelPrecio");
              LayoutColumnas.Add("maximo");
              LayoutColumnas.Add("minimo");
              LayoutColumnas.Add("reOrden");
              LayoutColumnas.Add("cantidadComprar");
              LayoutColumnas.Add("diasFrecuenciaCompra");
              LayoutColumnas.Add("diasSurtidoProveedor");
              LayoutColumnas.Add("saleCompraSugerida");
              LayoutColumnas.Add("costo");
              LayoutColumnas.Add("existencia");
              LayoutColumnas.Add("precio");
              LayoutColumnas.Add("manejoDescripcionAdicional");
              LayoutColumnas.Add("manejoSerie");
              LayoutColumnas.Add("claveUnidadMedida");
              LayoutColumnas.Add("claveUnidadMedida2");
              LayoutColumnas.Add("claveUnidadCompra");
              LayoutColumnas.Add("numeroDecimales");
              LayoutColumnas.Add("impuesto");
              LayoutColumnas.Add("claveLinea");
              LayoutColumnas.Add("claveSubLinea");
              LayoutColumnas.Add("claveSubSubLinea");
              LayoutColumnas.Add("claveSubSubSubLinea");
              LayoutColumnas.Add("claveCategoria");
              LayoutColumnas.Add("claveTipoArticulo");
              LayoutColumnas.Add("CuentaInventario");
              LayoutColumnas.Add("claveClaseArticulo");
              LayoutColumnas.Add("DescuentoPreviamenteAsignado");
              LayoutColumnas.Add("CodigoBarras");
              LayoutColumnas.Add("ClaveSAT");
              LayoutColumnas.Add("manejoLotes");
              LayoutColumnas.Add("ClaveSATCP");
              LayoutColumnas.Add("pesoEnKilos");
              LayoutColumnas.Add("CodigoBarras2");
              // This name contains a space, so it only matches a table column whose name has the
              // same space.
              LayoutColumnas.Add("Clave Agrupador");

              break;

            case (int)VelleLio.Infraestructure.Core.Catalogos.Cliente:
              LayoutColumnas.Add("empresa");  //1
              LayoutColumnas.Add("sucursal"); //2
              LayoutColumnas.Add("clave"); //3
              LayoutColumnas.Add("tipoPersonaSAT");  //4
              LayoutColumnas.Add("apellidoPaterno"); //5
              LayoutColumnas.Add("apellidoMaterno"); //6
              LayoutColumnas.Add("nombres"); //7
              LayoutColumnas.Add("rfc"); //8
              LayoutColumnas.Add("curp"); //9
              LayoutColumnas.Add("paisNumero"); //10
              LayoutColumnas.Add("codigoPostal"); //11
              LayoutColumnas.Add("calle"); //12
              LayoutColumnas.Add("noInterior"); //13
              LayoutColumnas.Add("noExterior"); //14
              LayoutColumnas.Add("colonia"); //15
              LayoutColumnas.Add("ciudad"); //16
              LayoutColumnas.Add("municipio"); //17
              LayoutColumnas.Add("estadoNumero"); //18
              LayoutColumnas.Add("referencia");  //19
              LayoutColumnas.Add("telefonos"); //20
              LayoutColumnas.Add("internet"); //21
              LayoutColumnas.Add("correo"); //22
              LayoutColumnas.Add("condicionPago"); //23
              LayoutColumnas.Add("metodoPago"); //24
              LayoutColumnas.Add("limiteCredito"); //25
              LayoutColumnas.Add("moneda"); //26
              LayoutColumnas.Add("cuenta"); //27
              LayoutColumnas.Add("vendedor1"); //28
              LayoutColumnas.Add("vendedor2"); //29
              LayoutColumnas.Add("trabajador"); //30
              LayoutColumnas.Add("creditoSuspendido"); //31
              LayoutColumnas.Add("TipoCliente"); //32 ---
              LayoutColumnas.Add("RegimenSAT"); //33 ---
              LayoutColumnas.Add("CodigoExtra"); //34 ---
              LayoutColumnas.Add("Descuento"); //35 ---
              LayoutColumnas.Add("CuentaVenta"); //36 ---
              LayoutColumnas.Add("Region"); //37 ---
              LayoutColumnas.Add("Grupo"); // 38 ---
              LayoutColumnas.Add("UsoCFDI"); // 39 ---
              LayoutColumnas.Add("ListaPrecios"); // 40 ---
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.Proveedor://3
              LayoutColumnas.Add("clave"); //1
              LayoutColumnas.Add("tipoPersonaSAT"); //2
              LayoutColumnas.Add("apellidoPaterno"); //3
              LayoutColumnas.Add("apellidoMaterno");//4
              LayoutColumnas.Add("nombres");//5
              LayoutColumnas.Add("rfc");//6
              LayoutColumnas.Add("curp");//7
              LayoutColumnas.Add("paisNumero");//8
              LayoutColumnas.Add("codigoPostal");//9
              LayoutColumnas.Add("calle");//10
              LayoutColumnas.Add("noInterior");//11
              LayoutColumnas.Add("noExterior");//12
              LayoutColumnas.Add("colonia");//13
              LayoutColumnas.Add("ciudad");//14
              LayoutColumnas.Add("municipio");//15
              LayoutColumnas.Add("estadoNumero");//16
              LayoutColumnas.Add("referencia");//17
              LayoutColumnas.Add("telefonos");//18
              LayoutColumnas.Add("internet");//19
              LayoutColumnas.Add("correo");//20
              LayoutColumnas.Add("condicionPago");//21
              LayoutColumnas.Add("metodoPago");//22
              LayoutColumnas.Add("limiteCredito");//23
              LayoutColumnas.Add("moneda");//24
              LayoutColumnas.Add("tipoProveedor");//25
              LayoutColumnas.Add("grupoCategoriaFamilia");//26 
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.LineaArticulo:
              LayoutColumnas.Add("clave");
              LayoutColumnas.Add("nombre");
              LayoutColumnas.Add("nombreCorto");
              LayoutColumnas.Add("manejoInfoAduanera");
              LayoutColumnas.Add("localizacion");
              LayoutColumnas.Add("claveMonedaDelPrecio");
              LayoutColumnas.Add("maximo");
              LayoutColumnas.Add("minimo");
              LayoutColumnas.Add("reOrden");
              LayoutColumnas.Add("cantidadComprar");
              LayoutColumnas.Add("diasFrecuenciaCompra");
              LayoutColumnas.Add("diasSurtidoProveedor");
              LayoutColumnas.Add("saleCompraSugerida");
              LayoutColumnas.Add("costo");
              LayoutColumnas.Add("existencia");
              LayoutColumnas.Add("precio");
              LayoutColumnas.Add("manejoDescripcionAdicional");
              LayoutColumnas.Add("manejoSerie");
              LayoutColumnas.Add("claveUnidadMedida");
              LayoutColumnas.Add("claveUnidadMedida2");
              LayoutColumnas.Add("claveUnidadCompra");
              LayoutColumnas.Add("numeroDecimales");
              LayoutColumnas.Add("impuesto");
              LayoutColumnas.Add("claveLinea");
              LayoutColumnas.Add("claveSubLinea");
              LayoutColumnas.Add("claveSubSubLinea");
              LayoutColumnas.Add("claveSubSubSubLinea");
              LayoutColumnas.Add("claveCategoria");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.CostoPrecio:
              LayoutColumnas.Add("Empresa");
              LayoutColumnas.Add("Sucursal");
              LayoutColumnas.Add("Articulo");
              LayoutColumnas.Add("Costo");
              LayoutColumnas.Add("Precio");
              LayoutColumnas.Add("FechaModificacion");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.CuentaContable: //Cuentas_Contables
              LayoutColumnas.Add("Empresa");
              LayoutColumnas.Add("CuentaContable");
              LayoutColumnas.Add("Nombre");
              LayoutColumnas.Add("NIVEL");
              LayoutColumnas.Add("Naturaleza");
              LayoutColumnas.Add("CodigoAgrupadorSAT");
              LayoutColumnas.Add("BalanceResultados");
              LayoutColumnas.Add("Rubro");
              LayoutColumnas.Add("Subrubro");
              LayoutColumnas.Add("Subsubrubro");
              LayoutColumnas.Add("CuentaContableAnterior");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.FormatoImpresion:
              LayoutColumnas.Add("LineaImpresion");
              LayoutColumnas.Add("Nombre");
              LayoutColumnas.Add("NumeroNivel");
              LayoutColumnas.Add("ClaseLinea");
              LayoutColumnas.Add("NoAplicaDescuentoFinanciero");
              LayoutColumnas.Add("NoAplicaDescuentoComercial");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.PolizaEjercicio://Polizas_Ejercicio
              LayoutColumnas.Add("Empresa");
              LayoutColumnas.Add("Sucursal");
              LayoutColumnas.Add("CuentaContable");
              LayoutColumnas.Add("Mes");
              LayoutColumnas.Add("TipoPoliza");
              LayoutColumnas.Add("Numero");
              LayoutColumnas.Add("Fecha");
              LayoutColumnas.Add("ConceptoPoliza");
              LayoutColumnas.Add("ConceptoPolizaDetalle");
              LayoutColumnas.Add("Movimiento");
              LayoutColumnas.Add("Importe");
              LayoutColumnas.Add("Orden");
              LayoutColumnas.Add("NumeroCheque");
              LayoutColumnas.Add("CentroCosto");
              LayoutColumnas.Add("UUIDs");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.ActivoFijo://Activos_Fijos
              LayoutColumnas.Add("Empresa");
              LayoutColumnas.Add("Sucursal");
              LayoutColumnas.Add("ActivoFijo");
              LayoutColumnas.Add("Nombre");
              LayoutColumnas.Add("Nivel");
              LayoutColumnas.Add("UltimoNivel");
              LayoutColumnas.Add("FechaAdquisicion");
              LayoutColumnas.Add("PolizaAdquisicion");
              LayoutColumnas.Add("PolizaAquisicionFecha");
              LayoutColumnas.Add("FechaBaja");
              LayoutColumnas.Add("PolizaBaja");
              LayoutColumnas.Add("PolizaBajaFecha");
              LayoutColumnas.Add("ImporteDeducible");
              LayoutColumnas.Add("ImporteNoDeducible");
              LayoutColumnas.Add("DepreciacionAnual");
              LayoutColumnas.Add("DeduccionInmediata");
              LayoutColumnas.Add("DepreciacionAcumulada");
              LayoutColumnas.Add("CuentaCargoGasto");
              LayoutColumnas.Add("CuentaAbonoDepreciacion");
              LayoutColumnas.Add("CuentaCargoActualizada");
              LayoutColumnas.Add("CuentaAbonoActualizada");
              LayoutColumnas.Add("CentroICG");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.RubroSubrubro:
              LayoutColumnas.Add("BalanceResultado");
              LayoutColumnas.Add("Rubro");
              LayoutColumnas.Add("SubRubro");
              LayoutColumnas.Add("Clave");
              LayoutColumnas.Add("Nombre");
              LayoutColumnas.Add("DeudoraAcreedora");
              LayoutColumnas.Add("AplicaResultadoEjercicio");
              LayoutColumnas.Add("UsarSaldoAlMomento");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.Presupuesto: //Presupuestos
              LayoutColumnas.Add("Empresa");
              LayoutColumnas.Add("Sucursal");
              LayoutColumnas.Add("CuentaContable");
              LayoutColumnas.Add("Año");
              LayoutColumnas.Add("Enero");
              LayoutColumnas.Add("Febrero");
              LayoutColumnas.Add("Marzo");
              LayoutColumnas.Add("Abril");
              LayoutColumnas.Add("Mayo");
              LayoutColumnas.Add("Junio");
              LayoutColumnas.Add("Julio");
              LayoutColumnas.Add("Agosto");
              LayoutColumnas.Add("Septiembre");
              LayoutColumnas.Add("Octubre");
              LayoutColumnas.Add("Noviembre");
              LayoutColumnas.Add("Diciembre");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.AsientoContable://Asientos Contables
              LayoutColumnas.Add("Tipo Mov"); //0
              LayoutColumnas.Add("Código Contable"); //1
              LayoutColumnas.Add("Tipo Importe"); //2
              LayoutColumnas.Add("Empresa");  //3
              LayoutColumnas.Add("Sucursal"); //4
              LayoutColumnas.Add("Cta Venta");//5
              LayoutColumnas.Add("Cta Compra");//6
              LayoutColumnas.Add("Pago");//7
              LayoutColumnas.Add("CentrosICG");//8
              LayoutColumnas.Add("A Detalle");//9
              LayoutColumnas.Add("Restar");//10
              LayoutColumnas.Add("Tipo Comp");//11
              LayoutColumnas.Add("Otra Cuenta");//12
              LayoutColumnas.Add("Categoría");//13
              LayoutColumnas.Add("Banco");//14
              LayoutColumnas.Add("Cuenta Bancaría");//15
              LayoutColumnas.Add("Clase Artículo");//16
              LayoutColumnas.Add("Concepto");//17
              LayoutColumnas.Add("Cartera");//18
              LayoutColumnas.Add("Artículo");//19
              LayoutColumnas.Add("Concepto Tesorería");//20
              LayoutColumnas.Add("Serie");//21
              LayoutColumnas.Add("SAT");//22
              LayoutColumnas.Add("CentroCosto");//23
              LayoutColumnas.Add("TipoNotaCredito");//24
              LayoutColumnas.Add("esRecuperacionIVA");//25
              LayoutColumnas.Add("esCarteraCXP");//26
              LayoutColumnas.Add("esDolares");//27
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.CentroICG://Centros ICG
              LayoutColumnas.Add("Empresa");
              LayoutColumnas.Add("CentroIngresoCostoGasto");
              LayoutColumnas.Add("Nombre");
              LayoutColumnas.Add("Nivel");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.ClaveSATArticulo://Clave del SAT de los Artículos y Servicios
              LayoutColumnas.Add("Clave");
              LayoutColumnas.Add("Nombre");
              LayoutColumnas.Add("claveSAT");
              LayoutColumnas.Add("FraccionArancelaria");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.Almacen://Almacenes
              LayoutColumnas.Add("Empresa");
              LayoutColumnas.Add("Sucursal");
              LayoutColumnas.Add("Clave");
              LayoutColumnas.Add("Nombre");
              LayoutColumnas.Add("Descuento");
              LayoutColumnas.Add("Impuesto");
              LayoutColumnas.Add("EnviarMensaje");
              LayoutColumnas.Add("Agrupador");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutTipoArticulo://Articulos - Tipos de articulo
              LayoutColumnas.Add("Clave");
              LayoutColumnas.Add("Nombre");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutCategoriaArticulo://Articulos - Categorias de articulo
              LayoutColumnas.Add("Clave");
              LayoutColumnas.Add("Nombre");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutAgrupadorArticulo://Articulos - Agrupadores de articulo
              LayoutColumnas.Add("Clave");
              LayoutColumnas.Add("Nombre");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutArticuloKIT://Layout articulos KIT
              LayoutColumnas.Add("Orden");
              LayoutColumnas.Add("ArticuloKIT");
              LayoutColumnas.Add("Componente");
              LayoutColumnas.Add("Cantidad");
              LayoutColumnas.Add("CuentaInventario");
              LayoutColumnas.Add("ConceptoES");              
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutListaPreciosArticulos://lISTAS DE PRECIOS DE ARTÍCULOS POR SU CLASIFICACIÓN
              LayoutColumnas.Add("Articulo");
              LayoutColumnas.Add("Sucursal");
              LayoutColumnas.Add("Clasificacion");
              LayoutColumnas.Add("Factor");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutPronosticosVta://Pronosticos Venta por artículo,
              LayoutColumnas.Add("Vendedor");
              LayoutColumnas.Add("Año");
              LayoutColumnas.Add("Mes");
              LayoutColumnas.Add("Articulo");
              LayoutColumnas.Add("Piezas");
              LayoutColumnas.Add("importe");
              LayoutColumnas.Add("TKL");
              break;
            case (int)VelleLio.Infraestructure.Core.Catalogos.LayoutCantidadProgramar://cantidad de programaciones por artículos
              LayoutColumnas.Add("Anio");
              LayoutColumnas.Add("Mes");
              LayoutColumnas.Add("Articulo");
              LayoutColumnas.Add("CantidadAProgramar");
              break;
          }

          // Header pass: columns come out in the DataTable's own order, not the layout's order.
          // Each matched ordinal is remembered so the data rows pick the same columns. Example:
          // layout {clave, nombre}, table columns Id, nombre, clave and delimiter comma give
          // fieldFound {1, 2} and the header nombre,clave.
          ArrayList cols = LayoutColumnas;
          ArrayList fieldFound = new ArrayList();
          foreach (DataColumn dc in dtTabla.Columns)
          {
            if (cols.IndexOf(dc.ColumnName) >= 0)
            {
              // Ordinals are stored boxed in the ArrayList; IndexOf in the row loop still finds
              // them by value.
              fieldFound.Add(dc.Ordinal);
              ContenidoCSV.Append(dc.ColumnName + delimeterColCSV);
            }
            columnas++;
          }

          // Drops the trailing delimiter. At least one layout name must match a table column: with
          // none, the builder is empty and Remove throws ArgumentOutOfRangeException.
          ContenidoCSV.Remove(ContenidoCSV.Length - 1, 1);
          w.WriteLine(ContenidoCSV.ToString());

          // Each row is built in a new builder. i walks every ordinal and fieldFound filters out
          // the non-exported ones, so the fields line up with the header.
          foreach (DataRow dr in dtTabla.Rows)
          {
            ContenidoCSV = new StringBuilder();
            for (int i = 0; i < columnas; i++)
            {
              if (fieldFound.IndexOf(i) >= 0)
              {
                // A null cell gets a NULL marker followed by a literal comma rather than
                // delimeterColCSV. The marker is blanked once the line is complete, which leaves
                // an empty field.
                if (dr[i] == DBNull.Value)
                {
                  ContenidoCSV.Append("NULL" + ",");
                  continue;
                }

                // Values with a comma after their first character are wrapped in double quotes. A
                // comma at position 0 makes IndexOf return 0, so that value takes the unquoted
                // branch.
                if (dr[i].ToString().IndexOf(',') > 0)
                {
                  // For Cliente and Proveedor rows whose column 1 reads 1, desglosarNombre is
                  // called on the value at ordinal 4. The values then held in _apnc, _amnc and
                  // _nsc are written for ordinals 2, 3 and 4, and other ordinals are written
                  // as-is. These quoted values keep any embedded double quotes, unlike the other
                  // catalogs.
                  if (catalogo == (int)VelleLio.Infraestructure.Core.Catalogos.Cliente || catalogo == (int)VelleLio.Infraestructure.Core.Catalogos.Proveedor)
                  {
                    if (dr[1].ToString() == "1")
                    {
                      desglosarNombre(dr[4].ToString());

                      switch (i)
                      {
                        case 2:
                          ContenidoCSV.Append("\"" + _apnc + "\"" + delimeterColCSV);
                          break;
                        case 3:
                          ContenidoCSV.Append("\"" + _amnc + "\"" + delimeterColCSV);
                          break;
                        case 4:
                          ContenidoCSV.Append("\"" + _nsc + "\"" + delimeterColCSV);
                          break;
                        default:
                          ContenidoCSV.Append("\"" + dr[i].ToString() + "\"" + delimeterColCSV);
                          break;
                      }
                    }
                    else
                    {
                      ContenidoCSV.Append("\"" + dr[i].ToString() + "\"" + delimeterColCSV);
                    }
                  }
                  else
                  {
                    // Embedded double quotes become single quotes so the surrounding quotes stay
                    // balanced. Example: 12" tubo, negro is written as "12' tubo, negro".
                    ContenidoCSV.Append("\"" + dr[i].ToString().Replace('"', '\'') + "\"" + delimeterColCSV);
                  }
                }
                else
                {
                  // For ArticuloServicio, the cell at each of ordinals 25 to 28 is split on spaces
                  // and only the piece at position i - 25 is written, or 0 when that piece is
                  // missing. Example: a cell reading L01 S02 at ordinal 26 writes S02, but at
                  // ordinal 27 it writes 0. Split always returns at least one element, so ordinal
                  // 25 always writes its first piece. These pieces are neither trimmed nor quoted.
                  if (catalogo == (int)VelleLio.Infraestructure.Core.Catalogos.ArticuloServicio)
                  {
                    if (i == 25 || i == 26 || i == 27 || i == 28)
                    {
                      string[] Importes = dr[i].ToString().Split(' ');
                      if (i == 25 && Importes.Length > 0) { ContenidoCSV.Append(Importes[0].ToString().Replace('"', '\'') + delimeterColCSV); }
                      if (i == 26) { if (Importes.Length > 1) { ContenidoCSV.Append(Importes[1].ToString().Replace('"', '\'') + delimeterColCSV); } else { ContenidoCSV.Append("0" + delimeterColCSV); } }
                      if (i == 27) { if (Importes.Length > 2) { ContenidoCSV.Append(Importes[2].ToString().Replace('"', '\'') + delimeterColCSV); } else { ContenidoCSV.Append("0" + delimeterColCSV); } }
                      if (i == 28) { if (Importes.Length > 3) { ContenidoCSV.Append(Importes[3].ToString().Replace('"', '\'') + delimeterColCSV); } else { ContenidoCSV.Append("0" + delimeterColCSV); } }
                      continue;
                    }
                  }
                  // Same name handling as in the quoted branch, except that desglosarNombre reads
                  // ordinal 6 and the replaced ordinals are 4, 5 and 6. Rows whose column 1 is not
                  // 1 are written untrimmed and unquoted, with their double quotes kept.
                  if (catalogo == (int)VelleLio.Infraestructure.Core.Catalogos.Cliente || catalogo == (int)VelleLio.Infraestructure.Core.Catalogos.Proveedor)
                  {
                    if (dr[1].ToString() == "1")
                    {
                      desglosarNombre(dr[6].ToString());

                      switch (i)
                      {
                        case 4:
                          ContenidoCSV.Append("\"" + _apnc + "\"" + delimeterColCSV);
                          break;
                        case 5:
                          ContenidoCSV.Append("\"" + _amnc + "\"" + delimeterColCSV);
                          break;
                        case 6:
                          ContenidoCSV.Append("\"" + _nsc + "\"" + delimeterColCSV);
                          break;
                        default:
                          ContenidoCSV.Append("\"" + dr[i].ToString() + "\"" + delimeterColCSV);
                          break;
                      }
                    }
                    else
                    {
                      ContenidoCSV.Append(dr[i].ToString() + delimeterColCSV);
                    }
                  }
                  else
                  {
                    // All other catalogs trim the value, turn double quotes into single quotes and
                    // write it without quotes.
                    ContenidoCSV.Append(dr[i].ToString().Trim().Replace('"', '\'').Trim() + delimeterColCSV);
                  }
                }
              }
            }

            // Drops the row's trailing separator. When the last exported cell was null, that
            // separator is the literal comma after NULL.
            ContenidoCSV.Remove(ContenidoCSV.Length - 1, 1);

            string Linea = ContenidoCSV.ToString();
            // Blanks every NULL marker in the line. The replace runs over the whole builder, so
            // the text NULL inside a real value is removed too.
            if (Linea.IndexOf("NULL", 0) > -1)
            {
              ContenidoCSV.Replace("NULL", "");
            }
            w.WriteLine(ContenidoCSV.ToString());
          }
        }
        // Closing the writer flushes it and closes fs; leaving the using block then disposes fs
        // again.
        w.Close();
      }

      return fileCSV;
    }

    /// <summary>
    /// Pass-through to the DAO with a connection string supplied by the caller.
    /// </summary>
    public DataTable ObtenerColumnas(string Conn, TablaSistema entity)
    {
      return _DAO.ObtenerColumnas(Conn, entity);
    }

    /// <summary>
    /// Same pass-through, for the columns of every table.
    /// </summary>
    public DataTable ObtenerColumnasTodasTablas(string Conn)
    {
      return _DAO.ObtenerColumnasTodasTablas(Conn);
    }

    /// <summary>
    /// Imports the rows produced by LlenarTablaContenido into the table described by entity,
    /// matching them to stored rows by Id. tipoAccion selects insert-only, update-only or both.
    /// Nothing is returned: the summary goes to Registros, and the per-row failures, as HTML with
    /// encoded Ids, go to ErrorLog.
    /// </summary>
    public void CargarContenidoTabla(TablaSistema entity, EnumTipoAccionImportarTabla tipoAccion)
    {
      // Reset so that ErrorLog only reflects this call.
      _errorIds = new StringBuilder();
      int agregados = 0;
      int actualizados = 0;
      int errores = 0;
      string msg = "";

      // Obtener una lista de las columnas que tiene la tabla de la BD
      DataTable ColumnasBD = _DAO.ObtenerDatosTabla(entity);

      // Obtener dataTable con todas las columnas de la tabla seleccionada
      DataTable dtTabla = _DAO.ObtenerTablaVacia(entity);

      // The error count returned while filling the table becomes the starting value of errores.
      // The final summary therefore includes those failures as well as the insert and update
      // failures below.
      errores = LlenarTablaContenido(entity, dtTabla);
      string ColumnasArchivo = ObtenerNombreColumnasArchivo(entity);

      DataRow[] drArrayCol;

      switch (tipoAccion)
      {
        case (EnumTipoAccionImportarTabla.Agregar):

          // Insert-only: a row is inserted when its Id is not blank and no stored row has that Id.
          // Rows with a blank or already stored Id are skipped without being counted.
          foreach (DataRow dr in dtTabla.Rows)
          {
            try
            {
              if (dr["Id"].ToString() != "")
              {
                // The Id is concatenated unquoted into the DataTable.Select filter. A value the
                // expression parser cannot read throws and ends up in the catch as an error.
                drArrayCol = ColumnasBD.Select("Id = " + dr["Id"].ToString());
                if (drArrayCol.Length == 0)
                {
                  // _predefinido is a field passed through to the insert; this method never sets
                  // it.
                  _DAO.InsertarRegistroTabla(entity, dr, ColumnasArchivo, _predefinido);

                  agregados++;
                }
              }
            }
            catch
            {
              // A failed row does not stop the loop. The Id is HTML-encoded because ErrorLog is
              // built as HTML markup.
              errores++;

              _errorIds.Append("<b>ID</b>: " + WebUtility.HtmlEncode(dr["Id"].ToString()) + " , <b>Mensaje</b>: Error al insertar el registro. <br>");
            }
          }

          msg = string.Format("{0} Registros insertados.", agregados);

          break;
        case (EnumTipoAccionImportarTabla.Actualizar):

          // Update-only: a row is updated only when exactly one stored row has its Id. Zero or
          // several matches are skipped without being counted.
          foreach (DataRow dr in dtTabla.Rows)
          {
            try
            {
              if (dr["Id"].ToString() != "")
              {
                drArrayCol = ColumnasBD.Select("Id = " + dr["Id"].ToString());
                if (drArrayCol.Length == 1)
                {
                  _DAO.ActualizarRegistroTabla(entity, dr, ColumnasArchivo);

                  actualizados++;
                }
              }
            }
            catch
            {
              errores++;

              _errorIds.Append("<b>ID</b>: " + WebUtility.HtmlEncode(dr["Id"].ToString()) + " , <b>Mensaje</b>: Error al actualizar el registro.<br>");
            }
          }

          msg = string.Format("{0} Registros actualizados.", actualizados);

          break;
        case (EnumTipoAccionImportarTabla.AgregarYActualizar):

          // Combined mode: a row whose Id has one stored match is updated, and a row with no match
          // is inserted. Several matches do nothing.
          foreach (DataRow dr in dtTabla.Rows)
          {
            // Records which operation was attempted so the catch can word the error. If the
            // failure happens before either DAO call, it stays Ninguno and the catch reports an
            // update error.
            EnumTipoAccionImportarTabla accion = EnumTipoAccionImportarTabla.Ninguno;

            try
            {
              // Unlike the other two modes, this lookup runs before the blank-Id test, so a blank
              // Id also reaches the Select filter.
              DataRow[] drArray = ColumnasBD.Select("Id = " + dr["Id"].ToString());
              if (dr["Id"].ToString() != "")
              {
                if (drArray.Length == 1)
                {
                  accion = EnumTipoAccionImportarTabla.Actualizar;

                  // accion is set before the DAO call, so a failing update is reported as an
                  // update error.
                  _DAO.ActualizarRegistroTabla(entity, dr, ColumnasArchivo);

                  actualizados++;
                }

                if (drArray.Length == 0)
                {
                  accion = EnumTipoAccionImportarTabla.Agregar;

                  _DAO.InsertarRegistroTabla(entity, dr, ColumnasArchivo, _predefinido);

                  agregados++;
                }
              }
            }
            catch
            {
              errores++;

              if (accion == EnumTipoAccionImportarTabla.Agregar)
              {
                _errorIds.Append("<b>ID</b>: " + WebUtility.HtmlEncode(dr["Id"].ToString()) + " , <b>Mensaje</b>: Error al insertar el registro. <br>");
              }
              else
              {
                _errorIds.Append("<b>ID</b>: " + WebUtility.HtmlEncode(dr["Id"].ToString()) + " , <b>Mensaje</b>: Error al actualizar el registro.<br>");
              }
            }
          }

          msg = string.Format("{0} Registros insertados. {1} Registros actualizados.", agregados, actualizados);

          break;
      }

      // Example: 3 inserted, 2 updated and 1 failure in combined mode give "3 Registros
      // insertados. 2 Registros actualizados. 1 Registros con error".
      if (errores > 0)
      {
        msg += string.Format(" {0} Registros con error", errores);
      }

      this.Registros = msg;
      this.ErrorLog = _errorIds.ToString();
    }

    /// <summary>
    /// Reads the predefined CSV named after entity.Nombre and stores its non-empty lines in
    /// entity.ContenidoTabla, joined by the ¬ character. Example: the lines a,b, an empty line,
    /// then c,d give a,b¬c,d. When the file does not exist, ContenidoTabla is set to an empty
    /// string, replacing its previous content.
    /// </summary>
    public void CargarPredefinidoTabla(TablaSistema entity)
    {
      string APP_PATH = AppDomain.CurrentDomain.BaseDirectory.ToString();
      // The path uses a literal backslash, whereas the export path uses
      // Path.DirectorySeparatorChar.
      string fName = APP_PATH + "Predefinidos\\" + entity.Nombre + ".csv";

      StringBuilder Contenido = new StringBuilder();

      if (File.Exists(fName))
      {
        // Encoding.Default decodes the file, and its code page depends on the runtime and system
        // settings.
        StreamReader T = new StreamReader(fName, Encoding.Default);
        while (!T.EndOfStream)
        {
          string Line = T.ReadLine();
          // Only lines that are exactly empty are dropped; lines holding spaces are kept.
          if (Line != "")
          {
            Contenido.Append(Line + "¬");
          }
        }

        T.Close();
        // Removes the separator left after the last line; skipped when no line was kept.
        if (Contenido.Length > 0) { Contenido.Remove(Contenido.Length - 1, 1); }
      }
      
      entity.ContenidoTabla = Contenido.ToString();
    }
  }
}
