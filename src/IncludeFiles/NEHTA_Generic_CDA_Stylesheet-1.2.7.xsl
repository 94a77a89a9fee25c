<?xml version="1.0" encoding="UTF-8"?>
<!-- Renders a CDA R2 ClinicalDocument as HTML: the header (title, patient, author, organisation,
     date) and the title and narrative of each section of the structured body. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:cda="urn:hl7-org:v3" exclude-result-prefixes="cda">
  <xsl:output method="html" indent="yes" encoding="UTF-8"/>

  <xsl:template match="/">
    <xsl:apply-templates select="cda:ClinicalDocument"/>
  </xsl:template>

  <xsl:template match="cda:ClinicalDocument">
    <xsl:variable name="patient" select="cda:recordTarget/cda:patientRole"/>
    <xsl:variable name="ihi" select="cda:recordTarget//*[local-name()='id'][@assigningAuthorityName='IHI' or starts-with(@root,'1.2.36.1.2001.1003.0.800360')][1]"/>
    <xsl:variable name="org" select="(cda:author//*[contains(local-name(),'rganization')]/*[local-name()='name'] | cda:custodian//*[contains(local-name(),'rganization')]/*[local-name()='name'])[1]"/>
    <html>
      <head>
        <title><xsl:value-of select="cda:title"/></title>
        <style type="text/css">
          body { font-family: Arial, sans-serif; font-size: 10pt; }
          h1 { font-size: 14pt; }
          h2 { font-size: 12pt; background-color: #dde6f0; padding: 3px; }
          h3 { font-size: 11pt; }
          table { border-collapse: collapse; margin: 4px 0; }
          th, td { border: 1px solid #999999; padding: 2px 6px; text-align: left; vertical-align: top; }
          th { background-color: #eeeeee; }
          table.header td, table.header th { border: none; }
        </style>
      </head>
      <body>
        <h1><xsl:value-of select="cda:title"/></h1>
        <table class="header">
          <tr>
            <th>Patient</th>
            <td><xsl:apply-templates select="$patient/cda:patient/cda:name[1]" mode="name"/></td>
            <th>Sex</th>
            <td>
              <xsl:choose>
                <xsl:when test="$patient/cda:patient/cda:administrativeGenderCode/@displayName">
                  <xsl:value-of select="$patient/cda:patient/cda:administrativeGenderCode/@displayName"/>
                </xsl:when>
                <xsl:otherwise>
                  <xsl:value-of select="$patient/cda:patient/cda:administrativeGenderCode/@code"/>
                </xsl:otherwise>
              </xsl:choose>
            </td>
          </tr>
          <tr>
            <th>Date of birth</th>
            <td>
              <xsl:call-template name="formatDate">
                <xsl:with-param name="date" select="$patient/cda:patient/cda:birthTime/@value"/>
              </xsl:call-template>
            </td>
            <th>IHI</th>
            <td>
              <xsl:choose>
                <xsl:when test="$ihi/@extension">
                  <xsl:value-of select="$ihi/@extension"/>
                </xsl:when>
                <xsl:when test="starts-with($ihi/@root,'1.2.36.1.2001.1003.0.')">
                  <xsl:value-of select="substring-after($ihi/@root,'1.2.36.1.2001.1003.0.')"/>
                </xsl:when>
                <xsl:otherwise>
                  <xsl:value-of select="$ihi/@root"/>
                </xsl:otherwise>
              </xsl:choose>
            </td>
          </tr>
          <tr>
            <th>Author</th>
            <td><xsl:apply-templates select="(cda:author//*[local-name()='assignedPerson' or local-name()='assignedAuthoringDevice']/*[local-name()='name' or local-name()='softwareName'])[1]" mode="name"/></td>
            <th>Organisation</th>
            <td><xsl:value-of select="$org"/></td>
          </tr>
          <tr>
            <th>Date</th>
            <td>
              <xsl:call-template name="formatDate">
                <xsl:with-param name="date" select="cda:effectiveTime/@value"/>
              </xsl:call-template>
            </td>
            <th></th>
            <td></td>
          </tr>
        </table>
        <xsl:apply-templates select="cda:component/cda:structuredBody/cda:component/cda:section"/>
      </body>
    </html>
  </xsl:template>

  <!-- Sections: top level as h2, nested sections as h3. -->
  <xsl:template match="cda:section">
    <div class="section">
      <xsl:choose>
        <xsl:when test="parent::cda:component/parent::cda:structuredBody">
          <h2><xsl:value-of select="cda:title"/></h2>
        </xsl:when>
        <xsl:otherwise>
          <h3><xsl:value-of select="cda:title"/></h3>
        </xsl:otherwise>
      </xsl:choose>
      <xsl:apply-templates select="cda:text" mode="narrative"/>
      <xsl:apply-templates select="cda:component/cda:section"/>
    </div>
  </xsl:template>

  <!-- Person names: prefix, given names and family name, or the name text itself. -->
  <xsl:template match="*" mode="name">
    <xsl:choose>
      <xsl:when test="*">
        <xsl:for-each select="*[local-name()='prefix']|*[local-name()='given']|*[local-name()='family']">
          <xsl:if test="position() &gt; 1">
            <xsl:text> </xsl:text>
          </xsl:if>
          <xsl:value-of select="normalize-space(.)"/>
        </xsl:for-each>
      </xsl:when>
      <xsl:otherwise>
        <xsl:value-of select="normalize-space(.)"/>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <!-- yyyyMMdd[HHmm[ss]][+zzzz] as dd/MM/yyyy [HH:mm] -->
  <xsl:template name="formatDate">
    <xsl:param name="date"/>
    <xsl:choose>
      <xsl:when test="string-length($date) &gt;= 8">
        <xsl:value-of select="concat(substring($date,7,2),'/',substring($date,5,2),'/',substring($date,1,4))"/>
        <xsl:if test="string-length($date) &gt;= 12 and translate(substring($date,9,4),'0123456789','')=''">
          <xsl:value-of select="concat(' ',substring($date,9,2),':',substring($date,11,2))"/>
        </xsl:if>
      </xsl:when>
      <xsl:otherwise>
        <xsl:value-of select="$date"/>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <!-- Narrative block -->
  <xsl:template match="cda:text" mode="narrative">
    <div class="narrative">
      <xsl:apply-templates mode="narrative"/>
    </div>
  </xsl:template>

  <xsl:template match="cda:table" mode="narrative">
    <table>
      <xsl:apply-templates mode="narrative"/>
    </table>
  </xsl:template>

  <!-- A caption heads its table, paragraph or list. -->
  <xsl:template match="cda:caption" mode="narrative">
    <xsl:choose>
      <xsl:when test="parent::cda:table">
        <caption><xsl:apply-templates mode="narrative"/></caption>
      </xsl:when>
      <xsl:otherwise>
        <b><xsl:apply-templates mode="narrative"/></b>
        <br/>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="cda:thead" mode="narrative">
    <thead><xsl:apply-templates mode="narrative"/></thead>
  </xsl:template>

  <xsl:template match="cda:tbody" mode="narrative">
    <tbody><xsl:apply-templates mode="narrative"/></tbody>
  </xsl:template>

  <xsl:template match="cda:tfoot" mode="narrative">
    <tfoot><xsl:apply-templates mode="narrative"/></tfoot>
  </xsl:template>

  <xsl:template match="cda:tr" mode="narrative">
    <tr><xsl:apply-templates mode="narrative"/></tr>
  </xsl:template>

  <xsl:template match="cda:th" mode="narrative">
    <th>
      <xsl:copy-of select="@colspan|@rowspan"/>
      <xsl:apply-templates mode="narrative"/>
    </th>
  </xsl:template>

  <xsl:template match="cda:td" mode="narrative">
    <td>
      <xsl:copy-of select="@colspan|@rowspan"/>
      <xsl:apply-templates mode="narrative"/>
    </td>
  </xsl:template>

  <xsl:template match="cda:list" mode="narrative">
    <xsl:choose>
      <xsl:when test="@listType='ordered'">
        <ol><xsl:apply-templates mode="narrative"/></ol>
      </xsl:when>
      <xsl:otherwise>
        <ul><xsl:apply-templates mode="narrative"/></ul>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="cda:item" mode="narrative">
    <li><xsl:apply-templates mode="narrative"/></li>
  </xsl:template>

  <xsl:template match="cda:paragraph" mode="narrative">
    <p><xsl:apply-templates mode="narrative"/></p>
  </xsl:template>

  <xsl:template match="cda:br" mode="narrative">
    <br/>
  </xsl:template>

  <xsl:template match="cda:sub" mode="narrative">
    <sub><xsl:apply-templates mode="narrative"/></sub>
  </xsl:template>

  <xsl:template match="cda:sup" mode="narrative">
    <sup><xsl:apply-templates mode="narrative"/></sup>
  </xsl:template>

  <xsl:template match="cda:linkHtml" mode="narrative">
    <a href="{@href}"><xsl:apply-templates mode="narrative"/></a>
  </xsl:template>

  <xsl:template match="cda:content" mode="narrative">
    <xsl:call-template name="styled">
      <xsl:with-param name="style" select="concat(' ', normalize-space(@styleCode), ' ')"/>
    </xsl:call-template>
  </xsl:template>

  <!-- styleCode Bold, Italics and Underline, in any combination -->
  <xsl:template name="styled">
    <xsl:param name="style"/>
    <xsl:choose>
      <xsl:when test="contains($style,' Bold ')">
        <b>
          <xsl:call-template name="styled">
            <xsl:with-param name="style" select="concat(substring-before($style,' Bold '),' ',substring-after($style,' Bold '))"/>
          </xsl:call-template>
        </b>
      </xsl:when>
      <xsl:when test="contains($style,' Italics ')">
        <i>
          <xsl:call-template name="styled">
            <xsl:with-param name="style" select="concat(substring-before($style,' Italics '),' ',substring-after($style,' Italics '))"/>
          </xsl:call-template>
        </i>
      </xsl:when>
      <xsl:when test="contains($style,' Underline ')">
        <u>
          <xsl:call-template name="styled">
            <xsl:with-param name="style" select="concat(substring-before($style,' Underline '),' ',substring-after($style,' Underline '))"/>
          </xsl:call-template>
        </u>
      </xsl:when>
      <xsl:otherwise>
        <span><xsl:apply-templates mode="narrative"/></span>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <!-- Elements with no HTML counterpart (renderMultiMedia, footnote, ...) show their text only. -->
  <xsl:template match="*" mode="narrative">
    <xsl:apply-templates mode="narrative"/>
  </xsl:template>
</xsl:stylesheet>
