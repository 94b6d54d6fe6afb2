/*
 * Static helpers over System.IO that save bytes, back up and restore files, delete and create
 * folders, write text and daily log files, read text, and return file name parts or raw bytes. The
 * methods share no state and need no call order. WriteLog builds a record and passes it through
 * the four-argument WriteText to the path-based WriteText, which creates the directory and picks
 * create or append mode. SaveFile, DeleteFile, DeleteFolder, CreateFolder and WriteLog catch
 * exceptions and return false or nothing, while BackupFile and RestoreFile rethrow, so callers
 * must expect both styles.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.CompilerServices;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 文件操作辅助类
    /// </summary>
    public class FileHelper
    {
        #region 文件操作(增、删、改)

        /// <summary>
        /// 二进制方式保存文件
        /// </summary>
        /// <param name="data">byte[] 二进制数据</param>
        /// <param name="saveFileName">保存文件名(包括路径)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static bool SaveFile(byte[] data, string saveFileName)
        {
            // The outer catch covers failures before writing starts, such as a bad path or denied
            // access in Exists, Delete or the FileStream constructor, and turns them into false.
            try
            {
                //判断文件是否存在，存在则删除后并建一个新文件(覆盖)
if (File.Exists(saveFileName))
{
// Deleting first is what lets FileMode.CreateNew succeed, because CreateNew throws IOException
// when the file already exists; without the delete, any existing file would make the method return
// false.
File.Delete(saveFileName);
}
//以读写的方式打开文件，没有则自动创建(新建文件)
FileStream fsWrite = new FileStream(saveFileName, FileMode.CreateNew);
BinaryWriter writer = new BinaryWriter(fsWrite);
try
{
//二进制写
writer.Write(data, 0, data.Length);
// The finally block still runs after this return. If data is null, data.Length throws inside this
// try and the method returns false, but the new file has already been created empty.
return true;
}
catch
{
return false;
}
finally
{
// BinaryWriter disposes its underlying stream by default, so the second Dispose on fsWrite does
// nothing more.
if (writer != null) { writer.Dispose(); }
if (fsWrite != null) { fsWrite.Dispose(); }
}
}
catch
{
return false;
}
}


        /// <summary>
        /// 备份文件(适用于文件存在的情况)
        /// </summary>
        /// <param name="sourceFileName">源文件路径及名称(全路径)</param>
        /// <param name="destFileName">要备份文件路径及名称(全路径)</param>
        /// <param name="overwrite">是否覆盖(布尔值)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static bool BackupFile(string sourceFileName, string destFileName, bool overwrite)
        {
//判断备份的文件是否存在，存在则进行覆盖
if (File.Exists(destFileName))
{
//不覆盖则直接返回false
if (!overwrite)
{
// An existing destination with overwrite false returns false before the source is even checked.
return false;
}
}
//判断要备份的文件是否存在
if (File.Exists(sourceFileName))
{
try
{
// True is passed here because the overwrite decision was already made above; when the destination
// is absent the flag has no effect.
File.Copy(sourceFileName, destFileName, true);
return true;
}
catch (Exception ex)
{
throw ex;
}
}
// A missing source gives false rather than an exception.
return false;
}
        /// <summary>
        /// 备份文件(适用于文件存在的情况)
        /// </summary>
        /// <param name="sourceFileName">源文件路径及名称(全路径)</param>
        /// <param name="destFileName">要备份文件路径及名称(全路径)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static bool BackupFile(string sourceFileName, string destFileName)
        {
            //默认为覆盖(源文件存在)
            return BackupFile(sourceFileName, destFileName, true);
        }

        /// <summary>
        /// 恢复备份的文件(可选择备份时是否要备份目的文件)
        /// </summary>
        /// <param name="backupFileName">要备份的文件名(全路径)</param>
        /// <param name="targetFileName">目标文件名(全路径)</param>
        /// <param name="backupTargetFileName">要备份的目标文件名(为null表示不备份原目标文件,全路径)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static bool RestoreFile(string backupFileName, string targetFileName, string backupTargetFileName)
        {
            // Exceptions from every step here are rethrown, so callers see FileNotFoundException
            // or IO errors directly.
            try
            {
                //判断备份的文件是否存在
                if (!File.Exists(backupFileName))
                {
                    throw new FileNotFoundException(string.Format("备份的文件{0}不存在", backupFileName));
                }
                // When a backup name is given, the current target is first copied aside and a
                // missing target is an error. When it is null no check is made, and File.Delete
                // does nothing for a missing file, so the restore still goes ahead.
                if (backupTargetFileName != null)
                {
                    //判断目标文件是否存在
                    if (File.Exists(targetFileName))
                    {
                        //备份目标文件
File.Copy(targetFileName, backupTargetFileName, true);
}
else
{
throw new FileNotFoundException(string.Format("目标文件{0}不存在", targetFileName));
}
}
//删除目标文件
File.Delete(targetFileName);
//复制文件
File.Copy(backupFileName, targetFileName);
// The delete before the copy is required because File.Copy without the overwrite flag throws when
// the target exists.
return true;
}
catch (Exception ex)
{
throw ex;
}
}
        /// <summary>
        /// 恢复备份的文件(默认不备份时目标文件)
        /// </summary>
        /// <param name="backupFileName">要备份的文件名(全路径)</param>
        /// <param name="targetFileName">目标文件名(全路径)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static bool RestoreFile(string backupFileName, string targetFileName)
        {
            // Null means the current target is not copied aside before being replaced.
            return RestoreFile(backupFileName, targetFileName, null);
        }


        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static bool DeleteFile(string filePath)
        {
            // True only when the file existed and was deleted; a missing file or any exception
            // gives false.
            try
            {
                //判断要删除的文件是否存在
if (File.Exists(filePath))
{
//删除源文件
File.Delete(filePath);
return true;
}
return false;
}
catch
{
return false;
}
}

        /// <summary>
        /// 删除文件夹
        /// </summary>
        /// <param name="folderPath">文件夹路径</param>
        /// <param name="recursive">是否删除文件夹中的子文件(为true,则删除文件夹下所有的文件)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void DeleteFolder(string folderPath, bool recursive=true)
        {
            // All failures are swallowed, including a missing folder or a non-empty folder when
            // recursive is false.
            try
            {
                //帮助类进行删除(true：删除文件夹下所有的文件)
new DirectoryInfo(folderPath).Delete(recursive);
}
catch
{
}
}

        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="folderPath">文件夹路径</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void CreateFolder(string folderPath)
        {
            try
            {
                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(folderPath))
{
Directory.CreateDirectory(folderPath);
}
}
catch
{
}
}

        #endregion

        #region 写日志(增改)

        /// <summary>
        /// 写入文本文件
        /// </summary>
        /// <param name="content">内容</param>
        /// <param name="pathAndFileName">路径及文件的名称(全路径)</param>
        /// <param name="overwrite">存在时是否覆盖(为true,则覆盖)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void WriteText(string content, string pathAndFileName, bool overwrite = true)
        {
            //获得目录路径
            string path = Path.GetDirectoryName(pathAndFileName);
            //判断路径是否存在，不存在则建立一个
            if (!Directory.Exists(path))
            {
                // The whole directory chain is created so that the writers below do not fail on a
                // missing folder.
                Directory.CreateDirectory(path);
            }
            StreamWriter sw = null;
            //判断文件是否存在
            if (File.Exists(pathAndFileName))
            {
                // Overwrite true truncates the existing file; false appends to its end.
                if (overwrite)
                {
                    sw = File.CreateText(pathAndFileName);
                }
                else
                {
                    sw = File.AppendText(pathAndFileName);
                }
            }
            else
            {
                // A new file is created whatever the overwrite flag says.
                sw = File.CreateText(pathAndFileName);
            }
            // WriteLine adds a line terminator, so appended records stay one per line.
            sw.WriteLine(content);
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// 写入文本文件
        /// </summary>
        /// <param name="content">内容</param>
        /// <param name="filePath">路径</param>
        /// <param name="fileName">文件的名称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void WriteText(string content, string filePath, string fileName, bool overwrite = true)
        {
            // The two parts are joined with no separator, so filePath must end with one:
            // "C:\Logs\" + "app.txt" gives "C:\Logs\app.txt", while "C:\Logs" gives
            // "C:\Logsapp.txt".
            WriteText(content, filePath+fileName, overwrite);
        }

        /// <summary>
        /// 写入日志(保存在网站目录下的log目录下的日志文件中，每天新建一个txt文件来保存)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void WriteLog(string msg)
        {
            // Any failure, including HttpContext.Current being null outside a request, is
            // swallowed so logging never throws to the caller.
            try
            {
            //使用相对目录(相对于应用程序启动路径)
string logDir = System.Web.HttpContext.Current.Server.MapPath("/Log/");
string record = string.Format("操作时间:{0}，IP：{1}，操作记录：{2}！", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Utils.GetRealIP(), msg);
// The yyyyMMdd name has no extension and changes each calendar day, and overwrite false appends,
// so all records of one day collect in one file.
string fileName = DateTime.Now.ToString("yyyyMMdd");
FileHelper.WriteText(record, logDir, fileName, false);
            }
            catch
            {
            }
        }

#endregion

        #region Read 读取文本

        /// <summary>
        /// 读取文本
        /// </summary>
        /// <param name="filePathName"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static string Read(string filePathName)
        {
            // A missing file gives an empty string instead of an exception.
            if (!File.Exists(filePathName))
            {
                return string.Empty;
            }
            // StreamReader detects the encoding from a byte order mark and otherwise reads as
            // UTF-8.
            StreamReader sr = new StreamReader(filePathName);
            try
            {
                // The string is fully produced before the finally block disposes the reader.
                return sr.ReadToEnd();
            }
            finally
            {
                if (sr != null) { sr.Dispose(); }
            }
        }

        /// <summary>
        /// 读取为行的形式
        /// </summary>
        /// <param name="filePathName"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static string[] ReadToArray(string filePathName, Encoding encoding)
        {
            // Unlike Read, a missing file throws here.
            return File.ReadAllLines(filePathName, encoding);
        }

#endregion

        #region GetFile 获取文件信息

        /// <summary>
        /// 获得文件扩展名
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static string GetFileExtName(string fileName)
        {
            // The result includes the leading dot and only the last extension: "a.tar.gz" gives
            // ".gz".
            return Path.GetExtension(fileName);
        }

        /// <summary>
        /// 获得文件名及扩展名
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static string GetFileName(string fileName)
        {
            // "C:\dir\a.txt" gives "a.txt".
            return Path.GetFileName(fileName);
        }

        /// <summary>
        /// 获得文件名
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static string GetFileNameWithoutExtension(string fileName)
        {
            // Only the last extension is removed: "a.tar.gz" gives "a.tar".
            return Path.GetFileNameWithoutExtension(fileName);
        }
        #endregion

        #region File Byte 文件2进制形式

        /// <summary>
        /// 获取文件的Byte Array
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static byte[] GetFileToByte(string fileName)
        {
            // The stream is read-only; a missing file throws FileNotFoundException to the caller.
            FileStream fs = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            try
            {
                //建一个与文件大小相同的数组
byte[] imgData = new byte[fs.Length];
//把文件读到byte
fs.Read(imgData, 0, (int)fs.Length);
//关闭文件
fs.Close();

                // The array length comes from fs.Length, so its size matches the file length at
                // the time of opening.
                return imgData;
            }
            finally
            {
                // Dispose after Close does nothing more, but it also closes the stream when Read
                // throws.
                if (fs != null) { fs.Dispose(); }
            }
        }

        #endregion
    }
}
