/*
 * Collects report data and writes it out as an HTML page. my_html3 stores report settings and
 * builds table-row markup in separate lists, but its shown members only store values and write
 * nothing. my_html4, my_html5 and my_html4KH collect plain lines, text/result pairs and
 * left/right/result triples into three lists. Their CreateReport passes the lists, the report
 * title and the overall result to HtmlReport.Write, which renders the page and writes it to the
 * chosen path in one call. The title field of each of those three classes is static, so it is
 * shared by every instance of that class.
 */
using System;
using System.Collections;
using MinoVo.Helpers;
using System.Net.NetworkInformation;
using System.Security.Principal;
using Contr2;

using System.Windows.Forms;

/// <summary>
/// Keeps report settings as strings and row markup in lists; each setter only stores its argument,
/// and SetCompany also replaces one character with its HTML entity.
/// </summary>
public class my_html3
{
    private string _strCompany;
    private string _fileName = "";
    private string _Title;
    private string _strLic;
    private string _strTechnician;
    private string _strComment;
    private string _strVersion;
    private string _strTemplateFile;

    private string _strFirewall;
    private string _strFireStatus;
    private string _strAntivir;
    private string _strAntiStatus;
    private string _strAntiUpToDate;
    private string _strVendor;
    private System.Collections.ArrayList pStrEntries;
    private System.Collections.ArrayList pStrEntriesSysInfo;
    private System.Collections.ArrayList pStrEntriesSysSec;
    private System.Collections.ArrayList pStrEntriesSysAss;
    /// <summary>
    /// Both statuses start at -1 until SetTestStatus or SetSecurStatus stores a value.
    /// </summary>
    private int _iTestStat;
    private int _iSecurStatus;
    private bool bNoVendor;
    private int iHDDentryes;



    public my_html3()
    {
        pStrEntries = new System.Collections.ArrayList();
        pStrEntriesSysInfo = new System.Collections.ArrayList();
        pStrEntriesSysSec = new System.Collections.ArrayList();
        pStrEntriesSysAss = new System.Collections.ArrayList();

        _strCompany = "";
        _fileName = "";
        _Title = "";
        _strLic = "";
        _strTechnician = "";
        _strComment = "";
        _strVersion = "";
        _strTemplateFile = "";
        _strFirewall = "";
        _strFireStatus = "";
        _strAntivir = "";
        _strAntiStatus = "";
        _strAntiUpToDate = "";
        _strVendor = "";

        _iSecurStatus = -1;
        _iTestStat = -1;
        bNoVendor = false;
    }
    public void SetNoVendor()
    {
        bNoVendor = true;
    }
    public void SetPathToTemplate(string strPath)
    {
        _strTemplateFile = strPath;
    }
    public void AddSysInfEntry(string strLeft, string strRight)
    {
        // Each call appends four lines (row open, two cells, row close); strLeft and strRight are
        // inserted as given, so any markup in them becomes part of the row.
        pStrEntriesSysInfo.Add("          <tr>");
        pStrEntriesSysInfo.Add("            <td style=\"background-color: rgb(198, 198, 198); width: 171px; height: 30px; text-align: right; \" valign=\"center\"><span style=\"font-weight: bold;\">" + strLeft + "</span></td>");
        pStrEntriesSysInfo.Add("            <td style=\"background-color: rgb(198, 198, 198); width: 266px; height: 30px; text-align: left;  \" valign=\"center\"><span style=\"font-weight: bold; color: rgb(51, 51, 255);\">" + strRight + "</span></td>");
        pStrEntriesSysInfo.Add("          </tr>");
    }
    public void AddTestResEntry(string strLeft, int iRes)
    {
        pStrEntriesSysAss.Add("          <tr>");
        pStrEntriesSysAss.Add("            <td style=\"background-color: rgb(198, 198, 198); text-align: right; font-weight: bold; width: 172px; height: 30px;\">" + strLeft + "</td>");
        // 0 selects the pass image and 1 the fail image; any other value, -1 included, selects the
        // not-run image.
        switch (iRes)
        {
	        case  0: // pass
                pStrEntriesSysAss.Add("           <td style=\"height: 30px; width: 273px; background-color: rgb(198, 198, 198);\"><img style=\"width: 263px; height: 24px;\" alt=\"\" src=\"QTW_TestLog\\pass_s.png\"></td>");
                break;
	        case  1:
                pStrEntriesSysAss.Add("            <td style=\"background-color: rgb(198, 198, 198); height: 30px; width: 273px;\"><img style=\"width: 267px; height: 23px;\" alt=\"\" src=\"QTW_TestLog\\fail_s.png\"></td>");
		        break;
            default:
                pStrEntriesSysAss.Add("            <td style=\"background-color: rgb(198, 198, 198); height: 30px; width: 273px;\" align=\"undefined\" valign=\"undefined\"><img style=\"width: 267px; height: 23px;\" alt=\"\" src=\"QTW_TestLog\\notrun_s.png\"></td>");
		        break;
        }
        pStrEntriesSysAss.Add("          </tr>");
    }
    public void SetVendor(string str)
    {
        _strVendor = str;
    }
    public void SetSecurStatus(int i)
    {
        _iSecurStatus = i;
    }
    public void SetTestStatus(int i)
    {
        _iTestStat = i;
    }
    /// <summary>
    /// Only pStrEntries is emptied; the system-info, security and test-result rows are kept.
    /// </summary>
    public void ClearTable()
    {
        pStrEntries.Clear();
    }
    public void SetFirewallName(string strName)
    {
        _strFirewall = strName;
    }
	public void SetAntivirName(string strName)
    {
        _strAntivir = strName;
    }
    public void SetAntiUpToDate(string str)
    {
        _strAntiUpToDate = str;
    }
    public void SetFireStatus(string str)
    {
        _strFireStatus = str;
    }
    public void SetAntivirStatus(string str)
    {
        _strAntiStatus = str;
    }
    public void SetFileName(string strFileName){ _fileName = strFileName;}
    public void SetTitle(string Title){_Title = Title;}
    public void SetLicense(string strLic){ _strLic = strLic;}
    public void SetCompany(string strCompany)
    {
        _strCompany = strCompany;
        // Overwrites the plain copy stored just above with one where each right single quotation
        // mark becomes &rsquo;; a null argument is stored first, then makes Replace throw
        // NullReferenceException.
        _strCompany = strCompany.Replace("’", "&rsquo;");
    }
    public void SetTechnician(string strTechnician) { _strTechnician = strTechnician;}
    public void SetComment(string strComment) { _strComment = strComment;}
    public void SetVersion(string strVersion) { _strVersion = strVersion;}
}
/// <summary>
/// A text paired with a result value; HtmlReport colours the text green when the value is 0 and red
/// otherwise, so the default -1 shows red.
/// </summary>
public class sHtmlStruct
{
    public  string  str;
    public int iVal;
    public sHtmlStruct(string str, int Val)
    {
        this.str = str;
        iVal = Val;
    }
    public sHtmlStruct()
    {
        str = "";
        iVal = -1;
    }

}
/// <summary>
/// Left and right texts paired with a result value; HtmlReport colours only the right text by it, 0
/// green and anything else red.
/// </summary>
public class sHtmlStruct2
{
    public string strL;
    public string strR;
    public int iCol;
    public sHtmlStruct2(string strLeft, string strRight, int Val)
    {
        strL = strLeft;
        strR = strRight;
        iCol = Val;
    }
    public sHtmlStruct2()
    {
        strL = "";
        strR = "";
        iCol = -1;
    }
}


/// <summary>
/// Of everything stored here, only the output path, the title, the three lists and the test result
/// reach CreateReport; the template, PDF, image, process and status fields are only stored.
/// </summary>
public class my_html4
{
    private System.Collections.ArrayList pStrEntriesSec1;
    private System.Collections.ArrayList pStrEntriesSec2;
    private System.Collections.ArrayList pStrEntriesSec3;
    private int _iTestStat;

    private string _strProc;
    /// <summary>
    /// Not set by the constructor, so it stays 0 until SetTestResult; calling CreateReport without
    /// it writes PASSED.
    /// </summary>
    private int _iTestRes;
    private  string _strTemplateFile;
    private  string _fileName;
    /// <summary>
    /// Static: every my_html4 shares one title, and each constructor resets it to "", so building a
    /// second instance after SetReportTitle blanks the title the first one will write.
    /// </summary>
    private  static string _strRepTitle;
    private string _fileNamePdf="";

	private string _strVendor;
    private string _PathToimgH;
    private string _PathToimgR;
    private string _PathToimgLogo;

    public void SetImagesForPDF(string imgH, string imgR, string imgLogo)
    {
        _PathToimgH = imgH;
        _PathToimgR = imgR;
        _PathToimgLogo = imgLogo;
    }
    
    
    public void SetOutputFilePdf(string strPath){_fileNamePdf = strPath;}
    public my_html4()
    {
		pStrEntriesSec1 = new System.Collections.ArrayList();
        pStrEntriesSec2 = new System.Collections.ArrayList();
        pStrEntriesSec3 = new System.Collections.ArrayList();


        _strProc = "";
        _strTemplateFile = "";
        _fileName = "";
        _strRepTitle = "";
        _fileNamePdf = "";
        _iTestStat = -1;

    }
    public void SetReportTitle(string str){ _strRepTitle = str;}
    public void SetProcName(string str)
    {
        _strProc = str;
    }
    public void SetTemplateFile(string strPath){_strTemplateFile = strPath;}
    public void SetOutputFile(string strPath){ _fileName = strPath;}
    public void AddEntriesSec1(string str)
    {
        pStrEntriesSec1.Add(str);
    }
    public void AddEntriesSec2(string str, int iVal)
    {
        sHtmlStruct pSt = new sHtmlStruct(str, iVal);
        // The constructor above already stored str, so this assignment leaves the value unchanged.
        pSt.str = str;
        pStrEntriesSec2.Add(pSt);
    }
    public void AddEntriesSec3(string strL, string strR, int iVal)
    {
        sHtmlStruct2 pSt = new sHtmlStruct2();
        pSt.strL = strL;
        pSt.strR = strR;
        pSt.iCol = iVal;
        pStrEntriesSec3.Add(pSt);

    }
    public void SetTestResult(int iRes)
    {
        _iTestRes = iRes;
    }
    /// <summary>
    /// Writes to the path from SetOutputFile; with the default empty path, File.WriteAllText throws
    /// ArgumentException.
    /// </summary>
    public void CreateReport()
    {
        HtmlReport.Write(_fileName, _strRepTitle, pStrEntriesSec1, pStrEntriesSec2, pStrEntriesSec3, _iTestRes);
    }
}

/// <summary>
/// Same collector shape as my_html4, but the page goes to the path from SetOutputFileHtml; the XML
/// path, PDF path and vendor are only stored.
/// </summary>
public class my_html5
{
	private System.Collections.ArrayList pStrEntriesSec1;
    private System.Collections.ArrayList pStrEntriesSec2;
    private System.Collections.ArrayList pStrEntriesSec3;
    private int _iTestStat;

    private string _strProc;
    private int _iTestRes;
    private string _strTemplateFile;
    private string _fileNameHtml;
    /// <summary>
    /// Not set by the constructor, so it stays null until SetOutputFileXml.
    /// </summary>
    private string _fileNameXml;
    /// <summary>
    /// Static and shared by all my_html5 instances, and reset to "" by every constructor, so the
    /// title set last before CreateReport wins.
    /// </summary>
    private static string _strRepTitle;
    private string _fileNamePdf="";
    private string _strVendor="";
    private string _PathToimgH;
    private string _PathToimgR;
    private string _PathToimgLogo;

    public void SetImagesForPDF(string imgH, string imgR, string imgLogo)
    {
        _PathToimgH = imgH;
        _PathToimgR = imgR;
        _PathToimgLogo = imgLogo;
    }
    
    
    public my_html5()
    {
        pStrEntriesSec1 = new System.Collections.ArrayList();
        pStrEntriesSec2 = new System.Collections.ArrayList();
        pStrEntriesSec3 = new System.Collections.ArrayList();


        _strProc = "";
        _strTemplateFile = "";
        _fileNameHtml = "";
        _fileNamePdf = "";

        _strRepTitle = "";

        _iTestStat = -1;

    }
	public void SetVendorName(string strVendor)
    {
        _strVendor = strVendor;
    }
    public void SetReportTitle(string str)
	{ 
		_strRepTitle = str;
	}
    public void SetProcName(string str)
    {
        _strProc = str;
    }
    public void SetTemplateFile(string strPath){ _strTemplateFile = strPath;}
    public void SetOutputFileHtml(string strPath){ _fileNameHtml = strPath;}
    public void SetOutputFilePdf(string strPath){ _fileNamePdf = strPath;}
    public void SetOutputFileXml(string strPath){ _fileNameXml = strPath;}
    public void AddEntriesSec1(string str)
    {
        pStrEntriesSec1.Add(str);
    }
    public void AddEntriesSec2(string str, int iVal)
    {
        sHtmlStruct pSt = new sHtmlStruct(str, iVal);
        pSt.str = str;
        pStrEntriesSec2.Add(pSt);
    }
    public void AddEntriesSec3(string strL, string strR, int iVal)
    {
        sHtmlStruct2 pSt = new sHtmlStruct2();
        pSt.strL = strL;
        pSt.strR = strR;
        pSt.iCol = iVal;
        pStrEntriesSec3.Add(pSt);

    }
    public void SetTestResult(int iRes)
    {
        _iTestRes = iRes;
    }
    public void CreateReport()
    {
        // Only the HTML path is written; an empty path makes File.WriteAllText throw
        // ArgumentException.
        HtmlReport.Write(_fileNameHtml, _strRepTitle, pStrEntriesSec1, pStrEntriesSec2, pStrEntriesSec3, _iTestRes);
    }
}

/// <summary>
/// Same members and flow as my_html4, with its own static title, separate from the title that
/// my_html4 and my_html5 keep.
/// </summary>
public class my_html4KH
{
    private System.Collections.ArrayList pStrEntriesSec1;
    private System.Collections.ArrayList pStrEntriesSec2;
    private System.Collections.ArrayList pStrEntriesSec3;
    private int _iTestStat;

    private string _strProc;
    private int _iTestRes;
    private  string _strTemplateFile;
    private  string _fileName;
    /// <summary>
    /// Shared by all my_html4KH instances and cleared by each new one, as in my_html4.
    /// </summary>
    private  static string _strRepTitle;
    private  string _fileNamePdf="";
    
    private string _strVendor;
    private string _PathToimgH;
    private string _PathToimgR;
    private string _PathToimgLogo;
    
    public void SetImagesForPDF(string imgH, string imgR, string imgLogo)
    {
        _PathToimgH = imgH;
        _PathToimgR = imgR;
        _PathToimgLogo = imgLogo;
    }
    
    public void SetOutputFilePdf(string strPath){_fileNamePdf = strPath;}
    public my_html4KH()
    {
		pStrEntriesSec1 = new System.Collections.ArrayList();
        pStrEntriesSec2 = new System.Collections.ArrayList();
        pStrEntriesSec3 = new System.Collections.ArrayList();


        _strProc = "";
        _strTemplateFile = "";
        _fileName = "";
        _strRepTitle = "";
        _fileNamePdf = "";
        _iTestStat = -1;

    }
    public void SetReportTitle(string str){ _strRepTitle = str;}
    public void SetProcName(string str)
    {
        _strProc = str;
    }
    public void SetTemplateFile(string strPath){_strTemplateFile = strPath;}
    public void SetOutputFile(string strPath){ _fileName = strPath;}
    public void AddEntriesSec1(string str)
    {
        pStrEntriesSec1.Add(str);
    }
    public void AddEntriesSec2(string str, int iVal)
    {
        sHtmlStruct pSt = new sHtmlStruct(str, iVal);
        pSt.str = str;
        pStrEntriesSec2.Add(pSt);
    }
    public void AddEntriesSec3(string strL, string strR, int iVal)
    {
        sHtmlStruct2 pSt = new sHtmlStruct2();
        pSt.strL = strL;
        pSt.strR = strR;
        pSt.iCol = iVal;
        pStrEntriesSec3.Add(pSt);

    }
    public void SetTestResult(int iRes)
    {
        _iTestRes = iRes;
    }
    public void CreateReport()
    {
        HtmlReport.Write(_fileName, _strRepTitle, pStrEntriesSec1, pStrEntriesSec2, pStrEntriesSec3, _iTestRes);
    }
}

/// <summary>
/// Writes a report collector's sections as a page: the plain lines, the texts with their result
/// (0 pass, else fail) and the left/right texts with theirs, then the overall result.
/// </summary>
internal static class HtmlReport
{
    /// <summary>
    /// Builds the whole page in memory before any file access, so a failure while rendering leaves
    /// an existing file untouched. sec1 must hold strings, sec2 sHtmlStruct objects and sec3
    /// sHtmlStruct2 objects, or the foreach casts throw InvalidCastException. Texts are inserted
    /// without escaping.
    /// </summary>
    internal static void Write(string strFile, string strTitle, ArrayList sec1, ArrayList sec2, ArrayList sec3, int iRes)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.AppendLine("<html><head><title>" + strTitle + "</title></head><body><h2>" + strTitle + "</h2>");
        foreach (string str in sec1)
            sb.AppendLine("<p>" + str + "</p>");
        sb.AppendLine("<table border=\"1\">");
        foreach (sHtmlStruct st in sec2)
            sb.AppendLine("<tr><td colspan=\"2\" style=\"color:" + (st.iVal == 0 ? "green" : "red") + "\">" + st.str + "</td></tr>");
        foreach (sHtmlStruct2 st in sec3)
            sb.AppendLine("<tr><td>" + st.strL + "</td><td style=\"color:" + (st.iCol == 0 ? "green" : "red") + "\">" + st.strR + "</td></tr>");
        // The overall line reads PASSED only for iRes 0; 1, -1 or any other value gives FAILED.
        sb.AppendLine("</table><h3>" + (iRes == 0 ? "PASSED" : "FAILED") + "</h3></body></html>");
        // Creates the file or replaces its whole content, writing UTF-8 text; a missing directory
        // makes it throw DirectoryNotFoundException.
        System.IO.File.WriteAllText(strFile, sb.ToString());
    }
}
