<?xml version="1.0" encoding="utf-8"?>
<!-- The PDF report as XSL-FO: one page for each page built, headed with the engine and the project,
     listing the values of the results' section the page names and showing its diagrams.
     Input: Report/Pages/Page[@Title, @Section]/Svg and Report/Results (the serialized results). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format">
  <xsl:output method="xml" indent="yes"/>
  <xsl:variable name="results" select="/Report/Results"/>
  <xsl:variable name="input" select="$results/InputSelection"/>

  <xsl:template match="/">
    <fo:root>
      <fo:layout-master-set>
        <fo:simple-page-master master-name="A4" page-width="210mm" page-height="297mm" margin="15mm">
          <fo:region-body/>
        </fo:simple-page-master>
      </fo:layout-master-set>
      <xsl:apply-templates select="Report/Pages/Page"/>
    </fo:root>
  </xsl:template>

  <xsl:template match="Page">
    <fo:page-sequence master-reference="A4">
      <fo:flow flow-name="xsl-region-body" font-family="Helvetica" font-size="9pt">
        <fo:block font-size="8pt" border-bottom="0.5pt solid black" space-after="5mm">
          <xsl:value-of select="concat('GarneLio GTD - ', $input/EngineName, ' - ', $input/Project)"/>
        </fo:block>
        <fo:block font-size="14pt" font-weight="bold" space-after="4mm"><xsl:value-of select="@Title"/></fo:block>
        <xsl:if test="@Section = 'GeneralInformation'">
          <fo:table space-after="4mm">
            <fo:table-column column-width="70mm"/>
            <fo:table-column column-width="110mm"/>
            <fo:table-body>
              <xsl:call-template name="row"><xsl:with-param name="label" select="'Project'"/><xsl:with-param name="value" select="$input/Project"/></xsl:call-template>
              <xsl:call-template name="row"><xsl:with-param name="label" select="'Yard'"/><xsl:with-param name="value" select="$input/Plant"/></xsl:call-template>
              <xsl:call-template name="row"><xsl:with-param name="label" select="'Owner'"/><xsl:with-param name="value" select="$input/Owner"/></xsl:call-template>
              <xsl:call-template name="row"><xsl:with-param name="label" select="'Engine'"/><xsl:with-param name="value" select="$input/EngineName"/></xsl:call-template>
              <xsl:call-template name="row"><xsl:with-param name="label" select="'Engine type'"/><xsl:with-param name="value" select="$input/EngineType"/></xsl:call-template>
              <xsl:call-template name="row"><xsl:with-param name="label" select="'Cylinders'"/><xsl:with-param name="value" select="$input/Cylinder"/></xsl:call-template>
              <xsl:call-template name="row"><xsl:with-param name="label" select="'Tuning'"/><xsl:with-param name="value" select="$input/TuningString"/></xsl:call-template>
              <xsl:call-template name="row"><xsl:with-param name="label" select="'Options'"/><xsl:with-param name="value" select="$input/OptionsString"/></xsl:call-template>
              <xsl:call-template name="row"><xsl:with-param name="label" select="'Service power'"/><xsl:with-param name="value" select="$input/CsrPower"/></xsl:call-template>
              <xsl:call-template name="row"><xsl:with-param name="label" select="'Service speed'"/><xsl:with-param name="value" select="$input/CsrSpeed"/></xsl:call-template>
              <xsl:call-template name="row"><xsl:with-param name="label" select="'Lubricating oil temperature'"/><xsl:with-param name="value" select="$input/LubOilInletTempUpper"/></xsl:call-template>
              <xsl:call-template name="row"><xsl:with-param name="label" select="'Cooling water temperature, low/high'"/><xsl:with-param name="value" select="concat($input/SWTemperatureLow, ' / ', $input/SWTemperatureUpper)"/></xsl:call-template>
              <xsl:for-each select="$results/ThermoDynamicResults/Tolerances/Tolerance/Item">
                <xsl:call-template name="row"><xsl:with-param name="label" select="concat('Tolerance ', @Range)"/><xsl:with-param name="value" select="concat(@Sign, .)"/></xsl:call-template>
              </xsl:for-each>
            </fo:table-body>
          </fo:table>
          <!-- The load points of each condition and mode, a column for each. -->
          <xsl:for-each select="$results/ThermoDynamicResults/RealEpd/RealEpd/PerfData4EngineMode">
            <xsl:variable name="loads" select="PerfData4AgeCondition/PerformanceData"/>
            <fo:block font-weight="bold" space-after="2mm"><xsl:value-of select="concat(@Name, ' mode, ', ../@Condition, ' condition')"/></fo:block>
            <fo:table space-after="4mm">
              <fo:table-column column-width="50mm"/>
              <xsl:for-each select="$loads"><fo:table-column column-width="25mm"/></xsl:for-each>
              <fo:table-body>
                <xsl:call-template name="figures"><xsl:with-param name="label" select="'Power'"/><xsl:with-param name="values" select="$loads/Power"/></xsl:call-template>
                <xsl:call-template name="figures"><xsl:with-param name="label" select="'Speed'"/><xsl:with-param name="values" select="$loads/Speed"/></xsl:call-template>
                <xsl:call-template name="figures"><xsl:with-param name="label" select="'Mean effective pressure'"/><xsl:with-param name="values" select="$loads/Bmep"/></xsl:call-template>
                <xsl:call-template name="figures"><xsl:with-param name="label" select="'SFOC'"/><xsl:with-param name="values" select="$loads/Bsfc"/></xsl:call-template>
                <xsl:call-template name="figures"><xsl:with-param name="label" select="'Exhaust gas flow'"/><xsl:with-param name="values" select="$loads/TurbFlow"/></xsl:call-template>
                <xsl:call-template name="figures"><xsl:with-param name="label" select="'Exhaust gas temperature after turbine'"/><xsl:with-param name="values" select="$loads/Teat"/></xsl:call-template>
              </fo:table-body>
            </fo:table>
          </xsl:for-each>
        </xsl:if>
        <xsl:variable name="values" select="$results/*[local-name() = current()/@Section]//*[@Value]"/>
        <xsl:if test="$values">
          <fo:table space-after="4mm">
            <fo:table-column column-width="110mm"/>
            <fo:table-column column-width="70mm"/>
            <fo:table-body>
              <xsl:for-each select="$values">
                <xsl:call-template name="row">
                  <xsl:with-param name="label" select="concat(@Text, substring(local-name(), 1, 100 * not(@Text)))"/>
                  <xsl:with-param name="value" select="text()"/>
                </xsl:call-template>
              </xsl:for-each>
            </fo:table-body>
          </fo:table>
        </xsl:if>
        <xsl:for-each select="Svg">
          <fo:block space-after="4mm" text-align="center">
            <fo:external-graphic src="url('{.}')" content-width="160mm"/>
          </fo:block>
        </xsl:for-each>
      </fo:flow>
    </fo:page-sequence>
  </xsl:template>

  <xsl:template name="figures">
    <xsl:param name="label"/>
    <xsl:param name="values"/>
    <fo:table-row>
      <fo:table-cell padding="1pt"><fo:block><xsl:value-of select="$label"/></fo:block></fo:table-cell>
      <xsl:for-each select="$values">
        <fo:table-cell padding="1pt"><fo:block><xsl:value-of select="."/></fo:block></fo:table-cell>
      </xsl:for-each>
    </fo:table-row>
  </xsl:template>

  <xsl:template name="row">
    <xsl:param name="label"/>
    <xsl:param name="value"/>
    <fo:table-row>
      <fo:table-cell padding="1pt"><fo:block><xsl:value-of select="$label"/></fo:block></fo:table-cell>
      <fo:table-cell padding="1pt"><fo:block><xsl:value-of select="$value"/></fo:block></fo:table-cell>
    </fo:table-row>
  </xsl:template>
</xsl:stylesheet>
