/*
 * Reads PrileRexConfig.txt from the program folder into memory once. It looks up and rewrites
 * lines of the form key, value, end inside numbered "[n]" sections, and rewrites the whole file on
 * each change. The static half appends comma-separated recording data to time-stamped files under
 * DataFiles, with one file per data kind. Each save call reads its recording flag from serialCtrl.
 * A call made while the flag is false drops the current file, so recording again opens a new one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ConfigNameSpace;

namespace fileManageNameSpace
{
    /// <summary>
    /// 配置文件与数据文件的管理
    /// </summary>
    class fileManage
    {
        /// <summary>
        /// 配置文件各节的编号，0、8、9、11、12、13已被使用
        /// </summary>
        public enum ConfigInfoEnum
        {
            /// <summary>
            /// The numeric value is the section argument of getObject and refreshObject and appears
            /// in the file as "[10]".
            /// </summary>
            CC_SERIALPORT_INFO = 10
        }

        //配置文件与程序在同一目录，每节以"[编号]"开始，每行一项"键值结束符"
        private string configPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "PrileRexConfig.txt");
        /// <summary>
        /// Holds the whole file, one entry per line. It stays empty when the file does not exist,
        /// so every lookup returns "__Error" until refreshObject creates the file.
        /// </summary>
        private List<string> configLines = new List<string>();

        public fileManage()
        {
            if (File.Exists(configPath))
            {
                configLines.AddRange(File.ReadAllLines(configPath));
            }
        }

        /// <summary>
        /// 在section节中找以key开头的行，找不到时返回-1，sectionEnd为该节结束的行(无此节时为-1)
        /// </summary>
        private int findLine(int section, string key, out int sectionEnd)
        {
            // The header must equal a whole line exactly, such as "[9]", and the first match is
            // used. A header with extra spaces is not found.
            int i = configLines.IndexOf("[" + section.ToString() + "]");
            sectionEnd = -1;
            if (i == -1)
            {
                return -1;
            }
            // The scan stops at the next line starting with "[" or at the end of the list. The key
            // is matched as a line prefix, so key "A" also matches the line "AB=1;".
            for (i++; i < configLines.Count && !configLines[i].StartsWith("["); i++)
            {
                if (configLines[i].StartsWith(key))
                {
                    return i;
                }
            }
            // When the key is missing, sectionEnd is the index just after the section's last line,
            // which is where refreshObject inserts a new item.
            sectionEnd = i;
            return -1;
        }

        /// <summary>
        /// 读出section节中key与end之间的文本，没有时返回"__Error"
        /// </summary>
        public string getObject(int section, string key, string end)
        {
            int sectionEnd;
            int line = findLine(section, key, out sectionEnd);
            if (line == -1)
            {
                return "__Error";
            }
            // For the line "UartChs=12;" with key "UartChs=" and end ";", this returns "12".
            return findTextBetween(key, end, configLines[line]);
        }

        /// <summary>
        /// 改写或添加section节中的key项，并保存配置文件
        /// </summary>
        public void refreshObject(int section, string key, string end, string value)
        {
            int sectionEnd;
            int line = findLine(section, key, out sectionEnd);
            if (line != -1)
            {
                // The existing line is replaced whole, so any text after end on it is lost.
                configLines[line] = key + value + end;
            }
            else if (sectionEnd != -1)
            {
                // Inserting at sectionEnd keeps the new item inside its section, ahead of the next
                // header.
                configLines.Insert(sectionEnd, key + value + end);
            }
            else
            {
                // A missing section is appended at the end of the file together with its first
                // item.
                configLines.Add("[" + section.ToString() + "]");
                configLines.Add(key + value + end);
            }
            // The whole file is rewritten. If the write throws, the in-memory list has already
            // been changed.
            File.WriteAllLines(configPath, configLines.ToArray());
        }

        /// <summary>
        /// 找出text中start与其后第一个end之间的文本，没有时返回"__Error"
        /// </summary>
        public string findTextBetween(string start, string end, string text)
        {
            int i = text.IndexOf(start);
            if (i == -1)
            {
                return "__Error";
            }
            i += start.Length;
            // The search for end starts after start. For "Blend=0;" with "Blend=" and ";", i is 6
            // and j is 7, giving "0". An empty end gives an empty string.
            int j = text.IndexOf(end, i);
            if (j == -1)
            {
                return "__Error";
            }
            return text.Substring(i, j - i);
        }

        //数据文件放在程序目录下的DataFiles中
        private static string dataFolder = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "DataFiles");
        /// <summary>
        /// A null name means no file is open for that data kind; appendLine creates the next file
        /// on the first recorded line.
        /// </summary>
        private static string scopeFile, excelFile, cameraFile, ccdFile, magFile;

        /// <summary>
        /// 记录中时向file追加一行，每个数据后跟一个","；一次记录开始时新建带时间的文件并写入文件头，
        /// 不记录时清空file，下次记录写入新文件
        /// </summary>
        private static void appendLine(ref string file, bool recording, string extension, string header, System.Collections.IEnumerable data)
        {
            // Clearing the name while not recording ends the current file, so the next recording
            // starts a new one.
            if (!recording)
            {
                file = null;
                return;
            }
            if (file == null)
            {
                Directory.CreateDirectory(dataFolder);
                // The file name is the start time, to the second, plus the extension. The header
                // line is written only when a file is started.
                file = Path.Combine(dataFolder, DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + extension);
                File.AppendAllText(file, header + Environment.NewLine);
            }
            StringBuilder line = new StringBuilder();
            foreach (object value in data)
            {
                // Every value, including the last, is followed by a comma: {1,2,3} gives "1,2,3,"
                // and then a newline.
                line.Append(value).Append(',');
            }
            // Each line opens and closes the file, so rows already written stay on disk if the
            // program stops.
            File.AppendAllText(file, line.Append(Environment.NewLine).ToString());
        }

        public static void saveScopeData(int[] data)
        {
            appendLine(ref scopeFile, softConfig.mainForm.tabControl_sub.serialCtrl.saveSerialData && softConfig.mainForm.tabControl_sub.serialCtrl.createTXTFile, ".scope", "__ScopeData", data);
        }

        /// <summary>
        /// Excel可打开的逗号分隔文本，首行为通道名
        /// </summary>
        public static void appendExcelFile(int[] data)
        {
            // The header is the first data.Length channel names joined by commas, with no trailing
            // comma. It is built on every call but written only when a new file starts.
            // string.Join throws when data is longer than the 102 entries of ChanelName.
            appendLine(ref excelFile, softConfig.mainForm.tabControl_sub.serialCtrl.saveSerialDataAsExcel && softConfig.mainForm.tabControl_sub.serialCtrl.createExcelFile, ".csv", string.Join(",", serialCtrlNamsSpace.SerialPortStruct.ChanelName, 0, data.Length), data);
        }

        public static void saveCameraData(byte[] data)
        {
            appendLine(ref cameraFile, softConfig.mainForm.tabControl_sub.serialCtrl.createTXTFileForCam, ".camera", "__CameraData", data);
        }

        /// <summary>
        /// 第一个数据为CCD编号，其后为该CCD的一行数据
        /// </summary>
        public static void saveCCDData(byte[] data)
        {
            appendLine(ref ccdFile, softConfig.mainForm.tabControl_sub.serialCtrl.createTXTFileForCCD, ".ccd", "__CCDData", data);
        }

        /// <summary>
        /// 第一个数据为电磁帧类型
        /// </summary>
        public static void saveMAGData(short[] data)
        {
            appendLine(ref magFile, softConfig.mainForm.tabControl_sub.serialCtrl.createTXTFileForMAG, ".mag", "__MAGData", data);
        }

        /// <summary>
        /// 摄像头、CCD、电磁下一次保存时各自新建文件
        /// </summary>
        public void threeGroupFileCreate()
        {
            // This is an instance method, but it clears the shared static names. Scope and CSV
            // files are not affected.
            cameraFile = ccdFile = magFile = null;
        }
    }
}
