/*
 * Static helpers for a web application. They convert uploaded documents to PDF, SWF and page
 * images, reformat date strings, map enums, escape text, turn DataTables into JSON or objects,
 * serialize objects, hash passwords and fill objects from XML by property name. CreateSwfFile and
 * CreateSwf share one flow: name the targets with a GUID, convert the source to PDF, poll for the
 * PDF, then run external executables through PDFConvertToSWF and, in CreateSwf, PDFConvertToImage.
 * Those executables are found with HttpContext.Current.Server.MapPath, so the conversion methods
 * need a current HTTP request. The other helpers are independent and share no state.
 */
using System;
using System.Data;
using System.Reflection;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Text;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Diagnostics;
using System.Threading;


namespace CostSys.Common.Utility.Funtion
{
    public static class CommonFunction
    {
        /// <summary>
        /// 将pdf转为图片
        /// </summary>
        /// <param name="path">上传文件的路径</param>
        /// <param name="pdfName">pdf文件的名字</param>
        public static void PDFConvertToImage(string path,string pdfName, string BasePath)
        {
            // Takes the text between the last backslash and the last dot, so C:\a\b.pdf yields b
            // and the images go into a folder with that name; the pdfName argument is not read.
            string fileName = path.Substring(path.LastIndexOf('\\') + 1, path.LastIndexOf('.') - path.LastIndexOf('\\') - 1);
            string outPath = BasePath + @"Upload\KnowImage\" + fileName;
            #region pdf2imageEXE
            // MapPath resolves the relative path against the current request's location, and the
            // result is lowercased.
            string exePath = HttpContext.Current.Server.MapPath("UploadWork\\PDF2Image\\pdf2image.exe").ToLower();
            // Source and output paths are quoted so that spaces in them stay inside single
            // arguments.
            string argPath = "\"" + path + "\"" + " -o " + "\"" + outPath + "\"" + " --hres 100  -f jpg -a 1"; 
            using (Process P = new Process())
            {
                ProcessStartInfo info = new ProcessStartInfo(exePath, argPath);
                P.StartInfo = info;
                P.Start();
                // Blocks the calling thread until the converter exits, so its output exists before
                // CreateSwf moves on to the SWF step.
                P.WaitForExit();
            }
            #endregion
        }
        /// <summary>
        /// 将文件转为swf
        /// </summary>
        /// <param name="path"></param>
        /// <param name="FileType"></param>
        /// <returns></returns>
        public static string CreateSwfFile(string sourceFile,string FileType, string BasePath)
        {
            string path = string.Empty;
            // A fresh GUID names both the intermediate PDF and the SWF, so concurrent conversions
            // write to different files.
            string fileName = Guid.NewGuid().ToString();
            string pdfPath = BasePath + @"Upload/Document/pdf/" + fileName + ".pdf";
            if (FileType == "pdf")
            {
                // A PDF source is used in place, so no copy is made and the PDF branch only waits
                // for it.
                pdfPath = BasePath + sourceFile;
            }
            string swfPath = BasePath + @"Upload/Document/swf/" + fileName + ".swf";
            // Made absolute only after pdfPath was built, so the PDF case above adds BasePath just
            // once.
            sourceFile = BasePath + sourceFile;
            OfficeToPdf pdf = new OfficeToPdf();
            if (FileType == "doc" || FileType == "docx")
            {
                pdf.DOCConvertToPDF(sourceFile, pdfPath);
                // This loop has no break, so it always makes three passes, sleeping 2 seconds on
                // each pass where the PDF is still missing; that is up to 6 seconds in all.
                for (int i = 0; i < 3; i++)
                {
                    if (!File.Exists(pdfPath))
                    {
                        System.Threading.Thread.Sleep(2000);
                    }
                }
                // Only this branch skips the SWF step when no PDF appeared; the other branches
                // call PDFConvertToSWF anyway, and it swallows its own errors.
                if (File.Exists(pdfPath))
                {
                    PDFConvertToSWF(pdfPath, swfPath);
                }
            }
            else if(FileType =="ppt" || FileType =="pptx")
            {
                pdf.PPTConvertToPDF(sourceFile, pdfPath);
                for (int i = 0; i < 3; i++)
                {
                    if (!File.Exists(pdfPath))
                    {
                        System.Threading.Thread.Sleep(2000);
                    }
                    else { break; }
                }
                PDFConvertToSWF(pdfPath, swfPath);
            }
            else if (FileType == "pdf")
            {
                for (int i = 0; i < 3; i++)
                {
                    if (!File.Exists(pdfPath))
                    {
                        System.Threading.Thread.Sleep(2000);
                    }
                    else { break; }
                }
                PDFConvertToSWF(pdfPath, swfPath);
            }else if (FileType == "txt" )
            {
                // ConvertTxtToPDF returns without writing a PDF when the text file is missing, and
                // the poll then waits the full 6 seconds.
                ConvertTxtToPDF.TextToPDF(sourceFile, pdfPath);
                for (int i = 0; i < 3; i++)
                {
                    if (!File.Exists(pdfPath))
                    {
                        System.Threading.Thread.Sleep(2000);
                    }
                    else { break; }
                }
                PDFConvertToSWF(pdfPath, swfPath);
            }

            // Success is judged only by the SWF on disk. The relative path with forward slashes is
            // returned if it exists, otherwise an empty string; any file type not listed above
            // also gets an empty string.
            if (File.Exists(swfPath))
            {
                path = @"Upload/Document/swf/" + fileName + ".swf";
            }
            return path;

        }
        /// <summary>
        /// 将文件转为swf
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="FileType"></param>
        /// <returns></returns>
        public static string CreateSwf(string sourceFile, string FileType, string BasePath)
        {
            string path = string.Empty;
            string path2 = string.Empty;
            string fileName = Guid.NewGuid().ToString();
            // Paths here use backslashes, which PDFConvertToImage and the image path below rely on
            // when they split at the last backslash.
            string pdfPath = BasePath + @"Upload\Know\" + fileName + ".pdf";
            if (FileType == "pdf")
            {
                pdfPath = BasePath + sourceFile;
            }
            string swfPath = BasePath + @"Upload\KnowView\" + fileName + ".swf";
            sourceFile = BasePath + sourceFile;
            OfficeToPdf pdf = new OfficeToPdf();
            // Text files take the same route as Word files here, through DOCConvertToPDF.
            if (FileType == "doc" || FileType == "docx" || FileType == "txt")
            {
                 pdf.DOCConvertToPDF(sourceFile, pdfPath);


                 // As in CreateSwfFile, this loop has no break and can wait up to 6 seconds.
                 for (int i = 0; i < 3; i++)
                 {
                     if (!File.Exists(pdfPath))
                     {
                         System.Threading.Thread.Sleep(2000);
                     }
                 }
                 if (File.Exists(pdfPath))
                 {
                     // Page images are made before the SWF, and each call waits for its external
                     // process to exit.
                     PDFConvertToImage(pdfPath, fileName, BasePath);
                     PDFConvertToSWF(pdfPath, swfPath);
                 }



            }
            else if (FileType == "xls")
            {
                pdf.XLSConvertToPDF(sourceFile, pdfPath);
                for (int i = 0; i < 3; i++)
                {
                    if (!File.Exists(pdfPath))
                    {
                        System.Threading.Thread.Sleep(2000);
                    }
                    else { break; }
                }
                if (File.Exists(pdfPath))
                {
                    PDFConvertToImage(pdfPath, fileName,BasePath);
                    PDFConvertToSWF(pdfPath, swfPath);
                }
            }
            else if (FileType == "ppt"|| FileType == "pptx")
            {
                pdf.PPTConvertToPDF(sourceFile, pdfPath);
                for (int i = 0; i < 3; i++)
                {
                    if (!File.Exists(pdfPath))
                    {
                        System.Threading.Thread.Sleep(2000);
                    }
                    else { break; }
                }
                PDFConvertToImage(pdfPath, fileName, BasePath);
                PDFConvertToSWF(pdfPath, swfPath);
            }
            else if (FileType == "pdf")
            {
                for (int i = 0; i < 3; i++)
                {
                    if (!File.Exists(pdfPath))
                    {
                        System.Threading.Thread.Sleep(2000);
                    }
                    else { break; }
                }
                PDFConvertToImage(pdfPath, fileName, BasePath);
                PDFConvertToSWF(pdfPath, swfPath);
            }
            if (File.Exists(swfPath))
            {
                if (FileType == "pdf")
                {
                    // For a PDF source, PDFConvertToImage named the image folder after the
                    // uploaded file rather than the GUID, so the name is taken from pdfPath the
                    // same way; a file b.pdf gives b.
                    string pdfName = pdfPath.Substring(pdfPath.LastIndexOf('\\') + 1, pdfPath.LastIndexOf('.') - pdfPath.LastIndexOf('\\') - 1);
                    path = @"Upload\KnowView\" + fileName + ".swf";
                    path2 = @"Upload\KnowImage\" + pdfName + "\\" + pdfName + ".jpg";
                }
                else
                {
                    path = @"Upload\KnowView\" + fileName + ".swf";
                    // Other types went through the GUID-named PDF, so the image folder and file
                    // carry the GUID.
                    path2 = @"Upload\KnowImage\" + fileName + "\\" + fileName + ".jpg";
                }
            }
            // Joins the SWF and image paths with a comma, as in
            // Upload\KnowView\<guid>.swf,Upload\KnowImage\<guid>\<guid>.jpg. When no SWF was
            // written, the result is just a comma.
            return path+","+path2;
        }
        /// <summary>
        /// 将pdf转为swf
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="targetPath"></param>
        public static void PDFConvertToSWF(string sourcePath,string targetPath)
        {
            // Any failure, from MapPath with no HTTP context, from process start or from the
            // converter, is swallowed; callers learn of it only by checking whether the SWF file
            // exists.
            try
            {
                string exePath = HttpContext.Current.Server.MapPath("UploadWork\\SWFTools\\pdf2swf.exe").ToLower();
                // Passes -t, the quoted source, a languagedir setting that points at the
                // simplified Chinese xpdf data, flashversion=9, and -o with the quoted target.
                string argPath = "  " + "-t " + " \"" + sourcePath + "\"" + " -s languagedir=\"" + HttpContext.Current.Server.MapPath("UploadWork\\xpdf\\xpdf-chinese-simplified") + "\"" + " -s flashversion=9" + " -o " + "\"" + targetPath + "\"";
                // The whole argument string is lowercased, paths included; Windows matches file
                // names without regard to case, so the paths still resolve there.
                argPath = argPath.ToLower();
                using (Process P = new Process())
                {
                    ProcessStartInfo info = new ProcessStartInfo(exePath, argPath);
                    P.StartInfo = info;
                    P.Start();
                    P.WaitForExit();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 格式化日期显示
        /// </summary>
        /// <param name="dateTime">字符串格式的日期</param>
        /// <returns></returns>
        public static string FormateDate(this DateTime dateTime)
        {
            // Extension method. Month and day have no leading zeros, hours use the 24-hour clock,
            // and the date parts are separated by spaces rather than dashes.
            return dateTime.ToString("yyyy M d HH:mm:ss");
        }
        /// <summary>
        /// 将数据库中的时间20111111120112格式化为2011-11-12
        /// </summary>
        /// <param name="datetime">数据库中的时间</param>
        /// <returns></returns>
        public static string getUserDateTime(string datetime)
        {
            string year = "";
            string month = "";
            string day = "";
            string datehour = "";
            string datemin = "";
            string datesec = "";
            // Splits by position without parsing. Eight characters are read as yyyyMMdd and give
            // yyyy-MM-dd; fourteen are read as yyyyMMddHHmmss and give yyyy-MM-dd HH:mm:ss. Any
            // other length gives an empty string.
            if (datetime.Length == 8)
            {
                year = datetime.Substring(0, 4);
                month = datetime.Substring(4, 2);
                day = datetime.Substring(6, 2);
                return year + "-" + month + "-" + day;
            }
            else if (datetime.Length == 14)
            {
                year = datetime.Substring(0, 4);
                month = datetime.Substring(4, 2);
                day = datetime.Substring(6, 2);
                datehour = datetime.Substring(8, 2);
                datemin = datetime.Substring(10, 2);
                datesec = datetime.Substring(12, 2);
                return year + "-" + month + "-" + day + " " + datehour + ":" + datemin + ":" + datesec;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 根据枚举值获取枚举对象集合
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="obj">枚举类型</param>
        /// <returns></returns>
        public static Dictionary<int, string> GetDictionaryByEnum<T>(T obj)
        {
            // Only the type parameter is used; obj lets the compiler infer T.
            Type enumType = typeof(T);
            Dictionary<int, string> list = new Dictionary<int, string>();
            // Unboxing each value to int requires the enum's underlying type to be int; each
            // numeric value maps to its member name.
            foreach (int num in Enum.GetValues(enumType))
            {
                list.Add(num, Enum.GetName(enumType, num));
            }
            return list;
        }
        /// <summary>
        /// 拼接枚举
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="values"></param>
        /// <returns></returns>
        public static string GetEnumValues<T>(string values)
        {
            if (string.IsNullOrEmpty(values))
                return "";
            // A trailing comma is dropped before splitting, so 1,2, and 1,2 both give two items.
            // Each item is parsed as a member name or number and written back as the name; for an
            // enum where A is 1 and B is 2, 1,2 gives A,B.
            string[] valueList = values.TrimEnd(',').Split(',');
            string resu = string.Empty;
            foreach (string value in valueList)
            {
                // Enum.Parse throws ArgumentException for text that is neither a member name nor a
                // number, and that exception propagates to the caller.
                resu += Enum.Parse(typeof(T), value) + ",";
            }
            return resu.TrimEnd(',');
        }
        /// <summary>
        /// 检验用户输入的值是否是枚举里面定义的值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="checkedValue">需要检验的值</param>
        /// <returns></returns>
        public static string CheckEnum<T>(object checkedValue)
        {
            // Parse accepts a member name or a number, and any failure, including a null
            // checkedValue, gives an empty string. A number with no matching member is still
            // accepted and comes back as that number.
            try
            { return Enum.Parse(typeof(T), checkedValue.ToString().Trim()).ToString(); }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 覆盖提示值
        /// 转移字符串中的字符，将“&lt;”、“&gt;”、“&amp”转移
        /// </summary>
        /// <param name="htmlText"></param>
        /// <returns></returns>
        public static string ShowText(object htmlText)
        {
            // The ampersand is replaced first; replacing it later would turn the &lt; and &gt;
            // just produced into &amp;lt; and &amp;gt;.
            return htmlText.ToString().Replace("&", "&amp;").Replace("<", "&lt;")
                .Replace(">", "&gt;");
        }
        /// <summary>
        /// 防止SQL注入(盘点系统使用的)
        /// </summary>
        /// <param name="charString"></param>
        /// <returns></returns>
        public static string GetCommoneString(string charString)
        {
            // Only the first matching leading character is handled, but Replace then brackets
            // every occurrence of it. For example, %a% becomes [%]a[%], while a%b is returned
            // unchanged. Brackets make SQL Server LIKE treat the character literally.
            if (charString.StartsWith("%"))
            {
                charString = charString.Replace("%", "[%]");
            }
            else if (charString.StartsWith("*"))
            {
                charString = charString.Replace("*", "[*]");
            }
            else if (charString.StartsWith("["))
            {
                charString = charString.Replace("[", "[[]");
            }
            else if (charString.StartsWith("_"))
            {
                charString = charString.Replace("_", "[_]");
            }            
            return charString;
        }
        /// <summary>
        /// 将DataTable转为Json文本
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns></returns>
        public static string CreateJSON(DataTable dt)
        {
            // Produces an object with one property named after the table, whose value is an array
            // of row objects, as in {"T":[{"Id":"1"}]}; an empty table gives an empty array.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            List<Dictionary<string, string>> list = DateTableConverter(dt);
            if (list != null)
            {
                dic[dt.TableName] = DateTableConverter(dt);
                JavaScriptSerializer json = new JavaScriptSerializer();
                return json.Serialize(dic);
            }
            return "";
        }

        public static List<Dictionary<string, string>> DateTableConverter(DataTable dt)
        {
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            string colKey = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                Dictionary<string, string> colValues = new Dictionary<string, string>();
                foreach (DataColumn col in dt.Columns)
                {
                    colKey = col.ColumnName;
                    // Every value is stored as its ToString text, so DBNull becomes an empty
                    // string and numbers become strings.
                    colValues.Add(colKey, dr[colKey].ToString());
                }
                list.Add(colValues);
            }
            return list;

        }

        /// <summary>
        /// 将DataTable转成实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public static List<T> DataTableToEntity<T>(this DataTable dataTable)
        {
            //创建集合作为返回值
            List<T> list = new List<T>();
            foreach (DataRow row in dataTable.Rows)
            {
                // T needs a public parameterless constructor, and a new instance is made for each
                // row.
                object obj = Activator.CreateInstance(typeof(T));
                PropertyInfo[] pro = typeof(T).GetProperties();
                foreach (PropertyInfo info in pro)
                {
                    if (dataTable.Columns.Contains(info.Name))
                    {
                        // Null and empty values are skipped, leaving the property at its default.
                        // Other values go through Convert.ChangeType to the property type, which
                        // throws when the value cannot be converted.
                        if (!string.IsNullOrEmpty(Convert.ToString(row[info.Name])))
                        {
                            info.SetValue(obj, Convert.ChangeType(row[info.Name], info.PropertyType));
                        }
                    }
                }
                list.Add((T)obj);
            }
            return list;

        }
        /// <summary>
        /// 将DataTable中的第1行转成实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public static T SingleRowDataTableToEntity<T>(DataTable dataTable)
        {
            object obj = Activator.CreateInstance(typeof(T));
            //取得DATATABLE第一行，当做结果返回
            if (dataTable.Rows.Count == 0)
            {
                // With no rows, this gives default(T), which is null for a class; otherwise only
                // row 0 is read.
                return default(T);
            }
            DataRow row = dataTable.Rows[0];
            PropertyInfo[] pro = typeof(T).GetProperties();
            foreach (PropertyInfo info in pro)
            {
                // Only DBNull is skipped here, so an empty string is still passed to
                // Convert.ChangeType, unlike in DataTableToEntity.
                if (dataTable.Columns.Contains(info.Name) && row[info.Name] != DBNull.Value)
                {
                    info.SetValue(obj, Convert.ChangeType(row[info.Name], info.PropertyType));
                }
            }
            return (T)obj;
        }

        /// <summary>
        /// DataContractJsonSerialize
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string DataContractJsonSerialize(object o)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The serializer is built for the runtime type of o, and the resulting bytes are
                // decoded as UTF-8.
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(o.GetType());
                serializer.WriteObject(ms, o);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
        /// <summary>
        ///  XmlSerialize
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string DataContractXMLSerialize(object o)
        {
            StringWriter stw = new StringWriter();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops the serializer from adding
            // xmlns:xsi and xmlns:xsd to the root element.
            ns.Add("", "");
            XmlSerializer s1 = new XmlSerializer(o.GetType());
            s1.Serialize(stw, o, ns);
            stw.Close();
            // StringWriter still returns its text after Close; since it is a UTF-16 writer, the
            // XML declaration states utf-16.
            return stw.ToString();
        }

        /// <summary>
        ///  EncryptePassword 加密用户密码
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string EncryptePassword(string password)
        {
            MD5CryptoServiceProvider md5CryptoService = new MD5CryptoServiceProvider();

            // Bytes come from Encoding.Default, the system ANSI code page, so non-ASCII passwords
            // can hash differently on machines with different code pages. The 16-byte MD5 digest
            // is returned as 32 uppercase hex digits with the dashes removed.
            return BitConverter.ToString(md5CryptoService.ComputeHash(Encoding.Default.GetBytes(password))).Replace("-", "");


        }




        /// <summary>
        /// XMLSerilize解释通用方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="xmlDoc"></param>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        public static void XMLSerializeToDataContract<T, T1>(XmlDocument xmlDoc, ref T t1, ref List<T1> t2)
        {
            // A document with no root element leaves t1 and t2 untouched.
            XmlElement root = xmlDoc.DocumentElement;
            if (root == null)
                return;
            // t1 must already be an instance. Each public property is looked up as a child element
            // named with the lowercased property name, so UserName reads <username>.
            foreach (PropertyInfo p in t1.GetType().GetProperties())
            {
                XmlNode node = root.SelectSingleNode(p.Name.ToLower());
                // Conversion or assignment failures are ignored, so a bad value leaves that
                // property as it was.
                try
                {
                    if (node != null)
                    {
                        p.SetValue(t1, Convert.ChangeType(node.InnerText.Trim(), p.PropertyType), null);
                    }
                }
                catch
                {

                }
            }

            // Each item1 child of the root becomes a new T1, filled the same way and appended to
            // t2, which must already exist.
            XmlNodeList nodeList = root.SelectNodes("item1");
            foreach (XmlNode n in nodeList)
            {
                T1 t3 = Activator.CreateInstance<T1>();
                foreach (PropertyInfo p in t3.GetType().GetProperties())
                {
                    XmlNode item = n.SelectSingleNode(p.Name.ToLower());
                    if (item != null)
                    {
                        try
                        {
                            p.SetValue(t3, Convert.ChangeType(item.InnerText.Trim(), p.PropertyType), null);
                        }
                        catch
                        {
                        }
                    }
                }
                t2.Add(t3);
            }
        }
        public static void XMLSerializeToDataContractEC<T, T1>(XmlDocument xmlDoc, ref T t1, ref List<T1> t2)
        {
            XmlElement root = xmlDoc.DocumentElement;
            if (root == null)
                return;
            foreach (PropertyInfo p in t1.GetType().GetProperties())
            {

                // Works like XMLSerializeToDataContract, except that element names must match the
                // property name exactly, case included.
                XmlNode node = root.SelectSingleNode(p.Name);
                try
                {
                    if (node != null)
                    {
                        p.SetValue(t1, Convert.ChangeType(node.InnerText.Trim(), p.PropertyType), null);
                    }
                }
                catch
                {

                }
            }

            XmlNodeList nodeList = root.SelectNodes("item1");
            foreach (XmlNode n in nodeList)
            {
                T1 t3 = Activator.CreateInstance<T1>();
                foreach (PropertyInfo p in t3.GetType().GetProperties())
                {
                    XmlNode item = n.SelectSingleNode(p.Name);
                    if (item != null)
                    {
                        try
                        {
                            p.SetValue(t3, Convert.ChangeType(item.InnerText.Trim(), p.PropertyType), null);
                        }
                        catch
                        {
                        }
                    }
                }
                t2.Add(t3);
            }
        }

        /// <summary>
        /// XMLSerilize解释通用方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlDoc"></param>
        /// <param name="t1"></param>
        public static void XMLSerializeToDataContractEC<T>(XmlDocument xmlDoc, ref T t1)
        {
            XmlElement root = xmlDoc.DocumentElement;
            if (root == null)
                return;
            foreach (PropertyInfo p in t1.GetType().GetProperties())
            {

                // Fills only the top-level properties of t1, matching names case-sensitively;
                // item1 elements are not read.
                XmlNode node = root.SelectSingleNode(p.Name);
                try
                {
                    if (node != null)
                    {
                        p.SetValue(t1, Convert.ChangeType(node.InnerText.Trim(), p.PropertyType), null);
                    }
                }
                catch
                {

                }
            }
        }
    }
}
