-- The relations of a company, branch or area deleted from its catalogue (Control/EliminarEntidad through
-- ServiciosBaseDatos.EliminarEmpresaSucursal, which gives @id and @tabla and then deletes row @id of @tabla): every row
-- of another table that names it (idEmpresa for tblEmpresas, idSucursal for tblSucursales, idArea for tblAreasEmpresa)
-- is deleted first.
DECLARE @columna varchar(128), @otra varchar(256), @sql nvarchar(max)
SET @columna = CASE @tabla WHEN 'tblEmpresas' THEN 'idEmpresa' WHEN 'tblSucursales' THEN 'idSucursal' WHEN 'tblAreasEmpresa' THEN 'idArea' END
DECLARE tablas CURSOR FOR
    SELECT c.TABLE_NAME FROM INFORMATION_SCHEMA.COLUMNS c
    INNER JOIN INFORMATION_SCHEMA.TABLES t ON t.TABLE_NAME = c.TABLE_NAME AND t.TABLE_TYPE = 'BASE TABLE'
    WHERE c.COLUMN_NAME = @columna AND c.TABLE_NAME <> @tabla
OPEN tablas
FETCH NEXT FROM tablas INTO @otra
WHILE @@FETCH_STATUS = 0
BEGIN
    SET @sql = N'DELETE FROM [' + @otra + N'] WHERE [' + @columna + N'] = @registro'
    EXEC sp_executesql @sql, N'@registro int', @id
    FETCH NEXT FROM tablas INTO @otra
END
CLOSE tablas
DEALLOCATE tablas
