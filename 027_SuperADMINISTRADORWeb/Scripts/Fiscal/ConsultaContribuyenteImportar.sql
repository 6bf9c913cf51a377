-- The taxpayers of the tax authority's list of presumed non-existent operations (tblConsultaContribuyente c, as
-- Fiscal/ActualizarConsultaContribuyente imports it), for Fiscal/ObtenerConsultaContribuyentes. The caller puts in,
-- in order: the columns (or the batch that fills #EFOS and ends in its select's columns); the joins to the customers'
-- cl, suppliers' p and CFDI issuers' cfd RFCs; the conditions (" and ..." on c, cl, p and cfd, then the batch's rest);
-- the order and the page.
@@Select
from tblConsultaContribuyente c @@INNER
where 1 = 1 @@Where @@Order @@LIMIT
