<?xml version="1.0" encoding="utf-8"?>
<!-- The diagrams: a frame with the title and the drawing of the data file, whose elements
     (rect, line, polyline, circle, text) are taken over as SVG elements with their attributes. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns="http://www.w3.org/2000/svg">
  <xsl:output method="xml" indent="yes"/>
  <xsl:param name="Title"/>
  <xsl:param name="PerformanceName"/>
  <xsl:param name="Condition"/>
  <xsl:param name="overall" select="'yes'"/>
  <xsl:template match="/">
    <svg width="160mm" height="100mm" viewBox="0 0 160 100" font-family="Helvetica" font-size="4">
      <rect x="0.5" y="0.5" width="159" height="99" fill="none" stroke="#000" stroke-width="0.3"/>
      <text x="80" y="8" text-anchor="middle" font-size="5" font-weight="bold"><xsl:value-of select="$Title"/></text>
      <xsl:if test="$overall = 'yes'">
        <text x="80" y="96" text-anchor="middle" font-size="3"><xsl:value-of select="concat($PerformanceName, ' ', $Condition)"/></text>
      </xsl:if>
      <xsl:for-each select="/*/*">
        <xsl:element name="{local-name()}">
          <xsl:copy-of select="@*"/>
          <xsl:value-of select="."/>
        </xsl:element>
      </xsl:for-each>
    </svg>
  </xsl:template>
</xsl:stylesheet>
