/*
 * Reads and writes text files through one shared static encoding, which starts as Shift_JIS and
 * can be swapped by setEncoding; every later read or write uses whichever encoding is current.
 * Both readers return an empty result instead of opening the file when the path does not exist.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace テープ起こしヘルパー
{
    class Filer
    {
        /// <summary>
        /// Shared by all methods, so a setEncoding call changes how every later file is decoded or
        /// encoded.
        /// </summary>
        private static Encoding encoding = Encoding.GetEncoding("Shift_JIS");

        public static void writeTextFile(String filePath, String writeString)
        {
            // The false argument overwrites any existing file rather than appending.
            StreamWriter filewriter = new StreamWriter(filePath, false, encoding);
            filewriter.Write(writeString);
            filewriter.Close();
        }

        public static String loadTextFileAll(String filePath)
        {
            if (File.Exists(filePath))
            {
                StreamReader filereader = new StreamReader(filePath, encoding);
                string retString = filereader.ReadToEnd();
                filereader.Close();

                return retString;
            }
            else
            {
                return "";
            }

        }


        public static Queue<String> loadTextFileLine(String filePath)
        {
            Queue<String> retQue = new Queue<String>();

            if (File.Exists(filePath))
            {
                StreamReader sr = new StreamReader(filePath, encoding);

                // Peek returns -1 at end of stream, so each line is queued in file order until the
                // reader is exhausted.
                while (!(sr.Peek() < 0))
                {
                    retQue.Enqueue(sr.ReadLine());
                }

                sr.Close();
                return retQue;
            }
            else
            {
                return retQue;
            }

        }


        public static void setEncoding(String encode)
        {
            // An unknown encoding name makes GetEncoding throw, leaving the previous encoding in
            // place.
            encoding = Encoding.GetEncoding(encode);
            MessageBox.Show(encoding.ToString());
        }

        public static bool isFilePath(String filePath)
        {
            return File.Exists(filePath);
        }
    }
}
