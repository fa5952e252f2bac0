/*
 * Helpers for a settings file whose values are each ended by a carriage return. Others read or
 * rewrite fixed-width fields inside the lines held in ChSetForm.FileAllCotent, where each line is
 * found by dividing an address by 13.
 */
using System;
using System.Text;
using System.IO;

namespace EvneRia
{
    class SubFunc
    {
        /// <summary>
        /// 检测ini文件是否存在，如果不存在则自动创建文件
        /// </summary>
        public static void CheckIniSetExistOrAdd(string FileNameTemp)
        {
            // The default file holds three values, each ended by '\r' rather than a newline,
            // matching the separator WriteFileDataIn uses.
            string strInit = "COM5\r9600\rChinese\r";

            if (!File.Exists(FileNameTemp))
            {
                //不存在则创建
                using (FileStream fs = File.Create(FileNameTemp))
                {
                    // GetBytes does not emit the byte-order mark even though the encoding is built
                    // with it, so the file holds only the text bytes.
                    byte[] strInitByte = new UTF8Encoding(true).GetBytes(strInit);
                    fs.Write(strInitByte, 0, strInitByte.Length);
                    fs.Dispose();// 销毁资源
                }
            }
        }
        public static string ReadFileDataOut(string filePathName)
        {
            // ReadToEnd returns the whole file, separators included; a missing file makes the
            // StreamReader constructor throw.
            StreamReader m = new StreamReader(filePathName);
            String strReadTemp = m.ReadToEnd();
            m.Close();

            return strReadTemp;
        }

        /// <summary>
        /// Writes each entry followed by '\r', replacing the old contents. For example,
        /// {"COM5","9600"} becomes "COM5\r9600\r". An empty array leaves an empty file.
        /// </summary>
        public static void WriteFileDataIn(string filePathName, string[] StrData)
        {
            string strInit = "";

            if (!File.Exists(filePathName))
            {
                //不存在则创建
                using (FileStream fs = File.Create(filePathName))
                {
                    byte[] strInitByte = new UTF8Encoding(true).GetBytes(strInit);
                    fs.Write(strInitByte, 0, strInitByte.Length);
                    fs.Dispose();// 销毁资源
                }
            }

            try
            {
                // Truncating first matters because File.OpenWrite below does not shorten the file.
                // Without it, shorter new data would leave the old tail bytes after it.
                FileStream fstemp = File.Open(filePathName, FileMode.Truncate);//清空内容
                fstemp.Dispose();//销毁资源
                fstemp.Close();
            }
            catch
            {

            }
            System.Threading.Thread.Sleep(10);//让当前线程挂起10ms

            //覆盖写入文件
            using (StreamWriter sw = new StreamWriter(File.OpenWrite(filePathName)))
            {
                //写入程序运行时配置项数据
                for (int i = 0; i < StrData.Length; i++)
                {
                    sw.Write(StrData[i] + "\r");
                }
                sw.Dispose();//销毁资源
            }
        }
        #region 读取设置并处理频率数据相关函数
        //从绑定的内存文件中读取频率数据
        //频率数据的存储地址，输入的是频率存储的地址编号
        public static string ReadStringData13FromRam(int startAddress)
        {
            string strTemp = "";
            int addrIndex = (startAddress) / 13;

            try
            {
                // Returns the 26 characters at columns 7 to 32. A missing line, or one shorter
                // than 33 characters, makes Substring throw, and the empty string is returned.
                strTemp = strTemp + ChSetForm.FileAllCotent[addrIndex].Substring(7, 26);
            }
            catch
            {

            }
            return strTemp;
        }
        //写入数据到内存，保留该行原有的行首7个字符和末尾6个字符
        public static void WriteStringData13ToRam(string stringdata, int startAddress)
        {
            string StrRdata;
            // Uses the same address-to-line mapping as ReadStringData13FromRam.
            int addrIndex = (startAddress) / 13;

            try
            {
                // The line is rebuilt as its first 7 characters, then stringdata, then the 6
                // characters found at column 33, after the 26 data characters. If the line is
                // missing or too short, it is left unchanged.
                StrRdata = ChSetForm.FileAllCotent[addrIndex].Substring(33, 6);
                StrRdata = stringdata + StrRdata;
                ChSetForm.FileAllCotent[addrIndex] = ChSetForm.FileAllCotent[addrIndex].Substring(0, 7) + StrRdata;
            }
            catch
            {

            }
        }
        //将十进制转换为十六进制字符串
        public static string ByteToString(byte dataTemp)
        {
            // Base-16 output is lowercase and unpadded, so 10 gives "a", padded to "0a", and 255
            // stays "ff". The result is always two characters.
            string strTemp = Convert.ToString(dataTemp, 16);
            if (strTemp.Length == 1)
            {
                strTemp = "0" + strTemp;
            }
            return strTemp;
        }
        #endregion
    }
}
