/*
 * Downloads an archive and an optional SQL script over HTTP into local files, showing progress in
 * a WinForms label and progress bar. After the archive download it extracts the archive with an
 * external WinRAR executable and deletes it. After the script download it reads the script and
 * runs it against one of three databases chosen by a numeric type. The public fields hold the
 * position, length and status of the most recent transfer, and each download overwrites them.
 */
using System;

using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using NBearLite;
namespace IndexDll
{
   /// <summary>
   /// Deriving from MarshalByRefObject lets callers in another AppDomain use an instance through a
   /// proxy instead of a copy.
   /// </summary>
   public class DownloadClass:MarshalByRefObject
   {

       /// <summary>
       /// Neither field is read or written by the methods here; the download targets come in as
       /// arguments.
       /// </summary>
       public string StrUrl;
       public string StrFileName;
       /// <summary>
       /// 断点续传用的起始位置
       /// </summary>
       public long lStartPos = 0;
       /// <summary>
       /// 当前下载时文件长度
       /// </summary>
       public long lCurrentPos = 0;
       /// <summary>
       /// 目标文件长度
       /// </summary>
       public long lDownloadFile;
       /// <summary>
       /// 错误信息
       /// </summary>
       public string strError;

       /// <summary>
       /// 下载文件，例如：DownloadFile("http://download.example/ZipFile1.zip");
       /// </summary>
       /// <param name="url">要下载的文件的网络地址</param>
       /// <param name="saveaspath">下载之后的保存路径。包含目标文件名</param>
       /// <param name="OnlineWebPath">被解压出来的文件在服务器上保存的目录</param>
       /// <param name="winrarpath">Winrar是程序</param>
       /// <param name="sqlFileUrl">Sql文件的路径</param>
       /// <param name="type">执行哪个库的sql语句：1为vod3，2为儿童库，3为新职业库</param>
       /// <param name="l">提示信息</param>
       /// <param name="pro">进度条</param>
       public void DownloadFile(string url, string saveaspath, string OnlineWebPath, string winrarpath, string sqlFileUrl, int type, Label l, ProgressBar pro)
       {

           l.Text = "正在连接远程服务器，请稍候";
           string sqlstr = AppDomain.CurrentDomain.BaseDirectory + "\\" + ConfigurationManager.ConnectionStrings["LogName"].ConnectionString;
           FileStream fileStream;
          
           if (url.Length > 0)
           {
               // Both branches create the file fresh and reset lStartPos to 0, so any earlier
               // partial file is discarded and each download starts at byte zero.
               if (File.Exists(saveaspath))
               {
                   File.Delete(saveaspath);
                   fileStream = new FileStream(saveaspath, FileMode.Create);
                   lStartPos = 0;
               }
               else
               {
                   fileStream = new FileStream(saveaspath, FileMode.Create);
                   lStartPos = 0;

               }
               try
               {
                   HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                   // ContentLength comes from a first response, and the data stream is then taken
                   // from a second GetResponse call on the same request.
                   lDownloadFile = httpWebRequest.GetResponse().ContentLength;
                   // lStartPos was just set to 0 above, so this range request is skipped in this
                   // method.
                   if(lStartPos>0)httpWebRequest.AddRange((int)lStartPos);
                   // The bar's Maximum is set only when the server reported a positive length, and
                   // the loop below updates the bar only under the same condition.
                   if (lDownloadFile > 0) pro.Maximum = (int)lDownloadFile;
                   Stream stream = httpWebRequest.GetResponse().GetResponseStream();
                   byte[] btContent = new byte[512];
                   int intSize = 0;
                   // The first read happens before the loop so that a zero-byte result ends the
                   // copy at once; each pass writes the chunk it holds and then reads the next
                   // one.
                   intSize = stream.Read(btContent, 0, 512);
                   Int64 len = 0;
                   while (intSize > 0)
                   {
                       len += intSize;
                       fileStream.Write(btContent, 0, intSize);
                       intSize = stream.Read(btContent, 0, 512);
                       lCurrentPos = fileStream.Length;
                       if (lDownloadFile > 0) pro.Value = (int)len;
                       // The percentage is the bytes received so far over the reported length; for
                       // example, 256 of 1024 bytes shows "25%".
                       l.Text = "更新进度" + ((float)len / (float)lDownloadFile * 100).ToString("0") + "%";
                       // The copy runs on the UI thread, so DoEvents lets the form repaint the
                       // label and bar between chunks.
                       Application.DoEvents();


                   }
                   fileStream.Close();
                   stream.Close();
                   strError = "下载完成";

                   // Passing true makes DecompressRAR delete the downloaded archive once
                   // extraction finishes.
                   DecompressRAR(saveaspath, OnlineWebPath, winrarpath, true);

               }
               catch (Exception ex)
               {
                   // The local file is closed before the error is rethrown with the full exception
                   // text, which keeps the partly written file from staying locked.
                   fileStream.Close();

                   throw new Exception("下载过程中出现错误:" + ex.ToString());

               }

           }
           // The script download runs whether or not an archive URL was given, and it is skipped
           // when sqlFileUrl is empty.
           if (sqlFileUrl.Length > 0)//把sql文件下载下来
           {
               // The script is saved next to the archive path with ".sql" appended, so
               // "update.rar" becomes "update.rar.sql".
               string sqlPath = saveaspath + ".sql";
               if (File.Exists(sqlPath))
               {
                   File.Delete(sqlPath);

                   fileStream = new FileStream(sqlPath, FileMode.Create);
                   lStartPos = 0;
               }
               else
               {
                   fileStream = new FileStream(sqlPath, FileMode.Create);
                   lStartPos = 0;

               }
               try
               {
                   HttpWebRequest  httpWebRequest = (HttpWebRequest)WebRequest.Create(sqlFileUrl);
                   lDownloadFile = httpWebRequest.GetResponse().ContentLength;

                   if (lStartPos > 0) httpWebRequest.AddRange((int)lStartPos);
                   Stream stream = httpWebRequest.GetResponse().GetResponseStream();
                   byte[] btContent = new byte[512];
                   int intSize = 0;
                   intSize = stream.Read(btContent, 0, 512);
                   while (intSize > 0)
                   {
                       fileStream.Write(btContent, 0, intSize);
                       intSize = stream.Read(btContent, 0, 512);
                       lCurrentPos = fileStream.Length;
                   
                   }
                   fileStream.Close();
                   stream.Close();
                   // Any type other than 1, 2 or 3 leaves the downloaded script on disk without
                   // running it.
                   strError = "下载完成";
                   //1=vod3数据库 2=儿童库 3=新职业库
                   if (type == 1)
                   {
                       ExecuteSql(sqlPath);

                   }
                   if (type == 2)
                   {
                       ExecuteSqlChild(sqlPath);

                   }
                   if (type == 3)
                   {
                       ExecuteSqlNewJob(sqlPath);

                   }


               }
               catch (Exception ex)
               {
                   fileStream.Close();

                   throw new Exception("下载过程中出现错误:" + ex.ToString());

               }

           }

       }



       /// <summary>
       /// 给路径加上引号
       /// </summary>
       /// <param name="path">文件或目录路径</param>
       private static string GetPath(string path)
       {
           // The quotes keep a path that contains spaces together as a single command-line
           // argument.
           return "\"" + path + "\"";
       }
       /// <summary>
       /// 解压缩rar文件 不支持多文件压缩包解压缩
       /// </summary>
       /// <param name="rarFileToDecompress">要解压缩的文件</param>
       /// <param name="directoryToSave">把这个文件解压到哪个目录中</param>
       /// <param name="winRarPath">Winrar.exe文件在服务器上的绝对路径</param>
       /// <param name="deleteRarFile">解压缩完成后要不要把压缩包删除了</param>
       public void DecompressRAR(string rarFileToDecompress, string directoryToSave, string winRarPath, bool deleteRarFile)
       {

           FileInfo WinRarPath = new FileInfo(winRarPath);
           if (WinRarPath.Exists)
           {
               // For WinRAR, "x" extracts with full paths and "-o+" overwrites files that already
               // exist in the target directory.
               string RarActionCode = " x -o+ ";

               string path = GetPath(rarFileToDecompress);
               string toPath = GetPath(directoryToSave);

               try
               {
                   System.Diagnostics.Process cmd = new System.Diagnostics.Process();
                   cmd.StartInfo.FileName = winRarPath;
                   cmd.StartInfo.Arguments = RarActionCode + path + " " + toPath;
                   cmd.Start();
                   // The method blocks until the extractor process has exited, so the archive is
                   // not deleted while it is still being read.
                   while (!cmd.HasExited)
                   {
                   }
                   cmd.WaitForExit();
                   cmd.Close();
               }
               catch (Exception)
               {
                   // Any launch or wait failure is replaced by a fixed message about write
                   // permissions, and the original exception is not kept.
                   throw new Exception("上传的压缩文件在解压缩的过程中出现了错误！<BR>请联系管理员检查您是否有对相应目录的写入权限！");
               }
               if (deleteRarFile)
               {
                   File.Delete(rarFileToDecompress);
               }
           }
           else
           {
               // When the configured executable path does not exist, nothing is extracted or
               // deleted.
               throw new Exception("系统服务器上缺少必须的Winrar.exe文件，不能完成相应操作请联系管理员!");
           }
       
       }
       //成长库
       private void ExecuteSql(string sqlFilePath )
       {

           try
           {
               // This method goes through an NBearLite Database named "Vod3update", unlike the
               // other two, which use connection strings from configuration.
               Database datl = new Database("Vod3update");
               FileInfo fileinfo = new FileInfo(sqlFilePath);
               if (fileinfo.Exists)
               {
                   // The script is decoded as GB2312 and sent whole as one text command; when the
                   // file does not exist the method does nothing.
                   StreamReader objLog = new StreamReader(sqlFilePath, System.Text.Encoding.GetEncoding("gb2312"));
                   string path = objLog.ReadToEnd();
                   objLog.Close();
                   objLog.Dispose();
                   datl.ExecuteNonQuery(CommandType.Text, path);
               }
           }
           catch (Exception ex)
           {

               throw (ex);
           }

      
       } 
       //儿童库
       private void ExecuteSqlChild(string sqlFilePath)
       {

           try
           {
               // The "Childupdate" connection string must exist in the application configuration,
               // or the lookup fails before the file is checked.
               string str=ConfigurationManager.ConnectionStrings["Childupdate"].ConnectionString;
              

               FileInfo fileinfo = new FileInfo(sqlFilePath);
               if (fileinfo.Exists)
               {
                   StreamReader objLog = new StreamReader(sqlFilePath, System.Text.Encoding.GetEncoding("gb2312"));
                   string path = objLog.ReadToEnd();
                   objLog.Close();
                   objLog.Dispose();

                   SqlHelper.ExecuteNonQuery(str, CommandType.Text, path);
               }
           }
           catch (Exception ex)
           {

               throw (ex);
           }


       }
       //新职业库
       private void ExecuteSqlNewJob(string sqlFilePath)
       {

           try
           {
               // Apart from the "NewJobupdate" connection string, this follows the same steps as
               // ExecuteSqlChild: read the file as GB2312 and run it as one command.
               string str = ConfigurationManager.ConnectionStrings["NewJobupdate"].ConnectionString;


               FileInfo fileinfo = new FileInfo(sqlFilePath);
               if (fileinfo.Exists)
               {
                   StreamReader objLog = new StreamReader(sqlFilePath, System.Text.Encoding.GetEncoding("gb2312"));
                   string path = objLog.ReadToEnd();
                   objLog.Close();
                   objLog.Dispose();

                   SqlHelper.ExecuteNonQuery(str, CommandType.Text, path);
               }
           }
           catch (Exception ex)
           {

               throw (ex);
           }


       }  
    
    }
}
