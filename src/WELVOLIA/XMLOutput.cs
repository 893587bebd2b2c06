/*
 * Writes an XML string to a file, followed by a line break, either appending to the file or
 * replacing it. The two methods differ only in how they open the file and in whether an append is
 * preceded by a blank separator line.
 */
namespace EntityServices.WELVOLIA
{
    using System;
    using System.IO;

    public class XmlOutput 
    {
        public static void OutputXml(string xml, string filename, bool append)
        {
            StreamWriter sw = null;
            FileStream fs = null;
            if (append)
                fs = File.Open(filename, FileMode.Append);
            else
                fs = File.Open(filename, FileMode.Create);
            
            sw = new StreamWriter(fs);

            // WriteLine of a newline string writes two line breaks, so the appended XML is set off
            // from the earlier content by an empty line.
            if (append)
            {
                string s = Environment.NewLine;
                sw.WriteLine(s);
            }

            sw.WriteLine(xml);
            sw.Flush();
            fs.Flush();
            sw.Close();
            fs.Close();
        }

        public static void OutputXmlSlim(string xml, string filename, bool append)
        {
            StreamWriter sw = null;
            FileStream fs = null;
            if (append)
            {
                fs = File.Open(filename, FileMode.Append);
            }
            else
            {
                // Deleting first makes OpenOrCreate start from an empty file. File.Delete does not
                // fail when the file is absent.
                File.Delete(filename);
                fs = File.Open(filename, FileMode.OpenOrCreate);
            }
            sw = new StreamWriter(fs);

            sw.WriteLine(xml);
            sw.Flush();
            fs.Flush();
            sw.Close();
            fs.Close();
        }
    }
}
