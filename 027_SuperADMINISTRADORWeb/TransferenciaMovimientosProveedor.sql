-- The transfer of the movements between suppliers (CuentasPorPagar/TransferirMovimientos,
-- ServiciosProveedor.TransferirMovimientos, which puts the ids in place of the names): in every table that names a
-- supplier (idProveedor) but the supplier's own catalogue tables (tblProveedor...), the rows of supplier
-- ID_PROVEEDOR_TRANSFERIR (the screen's "proveedor salida") pass to supplier ID_PROVEEDOR_ORIGEN ("proveedor entrada").
DECLARE @tabla varchar(256), @sql nvarchar(max)
DECLARE tablas CURSOR FOR
    SELECT c.TABLE_NAME FROM INFORMATION_SCHEMA.COLUMNS c
    INNER JOIN INFORMATION_SCHEMA.TABLES t ON t.TABLE_NAME = c.TABLE_NAME AND t.TABLE_TYPE = 'BASE TABLE'
    WHERE c.COLUMN_NAME = 'idProveedor' AND c.TABLE_NAME NOT LIKE 'tblProveedor%'
OPEN tablas
FETCH NEXT FROM tablas INTO @tabla
WHILE @@FETCH_STATUS = 0
BEGIN
    SET @sql = N'UPDATE [' + @tabla + N'] SET idProveedor = ID_PROVEEDOR_ORIGEN WHERE idProveedor = ID_PROVEEDOR_TRANSFERIR'
    EXEC sp_executesql @sql
    FETCH NEXT FROM tablas INTO @tabla
END
CLOSE tablas
DEALLOCATE tablas
