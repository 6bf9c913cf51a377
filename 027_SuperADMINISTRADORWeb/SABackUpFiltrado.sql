-- The backup of one company (and branch) of the utilities' backup (ServiciosBaseDatos.RespaldarInformacion with a
-- company): run on the restored copy before it is backed up again, it leaves only the rows of company @idEmpresa and,
-- when @idSucursal is not 0, of its branch @idSucursal, in every table that names them (idEmpresa, idSucursal).
DECLARE @tabla varchar(256), @columna varchar(128), @sql nvarchar(max)
DECLARE tablas CURSOR FOR
    SELECT c.TABLE_NAME, c.COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS c
    INNER JOIN INFORMATION_SCHEMA.TABLES t ON t.TABLE_NAME = c.TABLE_NAME AND t.TABLE_TYPE = 'BASE TABLE'
    WHERE c.COLUMN_NAME IN ('idEmpresa', 'idSucursal')
OPEN tablas
FETCH NEXT FROM tablas INTO @tabla, @columna
WHILE @@FETCH_STATUS = 0
BEGIN
    IF @columna = 'idEmpresa'
        SET @sql = N'DELETE FROM [' + @tabla + N'] WHERE idEmpresa <> @empresa'
    ELSE
        SET @sql = N'DELETE FROM [' + @tabla + N'] WHERE @sucursal <> 0 AND idSucursal <> @sucursal'
    EXEC sp_executesql @sql, N'@empresa int, @sucursal int', @idEmpresa, @idSucursal
    FETCH NEXT FROM tablas INTO @tabla, @columna
END
CLOSE tablas
DEALLOCATE tablas
DELETE FROM tblSucursales WHERE idEmpresa <> @idEmpresa OR (@idSucursal <> 0 AND id <> @idSucursal)
DELETE FROM tblEmpresas WHERE id <> @idEmpresa
