-- The transfer of the movements between customers (CuentasPorCobrar/TransferirMovimientos,
-- ServiciosCliente.TransferirMovimientos, which puts the ids in place of the names): in every table that names a
-- customer (idCliente) but the customer's own catalogue tables (tblCliente...), the rows of customer
-- ID_CLIENTE_TRANSFERIR (the screen's "cliente salida") pass to customer ID_CLIENTE_ORIGEN ("cliente entrada").
DECLARE @tabla varchar(256), @sql nvarchar(max)
DECLARE tablas CURSOR FOR
    SELECT c.TABLE_NAME FROM INFORMATION_SCHEMA.COLUMNS c
    INNER JOIN INFORMATION_SCHEMA.TABLES t ON t.TABLE_NAME = c.TABLE_NAME AND t.TABLE_TYPE = 'BASE TABLE'
    WHERE c.COLUMN_NAME = 'idCliente' AND c.TABLE_NAME NOT LIKE 'tblCliente%'
OPEN tablas
FETCH NEXT FROM tablas INTO @tabla
WHILE @@FETCH_STATUS = 0
BEGIN
    SET @sql = N'UPDATE [' + @tabla + N'] SET idCliente = ID_CLIENTE_ORIGEN WHERE idCliente = ID_CLIENTE_TRANSFERIR'
    EXEC sp_executesql @sql
    FETCH NEXT FROM tablas INTO @tabla
END
CLOSE tablas
DEALLOCATE tablas
