/*
 * Keeps settings in a small XML file and builds HTML report fragments as lists of text lines.
 * xmlini and xmlini2 load or create an XML file whose root holds section elements, each with named
 * entries. They read and change values through an XPath navigator over the same in-memory
 * document, and nothing reaches disk until Save is called. my_html, do_summary and my_html2 each
 * append markup strings to an ArrayList in the order their methods are called, so Begin, Add and
 * End calls must come in matching sequence for the HTML to nest. do_summary's Save writes its
 * lines into a template or into a generated page.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

/// <summary>
/// A plain pair of public strings with no behaviour of its own.
/// </summary>
internal class devInfo
{
    public string Class;
    public string FriendName;
}

/// <summary>
/// initia ini file class for setup
/// </summary>
public class xmlini
{
    /// <summary>
    /// The in-memory document that every read and write works on; it is loaded once in the
    /// constructor and written back only by Save.
    /// </summary>
    private XmlDocument doc;
    /// <summary>
    /// Created over doc, so XPath selections see nodes added through the DOM, and edits made
    /// through the navigator land in doc.
    /// </summary>
    private System.Xml.XPath.XPathNavigator nav;
    private string _strFilePath;
    /// <summary>
    /// Name of the document element as read from the file, used as the first step of every path;
    /// for an existing file it can differ from "root".
    /// </summary>
    private string _strRootName;

    /// <summary>
    /// A missing file is created, filled with a declaration and a &lt;root&gt; element, and saved,
    /// so the Load below has a root element to read. An existing file is loaded as is, and a file
    /// without well-formed XML makes Load throw.
    /// </summary>
    public xmlini(string strFilePath)
    {
        _strFilePath = strFilePath;
        doc = new XmlDocument();

        if (!File.Exists(strFilePath))
        {
            // Create returns an open stream; closing it at once frees the file so doc.Save can
            // write to it.
            File.Create(strFilePath).Close();

            XmlDeclaration xmldecl;
            // XmlDocument.Save to a path writes in the encoding named by the declaration, here
            // UTF-16.
            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-16", "yes");

            XmlElement root;
            root = doc.CreateElement("root");

            doc.AppendChild(root);
            // The declaration is placed ahead of the root, since an XML declaration must come
            // first in the document.
            doc.InsertBefore(xmldecl, root);
            doc.Save(_strFilePath);
        }

        doc.Load(_strFilePath);
        nav = doc.CreateNavigator();

        _strRootName = doc.DocumentElement.Name;
    }

    /// <summary>
    /// Writes the whole in-memory document back to the file; every Write method only changes
    /// memory, so changes are lost without this call.
    /// </summary>
    public void Save()
    {
        doc.Save(_strFilePath);
    }


    /// <summary>
    /// Sets the text of &lt;root&gt;/str1/str2 and creates whatever is missing. Example: on an
    /// empty root, WriteString("A","B","1") takes the last branch and yields
    /// &lt;A&gt;&lt;B&gt;1&lt;/B&gt;&lt;/A&gt;; a second call with "2" finds the path and replaces
    /// the text.
    /// </summary>
    public void WriteString(string str1, string str2, string strValue)
    {
        System.Xml.XPath.XPathNodeIterator node;
        string rootstr = @"/";
        // The path is relative, but nav sits on the document node, so "root/A/B" matches the same
        // nodes as "/root/A/B". Names are joined into the expression as given, so each must form a
        // valid XPath step or Select throws.
        node = nav.Select(_strRootName + rootstr + str1 + rootstr + str2);
        if (node.MoveNext())
        {
            // MoveNext positioned on the first match, which gets the new value.
            node.Current.SetValue(strValue);
        }
        else
        {
            rootstr = "/";
            // The section exists but the entry does not, so the new element goes into the first
            // matching section only.
            node = nav.Select(rootstr + _strRootName + rootstr + str1 + "");
            if (node.MoveNext())
            {
                // With an empty prefix and namespace this adds <str2>strValue</str2> as the
                // section's last child.
                node.Current.AppendChildElement("", str2, string.Empty, strValue);
            }
            else
            {
                // Neither the section nor the entry exists, so both are built through the DOM and
                // hung under the document element, where the navigator sees them too.
                XmlNode tmpnode = doc.CreateNode(XmlNodeType.Element, str1, string.Empty);
                doc.DocumentElement.AppendChild(tmpnode);

                XmlNode tmpn;
                tmpn = doc.CreateNode(XmlNodeType.Element, str2, string.Empty);
                tmpn.InnerText = strValue;
                tmpnode.AppendChild(tmpn);
            }
        }
    }

    /// <summary>
    /// Returns the integer stored at str1/str2, or iDef when no such element exists. Text that is
    /// present but is not an integer makes ValueAsInt throw instead of falling back to iDef.
    /// </summary>
    public int ReadInt(string str1, string str2, int iDef)
    {
        System.Xml.XPath.XPathNodeIterator node;
        string rootstr = @"/";
        node = nav.Select(_strRootName + rootstr + str1 + rootstr + str2);

        if (node.MoveNext())
        {
            iDef = node.Current.ValueAsInt;
        }
        return iDef;
    }

    /// <summary>
    /// Returns the text of the first str1/str2 match, or strVal when there is none. An element that
    /// exists but is empty yields an empty string, not strVal.
    /// </summary>
    public string ReadString(string str1, string str2, string strVal)
    {
        System.Xml.XPath.XPathNodeIterator node;
        string rootstr = @"/";
        node = nav.Select(_strRootName + rootstr + str1 + rootstr + str2);

        if (node.MoveNext())
        {
            strVal = node.Current.Value;
        }
        return strVal;
    }

    /// <summary>
    /// Same lookup as ReadInt. ValueAsDouble parses with XML number rules, so a decimal point is
    /// expected whatever the locale, and unparsable text throws.
    /// </summary>
    public double ReadDouble(string str1, string str2, double dbDef)
    {
        System.Xml.XPath.XPathNodeIterator node;
        string rootstr = @"/";
        node = nav.Select(_strRootName + rootstr + str1 + rootstr + str2);

        if (node.MoveNext())
        {
            dbDef = node.Current.ValueAsDouble;
        }
        return dbDef;
    }


    /// <summary>
    /// Replaces the whole str1 section with a list. Every existing str1 element is deleted, a fresh
    /// one is added under the root, and each array item becomes one str2 child in list order.
    /// Example: ["a","b"] gives
    /// &lt;str1&gt;&lt;str2&gt;a&lt;/str2&gt;&lt;str2&gt;b&lt;/str2&gt;&lt;/str1&gt;, and an empty
    /// list leaves an empty &lt;str1 /&gt;. Each item is cast to string, so non-string items throw.
    /// </summary>
    public void WriteStringsArr(string str1, string str2,  ArrayList pArr)
    {
        System.Xml.XPath.XPathNodeIterator node;
        string rootstr = "/";

        // All sections named str1 are removed, not only the first, so no earlier list survives
        // next to the new one.
        node = nav.Select(_strRootName + rootstr + str1);
        if (node.MoveNext())
        {
            do
            {
                node.Current.DeleteSelf();
            }
            while (node.MoveNext());
        }

        // When no section is found after the deletions, a new empty one is appended under the
        // document element.
        node = nav.Select(_strRootName + rootstr + str1);
        if (!node.MoveNext())
        {
            XmlNode tmpnode = doc.CreateNode(XmlNodeType.Element, str1, string.Empty);
            doc.DocumentElement.AppendChild(tmpnode);
        }


        // A third select is needed to position the iterator; Current points at the section only
        // after MoveNext.
        node = nav.Select(_strRootName + rootstr + str1);
        node.MoveNext();

        // Items are appended in list order, so ReadStringsArr returns them in the same order.
        for (int i = 0; i != pArr.Count; i++)
        {
            node.Current.AppendChildElement("", str2, string.Empty, (string)pArr[i]);
        }
    }


    //For the string array read
    public System.Collections.ArrayList ReadStringsArr(string str1, string str2)
    {
        System.Xml.XPath.XPathNodeIterator node;
        // Collects the text of every str1/str2 element in document order; when nothing matches,
        // the list comes back empty rather than null.
        System.Collections.ArrayList pArrRes = new System.Collections.ArrayList();
        string rootstr = "/";

        node = nav.Select(_strRootName + rootstr + str1 + rootstr + str2);

        if (node.MoveNext())
        {
            do
            {
                pArrRes.Add(node.Current.Value);
            }
            while (node.MoveNext());
        }
        return pArrRes;
    }
}
/// <summary>
/// Same storage model as xmlini, with a choice of root name, a delete-and-recreate option, and
/// WriteStringA for attributes.
/// </summary>
public class xmlini2
{
    private XmlDocument doc;
    private System.Xml.XPath.XPathNavigator nav;
    private string _strFilePath;
    private string _strRootName;

    /// <summary>
    /// With bDeleteIfExists the old file is removed first, so a fresh document with strRootName as
    /// its root is written. Without it, an existing file is kept, its own root name is used, and
    /// strRootName is ignored.
    /// </summary>
    public xmlini2(string strFilePath, string strRootName, bool bDeleteIfExists)
    {
        _strFilePath = strFilePath;
        doc = new XmlDocument();
        if ((File.Exists(strFilePath) == true) && (bDeleteIfExists == true))
        {
            File.Delete(strFilePath);
        }
        
        if (!File.Exists(strFilePath))
        {
            // Same create-then-save steps as the one-argument constructor; only the root name
            // differs.
            File.Create(strFilePath).Close();

            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-16", "yes");

            XmlElement root;
            root = doc.CreateElement(strRootName);

            doc.AppendChild(root);
            doc.InsertBefore(xmldecl, root);
            doc.Save(_strFilePath);
        }

        doc.Load(_strFilePath);
        nav = doc.CreateNavigator();

        _strRootName = doc.DocumentElement.Name;
    }
    /// <summary>
    /// Behaves like the xmlini constructor: a missing file gets a &lt;root&gt; element, and an
    /// existing one is loaded as is.
    /// </summary>
    public xmlini2(string strFilePath)
    {
        _strFilePath = strFilePath;
        doc = new XmlDocument();


        if (!File.Exists(strFilePath))
        {
            File.Create(strFilePath).Close();

            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-16", "yes");

            XmlElement root;
            root = doc.CreateElement("root");

            doc.AppendChild(root);
            doc.InsertBefore(xmldecl, root);
            doc.Save(_strFilePath);
        }

        doc.Load(_strFilePath);
        nav = doc.CreateNavigator();

        _strRootName = doc.DocumentElement.Name;
    }
    /// <summary>
    /// Writes the in-memory document to the path given to the constructor, including changes from
    /// WriteStringA and WriteString.
    /// </summary>
    public void Save()
    {
        doc.Save(_strFilePath);
    }

    /// <summary>
    /// Sets attribute strAttrib1 on &lt;root&gt;/strLvl1/strEntryName and creates the section,
    /// entry or attribute as needed; an existing entry's text is left alone. Example: on an empty
    /// root, WriteStringA("S","E","id","7") yields &lt;S&gt;&lt;E id="7" /&gt;&lt;/S&gt;; calling
    /// again with "8" only changes the value.
    /// </summary>
    public void WriteStringA(string strLvl1, string strEntryName, string strAttrib1, string strAttrib1Val)
    {
        System.Xml.XPath.XPathNodeIterator node;
        string rootstr = @"/";
        node = nav.Select(_strRootName + rootstr + strLvl1 + rootstr + strEntryName);
        if (node.MoveNext())
        {
            // As in WriteString, the attribute lands on the first matching element.
            if (node.Current.Clone().MoveToAttribute(strAttrib1, string.Empty) == false)
            {
                // Called on the element's navigator, this adds strAttrib1 with an empty prefix and
                // namespace.
                node.Current.CreateAttribute("", strAttrib1, string.Empty, strAttrib1Val);
            }
            else
            {
                // A second clone is moved onto the attribute, so SetValue changes the attribute's
                // value rather than the element's text.
                System.Xml.XPath.XPathNavigator x_Element = node.Current.Clone();
                if (x_Element.MoveToAttribute(strAttrib1, string.Empty) == true)
                {
                   x_Element.SetValue(strAttrib1Val);
                }

            }


        }
        else
        {
            rootstr = "/";
            node = nav.Select(rootstr + _strRootName + rootstr + strLvl1 + "");
            if (node.MoveNext())
            {
                // The entry is added empty and then found again by path, because
                // AppendChildElement returns nothing to work on.
                node.Current.AppendChildElement("", strEntryName, string.Empty, string.Empty);

                rootstr = "/";
                // The path had no match before the append, so the match found now is the new
                // entry.
                node = nav.Select(_strRootName + rootstr + strLvl1 + rootstr + strEntryName);

                if (node.MoveNext())
                {
                   node.Current.CreateAttribute("", strAttrib1, string.Empty, strAttrib1Val);
                }
            }
            else
            {
                // No section exists: the section and an empty entry are built through the DOM,
                // then found by absolute path so the attribute can be added through the navigator.
                XmlNode tmpnode = doc.CreateNode(XmlNodeType.Element, strLvl1, string.Empty);
                doc.DocumentElement.AppendChild(tmpnode);


                XmlNode tmpn;
                tmpn = doc.CreateNode(XmlNodeType.Element, strEntryName, string.Empty);
                tmpnode.AppendChild(tmpn);

                rootstr = "/";
                node = nav.Select(rootstr + _strRootName + rootstr + strLvl1 + rootstr + strEntryName);
                if (node.MoveNext())
                {
                    node.Current.CreateAttribute("", strAttrib1, string.Empty, strAttrib1Val);
                }
            }
        }
    }

    /// <summary>
    /// Same upsert as xmlini.WriteString: replace the first match's text, else append the entry to
    /// the first section, else create both.
    /// </summary>
    public void WriteString(string strLvl1, string strEntryName, string strValue)
    {
        System.Xml.XPath.XPathNodeIterator node;
        string rootstr = @"/";
        node = nav.Select(_strRootName + rootstr + strLvl1 + rootstr + strEntryName);
        if (node.MoveNext())
        {
            node.Current.SetValue(strValue);
        }
        else
        {
            rootstr = "/";
            node = nav.Select(rootstr + _strRootName + rootstr + strLvl1 + "");
            if (node.MoveNext())
            {
                node.Current.AppendChildElement("", strEntryName, string.Empty, strValue);
            }
            else
            {
                XmlNode tmpnode = doc.CreateNode(XmlNodeType.Element, strLvl1, string.Empty);
                doc.DocumentElement.AppendChild(tmpnode);

                XmlNode tmpn;
                tmpn = doc.CreateNode(XmlNodeType.Element, strEntryName, string.Empty);
                tmpn.InnerText = strValue;
                tmpnode.AppendChild(tmpn);
            }
        }
    }
}

/// <summary>
/// Collects report table rows as HTML lines, with title, licence and other values stored through
/// its Set methods.
/// </summary>
public class my_html
{
    string _fileName;
    string _Title;
    string _strLic;
    string _strCompany;
    string _strTechnician;
    string _strVersion;
    string _strTemplateFile;

    string tmp_Cur2;

    System.Collections.ArrayList pArrTable;//This array stores a table element

    /// <summary>
    /// The list is created here, so the Add methods can run right after construction.
    /// </summary>
    public my_html()
    {
        pArrTable = new ArrayList();
    }

    public void SetFileName(string strFileName)
    {
        _fileName = strFileName;
    }

    public void SetTitle(string Title)
    {
        _Title = Title;
    }

    public void SetLicense(string strLic)
    {
        _strLic = strLic;
    }

    public void SetCompany(string strCompany)
    {
        _strCompany = strCompany;
    }

    public void SetTechnician(string strTechnician)
    {
        _strTechnician = strTechnician;
    }

    public void SetVersion(string strVersion)
    {
        _strVersion = strVersion;
    }

    public void SetPathToTemplate(string strPath)
    {
        _strTemplateFile = strPath;
    }

    /// <summary>
    /// Adds one row as six lines: &lt;tr&gt;, the device name cell, a spacer image cell, the pass
    /// count, the fail count, and &lt;/tr&gt;.
    /// </summary>
    public void AddTableEntry(string devName, int iPass, int iFail)
    {
        // The try wraps all six Adds; any exception is swallowed, which can leave a partly added
        // row in the list.
        try
        {
            pArrTable.Add("                  <tr>");

            pArrTable.Add("                    <td width=\"181\" class=\"testnames\">" + (devName) + " :</td>");
            pArrTable.Add("                    <td width=\"48\" class=\"spacer\"><img src=\"spacer.gif\" width=\"43\" height=\"2\" /></td>");
            pArrTable.Add("                    <td width=\"58\" class=\"testpass\">" + (iPass).ToString() + "</td>");
            pArrTable.Add("                    <td width=\"62\" class=\"testfail\">" + (iFail).ToString() + "</td>");

            pArrTable.Add("                    </tr>");
        }
        catch (Exception)
        {

        }
    }

    public void AddTableBotton(bool isFail)
    {
        // The two branches differ only in the image: fail.jpg when isFail is set, pass.jpg
        // otherwise.
        if (isFail)
        {
            pArrTable.Insert(5, "                    <td width=\"206\" rowspan=\"13\" align=\"center\" valign=\"top\" class=\"diagnosisBox\"><img src=\"report_images/fail.jpg\" width=\"186\" height=\"224\" /></td>");
        }
        else
        {
            pArrTable.Insert(5, "                    <td width=\"206\" rowspan=\"13\" align=\"center\" valign=\"top\" class=\"diagnosisBox\"><img src=\"report_images/pass.jpg\" width=\"186\" height=\"224\" /></td>");
        }
    }
}

//####################################################################



public class do_summary
{
    /// <summary>
    /// Summary HTML lines in call order. Save joins them but does not empty the list, so a second
    /// Save repeats earlier tables unless ClearTable runs first.
    /// </summary>
    System.Collections.ArrayList pArrLst;
    string _strFilePath;
    /// <summary>
    /// Optional template; when it is null or missing on disk, Save builds a minimal page instead.
    /// </summary>
    string _strTemplatePath;

    public void ClearTable()
    {
        pArrLst.Clear();
    }

    public do_summary()
    {
        pArrLst = new System.Collections.ArrayList();
    }

    public void SetFileName(string strFilePath)
    {
        _strFilePath = strFilePath;
    }
    public void SetTemplateName(string Path)
    {
        _strTemplatePath = Path;
    }

    /// <summary>
    /// Opens a full-width table captioned pCaption; each call needs a matching EndClassCaption,
    /// with AddEntry rows in between.
    /// </summary>
    public void BeginClassCaption(string pCaption)
    {
        pArrLst.Add("\t<TABLE WIDTH=\"100%\" BORDER=\"0\">");
        pArrLst.Add("\t\t<CAPTION CLASS=\"tablename\" ALIGN=LEFT>" + pCaption + "</CAPTION>");
    }

    /// <summary>
    /// Adds a row of three cells: an empty 5% indent, pLeft as the caption cell, and pRight as the
    /// value, with both texts inserted as given.
    /// </summary>
    public void AddEntry(string pLeft, string pRight)
    { 
        pArrLst.Add("\t\t<TR>");
        pArrLst.Add("\t\t<TD WIDTH=\"5%\"></TD>");
        pArrLst.Add("\t\t<TD CLASS=\"tablecaption\" ALIGN=\"LEFT\" WIDTH=193>" + pLeft + "</TD>");
        pArrLst.Add("\t\t<TD CLASS=\"tablevalue\" ALIGN=\"LEFT\" WIDTH=536>" + pRight + "</TD>");
        pArrLst.Add("\t\t</TR>");
    }
    public void EndClassCaption()
    {
        pArrLst.Add("\t</TABLE>");
        // Closes the outer cell and row and opens the next one, so each Begin/End pair sits inside
        // a surrounding table row.
        pArrLst.Add("\t</TD></TR>");
        pArrLst.Add("\t<TR><TD>");
    }

    /// <summary>
    /// Writes the tables to the file, inside the template's &lt;!--SUMMARY--&gt; mark where a
    /// template is set, else in a plain page.
    /// </summary>
    public void Save(string strTitle)
    {
        // The fallback page wraps the mark in <TABLE><TR><TD>, which takes in the
        // </TD></TR><TR><TD> left by the last EndClassCaption so the tags balance. Example: one
        // Begin, one AddEntry and one End produce ...</TABLE></TD></TR><TR><TD>, which the page's
        // </TD></TR></TABLE> closes.
        string strPage = _strTemplatePath != null && File.Exists(_strTemplatePath) ? File.ReadAllText(_strTemplatePath)
            : "<HTML><HEAD><TITLE>" + strTitle + "</TITLE></HEAD><BODY><H2>" + strTitle + "</H2>\n<TABLE><TR><TD>\n<!--SUMMARY-->\n</TD></TR></TABLE></BODY></HTML>";
        // Replace swaps every occurrence of the mark for the lines joined by newlines; a template
        // without the mark is written unchanged. The file at _strFilePath is overwritten on each
        // call.
        File.WriteAllText(_strFilePath, strPage.Replace("<!--SUMMARY-->", string.Join("\n", (string[])pArrLst.ToArray(typeof(string)))));
    }
}

/// <summary>
/// Builds framed information boxes as HTML lines: a Begin...entry call opens a box, AddValues or
/// AddEmptyStr add rows, and the matching End call closes it.
/// </summary>
public class my_html2
{
    string _strCompany;

    string _fileName;
    string _Title;
    string _strLic;
    string _strTechnician;
    string _strVersion;
    string _strTemplateFile;

    string tmp_Cur2;

    System.Collections.ArrayList pStrEntries;//This array stores a table element
    string _strDate;
    string _strTime;
    /// <summary>
    /// Counts the rows added by AddValuesHDD and AddEmptyStrHDD since the last BeginHDDentry.
    /// </summary>
    int iHDDentryes;

    public my_html2()
    {
        pStrEntries = new ArrayList();
    }

    /// <summary>
    /// The public Begin methods differ only in icon, header image and builder. Each box must be
    /// closed by the End method matching its builder: EndEntry for BeginSelectedEntry, EndEntryHDD,
    /// EndEntryVideo or EndEntrySec.
    /// </summary>
    public void BeginMBentry()
    {
        BeginSelectedEntry("QTW_SysInfo\\box-top.jpg", "QTW_SysInfo\\box-lft.jpg", "QTW_SysInfo\\icon-motherboard.jpg", "QTW_SysInfo\\header-motherboard.jpg");
    }

    public void BeginCPUentry()
    {
        BeginSelectedEntry("QTW_SysInfo\\box-top.jpg", "QTW_SysInfo\\box-lft.jpg", "QTW_SysInfo\\icon-cpu.jpg", "QTW_SysInfo\\header-cpu.jpg");
    }

    public void BeginMEMentry()
    {
        BeginSelectedEntry("QTW_SysInfo\\box-top.jpg", "QTW_SysInfo\\box-lft.jpg", "QTW_SysInfo\\icon-memory.jpg", "QTW_SysInfo\\header-memory.jpg");
    }

    public void BeginHDDentry()
    {
        BeginSelectedEntryHDD("QTW_SysInfo\\box-top.jpg", "QTW_SysInfo\\box-lft.jpg", "QTW_SysInfo\\icon-drives.jpg", "QTW_SysInfo\\header-drives.jpg");
        // The counter is reset after the opening lines are added, so HDD rows are counted per box.
        iHDDentryes = 0;
    }

    public void BeginVIDEOentry()
    {
        BeginSelectedEntryVideo("QTW_SysInfo\\box-top.jpg", "QTW_SysInfo\\box-lft.jpg", "QTW_SysInfo\\icon-video.jpg", "QTW_SysInfo\\header-audio-video.jpg");
    }

    public void BeginPORTentry()
    {
        BeginSelectedEntry("QTW_SysInfo\\box-top.jpg", "QTW_SysInfo\\box-lft.jpg", "QTW_SysInfo\\icon-ports.jpg", "QTW_SysInfo\\header-peripherals.jpg");
    }

    public void BeginOSentry()
    {
        BeginSelectedEntry("QTW_SysInfo\\box-top.jpg", "QTW_SysInfo\\box-lft.jpg", "QTW_SysInfo\\icon-windows.jpg", "QTW_SysInfo\\header-os.jpg");
    }

    /// <summary>
    /// bRes selects the good or the attention icon; both use the security header and are closed
    /// with EndEntrySec.
    /// </summary>
    public void BeginSECURITYentry(bool bRes)
    {
        if (bRes)
        {
            BeginSelectedEntrySec("QTW_SysInfo\\box-top.jpg", "QTW_SysInfo\\box-lft.jpg", "QTW_SysInfo\\icon-good.jpg", "QTW_SysInfo\\header-security.gif");
        }
        else
        {
            BeginSelectedEntrySec("QTW_SysInfo\\box-top.jpg", "QTW_SysInfo\\box-lft.jpg", "QTW_SysInfo\\icon-attention.jpg", "QTW_SysInfo\\header-security.gif");
        }
    }

    /// <summary>
    /// Opens a box with a top border row across three columns, then a row holding the left border
    /// image and a cell with the icon and a nested table. The nested table's first row is the
    /// header image. The 115-high left border matches the right border in EndEntrySec.
    /// </summary>
    private void BeginSelectedEntrySec(string strPictTop, string strPictLeft, string strPict, string strPictHead)
    {
        pStrEntries.Add("      <table width=\"200\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
        pStrEntries.Add("          <tr>");
        pStrEntries.Add("            <td colspan=\"3\"><img src=\"" + strPictTop + "\" width=\"605\" height=\"7\" /></td>");
        pStrEntries.Add("          </tr>");
        pStrEntries.Add("        ");
        pStrEntries.Add("          <tr>");
        pStrEntries.Add("            <td width=\"6\"><img src=\"" + strPictLeft + "\" width=\"14\" height=\"115\" /></td>");
        pStrEntries.Add("            <td width=\"581\"><img src=\"" + strPict + "\" width=\"134\" height=\"100\" align=\"right\" />");
        pStrEntries.Add("              <table width=\"88%\" border=\"0\">");
        pStrEntries.Add("              <tr>");
        pStrEntries.Add("                <td colspan=\"3\"><img src=\"" + strPictHead + "\" width=\"200\" height=\"23\" /></td>");
        pStrEntries.Add("                </tr>");
    }

    /// <summary>
    /// Same layout with a 130-high left border and a 118-wide header, matched by the 130-high right
    /// border in EndEntry.
    /// </summary>
    private void BeginSelectedEntry(string strPictTop, string strPictLeft, string strPict, string strPictHead)
    {
        pStrEntries.Add("      <table width=\"200\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
        pStrEntries.Add("          <tr>");
        pStrEntries.Add("            <td colspan=\"3\"><img src=\"" + strPictTop + "\" width=\"605\" height=\"7\" /></td>");
        pStrEntries.Add("          </tr>");
        pStrEntries.Add("        ");
        pStrEntries.Add("          <tr>");
        pStrEntries.Add("            <td width=\"6\"><img src=\"" + strPictLeft + "\" width=\"14\" height=\"130\" /></td>");
        pStrEntries.Add("            <td width=\"581\"><img src=\"" + strPict + "\" width=\"134\" height=\"83\" align=\"right\" />");
        pStrEntries.Add("              <table width=\"88%\" border=\"0\">");
        pStrEntries.Add("              <tr>");
        pStrEntries.Add("                <td colspan=\"3\"><img src=\"" + strPictHead + "\" width=\"118\" height=\"23\" /></td>");
        pStrEntries.Add("                </tr>");
    }

    /// <summary>
    /// Where the other builders add the left border cell, this adds the marker line _HDDbegin_;
    /// EndEntryHDD adds _HDDend_ where the right border would go.
    /// </summary>
    private void BeginSelectedEntryHDD(string strPictTop, string strPictLeft, string strPict, string strPictHead)
    {
        pStrEntries.Add("      <table width=\"200\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
        pStrEntries.Add("          <tr>");
        pStrEntries.Add("            <td colspan=\"3\"><img src=\"" + strPictTop + "\" width=\"605\" height=\"7\" /></td>");
        pStrEntries.Add("          </tr>");
        pStrEntries.Add("        ");
        pStrEntries.Add("          <tr>");

        pStrEntries.Add("_HDDbegin_");
        pStrEntries.Add("            <td width=\"581\"><img src=\"" + strPict + "\" width=\"134\" height=\"83\" align=\"right\" />");
        pStrEntries.Add("              <table width=\"88%\" border=\"0\">");
        pStrEntries.Add("              <tr>");
        pStrEntries.Add("                <td colspan=\"3\"><img src=\"" + strPictHead + "\" width=\"118\" height=\"23\" /></td>");
        pStrEntries.Add("                </tr>");
    }

    /// <summary>
    /// Left border 100 high with a 167-wide header, paired with the 100-high right border in
    /// EndEntryVideo.
    /// </summary>
    private void BeginSelectedEntryVideo(string strPictTop, string strPictLeft, string strPict, string strPictHead)
    {
        pStrEntries.Add("      <table width=\"200\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
        pStrEntries.Add("          <tr>");
        pStrEntries.Add("            <td colspan=\"3\"><img src=\"" + strPictTop + "\" width=\"605\" height=\"7\" /></td>");
        pStrEntries.Add("          </tr>");
        pStrEntries.Add("        ");
        pStrEntries.Add("          <tr>");
        pStrEntries.Add("            <td width=\"6\"><img src=\"" + strPictLeft + "\" width=\"14\" height=\"100\" /></td>");
        pStrEntries.Add("            <td width=\"581\"><img src=\"" + strPict + "\" width=\"134\" height=\"83\" align=\"right\" />");
        pStrEntries.Add("              <table width=\"88%\" border=\"0\">");
        pStrEntries.Add("              <tr>");
        pStrEntries.Add("                <td colspan=\"3\"><img src=\"" + strPictHead + "\" width=\"167\" height=\"23\" /></td>");
        pStrEntries.Add("                </tr>");
    }

    /// <summary>
    /// Closes the nested table and middle cell, adds the right border, then a bottom border row,
    /// and closes the box table.
    /// </summary>
    public void EndEntrySec()
    {

        pStrEntries.Add("            </table></td>");
        pStrEntries.Add("            <td width=\"6\"><img src=\"QTW_SysInfo\\box-rt.jpg\" width=\"14\" height=\"115\" /></td>");
        pStrEntries.Add("          </tr>");
        pStrEntries.Add("          <tr>");
        pStrEntries.Add("            <td colspan=\"3\"><img src=\"QTW_SysInfo\\box-btm.jpg\" width=\"605\" height=\"5\" /></td>");
        pStrEntries.Add("          </tr>");
        pStrEntries.Add("            </table>");
    }

    public void EndEntry()
    {
 
        pStrEntries.Add("            </table></td>");
        pStrEntries.Add("            <td width=\"6\"><img src=\"QTW_SysInfo\\box-rt.jpg\" width=\"14\" height=\"130\" /></td>");
        pStrEntries.Add("          </tr>");
        pStrEntries.Add("          <tr>");
        pStrEntries.Add("            <td colspan=\"3\"><img src=\"QTW_SysInfo\\box-btm.jpg\" width=\"605\" height=\"5\" /></td>");
        pStrEntries.Add("          </tr>");
        pStrEntries.Add("            </table>");
    }

    public void EndEntryHDD()
    {
        pStrEntries.Add("            </table></td>");

        pStrEntries.Add("_HDDend_");
        pStrEntries.Add("          </tr>");
        pStrEntries.Add("          <tr>");
        pStrEntries.Add("            <td colspan=\"3\"><img src=\"QTW_SysInfo\\box-btm.jpg\" width=\"605\" height=\"5\" /></td>");
        pStrEntries.Add("          </tr>");
        pStrEntries.Add("            </table>");
    }

    public void EndEntryVideo()
    {
        pStrEntries.Add("            </table></td>");
        pStrEntries.Add("            <td width=\"6\"><img src=\"QTW_SysInfo\\box-rt.jpg\" width=\"14\" height=\"100\" /></td>");
        pStrEntries.Add("          </tr>");
        pStrEntries.Add("          <tr>");
        pStrEntries.Add("            <td colspan=\"3\"><img src=\"QTW_SysInfo\\box-btm.jpg\" width=\"605\" height=\"5\" /></td>");
        pStrEntries.Add("          </tr>");
        pStrEntries.Add("            </table>");
    }

    /// <summary>
    /// Adds a three-cell row: a right-aligned label, a 20-pixel grey spacer, and the value, with
    /// both texts inserted as given.
    /// </summary>
    public void AddValues(string strLeft, string strRight)
    {
        pStrEntries.Add("              <tr>");
        pStrEntries.Add("                <td width=\"167\" class=\"component-detail\"><div  align=\"right\" >" + strLeft + "</div></td>");
        pStrEntries.Add("                <td width=\"20\" class=\"component-detail\"><img src=\"QTW_SysInfo\\bg-grey.gif\" alt=\"\" width=\"20\" height=\"1\" /></td>");
        pStrEntries.Add("                <td width=\"230\" class=\"component-value\">" + strRight + "</td>");
        pStrEntries.Add("              </tr>");
    }

    /// <summary>
    /// Same row as AddValues, also counted in iHDDentryes.
    /// </summary>
    public void AddValuesHDD(string strLeft, string strRight)
    {
        iHDDentryes++;

        pStrEntries.Add("              <tr>");
        pStrEntries.Add("                <td width=\"167\" class=\"component-detail\"><div  align=\"right\" >" + strLeft + "</div></td>");
        pStrEntries.Add("                <td width=\"20\" class=\"component-detail\"><img src=\"QTW_SysInfo\\bg-grey.gif\" alt=\"\" width=\"20\" height=\"1\" /></td>");
        pStrEntries.Add("                <td width=\"230\" class=\"component-value\">" + strRight + "</td>");
        pStrEntries.Add("              </tr>");
    }

    /// <summary>
    /// Adds a row of two ':' cells in the component-nodata style, one cell fewer than an AddValues
    /// row.
    /// </summary>
    public void AddEmptyStr()
    {
        pStrEntries.Add("              <tr>");
        pStrEntries.Add("                <td class=\"component-nodata\">:</td>");
        pStrEntries.Add("                <td class=\"component-nodata\">:</td>");
        pStrEntries.Add("              </tr>");
    }

    public void AddEmptyStrHDD()
    {
        iHDDentryes++;

        pStrEntries.Add("              <tr>");
        pStrEntries.Add("                <td class=\"component-nodata\">:</td>");
        pStrEntries.Add("                <td class=\"component-nodata\">:</td>");
        pStrEntries.Add("              </tr>");
    }

    /// <summary>
    /// Empties the line list; the Begin, Add and End calls only append, so this is the one way to
    /// start over.
    /// </summary>
    public void ClearTable()
    {
        pStrEntries.Clear();
    }

    public void SetFileName(string strFileName)
    {
        _fileName = strFileName;
    }

    public void SetTitle(string Title)
    {
        _Title = Title;
    }

    public void SetLicense(string strLic)
    {
        _strLic = strLic;
    }

    public void SetCompany(string strCompany)
    {
        _strCompany = strCompany;
    }

    public void SetTechnician(string strTechnician)
    {
        _strTechnician = strTechnician;
    }

    public void SetVersion(string strVersion)
    {
        _strVersion = strVersion;
    }

    public void SetPathToTemplate(string strPath)
    {
        _strTemplateFile = strPath;
    }



}
