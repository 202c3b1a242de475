// Stand-in for the DotNet.Utilities helper library: DirFileHelper, DataToXml and XmlToData.
using System.Data;
using System.IO;

namespace DotNet.Utilities
{
    public static class DirFileHelper
    {
        public static void CreateDirectory(string dir)
        {
            Directory.CreateDirectory(dir);
        }
    }

    public static class DataToXml
    {
        /// <summary>Writes the table with its schema, so XmlToData reads back the same columns and types.</summary>
        public static void CDataToXmlFile(DataTable dt, string path)
        {
            if (string.IsNullOrEmpty(dt.TableName)) dt.TableName = "Table";
            dt.WriteXml(path, XmlWriteMode.WriteSchema);
        }
    }

    public static class XmlToData
    {
        public static DataSet CXmlFileToDataSet(string path)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(path, XmlReadMode.ReadSchema);
            return ds;
        }
    }
}
