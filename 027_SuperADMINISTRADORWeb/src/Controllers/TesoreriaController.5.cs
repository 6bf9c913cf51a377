/*
 * Turns an uploaded bank statement into a JSON list of ConciliacionBancaria movements for one
 * company, branch and treasury account. The file comes from session state, and the banco code
 * picks a reader: 17 loads an XML spreadsheet, 19 reads an Excel workbook through ExcelDataReader,
 * and the other codes read text lines and slice each one by a column or fixed-position layout for
 * that bank. Every kept movement gets Tipo 2, a running Orden and the given ids, and rows whose
 * dates do not parse are skipped. The invertir flag chooses which parsed amount goes to Cargo and
 * which to Abono.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using System.Web;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Data;
using VelleLio.Base.View;
using System.Xml.Serialization;
using ClosedXML.Excel;
using VelleLio.Base;
using System.Text;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure;
using System.IO;
using VelleLio.Base.ActionFilters;
using log4net;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class TesoreriaController : SuperAdminController
    {
        /// <summary>
        /// Reads the file that an earlier request stored in Session["file"] as a PostedFile, so
        /// that upload must happen first in the same session. banco selects the layout, and idEmp,
        /// idSuc and idCT are copied onto each kept movement as the Empresa, Sucursal and Ct ids.
        /// When invertir is true, most bank branches put their charge value in Abono and their
        /// credit value in Cargo. Banks 9, 12 and 15 test the flag the other way round. The method
        /// returns the collected list as JSON, which is an empty array when no row was kept.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult LeerArchivoBanco(int banco, int idEmp, int idSuc , int idCT, bool invertir=false)
        {
            // lista receives the text of each line that gets past the date checks (for bank 19,
            // the cells joined by '|'). A line skipped by a continue is never added to it.
            List<string> lista = new List<string>();
            List<ConciliacionBancaria> listaConciliaciones = new List<ConciliacionBancaria>();
            // The cast expects Session["file"] to hold a PostedFile. FileFisic is its stream,
            // which the XML and text branches read directly. Bank 19 instead saves the upload with
            // SaveAs and reopens the copy from disk.
            var fileDocInfo = (PostedFile)Session["file"];
            var streamPostedFile = fileDocInfo.FileFisic;
            

            #region ArchivoXml
            // Bank 17 is an XML spreadsheet whose root element is Workbook. Any exception in this
            // block, from reading the stream to loading the XML, is caught by the outer catch at
            // its end, and the method then returns the rows collected before the failure.
            if (banco == 17)
            {          
                try
                {
                    // The stream is decoded as code page 1252, and the cleaned text is later
                    // written to disk as UTF-8 for XmlDocument.Load to read.
                    StreamReader sr = new StreamReader(streamPostedFile, System.Text.Encoding.GetEncoding(1252));
                    StringBuilder sb = new StringBuilder();
                    // Null characters are removed. First a null followed by '+' becomes a single
                    // null, and then every null is dropped. XML 1.0 does not allow the null
                    // character, so any that remained would make Load fail.
                    string newCadena = sr.ReadToEnd().Replace('\0' + "+",'\0'.ToString()).Replace( '\0'.ToString(),"").Replace("\00", "");
                    // A new GUID names each copy, so concurrent uploads write to separate files
                    // under RespaldoBD in the application base directory. This branch does not
                    // create that folder, so it must already exist. If it does not, the
                    // StreamWriter throws and the outer catch returns an empty list.
                    string fileName = Guid.NewGuid().ToString();
                    var pathSP = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "RespaldoBD\\";
                    var path = pathSP + fileName;
                    // The writer is opened in append mode, but the fresh GUID name means the file
                    // starts empty, so it holds only this text. Closing it before Load flushes the
                    // content and releases the handle.
                    StreamWriter sw = new StreamWriter(path, true, Encoding.UTF8);
                    sw.Write(newCadena);
                    sw.Close(); sw.Dispose();                    
                    XmlDocument Xmldoc = new XmlDocument();
                    // Setting XmlResolver to null keeps the load from resolving external entities
                    // or DTD references.
                    Xmldoc.XmlResolver = null;
                    Xmldoc.Load(path);
                    var nomcuenta = "";
                    // Only a root element named Workbook is read. With any other root the list
                    // stays empty.
                    if (Xmldoc.DocumentElement.LocalName == "Workbook")
                    {
                        // Only the first Worksheet is read, and its first child node is taken as
                        // the table whose children are the rows. Later sheets are ignored.
                        var worksheet = Xmldoc.DocumentElement.GetElementsByTagName("Worksheet")[0];
                        XmlNode table = worksheet.ChildNodes[0];
                        XmlNodeList Hs = table.ChildNodes;
                        // i becomes each kept movement's Orden and advances only when a movement
                        // is added, so the numbers run 1, 2, 3 without gaps.
                        int i = 1;
                        foreach (XmlNode nodo in Hs)
                        {
                            // Each row is parsed inside its own try. An exception on one row, such
                            // as a short date string or a non-numeric amount, drops only that row,
                            // and the loop continues.
                            try
                            {
                                var textoxml = nodo.InnerXml;
                               
                                // The account is searched for until found. The first node whose
                                // first cell, lowercased and trimmed, equals "ceunta" supplies its
                                // second cell as nomcuenta, which is stamped on every movement
                                // after it. Rows read before that node get an empty
                                // CuentaBancaria, and a node with no children is caught and
                                // ignored.
                                if (string.IsNullOrEmpty(nomcuenta))
                                {
                                    try
                                    {
                                        if (nodo.ChildNodes[0].InnerText.ToLower().Trim() == "ceunta")
                                        {
                                            nomcuenta = nodo.ChildNodes[1].InnerText.ToString();
                                        }
                                    }
                                    catch {  }
                                }
                                // Data rows are Row elements with at least seven child cells.
                                // Cells 0, 1, 2, 4 and 5 are read as date, concept, reference,
                                // charge and credit, and cell 3 is not read.
                                if (nodo.Name == "Row" && nodo.ChildNodes.Count > 6)
                                {
                                    var fecha = nodo.ChildNodes[0].InnerText;
                                    var concepto = nodo.ChildNodes[1].InnerText;
                                    var referencia = nodo.ChildNodes[2].InnerText;
                                    var cargo = nodo.ChildNodes[4].InnerText;
                                    var abono = nodo.ChildNodes[5].InnerText;
                                    // A date is accepted only with '-' at positions 4 and 7, the
                                    // yyyy-MM-dd shape. For example, "2024-03-05T00:00:00" gives
                                    // year 2024, month 3 and day 5, and anything after position 9
                                    // is ignored. Text shorter than eight characters throws in
                                    // Substring, and the row-level catch drops it.
                                    if( fecha.Substring(4,1) == "-" && fecha.Substring(7,1) == "-"){
                                        ConciliacionBancaria conciliacion = new ConciliacionBancaria();
                                        conciliacion.Fecha = new DateTime(Convert.ToInt32(fecha.Substring(0, 4)), Convert.ToInt32(fecha.Substring(5, 2)), Convert.ToInt32(fecha.Substring(8, 2)));
                                        conciliacion.Concepto = concepto;
                                        conciliacion.Referencia = referencia;
                                        // An empty cell counts as 0, and non-numeric text throws
                                        // and drops the row. This branch does not apply invertir,
                                        // so cell 4 always goes to Cargo and cell 5 to Abono.
                                        conciliacion.Cargo = !string.IsNullOrEmpty(cargo) ? Convert.ToDecimal(cargo) : 0;
                                        conciliacion.Abono = !string.IsNullOrEmpty(abono) ? Convert.ToDecimal(abono) : 0;
                                        conciliacion.CuentaBancaria = nomcuenta;                                        
                                        // A row is kept only when Cargo plus Abono is non-zero, so
                                        // a dated row with both amount cells empty adds nothing
                                        // and does not advance i.
                                        if (conciliacion.Cargo + conciliacion.Abono != 0)
                                        {
                                            conciliacion.Tipo = 2;
                                            conciliacion.Orden = i;
                                            conciliacion.Empresa = new EmpresaDTO { Id = idEmp };
                                            conciliacion.Sucursal = new SucursalDTO { Id = idSuc };
                                            // Id is assigned through a cast to Nivel, so the Id
                                            // member as declared on Nivel is the one set.
                                            var cuentaTesoreria = new CuentaTesoreriaNivel();
                                            ((Nivel)cuentaTesoreria).Id = idCT;
                                            conciliacion.Ct = cuentaTesoreria;
                                            listaConciliaciones.Add(conciliacion);
                                            i++;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                        }

                    }
                }
                catch (Exception ex)
                {

                }
            }
            #endregion ArchivoXml
                #region MonexADelante
            else if (banco == 19)
            {
                
                string fecha = System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
                // Bank 19: the posted file is saved under RespaldoBD, and the folder is created
                // when it is missing. ExcelDataReader then reads from a file stream opened on that
                // saved copy.
                String Filepath = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "RespaldoBD\\";
                if (!Directory.Exists(Filepath))
                {
                    Directory.CreateDirectory(Filepath);
                }
                // The copy keeps the upload's own file name, and SaveAs runs only when no file of
                // that name exists. A later upload with the same name therefore leaves the earlier
                // file in place, and that earlier file is the one that gets read.
                var path = Filepath + Path.GetFileName(fileDocInfo.FileName);
                if (!System.IO.File.Exists(path))
                {
                    fileDocInfo.SaveAs(path);
                }
                // Every row of every sheet is loaded as a list of cell strings. Null cells become
                // "", so each cell's index still matches its column. NextResult moves to the next
                // sheet, and all sheets' rows end up in one list.
                List<List<string>> BolsaDeRock = new List<List<string>>();
                using (var stream = System.IO.File.Open(path, FileMode.Open, FileAccess.Read))
                {
                    using (var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
                    {
                        do
                        {
                            while (reader.Read())
                            {
                                List<string> Rollo = new List<string>();
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    string CarbonRutilado = "";
                                    if (reader.GetValue(i) != null)
                                    {
                                        CarbonRutilado = reader.GetValue(i).ToString();
                                    }
                                    Rollo.Add(CarbonRutilado);
                                }
                                BolsaDeRock.Add(Rollo);
                            }
                        } while (reader.NextResult());
                    }
                }
                // Rows are mapped by fixed column: 12 is the date, 18 the concept, 19 the
                // reference, 21 the credit and 22 the charge. The date cell decides whether a row
                // is a movement: header and summary rows are skipped when that cell is not 8 or 10
                // characters long or does not parse.
                if(BolsaDeRock.Count > 0)
                {
                    decimal TotalAbono = 0;
                    decimal TotalCargo = 0;
                    int i = 1;
                    int Orden = 1;
                    for (int j = 0; j < BolsaDeRock.Count; j++)
                    {
                        ConciliacionBancaria conciliacion = new ConciliacionBancaria();
                        List<string> line = BolsaDeRock[j];
                        // A 10-character date is read by position as dd/MM/yyyy, so "05/03/2024"
                        // gives day 5, month 3 and year 2024. The separators at positions 2 and 5
                        // are never checked. A cell that ExcelDataReader returns as a DateTime is
                        // turned into text by ToString, so its length and layout depend on the
                        // current culture.
                        if (line[12].ToString().Length == 10)
                        {
                            try
                            {
                                conciliacion.Fecha = new DateTime(Convert.ToInt32(line[12].ToString().Substring(6, 4)), Convert.ToInt32(line[12].ToString().Substring(3, 2)), Convert.ToInt32(line[12].ToString().Substring(0, 2)));
                            }
                            catch
                            {
                                continue;
                            }
                        }
                        else if (line[12].ToString().Length == 8)
                        {
                            try
                            {
                                // An 8-character date is read as dd/MM/yy. The century comes from
                                // the first two digits of today's year, so "05/03/24" read in 2024
                                // becomes 2024-03-05. The other branches repeat this same rule.
                                string AnioActual = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                                conciliacion.Fecha = new DateTime(Convert.ToInt32(AnioActual + line[12].ToString().Substring(6, 2)), Convert.ToInt32(line[12].ToString().Substring(3, 2)), Convert.ToInt32(line[12].ToString().Substring(0, 2)));
                            }
                            catch
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }

                        conciliacion.Referencia = line[19];
                        // The concept is cut to its first 30 characters. Shorter text is kept
                        // whole.
                        conciliacion.Concepto = line[18].Length > 30 ? line[18].Substring(0, 30) : line[18];                        
                        // Commas and '$' are stripped before parsing, and the charge in column 22
                        // is then negated. With a period as the decimal separator, "1,250.00"
                        // becomes -1250.00. The credit in column 21 keeps its sign, and a blank
                        // cell counts as 0.
                        TotalCargo = !string.IsNullOrEmpty(line[22].Trim()) ? Convert.ToDecimal(line[22].Replace(",", "").Replace("$", "")) * -1 : 0;
                        TotalAbono = !string.IsNullOrEmpty(line[21].Trim()) ? Convert.ToDecimal(line[21].Replace(",", "").Replace("$", "")) : 0;
                        conciliacion.Cargo = !invertir ? TotalCargo : TotalAbono;
                        conciliacion.Abono = !invertir ? TotalAbono : TotalCargo;
                        // Orden counts only kept rows, so the numbering has no gaps, while i
                        // advances for every row that passed the date check.
                        if (conciliacion.Cargo + conciliacion.Abono != 0)
                        {
                            conciliacion.Tipo = 2;
                            conciliacion.Orden = Orden;
                            conciliacion.Empresa = new EmpresaDTO { Id = idEmp };
                            conciliacion.Sucursal = new SucursalDTO { Id = idSuc };
                            var cuentaTesoreria = new CuentaTesoreriaNivel();
                            ((Nivel)cuentaTesoreria).Id = idCT;
                            conciliacion.Ct = cuentaTesoreria;
                            listaConciliaciones.Add(conciliacion);
                            Orden++;
                        }
                        i++;
                        // The row's cells, joined by '|', go into lista for every dated row,
                        // whether it was kept or not.
                        lista.Add(String.Join("|", line.ToArray()));
                    }
                }
            }
            #endregion MonexADelante

            #region Bancos
            else
            {
                // All other banks: the text is read with Encoding.Default, the system ANSI code
                // page on the .NET Framework, and every line is collected before parsing begins.
                StreamReader sr = new StreamReader(streamPostedFile, System.Text.Encoding.Default);
                if (sr != null)
                {
                    List<string> listaRenglones = new List<string>();
                    //LEE EL ARCHIVO CSV LINEA POR LINEA
                    #region leeRenglones
                    while (!sr.EndOfStream)
                    {
                        string ren = sr.ReadLine();
                        listaRenglones.Add(ren);
                    }
                    #endregion leeRenglones

                    // The listed codes share one row loop. Inside it, codes 3, 10, 11, 14 and 16
                    // go through a nested switch on the raw line. The rest are first split by
                    // DesglozarRenglon and then matched by banco.
                    switch (banco)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 18:
                            {
                                //CSV SEPARADO X COMA
                                StringBuilder sb = new StringBuilder();
                                // cont2 becomes the Orden of each kept movement. cuentaBanco lives
                                // outside the loop, so the first account found is stamped on that
                                // line and on every later line that sets CuentaBancaria.
                                int indice = 1;
                                int cont2 = 1;
                                var cuentaBanco = "";
                                for (int i = 0; i < listaRenglones.Count; i++)
                                {
                                    string renglon = listaRenglones[i];
                                    // siguienteRen holds the following line, or "" for the last
                                    // line. Only the Bajio layout reads it.
                                    string siguienteRen = "";
                                    if (i + 1 < listaRenglones.Count)
                                    {
                                        siguienteRen = listaRenglones[i + 1];
                                    }
                                    // A new movement is built for each line. It reaches the list
                                    // only through the common Cargo plus Abono check after the
                                    // bank branches.
                                    ConciliacionBancaria conciliacion = new ConciliacionBancaria();                                    
                                    string[] splitRenglon = new string[] { };
                                    decimal cargo = 0;
                                    decimal abono = 0;
                                    // These five codes are parsed from the raw line: 3 and 11 are
                                    // split on '|', while 10, 14 and 16 are read at fixed
                                    // character positions.
                                    List<int> bancosMx = new List<int> { 3, 10, 11, 14, 16 };
                                    if (bancosMx.Contains(banco))
                                    {
                                        //columnas parecidas
                                        switch (banco)
                                        {
                                            case 3:
                                            case 11:
                                                {
                                                    #region SeparadoPorPipe
                                                    splitRenglon = renglon.Split('|');
                                                    int indiceConcepto = 0;
                                                    // The account is captured once. The first line whose
                                                    // column 0 is not the word "cuenta" supplies that
                                                    // column, with apostrophes removed. A header reading
                                                    // "Cuenta" is therefore passed over, and the first
                                                    // data line sets the account.
                                                    if (string.IsNullOrEmpty(cuentaBanco) && splitRenglon.Length > 0)
                                                    {
                                                        try
                                                        {
                                                            if (splitRenglon[0].ToString().Trim().ToLower() != "cuenta")
                                                            {
                                                                cuentaBanco = splitRenglon[0].ToString().Replace("'", "");
                                                            }
                                                        }
                                                        catch { }
                                                    }
                                                    // Column 1 holds the date, as dd/MM/yyyy or
                                                    // dd/MM/yy, with the same position rules as the
                                                    // Excel branch. Any other length skips the line
                                                    // entirely, so it is not added to lista either.
                                                    var fechaRenglon = splitRenglon[1].ToString();
                                                    if (fechaRenglon.Length == 10)
                                                    {
                                                        try
                                                        {
                                                            conciliacion.Fecha = new DateTime(Convert.ToInt32(fechaRenglon.Substring(6, 4)), Convert.ToInt32(fechaRenglon.Substring(3, 2)), Convert.ToInt32(fechaRenglon.Substring(0, 2)));
                                                        }
                                                        catch
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                    else if (fechaRenglon.Length == 8)
                                                    {
                                                        try
                                                        {
                                                            string AnioActual = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                                                            conciliacion.Fecha = new DateTime(Convert.ToInt32(AnioActual + fechaRenglon.Substring(6, 2)), Convert.ToInt32(fechaRenglon.Substring(3, 2)), Convert.ToInt32(fechaRenglon.Substring(0, 2)));
                                                        }
                                                        catch
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        continue;
                                                    }
                                                    // The concept is column 4 for bank 3 and column 2
                                                    // for bank 11.
                                                    indiceConcepto = banco == 3 ? 4 : 2;
                                                    conciliacion.Concepto = splitRenglon[indiceConcepto];
                                                    conciliacion.CuentaBancaria = cuentaBanco;
                                                    if (banco == 3)
                                                    {
                                                        // For bank 3, a concept starting with CHEQ keeps
                                                        // only its digits. "CHEQUE 001234" becomes "001234",
                                                        // which gives NumeroCheque 1234, and that number
                                                        // also becomes the reference.
                                                        if (conciliacion.Concepto.ToUpper().StartsWith("CHEQ"))
                                                        {
                                                            conciliacion.NumeroCheque = Convert.ToInt32(Regex.Replace(splitRenglon[4], "[^\\d]", ""));
                                                            conciliacion.Referencia = conciliacion.NumeroCheque.ToString();
                                                        }
                                                        try
                                                        {
                                                            // When a line has more than ten fields, column 11 is
                                                            // split on commas and its second piece is taken. If
                                                            // that piece contains both NSC and IDND, it is
                                                            // trimmed, and the digits at positions 27–30 and
                                                            // 11–22 are parsed as integers and joined with a
                                                            // space, so leading zeros are dropped (for example,
                                                            // "0042" gives 42). Otherwise column 10 becomes the
                                                            // reference. Any exception here is swallowed, and
                                                            // the reference set earlier stays.
                                                            if (splitRenglon.Length > 10)
                                                            {
                                                                string detalle = splitRenglon[11].Split(',').Length <= 1 ? "" : splitRenglon[11].Split(',')[1];
                                                                if (detalle.Contains("NSC") && detalle.Contains("IDND"))
                                                                {
                                                                    detalle = detalle.Trim();
                                                                    int primeraParte = Convert.ToInt32(detalle.Substring(27, 4));
                                                                    int segundaParte = Convert.ToInt32(detalle.Substring(11, 12));
                                                                    conciliacion.Referencia = string.Format("{0} {1}", primeraParte, segundaParte);
                                                                }
                                                                else
                                                                {
                                                                    conciliacion.Referencia = splitRenglon[10];
                                                                }
                                                            }
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                    else if (banco == 11)
                                                    {
                                                        // For bank 11, the concept must be exactly two
                                                        // space-separated words starting with CHEQUE.
                                                        // "CHEQUE 4512" gives NumeroCheque 4512, which is
                                                        // also used as the reference.
                                                        if (conciliacion.Concepto.ToUpper().StartsWith("CHEQUE") && conciliacion.Concepto.Split(' ').Length == 2)
                                                        {
                                                            conciliacion.NumeroCheque = Convert.ToInt32(conciliacion.Concepto.Split(' ')[1]);
                                                            conciliacion.Referencia = conciliacion.NumeroCheque.ToString();
                                                        }
                                                    }
                                                    // Bank 3 reads the charge from column 8 and the
                                                    // credit from column 7. Bank 11 reads the charge
                                                    // from column 4 and the credit from column 3. Commas
                                                    // and '$' are removed first, so "$1,500.00" parses
                                                    // as 1500.00.
                                                    cargo = Convert.ToDecimal(splitRenglon[banco == 3 ? 8 : 4].Replace(",", "").Replace("$", ""));
                                                    abono = Convert.ToDecimal(splitRenglon[banco == 3 ? 7 : 3].Replace(",", "").Replace("$", ""));
                                                    conciliacion.Cargo = !invertir ? cargo : abono;
                                                    conciliacion.Abono = !invertir ? abono : cargo;
                                                    #endregion SeparadoPorPipe
                                                    break;
                                                }
                                            case 10:
                                                {
                                                    #region Monterrey
                                                    // Monterrey lines are fixed-width. An empty line
                                                    // sets nothing but still reaches the common tail and
                                                    // is added to lista.
                                                    if (!string.IsNullOrEmpty(renglon))
                                                    {
                                                        //NO. CUENTA
                                                        if (string.IsNullOrEmpty(cuentaBanco))
                                                        {
                                                            try
                                                            {
                                                                // The account is the first 11 characters of the
                                                                // first non-empty line. A shorter line throws, the
                                                                // catch leaves the account empty, and the next line
                                                                // tries again.
                                                                cuentaBanco = renglon.Substring(0, 11);
                                                            }
                                                            catch
                                                            {

                                                            }
                                                        }
                                                        try
                                                        {
                                                            // The date sits at positions 16–23 as ddMMyyyy: day
                                                            // at 16–17, month at 18–19 and year at 20–23. For
                                                            // example, "05032024" gives 2024-03-05. A line whose
                                                            // date fails to parse is skipped.
                                                            conciliacion.Fecha = new DateTime(Convert.ToInt32(renglon.Substring(20, 4)), Convert.ToInt32(renglon.Substring(18, 2)), Convert.ToInt32(renglon.Substring(16, 2)));
                                                        }
                                                        catch
                                                        {
                                                            continue;
                                                        }
                                                        conciliacion.NumeroCheque = 0;
                                                        conciliacion.Referencia = "";
                                                        // The concept is the 40 characters starting at
                                                        // position 32, so the line must be at least 72
                                                        // characters long.
                                                        conciliacion.Concepto = renglon.Substring(32, 40);
                                                        // A "PAG CHQ" concept takes the cheque number from
                                                        // positions 105–112. If those characters are not an
                                                        // integer, TryParse leaves it at 0.
                                                        if (conciliacion.Concepto.ToUpper().Contains("PAG CHQ"))
                                                        {
                                                            int numTemp = 0;
                                                            if (int.TryParse(renglon.Substring(105, 8), out numTemp))
                                                            {
                                                            }
                                                            conciliacion.NumeroCheque = numTemp;
                                                            // When EsSOLTEDEX() is true, only the last four
                                                            // digits are kept, e.g. 10012345 becomes "2345",
                                                            // giving 2345, and 10012 becomes "0012", giving 12.
                                                            if(EsSOLTEDEX() && conciliacion.NumeroCheque.ToString().Length > 4){
                                                                conciliacion.NumeroCheque = Convert.ToInt32(conciliacion.NumeroCheque.ToString().Substring(conciliacion.NumeroCheque.ToString().Length - 4, 4));
                                                            }
                                                            conciliacion.Referencia = conciliacion.NumeroCheque.ToString();
                                                        }
                                                        else
                                                        {
                                                            // For other movements, the reference is the 8
                                                            // characters at position 24, a space, then the 17
                                                            // characters at position 92.
                                                            conciliacion.Referencia = string.Format("{0} {1}", renglon.Substring(24, 8), renglon.Substring(92, 17));
                                                        }
                                                        conciliacion.CuentaBancaria = cuentaBanco;
                                                        // The amount joins 12 integer digits from position
                                                        // 73 and 2 decimals from position 85 with a period.
                                                        // "000000012345" and "67" give 12345.67 when the
                                                        // current culture reads '.' as the decimal
                                                        // separator. The character at position 72 decides
                                                        // the side: '+' makes it a credit, and anything else
                                                        // a charge.
                                                        var importe = Convert.ToDecimal(renglon.Substring(73, 12) + '.' + renglon.Substring(85, 2));
                                                        cargo = renglon.Substring(72, 1) != "+" ? importe : 0;
                                                        abono = renglon.Substring(72, 1) == "+" ? importe : 0;
                                                        conciliacion.Cargo = !invertir ? cargo : abono;
                                                        conciliacion.Abono = !invertir ? abono : cargo;
                                                    }
                                                    #endregion Monterrey
                                                    break;
                                                }
                                            case 14:
                                                {
                                                    #region Multiva
                                                    if (!string.IsNullOrEmpty(renglon))
                                                    {
                                                        try
                                                        {
                                                            // The Multiva date is yyyyMMdd at positions 71–78,
                                                            // so "20240305" gives 2024-03-05. If it does not
                                                            // parse, the line is skipped.
                                                            conciliacion.Fecha = new DateTime(Convert.ToInt32(renglon.Substring(71, 4)), Convert.ToInt32(renglon.Substring(75, 2)), Convert.ToInt32(renglon.Substring(77, 2)));
                                                        }
                                                        catch
                                                        {
                                                            continue;
                                                        }
                                                        conciliacion.NumeroCheque = 0;
                                                        // The concept is 35 characters at position 18, the
                                                        // reference 3 characters at position 15, and the
                                                        // amount 18 characters at position 53. The letter at
                                                        // position 14 decides the side: 'C' is a charge and
                                                        // 'A' a credit. Any other letter leaves both at 0,
                                                        // so the line is dropped at the common tail.
                                                        conciliacion.Concepto = renglon.Substring(18, 35);
                                                       conciliacion.Referencia = renglon.Substring(15, 3);
                                                        var importe = Convert.ToDecimal(renglon.Substring(53, 18));
                                                        cargo = renglon.Substring(14, 1) == "C" ? importe : 0;
                                                        abono = renglon.Substring(14, 1) == "A" ? importe : 0;
                                                        conciliacion.Cargo = !invertir ? cargo : abono;
                                                        conciliacion.Abono = !invertir ? abono : cargo;
                                                    }
                                                    #endregion Multiva
                                                    break;
                                                }
                                            case 16:
                                                {
                                                    #region Bajio
                                                    if (!string.IsNullOrEmpty(renglon))
                                                    {
                                                        // The Bajio account is the 10 characters starting at
                                                        // position 10 of the first non-empty line. These are
                                                        // the same positions the operation date is read from
                                                        // below.
                                                        if (string.IsNullOrEmpty(cuentaBanco))
                                                        {
                                                            try
                                                            {
                                                                cuentaBanco = renglon.Substring(10, 10);
                                                            }
                                                            catch
                                                            {

                                                            }
                                                        }
                                                        string fechaTxt = "";
                                                        //FECHA OPERACION
                                                        try
                                                        {
                                                            // The operation date is the yyMMdd at positions
                                                            // 10–15 with "20" in front, so "240305" becomes
                                                            // "20240305", which is 2024-03-05. Spaces are
                                                            // removed first, so a field containing blanks falls
                                                            // below 8 characters and the line is skipped.
                                                            fechaTxt = "20" + renglon.Substring(10, 2) + renglon.Substring(12, 2) + renglon.Substring(14, 2);
                                                            fechaTxt = fechaTxt.Trim().Replace(" ", "");
                                                            if (fechaTxt.Length == 8)
                                                            {
                                                                conciliacion.Fecha = new DateTime(Convert.ToInt32(fechaTxt.Substring(0, 4)), Convert.ToInt32(fechaTxt.Substring(4, 2)), Convert.ToInt32(fechaTxt.Substring(6, 2)));
                                                            }
                                                            else
                                                                continue;

                                                            //FECHA VALOR
                                                            fechaTxt = "20" + renglon.Substring(16, 2) + renglon.Substring(18, 2) + renglon.Substring(20, 2);
                                                            // The value date at positions 16–21 is parsed the
                                                            // same way and overwrites Fecha, so the stored date
                                                            // is the value date. The operation date only has to
                                                            // be valid for the line to be kept.
                                                            fechaTxt = fechaTxt.Trim().Replace(" ", "");
                                                            if (fechaTxt.Length == 8)
                                                            {
                                                                conciliacion.Fecha = new DateTime(Convert.ToInt32(fechaTxt.Substring(0, 4)), Convert.ToInt32(fechaTxt.Substring(4, 2)), Convert.ToInt32(fechaTxt.Substring(6, 2)));
                                                            }
                                                            else
                                                                continue;
                                                        }
                                                        catch
                                                        {
                                                            continue;
                                                        }
                                                        conciliacion.NumeroCheque = 0;
                                                        conciliacion.Concepto = renglon.Substring(52, 25);
                                                        conciliacion.CuentaBancaria = cuentaBanco;

                                                        //DESCRIPCIÓN                                                        
                                                        conciliacion.Referencia = renglon.Substring(24, 18);
                                                        // The reference joins 18 characters at position 24
                                                        // of this line with the 10 characters at position 42
                                                        // of the following line, so each movement's
                                                        // reference is built from two physical lines.
                                                        conciliacion.Referencia = conciliacion.Referencia + " " + siguienteRen.Substring(42, 10);

                                                        //IMPORTE

                                                        try
                                                        {
                                                            // The amount joins 12 digits from position 28 with 2
                                                            // decimals from position 40. The code at position 27
                                                            // gives the side: '1' is a charge and '2' a credit.
                                                            // Any other code, or a failed parse, leaves no
                                                            // amount or skips the line.
                                                            var importe = Convert.ToDecimal(renglon.Substring(28, 12) + '.' + renglon.Substring(40, 2));
                                                            cargo = renglon.Substring(27, 1) == "1" ? importe : 0;
                                                            abono = renglon.Substring(27, 1) == "2" ? importe : 0;
                                                            conciliacion.Cargo = !invertir ? cargo : abono;
                                                            conciliacion.Abono = !invertir ? abono : cargo;
                                                        }
                                                        catch(Exception ex)
                                                        {
                                                            continue;
                                                        }
                                                        //PARA BAJIO MIDE FIJO 1-> DEBITO, 2 -> CREDITO
                                                       
                                                    }
                                                    #endregion Bajio
                                                    break;
                                                }
                                            case 12:
                                                {

                                                    break;
                                                }
                                            case 13:
                                                {

                                                    break;
                                                }
                                            case 15:
                                                {
                                                    break;
                                                }
                                            default:
                                                {
                                                    break;
                                                }
                                        }
                                    }
                                    else
                                    {
                                        // The remaining codes get their fields from
                                        // DesglozarRenglon, which is given the line and the empty
                                        // array. Each bank block below then reads the returned
                                        // fields by index.
                                        splitRenglon = DesglozarRenglon(renglon, splitRenglon);
                                        // Banca: the account is captured once, from a line with
                                        // more than four fields where column 3 or column 0 reads
                                        // "cuenta". The value in the field right after it becomes
                                        // cuentaBanco.
                                        if (banco == 1)//BANCA
                                        {
                                            #region Banca
                                            if (string.IsNullOrEmpty(cuentaBanco) && splitRenglon.Length > 4)
                                            {
                                                //NO. CUENTA
                                                try
                                                {
                                                    if (splitRenglon[3].ToString().Trim().ToLower()=="cuenta")
                                                    {
                                                        cuentaBanco = splitRenglon[4].ToString();
                                                    }
                                                    else if (splitRenglon[0].ToString().Trim().ToLower() == "cuenta")
                                                    {
                                                        cuentaBanco = splitRenglon[1].ToString();
                                                    }
                                                }
                                                catch
                                               { 
                                               }						
                                            }				
                                            // The date is in column 0, with the same 10- and
                                            // 8-character rules used elsewhere. Any other length,
                                            // or a failed parse, skips the line.
                                            if (splitRenglon[0].ToString().Length == 10)
                                            {
                                                try
                                                {
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(splitRenglon[0].ToString().Substring(6,4)), Convert.ToInt32(splitRenglon[0].ToString().Substring(3,2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(0,2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else if (splitRenglon[0].ToString().Length == 8)
                                            {
                                                try
                                                {
                                                    string AnioActual = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(AnioActual + splitRenglon[0].ToString().Substring(6, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }

                                            // Column 2 is deposits and column 3 is withdrawals. A
                                            // value that does not parse stays 0. With invertir
                                            // false, withdrawals go to Cargo and deposits to
                                            // Abono.
                                            decimal depositos = 0;
                                            decimal retiros = 0;
                                            if (decimal.TryParse(splitRenglon[2], out depositos)) { }
                                            if (decimal.TryParse(splitRenglon[3], out retiros)) { }

                                            conciliacion.Cargo = !invertir ? retiros : depositos;
                                            conciliacion.Abono = !invertir ? depositos : retiros;

                                            // For a "COBRO CHEQUE NUMERO" concept, the 19
                                            // characters starting at position 20 are parsed as the
                                            // cheque number. If they are not a plain integer,
                                            // NumeroCheque is 0, and the reference is its text.
                                            if (splitRenglon[1].ToUpper().Contains("COBRO CHEQUE NUMERO"))
                                            {
                                                int numTemp = 0;
                                                if (int.TryParse(splitRenglon[1].Substring(20, 19), out numTemp))
                                                {
                                                }
                                                conciliacion.NumeroCheque = numTemp;
                                                if (EsSOLTEDEX() && conciliacion.NumeroCheque.ToString().Length > 4)
                                                {
                                                    conciliacion.NumeroCheque = Convert.ToInt32(conciliacion.NumeroCheque.ToString().Substring(conciliacion.NumeroCheque.ToString().Length - 4, 4));
                                                }
                                                conciliacion.Referencia = conciliacion.NumeroCheque.ToString();
                                            }
                                            else if (splitRenglon[1].ToLower().Contains("cargo de cheque"))
                                            {
                                                try
                                                {
                                                    var ConceptoDividido = splitRenglon[1].Split(' ');
                                                    for (int kk = 0; kk < ConceptoDividido.Length; kk++)
                                                    {
                                                        if (ConceptoDividido[kk] == "Referencia" && ConceptoDividido[kk + 1] == "Númerica:" && !string.IsNullOrEmpty(ConceptoDividido[kk + 2]) && conciliacion.Cargo > 0)
                                                        {
                                                            conciliacion.NumeroCheque = Convert.ToInt32(ConceptoDividido[kk + 2]);
                                                            conciliacion.Referencia = conciliacion.NumeroCheque.ToString();
                                                            break;
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                    conciliacion.NumeroCheque = 0;
                                                    conciliacion.Referencia = "";
                                                }
                                            }
                                            else if (splitRenglon[1].ToLower().Contains("referencia númerica:"))
                                            {
                                                // "autorización:" is 13 characters long, so adding
                                                // 14 also skips the character after the colon. For
                                                // example, "Referencia Númerica: 5 Autorización:
                                                // 778899" yields "778899". When the word is missing,
                                                // IndexOf returns -1 and the reference starts at
                                                // position 13.
                                                int inicio = splitRenglon[1].ToLower().IndexOf("autorización:") + 14;
                                                int largo = splitRenglon[1].Length - inicio;

                                                conciliacion.Referencia = splitRenglon[1].Substring(inicio, largo);
                                            }
                                            // Here the concept is the full column 1 text, not cut
                                            // to 30 characters.
                                            conciliacion.Concepto = splitRenglon[1];
                                            conciliacion.CuentaBancaria = cuentaBanco;
                                            #endregion Banca
                                        }
                                        // Banamex lines are used only when they split into exactly
                                        // 7 fields. Other lines are left unfilled but still added
                                        // to lista.
                                        if (banco == 2 && splitRenglon.Length == 7)//BANAMEX
                                        {
                                            #region Banamex
                                            if (splitRenglon[0].ToString().Length == 10)
                                            {
                                                try
                                                {
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(splitRenglon[0].ToString().Substring(6, 4)), Convert.ToInt32(splitRenglon[0].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else if (splitRenglon[0].ToString().Length == 8)
                                            {
                                                try
                                                {
                                                    string AnioActual = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(AnioActual + splitRenglon[0].ToString().Substring(6, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            // A cheque is recorded when the concept contains
                                            // CHEQUE and the credit column 5 is not blank. The
                                            // number comes from column 2, and a parse failure is
                                            // ignored.
                                            if (splitRenglon[1].ToUpper().Contains("CHEQUE") && splitRenglon[5].Trim().Length > 0)
                                            {
                                                try
                                                {
                                                    conciliacion.NumeroCheque = Convert.ToInt32(splitRenglon[2].Trim());
                                                    conciliacion.Referencia = conciliacion.NumeroCheque.ToString();
                                                }
                                                catch { }
                                            }
                                            conciliacion.Concepto = splitRenglon[1].Length > 30 ? splitRenglon[1].Substring(0, 30) : splitRenglon[1];

                                            // Column 4 is the charge and column 5 the credit.
                                            // Commas and '$' are stripped, and a blank counts as
                                            // 0.
                                            decimal cargo2 = !string.IsNullOrEmpty(splitRenglon[4].Trim()) ? Convert.ToDecimal(splitRenglon[4].Replace(",", "").Replace("$", "")) : 0;
                                            decimal abono2 = !string.IsNullOrEmpty(splitRenglon[5].Trim()) ? Convert.ToDecimal(splitRenglon[5].Replace(",", "").Replace("$", "")) : 0;
                                            conciliacion.Cargo = !invertir ? cargo2 : abono2;
                                            conciliacion.Abono = !invertir ? abono2 : cargo2;
                                            #endregion Banamex
                                        }
                                        if (banco == 4)//House
                                        {
                                            #region House
                                            if (splitRenglon[0].ToString().Length == 10)
                                            {
                                                try
                                                {
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(splitRenglon[0].ToString().Substring(6, 4)), Convert.ToInt32(splitRenglon[0].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else if (splitRenglon[0].ToString().Length == 8)
                                            {
                                                try
                                                {
                                                    string AnioActual = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(AnioActual + splitRenglon[0].ToString().Substring(6, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            // After "cobro de cheque:" is removed, the rest is
                                            // parsed, and surrounding spaces are allowed, so
                                            // "cobro de cheque: 123" gives 123. The reference set
                                            // here is overwritten by column 2 a few lines below,
                                            // so only NumeroCheque keeps the cheque value.
                                            if (splitRenglon[1].ToLower().Contains("cobro de cheque"))
                                            {
                                                conciliacion.NumeroCheque = Convert.ToInt32(splitRenglon[1].ToLower().Replace("cobro de cheque:", ""));
                                                conciliacion.Referencia = conciliacion.NumeroCheque.ToString();
                                            }
                                            conciliacion.Concepto = splitRenglon[1].Length > 30 ? splitRenglon[1].Substring(0, 30) : splitRenglon[1];
                                            conciliacion.Referencia = splitRenglon[2];

                                            // Column 3 is the charge and column 4 the credit. A
                                            // blank counts as 0.
                                            decimal cargo2 = !string.IsNullOrEmpty(splitRenglon[3].Trim()) ? Convert.ToDecimal(splitRenglon[3].Replace(",", "").Replace("$", "")) : 0;
                                            decimal abono2 = !string.IsNullOrEmpty(splitRenglon[4].Trim()) ? Convert.ToDecimal(splitRenglon[4].Replace(",", "").Replace("$", "")) : 0;
                                            conciliacion.Cargo = !invertir ? cargo2 : abono2;
                                            conciliacion.Abono = !invertir ? abono2 : cargo2;
                                            #endregion House
                                        }
                                        if (banco == 5)//Azteca
                                        {
                                            #region Azteca
                                            // The Azteca date is in column 14, with the usual 10-
                                            // and 8-character rules.
                                            if (splitRenglon[14].ToString().Length == 10)
                                            {
                                                try
                                                {
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(splitRenglon[14].ToString().Substring(6, 4)), Convert.ToInt32(splitRenglon[14].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[14].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else if (splitRenglon[14].ToString().Length == 8)
                                            {
                                                try
                                                {
                                                    string AnioActual = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(AnioActual + splitRenglon[14].ToString().Substring(6, 2)), Convert.ToInt32(splitRenglon[14].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[14].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            // A cheque is recognised by "CHEQUE OT BCO" in the
                                            // concept (column 8) together with a non-blank charge
                                            // in column 12. The number comes from column 9, and a
                                            // parse failure resets the cheque number and
                                            // reference.
                                            if (splitRenglon[8].ToUpper().Contains("CHEQUE OT BCO") && splitRenglon[12].Trim().Length > 0)
                                            {
                                                try
                                                {
                                                    conciliacion.NumeroCheque = Convert.ToInt32(splitRenglon[9].Trim());
                                                    conciliacion.Referencia = conciliacion.NumeroCheque.ToString();
                                                }
                                                catch
                                                {
                                                    conciliacion.NumeroCheque = 0;
                                                    conciliacion.Referencia = "";
                                                }
                                            }
                                            conciliacion.Concepto = splitRenglon[8].Length > 30 ? splitRenglon[8].Substring(0, 30) : splitRenglon[8];
                                            // The charge in column 12 is negated, so "2,000.00"
                                            // becomes -2000.00. The credit in column 11 keeps its
                                            // sign.
                                            decimal cargo2 = !string.IsNullOrEmpty(splitRenglon[12].Trim()) ? Convert.ToDecimal(splitRenglon[12].Replace(",", "").Replace("$", "")) * -1 : 0;
                                            decimal abono2 = !string.IsNullOrEmpty(splitRenglon[11].Trim()) ? Convert.ToDecimal(splitRenglon[11].Replace(",", "").Replace("$", "")) : 0;
                                            conciliacion.Cargo = !invertir ? cargo2 : abono2;
                                            conciliacion.Abono = !invertir ? abono2 : cargo2;
                                            #endregion Azteca
                                        }
                                        if (banco == 6)//Banorte
                                        {
                                            #region Banorte
                                            // The Banorte date is in column 1. Apostrophes are
                                            // removed, and the value is read as ddMMyyyy without
                                            // separators, so "05032024" gives 2024-03-05. Any
                                            // other length skips the line.
                                            var fechatext = splitRenglon[1].ToString().Trim();
                                            fechatext = fechatext.Replace("'", "");
                                            if (fechatext.Length == 8)
                                            {
                                                try
                                                {
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(fechatext.ToString().Substring(4, 4)), Convert.ToInt32(fechatext.ToString().Substring(2, 2)), Convert.ToInt32(fechatext.ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            conciliacion.NumeroCheque = 0;
                                            conciliacion.Referencia = "";
                                            var num = 0;
                                            // Column 8 becomes NumeroCheque when it is an integer,
                                            // or 0 otherwise. Either way its trimmed text is used
                                            // as the reference.
                                            if (int.TryParse(splitRenglon[8].Trim(), out num))
                                            {
                                            }
                                            conciliacion.NumeroCheque = num;
                                            conciliacion.Referencia = splitRenglon[8].Trim();
                                            conciliacion.Concepto = splitRenglon[4].Length > 30 ? splitRenglon[4].Substring(0, 30) : splitRenglon[4];

                                            //signo 5
                                            cargo = splitRenglon[5].Trim() != "+" ? Convert.ToDecimal(splitRenglon[6].Replace(",", "").Replace("$", "")) : 0;
                                            // The sign in column 5 decides the side of the single
                                            // amount in column 6: '+' makes it a credit, and any
                                            // other sign a charge.
                                            abono = splitRenglon[5].Trim() == "+" ? Convert.ToDecimal(splitRenglon[6].Replace(",", "").Replace("$", "")) : 0;
                                            conciliacion.Cargo = !invertir ? cargo : abono;
                                            conciliacion.Abono = !invertir ? abono : cargo;
                                            #endregion Banorte
                                        }
                                        if (banco == 7)//BBVA
                                        {
                                            #region BBVA
                                            if (splitRenglon[0].ToString().Length == 10)
                                            {
                                                try
                                                {
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(splitRenglon[0].ToString().Substring(6, 4)), Convert.ToInt32(splitRenglon[0].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else if (splitRenglon[0].ToString().Length == 8)
                                            {
                                                try
                                                {
                                                    string AnioActual = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(AnioActual + splitRenglon[0].ToString().Substring(6, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            // "NO./CH-" is checked first because "NO./" also
                                            // matches those texts. Removing only "CHEQUE PAGADO
                                            // NO./" would leave "CH-0456", which Convert.ToInt32
                                            // rejects. For "Cheque pagado No./CH-0456 X", the text
                                            // is uppercased, the prefix removed and the rest split
                                            // on spaces, which gives 456 and the reference "0456".
                                            if (splitRenglon[1].ToUpper().Contains("CHEQUE PAGADO"))
                                            {
                                                if (splitRenglon[1].ToUpper().Contains("CHEQUE PAGADO NO./CH-"))
                                                {
                                                    var splitRenglon2 = splitRenglon[1].ToUpper().Replace("CHEQUE PAGADO NO./CH-", "").Split(' ');
                                                    conciliacion.NumeroCheque = Convert.ToInt32(splitRenglon2[0]);
                                                    conciliacion.Referencia = splitRenglon2[0];
                                                }
                                                else if (splitRenglon[1].ToUpper().Contains("CHEQUE PAGADO NO./"))
                                                {
                                                    var splitRenglon2 = splitRenglon[1].ToUpper().Replace("CHEQUE PAGADO NO./", "").Split(' ');
                                                    conciliacion.NumeroCheque = Convert.ToInt32(splitRenglon2[0]);
                                                    conciliacion.Referencia = splitRenglon2[0];
                                                }
                                            }
                                            conciliacion.Concepto = splitRenglon[1].Length > 30 ? splitRenglon[1].Substring(0, 30) : splitRenglon[1];
                                            decimal dCargo = 0;
                                            decimal dAbono = 0;
                                            // Column 2 is the charge and column 3 the credit. They
                                            // are parsed without stripping symbols, and a value
                                            // that does not parse stays 0.
                                            if (decimal.TryParse(splitRenglon[2], out dCargo)) { }
                                            if (decimal.TryParse(splitRenglon[3], out dAbono)) { }
                                            conciliacion.Cargo = !invertir ? dCargo : dAbono;
                                            conciliacion.Abono = !invertir ? dAbono : dCargo;
                                            #endregion BBVA
                                        }
                                        if (banco == 8)//AFirme
                                        {
                                            #region AFirme
                                            // The AFirme date is in column 4, with the usual 10-
                                            // and 8-character rules.
                                            if (splitRenglon[4].ToString().Length == 10)
                                            {
                                                try
                                                {
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(splitRenglon[4].ToString().Substring(6, 4)), Convert.ToInt32(splitRenglon[4].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[4].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else if (splitRenglon[4].ToString().Length == 8)
                                            {
                                                try
                                                {
                                                    string AnioActual = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(AnioActual + splitRenglon[4].ToString().Substring(6, 2)), Convert.ToInt32(splitRenglon[4].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[4].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            // Column 7 equal to "CARGO" marks the line as a
                                            // charge. Every other line, including one with seven
                                            // fields or fewer, is treated as a credit.
                                            bool bCargo = false;
                                            if (splitRenglon.Length > 7)
                                            {
                                                bCargo = splitRenglon[7].ToUpper() == "CARGO";
                                            }
                                            if (splitRenglon.Length > 9)
                                            {

                                                // Column 9 supplies the concept. When it contains
                                                // CHEQUE on a charge line, column 5 is the cheque
                                                // number.
                                                if (splitRenglon[9].ToUpper().Contains("CHEQUE") && bCargo)
                                                {
                                                    conciliacion.NumeroCheque = Convert.ToInt32(splitRenglon[5]);
                                                    conciliacion.Referencia = conciliacion.NumeroCheque.ToString();
                                                }
                                                conciliacion.Concepto = splitRenglon[9].Length > 30 ? splitRenglon[9].Substring(0, 30) : splitRenglon[9];
                                            }
                                            decimal dCargo = 0;
                                            decimal dAbono = 0;
                                            // Both values are parsed from the single amount in
                                            // column 6, and the flag then zeroes one of them. For
                                            // example, "1,000.00" with column 7 "ABONO" gives a
                                            // charge of 0 and a credit of 1000.00.
                                            if (decimal.TryParse(splitRenglon[6].Replace(",", "").Replace("$", ""), out dCargo)) { }
                                            if (decimal.TryParse(splitRenglon[6].Replace(",", "").Replace("$", ""), out dAbono)) { }

                                            dCargo = bCargo ? dCargo : 0;
                                            dAbono = !bCargo ? dAbono : 0;
                                            conciliacion.Cargo = !invertir ? dCargo : dAbono;
                                            conciliacion.Abono = !invertir ? dAbono : dCargo;
                                            #endregion AFirme
                                        }
                                        if (banco == 9 || banco == 15)//SANTANDER, Afirme Fiscal
                                        {
                                            #region Santander Afirme Fiscal
                                            // The account is taken once from column 0 of the first
                                            // line that is not headed "cuenta", with apostrophes
                                            // removed.
                                            if (string.IsNullOrEmpty(cuentaBanco) && splitRenglon.Length > 0)
                                            {
                                                try
                                                {
                                                    if (splitRenglon[0].ToString().Trim().ToLower()!="cuenta")
                                                    {
                                                        cuentaBanco = splitRenglon[0].ToString().Replace("'","");
                                                    }
                                                }
                                                catch { }
                                            }
                                            // The date is in column 2, with the usual 10- and
                                            // 8-character rules.
                                            if (splitRenglon[2].ToString().Length == 10)
                                            {
                                                try
                                                {
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(splitRenglon[2].ToString().Substring(6, 4)), Convert.ToInt32(splitRenglon[2].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[2].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else if (splitRenglon[2].ToString().Length == 8)
                                            {
                                                try
                                                {
                                                    string AnioActual = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(AnioActual + splitRenglon[2].ToString().Substring(6, 2)), Convert.ToInt32(splitRenglon[2].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[2].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            decimal dCargo = 0;
                                            decimal dAbono = 0;
                                            // Column 7 fills dCargo and column 8 fills dAbono.
                                            // With invertir false, column 8 goes to Cargo and
                                            // column 7 to Abono. With invertir true, the columns
                                            // go straight across.
                                            if (decimal.TryParse(splitRenglon[7].Replace(",", "").Replace("$", ""), out dCargo)) { }
                                            if (decimal.TryParse(splitRenglon[8].Replace(",", "").Replace("$", ""), out dAbono)) { }

                                            conciliacion.Cargo = invertir ? dCargo : dAbono;
                                            conciliacion.Abono = invertir ? dAbono : dCargo;

                                            int numeroTemp = 0;
                                            if (int.TryParse(splitRenglon[3].ToString(), out numeroTemp)) { }

                                            // Column 3 is parsed as the number. It counts as a
                                            // cheque only when the concept in column 4 contains
                                            // CHEQ, the number is positive, and column 8 is
                                            // positive.
                                            if (splitRenglon[4].ToUpper().Contains("CHEQ") && numeroTemp > 0 && dAbono > 0)
                                            {
                                                conciliacion.NumeroCheque = numeroTemp;
                                                conciliacion.Referencia = numeroTemp.ToString();
                                            }
                                            // For bank 15 on every line, and for bank 9 whenever
                                            // column 3 was not a positive integer, the number is
                                            // cleared and column 5 becomes the reference. This
                                            // replaces any cheque set just above, so bank 15 lines
                                            // never carry a cheque number.
                                            if (numeroTemp == 0 || banco == 15)
                                            {
                                                conciliacion.NumeroCheque = 0;
                                                conciliacion.Referencia = splitRenglon[5].ToString();
                                            }
                                            conciliacion.Concepto = splitRenglon[4];
                                            conciliacion.CuentaBancaria = cuentaBanco;
                                            #endregion Santander Afirme Fiscal
                                        }
                                        if (banco == 12)//Inbursa
                                        {
                                            #region Inbursa
                                            // The Inbursa date is column 0 as yyyyMMdd, so
                                            // "20240305" gives 2024-03-05. Any other length skips
                                            // the line.
                                            if (splitRenglon[0].ToString().Length == 8)
                                            {
                                                try
                                                {

                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(splitRenglon[0].ToString().Substring(0, 4)), Convert.ToInt32(splitRenglon[0].ToString().Substring(4, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(6, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            decimal cargo2 = 0;
                                            decimal abono2 = 0;
                                            // A single signed amount in column 5 is split in two:
                                            // cargo2 keeps it only when it is not negative, and
                                            // abono2 only when it is not positive. With invertir
                                            // false, -150 gives Cargo -150, made positive as 150,
                                            // and Abono 0, while 200 gives Cargo 0 and Abono 200.
                                            if (decimal.TryParse(splitRenglon[5].Replace(",", "").Replace("$", ""), out cargo2))
                                            {
                                                if (cargo2 < 0)
                                                {
                                                    cargo2 = 0;
                                                }
                                            }
                                            if (decimal.TryParse(splitRenglon[5].Replace(",", "").Replace("$", ""), out abono2))
                                            {
                                                if (abono2 > 0)
                                                {
                                                    abono2 = 0;
                                                }
                                            }
                                            conciliacion.Cargo = invertir ? cargo2 : abono2;
                                            conciliacion.Abono = invertir ? abono2 : cargo2;
                                            if (conciliacion.Cargo < 0)
                                            {
                                                conciliacion.Cargo = conciliacion.Cargo * -1;
                                            }
                                            if (conciliacion.Abono < 0)
                                            {
                                                conciliacion.Abono = conciliacion.Abono * -1;
                                            }

                                            // Only the concept is filled here, from column 2 cut
                                            // to 30 characters. No reference or account is set for
                                            // Inbursa.
                                            conciliacion.Concepto = splitRenglon[2].Length > 30 ? splitRenglon[2].Substring(0, 30) : splitRenglon[2];
                                            #endregion Inbursa
                                        }
                                        if (banco == 13)//HSBC
                                        {
                                            #region HSBC
                                            // The HSBC date is column 17, with the usual rules,
                                            // and the concept is column 19 cut to 30 characters.
                                            var fechatext = splitRenglon[17].ToString();
                                            if (fechatext.Length == 10)
                                            {
                                                try
                                                {
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(fechatext.ToString().Substring(6, 4)), Convert.ToInt32(fechatext.ToString().Substring(3, 2)), Convert.ToInt32(fechatext.ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else if (fechatext.Length == 8)
                                            {
                                                try
                                                {
                                                    string AnioActual = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(AnioActual + fechatext.ToString().Substring(6, 2)), Convert.ToInt32(fechatext.ToString().Substring(3, 2)), Convert.ToInt32(fechatext.ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            fechatext = splitRenglon[19].ToString();
                                            conciliacion.Concepto = fechatext.Length > 30 ? fechatext.Substring(0, 30) : fechatext;
                                            // A "CHEQUE DEPOSITADO" concept takes its number from
                                            // column 18. A parse failure resets the number and the
                                            // reference.
                                            if (conciliacion.Concepto.ToUpper().Contains("CHEQUE DEPOSITADO"))
                                            {
                                                try
                                                {
                                                    conciliacion.NumeroCheque = Convert.ToInt32(splitRenglon[18].Trim());
                                                    conciliacion.Referencia = conciliacion.NumeroCheque.ToString();
                                                }
                                                catch
                                                {
                                                    conciliacion.NumeroCheque = 0;
                                                    conciliacion.Referencia = "";
                                                }
                                            }
                                            // Column 20 is the charge, negated, and column 21 the
                                            // credit. Commas and '$' are stripped, and a blank
                                            // counts as 0.
                                            decimal cargo2 = !string.IsNullOrEmpty(splitRenglon[20].Trim()) ? Convert.ToDecimal(splitRenglon[20].Replace(",", "").Replace("$", "")) * -1 : 0;
                                            decimal abono2 = !string.IsNullOrEmpty(splitRenglon[21].Trim()) ? Convert.ToDecimal(splitRenglon[21].Replace(",", "").Replace("$", "")) : 0;
                                            conciliacion.Cargo = !invertir ? cargo2 : abono2;
                                            conciliacion.Abono = !invertir ? abono2 : cargo2;
                                            #endregion HSBC
                                        }
                                        if (banco == 18)//INTERCAM				
                                        {

                                            #region INTERCAM
                                            // The INTERCAM account comes once from a column 0
                                            // containing "cuenta:". The text is lowercased, the
                                            // prefix "cuenta: " is removed and the rest trimmed.
                                            if (string.IsNullOrEmpty(cuentaBanco))
                                            {
                                                //NO. CUENTA
                                                try
                                                {
                                                    if (splitRenglon[0].ToString().Trim().ToLower().Contains("cuenta:"))
                                                    {
                                                        cuentaBanco = splitRenglon[0].ToLower().ToString().Replace("cuenta: ","").Trim();
                                                    }
                                                }
                                                catch
                                                { }
                                            }
                                            // With apostrophes removed, an 8-character column 0 is
                                            // read as ddMMyyyy, so "05032024" gives 2024-03-05.
                                            var fechatext = splitRenglon[0].ToString().Replace("'", "");
                                            if (fechatext.Length == 8)
                                            {
                                                try
                                                {
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(fechatext.ToString().Substring(4, 4)), Convert.ToInt32(fechatext.ToString().Substring(2, 2)), Convert.ToInt32(fechatext.ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else if (splitRenglon[0].ToString().Length == 8)
                                            {
                                                try
                                                {
                                                    string AnioActual = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 2);
                                                    conciliacion.Fecha = new DateTime(Convert.ToInt32(AnioActual + splitRenglon[0].ToString().Substring(6, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(3, 2)), Convert.ToInt32(splitRenglon[0].ToString().Substring(0, 2)));
                                                }
                                                catch
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            // Column 5 is deposits and column 4 withdrawals, and a
                                            // value that does not parse stays 0. Column 7 is the
                                            // reference and column 3 the concept.
                                            decimal depositos = 0;
                                            decimal retiros = 0;
                                            if (decimal.TryParse(splitRenglon[5], out depositos)) { }
                                            if (decimal.TryParse(splitRenglon[4], out retiros)) { }
                                            conciliacion.Cargo = !invertir ? retiros : depositos;
                                            conciliacion.Abono = !invertir ? depositos : retiros;
                                            conciliacion.Referencia = splitRenglon[7];
                                            conciliacion.Concepto = splitRenglon[3];
                                            conciliacion.CuentaBancaria = cuentaBanco;
                                            #endregion INTERCAM
                                        }
                                    }
                                    // This is the common step for every text-based bank. A
                                    // movement is kept only when Cargo plus Abono is non-zero. It
                                    // then receives Tipo 2, the next cont2 value as Orden, and the
                                    // company, branch and treasury account ids.
                                    if (conciliacion.Cargo + conciliacion.Abono != 0)
                                    {
                                        conciliacion.Tipo = 2;
                                        conciliacion.Orden = cont2;
                                        conciliacion.Empresa = new EmpresaDTO { Id = idEmp };
                                        conciliacion.Sucursal = new SucursalDTO { Id = idSuc };
                                        var cuentaTesoreria = new CuentaTesoreriaNivel();
                                        ((Nivel)cuentaTesoreria).Id = idCT;
                                        conciliacion.Ct = cuentaTesoreria;
                                        listaConciliaciones.Add(conciliacion);
                                        cont2++;
                                    }
                                    // Every line that reaches this point, kept or not, increments
                                    // indice and is added to lista as raw text.
                                    indice++;
                                    lista.Add(renglon);
                                }
                            }
                            break;
                        case 17:
                            
                            break;
                        default:
                            break;
                    }

                }
            }
            #endregion Bancos

            // The collected movements are serialized by JsonManager and wrapped in a
            // JsonDataResult. Every branch, including one that found nothing, returns through
            // here.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaConciliaciones));
        }
    }
}
