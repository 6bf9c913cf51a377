-- The transfer of the movements between users (Configuracion/TransferirMovimientos, ServiciosUsuario.TransferirMovimientos,
-- which puts the ids in place of the names): the rows that user ID_USUARIO_TRANSFERIR (the screen's "usuario salida")
-- registered (codigoUsuario) or that are his (idUsuario; not his own settings, branches, sessions and logs) pass to user
-- ID_USUARIO_ORIGEN (the screen's "usuario entrada").
DECLARE @tabla varchar(256), @columna varchar(128), @sql nvarchar(max)
DECLARE tablas CURSOR FOR
    SELECT c.TABLE_NAME, c.COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS c
    INNER JOIN INFORMATION_SCHEMA.TABLES t ON t.TABLE_NAME = c.TABLE_NAME AND t.TABLE_TYPE = 'BASE TABLE'
    WHERE c.COLUMN_NAME = 'codigoUsuario'
       OR (c.COLUMN_NAME = 'idUsuario' AND c.TABLE_NAME NOT LIKE 'tblUsuario%' AND c.TABLE_NAME NOT LIKE 'tblSesiones%'
           AND c.TABLE_NAME NOT LIKE 'tblBitacora%' AND c.TABLE_NAME NOT LIKE 'tblPredefinidos%')
OPEN tablas
FETCH NEXT FROM tablas INTO @tabla, @columna
WHILE @@FETCH_STATUS = 0
BEGIN
    SET @sql = N'UPDATE [' + @tabla + N'] SET [' + @columna + N'] = ID_USUARIO_ORIGEN WHERE [' + @columna + N'] = ID_USUARIO_TRANSFERIR'
    EXEC sp_executesql @sql
    FETCH NEXT FROM tablas INTO @tabla, @columna
END
CLOSE tablas
DEALLOCATE tablas
