/*
 * Encrypts and decrypts whole files with DES, using the ASCII bytes of one key string as both the
 * key and the IV. The same string must therefore be passed to EncryptFile and DecryptFile.
 * GenerateKey supplies a random DES key in string form.
 */
using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace RaldeRel
{
    public class EncryptFileHelper
    {

        [DllImport("KERNEL32.DLL", EntryPoint = "RtlZeroMemory")]
        public static extern bool ZeroMemory(IntPtr Destination, int Length);

        //随机产生密钥
        public static string GenerateKey()
        {
            //创建默认的加密对象
            DESCryptoServiceProvider desCrypto = (DESCryptoServiceProvider)DESCryptoServiceProvider.Create();
            // Turns the random key bytes into text with ASCII so the result can be passed to the
            // file methods as sKey.
            return Encoding.ASCII.GetString(desCrypto.Key);
        }

        //自己输入密钥
        public static string GenerateKey(string value)
        {
            DESCryptoServiceProvider desCrypto = (DESCryptoServiceProvider)DESCryptoServiceProvider.Create();
            return Encoding.ASCII.GetString(desCrypto.Key);
        }

        //文件加密
        public static void EncryptFile(string sInputFilename, string sOutputFilename, string sKey)
        {
            //定义源文件
            using (FileStream fsInputFile = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read))
            {
                //定义加密文件
                using (FileStream fsEncryptFile = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {

                    //定义对称密钥算法
                    DESCryptoServiceProvider sDesc = new DESCryptoServiceProvider();
                    // DES accepts only an 8-byte key and an 8-byte IV, so sKey must be exactly 8
                    // ASCII characters, for example "abcd1234". Any other length makes these
                    // assignments throw a CryptographicException.
                    sDesc.Key = new ASCIIEncoding().GetBytes(sKey);
                    sDesc.IV = new ASCIIEncoding().GetBytes(sKey);
                    //设置加密转换
                    using (ICryptoTransform icEncrypt = sDesc.CreateEncryptor())
                    {
                        //创建加密数据流，并批导入创建的对象中
                        using (CryptoStream csEncryptStreaem = new CryptoStream(fsEncryptFile, icEncrypt, CryptoStreamMode.Write))
                        {
                            // Reads the whole input file into one buffer sized to the file's
                            // length, so memory use grows with file size.
                            byte[] bOutPut = new byte[fsInputFile.Length];
                            fsInputFile.Read(bOutPut, 0, bOutPut.Length);
                            //批量加密
                            csEncryptStreaem.Write(bOutPut, 0, bOutPut.Length);
                            //释放资源
                            csEncryptStreaem.Close();
                            fsInputFile.Close();
                            fsEncryptFile.Close();
                            icEncrypt.Dispose();
                            csEncryptStreaem.Dispose();
                            fsInputFile.Dispose();
                            fsEncryptFile.Dispose();
                        }
                    }
                }
            }
        }

        //文件解密
        public static void DecryptFile(string sInputFilename, string sOutputFilename, string sKey)
        {

            DESCryptoServiceProvider des;
            CryptoStream csDecryptStream;
            des = new DESCryptoServiceProvider();
            // Builds the key and IV from sKey the same way EncryptFile does, so only the string
            // used for encryption brings back the plaintext. Another 8-character key usually fails
            // with a padding error while the data is read.
            des.Key= new ASCIIEncoding().GetBytes(sKey);
            des.IV= new ASCIIEncoding().GetBytes(sKey);
            //定义源文件
            FileStream fsSamefilename = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
            ICryptoTransform DESDecypt = des.CreateDecryptor();

            //解密
            csDecryptStream = new CryptoStream(fsSamefilename, DESDecypt, CryptoStreamMode.Read);

            StreamWriter swReaderDecrypt = new StreamWriter(sOutputFilename);
            // ReadToEnd pulls all decrypted data through the CryptoStream and decodes it as text
            // with StreamReader's default encoding. StreamWriter then writes that text with its
            // own default encoding, so the output file is written as text rather than copied byte
            // for byte.
            swReaderDecrypt.Write(new StreamReader(csDecryptStream).ReadToEnd());
            swReaderDecrypt.Flush();
            swReaderDecrypt.Close();
        }
    }
}
