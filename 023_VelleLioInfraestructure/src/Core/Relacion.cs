/*
 * Describes a foreign key from Tabla1.Columna to Tabla2's id column. It renders the key as T-SQL
 * that adds the constraint, as a C# statement that rebuilds the object, or as T-SQL that clears
 * references to missing Tabla2 ids.
 */
using System.Text;

namespace VelleLio.Infraestructure.Core
{
    public class Relacion
    {
        #region Atributos
        string _tabla1;
        string _tabla2;
        string _columna;
        bool _deleteCascade; 
        #endregion

        #region Constructor
        public Relacion() 
        { 
        } 
        #endregion

        #region Atributos Públicos
        public string Tabla1
        {
            get { return _tabla1; }
            set { _tabla1 = value; }
        }
        public string Tabla2
        {
            get { return _tabla2; }
            set { _tabla2 = value; }
        }
        public string Columna
        {
            get { return _columna; }
            set { _columna = value; }
        }
        public bool DeleteCascade
        {
            get { return _deleteCascade; }
            set { _deleteCascade = value; }
        } 
        #endregion

        #region Metodos Públicos
        public string Imprimir()
        {
            StringBuilder builder = new StringBuilder();
            // Checking INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS lets the script run again
            // without adding a second constraint. Example: Tabla1 "tblVenta", Tabla2 "tblCliente"
            // and Columna "clienteId" give FK_tblVenta_tblCliente_clienteId. WITH CHECK makes SQL
            // Server validate existing rows, so orphaned Columna values make the ALTER fail.
            builder.Append(string.Format("IF (SELECT count(*) FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS WHERE CONSTRAINT_NAME ='FK_{0}_{1}_{2}') = 0 begin\r\n", this.Tabla1, this.Tabla2, this.Columna));
            builder.Append(string.Format("  ALTER TABLE [dbo].[{0}] WITH CHECK ADD CONSTRAINT [FK_{0}_{1}_{2}] FOREIGN KEY({2})\r\n", this.Tabla1, this.Tabla2, this.Columna));
            builder.Append(string.Format("  REFERENCES [dbo].[{0}] (id) {1}\r\n", this.Tabla2, this.DeleteCascade ? "ON DELETE CASCADE" : ""));
            builder.Append(string.Format("  ALTER TABLE [dbo].[{0}] CHECK CONSTRAINT [FK_{0}_{1}_{2}]\r\n", this.Tabla1, this.Tabla2, this.Columna));
            builder.Append(string.Format("END\r\n"));
            return builder.ToString();
        }
        public string ImprimirToLista()
        {
            StringBuilder builder = new StringBuilder();
            // The emitted line expects a collection named _listaRelaciones to be in scope wherever
            // it is used.
            builder.Append("_listaRelaciones.Add(new Relacion(){ Tabla1 = \"" + this.Tabla1 + "\", Tabla2 = \"" + this.Tabla2 + "\", Columna = \"" + this.Columna + "\", DeleteCascade = " + (this.DeleteCascade ? "true" : "false") + " });\r\n");
            return builder.ToString();
        }

        public string ImprimirEliminar()
        {
            // The condition matches rows whose Columna is positive with no matching Tabla2 id, or
            // is exactly 0. A NULL fails both tests and is left alone. Example: values 0, 5
            // (absent), 7 (present) and NULL match only 0 and 5.
            string condition = string.Format(" where (isnull({1},0)>0 and isnull({1},0) not in (select id from {2})) or {1}=0 ", Tabla1, Columna, Tabla2);
            // The block relies on @count and @countInterno being declared by the surrounding
            // batch. It first sets the matched references to null and logs 'Update'. If that
            // statement errors, for example on a NOT NULL column, CATCH deletes the rows instead
            // and logs 'Delete'.
            string str = string.Format("BEGIN TRY\r\n  set @countInterno =  (select COUNT(*) from {0} {3})\r\n  if @countInterno >  0 begin\r\n    print '{0} {1} {2}'\r\n    set @count = @count + @countInterno;\r\n    update {0} set {1} = null {3};\r\n    insert tblBitacoraRelaciones(tabla1,tabla2,columna,fecha,tipo,registros) values('{0}','{2}','{1}',GETDATE(),'Update',@countInterno);\r\n  end\r\nEND TRY\r\nBEGIN CATCH\r\n  set @countInterno =  (select COUNT(*) from {0} {3})\r\n  set @count = @count + @countInterno;\r\n  delete {0} {3};\r\n  insert tblBitacoraRelaciones(tabla1,tabla2,columna,fecha,tipo,registros) values('{0}','{2}','{1}',GETDATE(),'Delete',@countInterno);\r\nEND CATCH\r\n", Tabla1, Columna, Tabla2, condition);
            return str;
        }
        #endregion
    }
}
