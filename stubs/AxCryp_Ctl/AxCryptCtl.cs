// Stand-in for AxCryp_Ctl.AxCryptCtl, the Windows Forms host of a CA USB-key control (OpenDevice,
// ClientHello, ClientAuth, GetCertInfo, CloseDevice; results in ErrCode and strResult). It holds no
// certificate of its own. The "key" is a certificate file that a user or a test names:
//   - the environment variable ETAX_USBKEY, or else
//   - the first line of the file UsbKey.txt beside the program,
// holding the path of a .pfx/.p12 (with its private key; password in ETAX_USBKEY_PIN, if any) or
// of a .cer/.crt/.pem certificate. With neither, OpenDevice reports that no key is inserted.
//   OpenDevice      strResult = the certificate (Base64 DER)
//   GetCertInfo(c,71) strResult = the holder's taxpayer id: the subject's serialNumber
//                   (2.5.4.5), else its CN
//   ClientHello     strResult = hex(16 random bytes) + "." + hex(certificate DER)
//   ClientAuth(s)   strResult = hex(RSA-SHA256 signature of UTF-8(clientHello + s)); needs a
//                   private key
// ErrCode: 0 done, 1 no key inserted, 2 key file unreadable, 3 device not open, 4 no private key,
// 5 unknown info type or bad certificate.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace AxCryp_Ctl
{
    public class AxCryptCtl : Control
    {
        private X509Certificate2 cert;
        private string clientHello;

        public int ErrCode { get; private set; }

        public string strResult { get; private set; }

        public void OpenDevice()
        {
            strResult = "";
            string keyFile = KeyFile();
            if (string.IsNullOrEmpty(keyFile) || !File.Exists(keyFile))
            {
                ErrCode = 1;
                return;
            }
            try
            {
                string ext = Path.GetExtension(keyFile).ToLowerInvariant();
                if (ext == ".pfx" || ext == ".p12")
                {
                    cert = new X509Certificate2(keyFile, Environment.GetEnvironmentVariable("ETAX_USBKEY_PIN") ?? "",
                        X509KeyStorageFlags.Exportable);
                }
                else
                {
                    cert = new X509Certificate2(keyFile);
                }
            }
            catch (Exception)
            {
                cert = null;
                ErrCode = 2;
                return;
            }
            strResult = Convert.ToBase64String(cert.RawData);
            ErrCode = 0;
        }

        public void GetCertInfo(string certificate, int infoType)
        {
            strResult = "";
            if (infoType != 71)
            {
                ErrCode = 5;
                return;
            }
            try
            {
                X509Certificate2 c = new X509Certificate2(Convert.FromBase64String(certificate));
                string id = null;
                foreach (string part in c.SubjectName.Decode(X500DistinguishedNameFlags.UseNewLines).Split('\n'))
                {
                    string line = part.Trim();
                    int eq = line.IndexOf('=');
                    if (eq < 0)
                    {
                        continue;
                    }
                    string name = line.Substring(0, eq).Trim().ToUpperInvariant();
                    string value = line.Substring(eq + 1).Trim();
                    if (name == "SERIALNUMBER" || name == "OID.2.5.4.5" || name == "2.5.4.5")
                    {
                        id = value;
                    }
                    else if (name == "CN" && id == null)
                    {
                        id = value;
                    }
                }
                strResult = id ?? "";
                ErrCode = id == null ? 5 : 0;
            }
            catch (Exception)
            {
                ErrCode = 5;
            }
        }

        public void ClientHello(int flags)
        {
            strResult = "";
            if (cert == null)
            {
                ErrCode = 3;
                return;
            }
            byte[] random = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(random);
            }
            clientHello = Hex(random) + "." + Hex(cert.RawData);
            strResult = clientHello;
            ErrCode = 0;
        }

        public void ClientAuth(string serverHello)
        {
            strResult = "";
            if (cert == null || clientHello == null)
            {
                ErrCode = 3;
                return;
            }
            RSA key = cert.HasPrivateKey ? cert.GetRSAPrivateKey() : null;
            if (key == null)
            {
                ErrCode = 4;
                return;
            }
            byte[] data = Encoding.UTF8.GetBytes(clientHello + (serverHello ?? ""));
            strResult = Hex(key.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            ErrCode = 0;
        }

        public void CloseDevice()
        {
            if (cert == null)
            {
                ErrCode = 3;
                return;
            }
            cert = null;
            clientHello = null;
            ErrCode = 0;
        }

        private static string KeyFile()
        {
            string file = Environment.GetEnvironmentVariable("ETAX_USBKEY");
            if (!string.IsNullOrEmpty(file))
            {
                return file;
            }
            string setting = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UsbKey.txt");
            if (!File.Exists(setting))
            {
                return null;
            }
            using (StreamReader reader = new StreamReader(setting))
            {
                return (reader.ReadLine() ?? "").Trim();
            }
        }

        private static string Hex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
