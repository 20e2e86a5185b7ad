<?xml version="1.0" encoding="UTF-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
  xmlns:inv="urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"
  xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"
  xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2" exclude-result-prefixes="inv cac cbc">
  <xsl:include href="YT_I.xslt"/>
  <xsl:output method="html" encoding="UTF-8"/>
  <xsl:template match="/inv:Invoice">
    <html><body>
      <h2>e-Fatura <xsl:value-of select="cbc:ID"/></h2>
      <p>Tarih: <xsl:value-of select="cbc:IssueDate"/> Tip: <xsl:value-of select="cbc:InvoiceTypeCode"/> ETTN: <xsl:value-of select="cbc:UUID"/></p>
      <xsl:apply-templates select="cac:AccountingSupplierParty/cac:Party"/>
      <xsl:apply-templates select="cac:AccountingCustomerParty/cac:Party"/>
      <table border="1">
        <tr><th>Sıra</th><th>Mal/Hizmet</th><th>Miktar</th><th>Birim Fiyat</th><th>KDV %</th><th>Tutar</th></tr>
        <xsl:for-each select="cac:InvoiceLine">
          <tr>
            <td><xsl:value-of select="cbc:ID"/></td>
            <td><xsl:value-of select="cac:Item/cbc:Name"/></td>
            <td><xsl:value-of select="cbc:InvoicedQuantity"/>&#160;<xsl:value-of select="cbc:InvoicedQuantity/@unitCode"/></td>
            <td><xsl:value-of select="cac:Price/cbc:PriceAmount"/></td>
            <td><xsl:value-of select="cac:TaxTotal/cac:TaxSubtotal/cbc:Percent"/></td>
            <td><xsl:value-of select="cbc:LineExtensionAmount"/></td>
          </tr>
        </xsl:for-each>
      </table>
      <table border="1">
        <xsl:for-each select="cac:TaxTotal/cac:TaxSubtotal">
          <tr><td>KDV %<xsl:value-of select="cbc:Percent"/> Matrah <xsl:value-of select="cbc:TaxableAmount"/></td><td><xsl:value-of select="cbc:TaxAmount"/></td></tr>
        </xsl:for-each>
        <tr><td>Mal/Hizmet Toplam</td><td><xsl:value-of select="cac:LegalMonetaryTotal/cbc:LineExtensionAmount"/></td></tr>
        <tr><td>Hesaplanan KDV</td><td><xsl:value-of select="cac:TaxTotal/cbc:TaxAmount"/></td></tr>
        <tr><td>Ödenecek Tutar</td><td><xsl:value-of select="cac:LegalMonetaryTotal/cbc:PayableAmount"/></td></tr>
      </table>
      <xsl:for-each select="cbc:Note"><p><xsl:value-of select="."/></p></xsl:for-each>
    </body></html>
  </xsl:template>
</xsl:stylesheet>
