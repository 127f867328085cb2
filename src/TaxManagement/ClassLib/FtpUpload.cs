/*
 * Sends a local file either to an FTP server or to a web service, using connection settings read
 * from static fields on SxParm. UploadFile first stores the content under a fresh GUID name in the
 * configured target folder. It then issues a rename to the requested name. If the rename fails, it
 * deletes the GUID file and rethrows. GetRequest builds every FTP request with the same
 * credentials and with no kept-alive control connection. UploadFileByBW instead Base64-encodes the
 * whole file, stores the new name in SxParm.wjbh, and submits the text through SxSoap.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    public class FtpUpload
    {
        public static bool UploadFile(FileInfo fileinfo, string filename)
        {
            
            // A blank or whitespace-only target folder returns false before any request is built.
            if (SxParm.Ftptarget.Trim() == "")
            {
                return false;
            }
            else
            {
                // Content is written under a GUID name, so a partly written upload never carries
                // the final name; only a completed store is followed by the rename.
                string newFile = Guid.NewGuid().ToString();

                string uri = "FTP://" + SxParm.Ftphostname + "/" + SxParm.Ftptarget + "/" + newFile;
                FtpWebRequest reqFTP = GetRequest(uri, SxParm.Ftpuser, SxParm.Ftppwd);
                // STOR uploads the request body as the new file; binary mode keeps the bytes
                // unchanged.
                reqFTP.Method = "STOR";
                reqFTP.UseBinary = true;
                reqFTP.UsePassive = true;

                //通知服务器，文件的大小
                reqFTP.ContentLength = fileinfo.Length;
                //缓冲大小设置为2KB
                int buffLength = 2048;
                // The loop below stops at the first read shorter than 2048 bytes. For a 5000-byte
                // file it sends 2048, 2048 and then 904 bytes. For a file of exactly 4096 bytes,
                // it ends with a zero-byte read and write.
                byte[] buff = new byte[buffLength];
                //2.开始发送数据
                //打开一个文件流
                FileStream fs = fileinfo.OpenRead();
                try
                {
                    //把上传的文件写入流
                    using (Stream strm = reqFTP.GetRequestStream())
                    {
                        //每次读文件流的2KB
                        int contentLen;
                        //每次读取2Kb大小
                        do
                        {
                            //streamToRead.Read:读取缓冲区 2048 字节
                            contentLen = fs.Read(buff, 0, buffLength);
                            //不断写入流
                            strm.Write(buff, 0, contentLen);
                        }
                        while (contentLen == buffLength);
                        strm.Close();
                    }
                }
                catch (Exception e)
                {
                    // Any failure while opening or writing the stream returns false, and no rename
                    // is attempted.
                    return false;
                }
                finally
                {
                    fs.Close();
                }


                reqFTP = null;
                // A new FtpWebRequest is needed because each instance carries only one request.
                reqFTP = GetRequest(uri, SxParm.Ftpuser, SxParm.Ftppwd);
                reqFTP.Method = "RENAME";
                reqFTP.RenameTo = filename;
                try
                {
                    reqFTP.GetResponse().Close();
                }
                catch (Exception ex)
                {
                    // The cleanup deletes the GUID-named file. If DELE itself throws, that
                    // exception propagates in place of ex.
                    reqFTP = GetRequest(uri, SxParm.Ftpuser, SxParm.Ftppwd);
                    reqFTP.Method = "DELE";
                    reqFTP.GetResponse().Close();
                    throw ex;
                }
                finally
                {
                }
                reqFTP = null;

                return true;
            }


            
        }

        /// <summary>
        /// 创建FTP连接
        /// </summary>
        /// <param name="URI"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private static FtpWebRequest GetRequest(string URI, string username, string password)
        {
            //根据服务器信息FtpWebRequest创建类的对象
            FtpWebRequest result = (FtpWebRequest)FtpWebRequest.Create(URI);
            //提供身份验证信息
            result.Credentials = new NetworkCredential(username, password);
            //设置请求完成之后是否保持到FTP服务器的控制连接，默认值为true
            result.KeepAlive = false;
            // With KeepAlive false, the control connection closes after each request, so STOR,
            // RENAME and DELE each log in separately.
            return result;
        }

        #region 调用网报的web服务上传稿件
        /// <summary>
        /// The whole file is read into memory. NewFile is not passed to the call; it is stored in
        /// SxParm.wjbh before Submit_Request runs. The return value is sxRes.Flag.
        /// </summary>
        public static bool UploadFileByBW(String FilePathFrom, String NewFile)
        {
            //将稿件转换为文本
            var xmlText = Convert.ToBase64String(File.ReadAllBytes(FilePathFrom));
            SxParm.wjbh = NewFile;
            SxSoap soap = new SxSoap();
            SxResult sxRes = soap.Submit_Request(@"C00.TY.ZLBS.tpUpload", xmlText);

            if (!sxRes.Flag)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
    }
}
