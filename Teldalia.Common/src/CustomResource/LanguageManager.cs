/*
 * Exports the display strings found in .resx resource files to an Excel sheet, reads a chosen
 * language column back from such a sheet, and writes the translations onto live WinForms controls
 * by reflection. One shared instance holds all the tables. ResxToXls walks resxPathList;
 * ResxDataFromFile and ResxDataParser turn each base file and its ko-KR sibling into rows of
 * resourceList; MakeExcelData then writes and opens the sheet. LoadExcel reads the sheet named by
 * LanguageFile into dicResourceLanguageTableList, keyed "ClassName.ControlName". FindControls,
 * ApplyLanguage, SetPropertyValue and ControlLanguageChange look keys up through GetMyString, so
 * they change nothing until LoadExcel has filled that table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;


using System.Globalization;
using System.Reflection;
using System.Resources;
using Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using System.IO;
using Teldalia.Common.Generic;
namespace Teldalia.Common.CustomResource
{
    /// <summary>
    /// Shared holder of the export list, the loaded translation table and the reflection routines
    /// that apply it; callers reach it through GetInstance or Instance.
    /// </summary>
    public class LanguageManager
    {
        /// <summary>
        /// Numbering starts at 1, so ko_KR is 2, tk_TM is 3 and ug_CN is 4. The first three names,
        /// written with underscores, become header cells M1... L1 to N1 of the exported sheet, and
        /// LoadExcel looks for that exact text.
        /// </summary>
        public enum TypeLanguage
        {
            en_US = 1, //english
            ko_KR, //korean
            tk_TM, //Turkmen Turkan Turkmen
            ug_CN //uighur
        }

        /// <summary>
        /// Created lazily by whichever of GetInstance or Instance is touched first; both return
        /// this same object afterwards.
        /// </summary>
        static private LanguageManager languageManager = null;

        /// <summary>
        /// Builds the instance on first call and copies GlobalProperties.LanguageFilePath into
        /// LanguageFile only at that moment; later calls return the existing object without reading
        /// the path again.
        /// </summary>
        public static LanguageManager GetInstance()
        {
            if (languageManager == null)
            {
                languageManager = new LanguageManager();
                languageManager.LanguageFile = GlobalProperties.LanguageFilePath;

            }

            return languageManager;
        }



        /// <summary>
        /// Creates the instance without assigning LanguageFile. If this property is touched before
        /// GetInstance, LanguageFile stays null until set by hand, because GetInstance only assigns
        /// it when it creates the object.
        /// </summary>
        public static LanguageManager Instance
        {
            get
            {
                if (languageManager == null)
                {
                    languageManager = new LanguageManager();
                }
                return languageManager;
            }
        }

        /// <summary>
        /// Culture most recently applied by CnangeLanguage.
        /// </summary>
        private CultureInfo mCI;

        //언어별 테이블 countitem
        private int languageTableCount;
        private int nDebugCount;
        //정의서 행번호
        private int topRowIndexLine = 2;

        /// <summary>
        /// 설정 Xml 파일 경로
        /// </summary>
        public string LanguageFile { get; set; }

        //정의서 경로
        public string RootPath { get; set; }

        //언어 정의 테이블
        public List<ResxInfoListXML> resourceList = new List<ResxInfoListXML>();

        //사용될 언어의 언어별 테이블
        public List<ResxInfoListXML> resourceLanguageTableList = new List<ResxInfoListXML>();
        /// <summary>
        /// Same entries as resourceLanguageTableList, keyed by trimmed "ClassName.ControlName" (for
        /// example "MainForm.button1.Text"); LoadExcel fills it and GetMyString reads it.
        /// </summary>
        public Dictionary<string, ResxInfoListXML> dicResourceLanguageTableList = new Dictionary<string, ResxInfoListXML>();

        //Resx search path
        public Dictionary<int, ResxInfoListXML> resxPathList = new Dictionary<int, ResxInfoListXML>();


        /// <summary>
        /// Missing.Value stands in for every optional COM argument of SaveAs and Close.
        /// </summary>
        private object m_objOpt = System.Reflection.Missing.Value;


        #region Resx 파일을 엑셀파일로 자동 생성

        //언어정의 테이블 파일 생성. MakeExcelData(정의서 파일명)
        private void MakeExcelData(String fileName)
        {
            // Declared outside the try so the finally block can close the workbook and quit Excel
            // even when a step in between throws.
            Microsoft.Office.Interop.Excel.Application objApp = null;
            Workbook objBook = null;


            try
            {

                objApp = new Microsoft.Office.Interop.Excel.Application();
                // A new workbook built from the single-worksheet template, so sheet 1 is the only
                // sheet to fill.
                objBook = objApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);

                // The workbook's worksheet collection; item 1 is the sheet that receives the
                // header and data rows.
                Sheets objSheets = objBook.Worksheets;
                // 첫번째 Worksheet 를 사용한다.

                Worksheet objWorkSheet = (Worksheet)objSheets.get_Item(1);
                // Worksheet 의 이름을 설정한다.

                objWorkSheet.Name = "Localize";

                // Row 1 is the header row. LoadExcel later scans A1:Z1 for a language name and
                // reads class and control names from columns J and K, so these column positions
                // must stay in step with that method.
                objWorkSheet.Cells[1, 1] = "Path";
                objWorkSheet.Cells[1, 2] = "MainProject";
                objWorkSheet.Cells[1, 3] = "SubProject";
                objWorkSheet.Cells[1, 4] = "SubProject";
                objWorkSheet.Cells[1, 5] = "SubProject";
                objWorkSheet.Cells[1, 6] = "SubProject";
                objWorkSheet.Cells[1, 7] = "SubProject";
                objWorkSheet.Cells[1, 8] = "LanguageTableCount";
                objWorkSheet.Cells[1, 9] = "SupportLangeageCount";
                objWorkSheet.Cells[1, 10] = "ClassName";
                objWorkSheet.Cells[1, 11] = "ControlName";
                objWorkSheet.Cells[1, 12] = LanguageManager.TypeLanguage.en_US.ToString();
                objWorkSheet.Cells[1, 13] = LanguageManager.TypeLanguage.ko_KR.ToString();
                objWorkSheet.Cells[1, 14] = LanguageManager.TypeLanguage.tk_TM.ToString();

                //값이 0인경우는 3행에 
                int startRow = topRowIndexLine + 1;
                // Cell H2 (row topRowIndexLine, column 8) holds the number of rows that follow;
                // LoadExcel reads this cell to size the range it loads, and the data rows start at
                // row 3.
                objWorkSheet.Cells[topRowIndexLine, 8] = languageTableCount;

                // One sheet row per parsed entry, starting at row 3. With five entries the rows
                // are 3 to 7, matching the count 5 placed in H2.
                foreach (ResxInfoListXML r in resourceList)
                {
                    objWorkSheet.Cells[startRow, 2] = r.TopLevelFolder;
                    // Folder depth picks the column for the project name: levels 1 to 4 go to
                    // columns C to F, and any other value, including 0 or 5 and above, goes to
                    // column G. A level-2 project lands in column D.
                    switch (r.FolderLevel)
                    {
                        case 1:
                            objWorkSheet.Cells[startRow, 3] = r.ProjectName;
                            break;
                        case 2:
                            objWorkSheet.Cells[startRow, 4] = r.ProjectName;
                            break;
                        case 3:
                            objWorkSheet.Cells[startRow, 5] = r.ProjectName;
                            break;
                        case 4:
                            objWorkSheet.Cells[startRow, 6] = r.ProjectName;
                            break;
                        default:
                            objWorkSheet.Cells[startRow, 7] = r.ProjectName;
                            break;
                    }
                    // Columns J and K carry the class and control names that LoadExcel joins into
                    // lookup keys.
                    objWorkSheet.Cells[startRow, 10] = r.ClassName;
                    objWorkSheet.Cells[startRow, 11] = r.ControlName;
                    // Description1 (text from the base .resx) fills the en_US column L and
                    // Description2 (text from the ko-KR file) fills column M; column N under tk_TM
                    // is left empty for translators.
                    objWorkSheet.Cells[startRow, 12] = r.Description1;
                    objWorkSheet.Cells[startRow, 13] = r.Description2;
                    objWorkSheet.Cells[startRow, 1] = r.FullPath;
                    startRow++;
                }
                // 컬럼의 폭을 자동 조정한다.
                objWorkSheet.get_Range("A1", "Z1").EntireColumn.AutoFit();
                // Saves under the given name with access mode xlNoChange; all other save options
                // keep their defaults.
                objBook.SaveAs(fileName, m_objOpt, m_objOpt, m_objOpt, m_objOpt, m_objOpt, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, m_objOpt, m_objOpt, m_objOpt, m_objOpt, m_objOpt);

            }
            catch (Exception ex)
            {
                // Failures are logged, not rethrown, so the caller gets no signal; the finally
                // block still closes Excel.
                LogWriter.WriteLogEntry(ex);
            }
            finally
            {
                // Closes without saving again, since SaveAs has already written the file.
                if (objBook != null)
                {
                    objBook.Close(false, m_objOpt, m_objOpt);
                    objBook = null;
                }

                // Quits the hidden Excel instance and then opens the saved file for the user;
                // ShowXls returns at once if the save never produced the file.
                if (objApp != null)
                {
                    objApp.Quit();
                    objApp = null;
                    ShowXls(fileName);
                }
            }
        }


        #endregion

        #region 20160405 - xls파일 show

        /// <summary>
        /// Opens the file in a new, visible Excel instance that is left running for the user to
        /// edit.
        /// </summary>
        private void ShowXls(String xslFilePath)
        {
            if (!File.Exists(xslFilePath)) return;

            var excelApp = new Microsoft.Office.Interop.Excel.Application();
            // Third argument false opens the workbook for editing rather than read-only.
            excelApp.Workbooks.Open(xslFilePath, 0, false, 5, "", "", false, XlPlatform.xlWindows, "", true, false, 0, true, false, false);
            excelApp.Visible = true;
        }

        #endregion

        #region 언어 변경

        public void GetAllCulture()
        {
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
            }
        }

        /// <summary>
        /// Sets both the formatting culture and the UI culture of the calling thread only; other
        /// threads keep theirs. An unknown culture name makes the CultureInfo constructor throw.
        /// The loaded translation table is not reloaded and LanguageChangedEvent is not raised
        /// here.
        /// </summary>
        public void CnangeLanguage(string name)
        {
            mCI = new CultureInfo(name);
            Thread.CurrentThread.CurrentCulture = mCI;
            Thread.CurrentThread.CurrentUICulture = mCI;
        }
        #endregion

        #region resx Localizable으로 번역 여부 판단
        /// <summary>
        /// Returns true at the first entry whose key is "$this.Localizable", the entry the WinForms
        /// designer writes when a form's Localizable property is set; otherwise scans the whole
        /// file and returns false.
        /// </summary>
        public bool IsExistLocalizable(String resxPath)
        {
            ResXResourceReader resourceReader = new ResXResourceReader(resxPath);
            // ResXDataNode values are returned without resolving their types, so scanning keys
            // does not need the value types to load.
            resourceReader.UseResXDataNodes = true;

            foreach (DictionaryEntry entry in resourceReader)
            {
                if (entry.Key.ToString() == "$this.Localizable")
                {
                    resourceReader.Close();
                    return true;
                }
            }

            resourceReader.Close();

            return false;
        }


        #endregion

        #region 리소스 파일명 생성
        //파일명(확장자 포함 입력), 언어(실제 Tatget 언어명 입력)
        public String GetResoureFileName(String fName, String language)
        {
            // Stays empty when the name has no dot at all, so callers test the result with
            // File.Exists rather than relying on it being a real path.
            String resourceFileName = String.Empty;
            if (fName.IndexOf(".", StringComparison.Ordinal) != -1)
            {
                //foo.resx -> foo.en-US.resx
                resourceFileName = fName.Substring(0, fName.LastIndexOf('.')) + "." + language + ".resx";
            }
            // Everything before the last dot is kept, so "Main.resx" with "ko-KR" becomes
            // "Main.ko-KR.resx", and a full path keeps its folder.
            return resourceFileName;
        }

        #endregion

        #region resx를 파싱해서 엑셀로 export
        /// <summary>
        /// Resets resourceList and languageTableCount before parsing, so each export reflects only
        /// the current resxPathList and the count written to H2 matches the rows.
        /// </summary>
        public void ResxToXls(String fileName)
        {
            resourceList.Clear();

            //언어별 테이블 count 초기화
            languageTableCount = 0;

            //리소스파일 파싱하기
            foreach (int nKey in resxPathList.Keys)
            {
                // Paths that are empty or point to no file are skipped by ResxDataFromFile
                // returning false.
                ResxInfoListXML pathInfo = resxPathList[nKey];
                if (ResxDataFromFile(pathInfo) == false) continue;
            }

            //리소스 정의서 만들기
            MakeExcelData(fileName);
        }

        /// <summary>
        /// Reads every node of pathInfo.FullPath and keeps those that look like display text. A key
        /// seen for the first time becomes a new row with Description1; a key already in
        /// dicResourceList gets Description2 instead. Calling it twice with the same dictionary,
        /// base file first and ko-KR file second, pairs both languages per key. It returns the
        /// dictionary it was given.
        /// </summary>
        public Dictionary<string, ResxInfoListXML> ResxDataParser(ResxInfoListXML pathInfo, Dictionary<string, ResxInfoListXML> dicResourceList, int Mode)
        {
            ResXResourceReader resourceReader = new ResXResourceReader(pathInfo.FullPath);
            resourceReader.UseResXDataNodes = true;
            ResXDataNode nodeResource = null;
            AssemblyName[] arrAssemblyName = null;
            string strTargetNode = string.Empty;
            string strValue = string.Empty;

            if (resourceReader != null)
            {
                try
                {
                    // Each entry's value is a ResXDataNode because UseResXDataNodes is set.
                    foreach (DictionaryEntry entry in resourceReader)
                    {
                        nodeResource = (ResXDataNode)entry.Value;
                        // GetValue resolves the node's stored type against the assemblies this
                        // assembly references.
                        arrAssemblyName = Assembly.GetExecutingAssembly().GetReferencedAssemblies();
                        try
                        {
                            // A node whose value cannot be resolved, or resolves to null so that
                            // ToString throws, is skipped silently by the catch below.
                            strTargetNode = nodeResource.GetValue(arrAssemblyName).ToString();
                        }
                        catch
                        {
                            continue;
                        }
                        // Empty values are not exported.
                        if (strTargetNode != null && strTargetNode != "")
                        {
                            string str = strTargetNode as string;

                            if (str != null)
                            {
                                string Description = string.Empty;
                                string strNodeName = nodeResource.Name.ToString();
                                if (strNodeName.IndexOf(".", StringComparison.Ordinal) != -1)
                                {
                                    // Takes the text after the last dot: "button1.Text" gives
                                    // "Text" and "$this.Text" gives "Text". A name with no dot
                                    // gives an empty suffix and is kept only for the Properties
                                    // project.
                                    Description = strNodeName.Substring(strNodeName.LastIndexOf('.') + 1);
                                }
                                if (Description != string.Empty || pathInfo.ProjectName == "Properties")
                                {
                                    // Matches whole suffixes such as "Text" or "ToolTip", or names
                                    // containing ".Properties.Caption" or ".Properties.Items", so
                                    // "combo1.Properties.Items2" is kept. Every string in the
                                    // Properties project is kept regardless of its name.
                                    if (Description.CompareTo("Text") == 0 ||
                                        Description.CompareTo("Caption") == 0 ||
                                        Description.CompareTo("ToolTip") == 0 ||
                                        Description.CompareTo("ToolTipTitle") == 0 ||
                                        Description.CompareTo("GroupTitle") == 0 ||
                                        strNodeName.Contains(".Properties.Caption") ||
                                        strNodeName.Contains(".Properties.Items") ||
                                        pathInfo.ProjectName == "Properties"
                                    )
                                    {
                                        //dictionary에 key값이 이미 있을 경우에는 ko-Kr에 데이터를 넣는다.
                                        if (dicResourceList.ContainsKey(nodeResource.Name.ToString()))
                                        {
                                            // Example: the base file gives "button1.Text" = "OK"
                                            // as Description1, and the ko-KR pass finds the same
                                            // key and stores its Korean text as Description2. A
                                            // key found only in the ko-KR file falls to the else
                                            // branch and becomes a new row whose Description1 is
                                            // the Korean text.
                                            dicResourceList[nodeResource.Name.ToString()].Description2 = str.ToString();
                                        }
                                        else
                                        {
                                            ResxInfoListXML resxInfo = new ResxInfoListXML();
                                            // Copies the file-level fields; ClassName and
                                            // ControlName are overwritten just below with
                                            // per-entry values.
                                            resxInfo.DefineTableIndex = pathInfo.DefineTableIndex;
                                            resxInfo.TopLevelFolder = pathInfo.TopLevelFolder;
                                            resxInfo.FolderLevel = pathInfo.FolderLevel;
                                            resxInfo.ProjectName = pathInfo.ProjectName;
                                            resxInfo.FileName = pathInfo.FileName;
                                            resxInfo.ClassName = pathInfo.ClassName;
                                            resxInfo.ControlName = pathInfo.ControlName;
                                            resxInfo.FullPath = pathInfo.FullPath;

                                            // "MainForm.resx" gives "MainForm". This is the class
                                            // half of the lookup key, and FindControls uses the
                                            // form's type name for that half, so the resx file
                                            // name has to match the class name for translations to
                                            // apply.
                                            resxInfo.ClassName = Path.GetFileNameWithoutExtension(pathInfo.FileName);
                                            resxInfo.ControlName = nodeResource.Name.ToString();
                                            resxInfo.Description1 = str.ToString();
                                            // The ContainsKey test above means a key is added at
                                            // most once per dictionary.
                                            dicResourceList.Add(resxInfo.ControlName, resxInfo);

                                            // Counts only new rows across all files since
                                            // ResxToXls reset it; MakeExcelData writes the total
                                            // to H2.
                                            languageTableCount++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An error part way through a file is logged and the entries gathered so far
                    // are still returned.
                    LogWriter.WriteLogEntry(ex);
                }
            }
            resourceReader.Close();
            return dicResourceList;
        }


        //리소스를 읽어서 데이타로 변환
        public bool ResxDataFromFile(ResxInfoListXML pathInfo)
        {
            // Missing or empty paths report false so ResxToXls moves to the next file.
            if (pathInfo.FullPath == string.Empty || !File.Exists(pathInfo.FullPath))
            {
                return false;
            }

            // A fresh dictionary per file, so the same control name in two different files gives
            // two rows instead of colliding.
            Dictionary<string, ResxInfoListXML> dicResourceList = new Dictionary<string, ResxInfoListXML>();

            //기본언어파일 먼저 읽기. 
            ResxDataParser(pathInfo, dicResourceList, 1);

            //원본 파일 백업
            string orgPath = pathInfo.FullPath;

            //기본언어파일만 있고 수정된 파일이 있으면, 수정된 파일을 읽어줌
            string strRsxFile = GetResoureFileName(pathInfo.FullPath, "ko-KR");
            // Looks for the Korean sibling, for example "Main.ko-KR.resx", next to the base file.
            if (File.Exists(strRsxFile))
            {
                // FullPath is swapped so ResxDataParser reads the sibling file; rows first created
                // during this pass record the sibling's path in their FullPath column.
                pathInfo.FullPath = strRsxFile;
                ResxDataParser(pathInfo, dicResourceList, 1);

                // Restores the original path so pathInfo, which lives in resxPathList, is
                // unchanged for later exports.
                pathInfo.FullPath = orgPath;
            }

            // Rows are appended in the dictionary's enumeration order after both passes, so each
            // row carries both languages.
            foreach (ResxInfoListXML resxInfo in dicResourceList.Values)
            {
                resourceList.Add(resxInfo);
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Opens LanguageFile, finds the header cell in row 1 equal to supportLanguage, and loads
        /// every row's class name, control name and text from that column into both translation
        /// tables. Returns true only after the row loop finishes; it returns false when the
        /// language is absent or any step throws, and the finally block closes Excel in every case.
        /// </summary>
        public bool LoadExcel(string supportLanguage)
        {
            Microsoft.Office.Interop.Excel.Application objApp = null;
            Workbook objBook = null;
            bool bResult = false;


            try
            {

                objApp = new Microsoft.Office.Interop.Excel.Application();
                objBook = objApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);

                // Third argument true opens the sheet read-only, so loading never modifies the
                // file.
                objBook = objApp.Workbooks.Open(LanguageFile, 0, true, 5, System.Reflection.Missing.Value,
                                             System.Reflection.Missing.Value, false, System.Reflection.Missing.Value,
                                             System.Reflection.Missing.Value, true, false, System.Reflection.Missing.Value, false, false, false);

                Sheets objSheets = objBook.Sheets;

                Worksheet sheet = (Worksheet)objSheets.get_Item(1);//Set Sheet Get

                //A~Z까지의Cell 값 가져오기
                Range currentRange = sheet.get_Range("(A1:Z1)", Type.Missing);
                //CurrentRange.Cells.Value2로 값위치에 배열로 대응
                object[,] cellValues = (object[,])currentRange.Cells.Value2;
                // With one row, Length equals the column count, 26, so the loop can reach column
                // Z.
                int width = cellValues.Length;

                int LanguageTableIndex = 0;

                ////언어 컬럼 검색
                for (int i = 1; i <= width; i++)
                {
                    // Empty header cells give null and simply fail the match; a numeric header
                    // cell fails the cast and sends control to the outer catch, so LoadExcel
                    // returns false.
                    string value = (string)cellValues[1, i];
                    // Exact, case-sensitive match: on a sheet written by MakeExcelData, "ko_KR"
                    // selects column 13 (M), while "ko-KR" finds nothing.
                    if (value == supportLanguage)
                    {
                        LanguageTableIndex = i;
                        break;
                    }

                }

                // Returning inside the try still runs the finally block, which closes the workbook
                // and quits Excel.
                if (LanguageTableIndex == 0)
                {
                    //지원 언어가 없는 경우 return
                    return false;
                }


                //언어테이블 목록
                //전체 언어 갯수
                string strLanguageTableCount = (sheet.Cells[topRowIndexLine, 8] as Range).Text as string;

                string RangeString = "";
                // A count of 5 gives "(J2:K7)", six rows. Sheet row 2 has no class or control name
                // and is skipped below, leaving the five data rows 3 to 7.
                RangeString = String.Format("(J2:K{0})", (Convert.ToInt32(strLanguageTableCount) + topRowIndexLine));

                Range currentRangeLan = sheet.get_Range(RangeString, Type.Missing);
                object[,] cellValuesAll = (object[,])currentRangeLan.Cells.Value2;
                int heightAll = cellValuesAll.Length;
                int widthAll = currentRangeLan.Columns.Count;
                // Rows in the range, one more than the stored count because the range starts at
                // row 2.
                int HeightAll = currentRangeLan.Rows.Count;
                // The old tables are cleared only after the language column and row count have
                // been found, so an earlier failure leaves the previous translation in place.
                resourceLanguageTableList.Clear();
                dicResourceLanguageTableList.Clear();

                //언어별 정의서 선택하여 복사하기
                for (int i = 1; i <= HeightAll; i++)
                {
                    try
                    {
                        // Cells holding numbers or nothing give null through "as string", and that
                        // row is skipped.
                        String cn = cellValuesAll[i, 1] as string;
                        String cotrol = cellValuesAll[i, 2] as string;

                        if (cn == null || cotrol == null)
                            continue;

                        ResxInfoListXML resxInfo = new ResxInfoListXML();
                        // Index within the range, which is sheet row i + 1.
                        resxInfo.DefineTableIndex = i;
                        resxInfo.ClassName = cn;
                        resxInfo.ControlName = cotrol;
                        //현재 언어가 요청한 설정 언어가 되므로 가져오기
                        resxInfo.Description1 = (sheet.Cells[i + 1, LanguageTableIndex] as Range).Text as string;
                        resourceLanguageTableList.Add(resxInfo);

                        // A repeated key throws in Add and the empty catch swallows it. The list
                        // already holds the repeat, but the dictionary keeps the first text, and
                        // that is what GetMyString returns.
                        dicResourceLanguageTableList.Add(cn.Trim() + "." + cotrol.Trim(), resxInfo);
                    }
                    catch
                    {

                    }

                }

                // Reached only when the whole load completed; the language tables now describe the
                // requested language.
                bResult = true;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            finally
            {



                // Each object is released only if it was created, so a failure before the
                // workbook is assigned still returns false.
                if (objBook != null)
                {
                    objBook.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    objBook = null;
                }
                if (objApp != null)
                {
                    objApp.Quit();
                    objApp = null;
                }



            }

            // True only when the try block reached its end.
            return bResult;
        }


        #region Container Control을 받아서 처리


        /// <summary>
        /// Entry point for translating a form or other container; it can be called from any thread.
        /// </summary>
        public void FindControls(ContainerControl container)
        {

            // Off the UI thread the call is marshalled with Invoke, which blocks until the
            // re-entered call has run on the UI thread, then returns.
            if (container.InvokeRequired)
            {
                MethodInvoker method = delegate()
                {
                    FindControls(container);
                };

                container.Invoke(method);
                return;
            }

            // Layout is suspended while many Text and Caption values change and resumed at the
            // end.
            container.SuspendLayout();
            // The runtime type name is the class half of every lookup key, for example "MainForm".
            string strClassName = container.GetType().Name.ToString();
            // The form title comes from the "$this.Text" row under the form's type name. An empty
            // string means no translation, so the title is assigned only when the value is not
            // null or empty.
            string strValue = GetInstance().GetMyString(strClassName, "$this.Text");

            //씬루트참조 관련 오류수정
            if (!string.IsNullOrEmpty(strValue))
                container.Text = strValue;

            // Translates the controls held in the container's fields, keyed under the same type
            // name.
            ApplyLanguageToContain(container);

            container.ResumeLayout();
        }

        #region 動的オブジェクトの多国語対応

        /// <summary>
        /// Uses the object's runtime type name, not a declared base type, as the class key; a form
        /// of type MainForm looks up "MainForm.*".
        /// </summary>
        public void ApplyLanguageToContain(object inputObj)
        {
            Type myType = inputObj.GetType();

            string className = myType.Name.ToString();

            ApplyLanguage(inputObj, className);
        }

        /// <summary>
        /// Reads every instance field, public and non-public, because designer-generated control
        /// fields are private. Each non-null field value that has a Name property has every one of
        /// its public properties passed to SetPropertyValue, using the Name value as the control
        /// key.
        /// </summary>
        private void ApplyLanguage(object inputObj, string className)
        {
            Type myType = inputObj.GetType();


            PropertyInfo[] controlPropInfos = myType.GetProperties();
            FieldInfo[] myfieldinfo2 = myType.GetFields(
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty | BindingFlags.SetField);

            for (int i = 0; i < myfieldinfo2.Length; i++)
            {
                // Fields also hold non-control objects such as containers or data; objects without
                // a Name property are passed over.
                var fildInfo = myfieldinfo2[i].GetValue(inputObj);
                if (fildInfo != null)
                {
                    PropertyInfo nameInfo = fildInfo.GetType().GetProperty("Name");
                    if (nameInfo != null)
                    {
                        PropertyInfo[] controlPropInfos2 = fildInfo.GetType().GetProperties();

                        // The object's Name value, for example "button1", becomes the control half
                        // of the key; it is the runtime Name, not the field name.
                        String strValue = nameInfo.GetValue(fildInfo, null).ToString();
                        controlPropInfos = fildInfo.GetType().GetProperties();
                        foreach (PropertyInfo controlProp in controlPropInfos)
                        {
                            SetPropertyValue(className, strValue, fildInfo, controlProp);
                        }

                    }

                  


                }




            }


        }

        /// <summary>
        /// Applies one property of one object. Text-like string properties get a looked-up value;
        /// "Properties" descends into a nested settings object with the same class and control
        /// names; "Items" rewrites item descriptions by position. Any other property name is
        /// ignored.
        /// </summary>
        private void SetPropertyValue(string className, string controlName, Object obj, PropertyInfo proInfo)
        {
            switch (proInfo.Name)
            {
                case "Caption":
                case "Text":
                case "ToolTip":
                case "ToolTipTitle":
                case "GroupTitle":
                    var controlInfo = obj.GetType().GetProperty(proInfo.Name);

                    // Only writable string properties are set, so a ToolTip of another type is
                    // skipped.
                    if (proInfo != null && proInfo.CanWrite && proInfo.PropertyType == typeof(string))
                    {
                        // Example key: className "MainForm" with controlName "button1" and
                        // property Text gives "MainForm.button1.Text".
                        string language = GetInstance().GetMyString(className, controlName + "." + proInfo.Name);

                        // Fallback for editors whose text is stored as "edit1.Properties.Caption"
                        // in the resx; this key is tried for every text-like property, not just
                        // Caption.
                        if (language == "")
                        {
                            language = GetInstance().GetMyString(className, controlName + ".Properties.Caption");
                        }

                        // An empty lookup leaves the control's current text; found values are
                        // trimmed before assignment.
                        if (language != "")
                            controlInfo.SetValue(obj, language.Trim(), null);
                    }
                    break;

                case "Properties":
                    
                    // The nested settings object; its own properties are examined next.
                    var controlPropsInfo = proInfo.GetValue(obj, null);
                                    
                    PropertyInfo[] controlPropInfos3 = controlPropsInfo.GetType().GetProperties();
                    // Only Caption, Text, ToolTip, ToolTipTitle and Items are followed at this
                    // level; GroupTitle is not among them.
                    foreach (PropertyInfo controlPropInfo3 in controlPropInfos3)
                    {
                        switch (controlPropInfo3.Name)
                        {
                            case "Caption":
                            case "Text":
                            case "ToolTip":
                            case "ToolTipTitle":
                            case "Items":
                                // Recurses with the nested object as the target but the same
                                // controlName, so a nested Text looks up "edit1.Text" and a nested
                                // Items lands in the Items case.
                                SetPropertyValue(className, controlName, controlPropsInfo, controlPropInfo3);

                                break;

                       
                            default:
                               
                                break;
                        }
                    }                       
                      
                    break;

                case "Items":

                    if (proInfo != null)
                    {
                        // Only collection-typed properties are walked.
                        if (proInfo.PropertyType.GetInterface("IEnumerable") != null)
                        {

                            IEnumerable collection =
                                   (IEnumerable)proInfo.GetValue(obj, null);

                            if (collection != null)
                            {
                                // Counts only items that have a writable string Description,
                                // matching the resx naming: three items look up
                                // "combo1.Properties.Items", "combo1.Properties.Items1" and
                                // "combo1.Properties.Items2".
                                int i = 0;
                                foreach (object element in collection)
                                {
                                    PropertyInfo DescriptionInfo = element.GetType().GetProperty("Description");
                                    if (DescriptionInfo != null)
                                    {
                                        string strValue = DescriptionInfo.GetValue(element, null).ToString();
                                        PropertyInfo[] controlPropInfos = element.GetType().GetProperties();

                                        if (DescriptionInfo.CanWrite && DescriptionInfo.PropertyType == typeof(string))
                                        {
                                            string strDesc = "";
                                            if (i == 0)
                                            {
                                                strDesc = GetInstance().GetMyString(className, controlName + ".Properties.Items");
                                            }
                                            else
                                            {
                                                strDesc = GetInstance().GetMyString(className, controlName + ".Properties.Items" + i.ToString());
                                            }
                                            // Incremented only for matched items, so skipped
                                            // elements do not shift the numbering.
                                            i++;


                                            // An empty lookup keeps the item's existing
                                            // description.
                                            if (strDesc != "")
                                                DescriptionInfo.SetValue(element, strDesc, null);
                                        }
                                    }
                                }
                            }

                        }
                    }

                    break;

    
                default:
                    break;
            }
        }

        /// <summary>
        /// Joins the trimmed parts with a dot and returns Description1 for that key; a missing key
        /// or a null entry gives "", which every caller treats as no translation. ("MainForm ", "
        /// button1.Text") looks up "MainForm.button1.Text".
        /// </summary>
        public string GetMyString(string className, string ControlName)
        {
            if (dicResourceLanguageTableList.ContainsKey(className.Trim() + "." + ControlName.Trim()))
            {
                ResxInfoListXML resxInfo = dicResourceLanguageTableList[className.Trim() + "." + ControlName.Trim()];
                if (resxInfo != null)
                {
                    // After LoadExcel this field holds the text of the selected language column.
                    return resxInfo.Description1;
                }
            }

            return "";
        }


        #endregion
        #endregion

        #region 언어 값을 변경하고 다시 읽기 위한 로직
        /// <summary>
        /// Raised through OnLanguageChangeEvent so listeners can re-read their texts.
        /// </summary>
        public event EventHandler LanguageChangedEvent;
        public void OnLanguageChangeEvent()
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot make the call hit null.
            EventHandler handler = LanguageChangedEvent;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        #endregion

        #region 정의서 언어정의서 자동생성
        /// <summary>
        /// 언어정의서 Dialog Copy Xml Serialize로 Export
        /// </summary>
        internal void XMLExport()
        {
            //Serialize to XML
            SerializeToXML(resourceLanguageTableList);
        }

        /// <summary>
        /// 언어정의서 Dialog Copy Xml Serialize로 Import
        /// </summary>
        /// <param name="fileName"></param>
        internal void XMLImport(string fileName)
        {
            //언어정의서 Clear
            resourceLanguageTableList.Clear();

            //Deserialize
            resourceLanguageTableList = DeserializeFromXML();
        }

        /// <summary>
        /// Writes one entry as XML to a fixed file path, overwriting any earlier file.
        /// </summary>
        public static void SerializeToXML(ResxInfoListXML lang)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ResxInfoListXML));
            TextWriter textWriter = new StreamWriter("C:\\lang.xml");
            serializer.Serialize(textWriter, lang);
            textWriter.Close();
        }

        /// <summary>
        /// XMLExport writes resourceLanguageTableList through this overload to the same fixed path,
        /// replacing its earlier contents.
        /// </summary>
        public static void SerializeToXML(List<ResxInfoListXML> langs)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<ResxInfoListXML>));
            TextWriter textWriter = new StreamWriter("C:\\lang.xml");
            serializer.Serialize(textWriter, langs);
            textWriter.Close();
        }

        /// <summary>
        /// Reads the list back from the fixed path that SerializeToXML writes. A missing file makes
        /// the StreamReader throw before the try. XMLImport replaces only resourceLanguageTableList
        /// with the result, so GetMyString keeps using dicResourceLanguageTableList from LoadExcel.
        /// </summary>
        private static List<ResxInfoListXML> DeserializeFromXML()
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(List<ResxInfoListXML>));
            TextReader textReader = new StreamReader("C:\\lang.xml");
            List<ResxInfoListXML> langs;
            try
            {
                langs = (List<ResxInfoListXML>)deserializer.Deserialize(textReader);
            }
            finally
            {
                // The reader is closed even when deserialization throws.
                textReader.Close();
            }
            return langs;
        }
        #endregion

        #region N-Neutral Language

        /// <summary>
        /// Captured once from the UI culture of the thread that first initialises the type; later
        /// culture changes do not update it.
        /// </summary>
        static CultureInfo _culture = CultureInfo.CurrentUICulture;

        #endregion



        /// <summary>
        /// Climbs parent cultures until reaching a neutral one, for example "ko-KR" to "ko"; a
        /// culture that is already neutral is left as it is.
        /// </summary>
        static void ToNeutralCulture()
        {
            while (!_culture.IsNeutralCulture)
            {
                _culture = _culture.Parent;
            }
        }


        /// <summary>
        /// Performs the same field walk as ApplyLanguage, with the per-property handling written
        /// inline instead of delegated to SetPropertyValue.
        /// </summary>
        private void ApplyLanguages_Org(Object inputObj, String className)
        {
            Type myType = inputObj.GetType();


            PropertyInfo[] controlPropInfos = myType.GetProperties();
            FieldInfo[] myfieldinfo2 = myType.GetFields(
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty | BindingFlags.SetField);

            for (int i = 0; i < myfieldinfo2.Length; i++)
            {
                object fildInfo = myfieldinfo2[i].GetValue(inputObj);
                if (fildInfo != null)
                {
                    //typeof를 이용한 Reflection
                    PropertyInfo nameInfo = fildInfo.GetType().GetProperty("Name");
                    if (nameInfo != null)
                    {

                        String strValue = nameInfo.GetValue(fildInfo, null).ToString();
                        controlPropInfos = fildInfo.GetType().GetProperties();
                        foreach (PropertyInfo controlProp in controlPropInfos)
                        {
                            switch (controlProp.Name)
                            {
                                case "Caption":
                                case "Text":
                                case "ToolTip":
                                case "ToolTipTitle":
                                    var controlInfo =
                                        fildInfo.GetType().GetProperty(controlProp.Name);

                                    if (controlProp != null && controlProp.CanWrite &&
                                        controlProp.PropertyType == typeof(string))
                                    {
                                        // Same lookup order as SetPropertyValue:
                                        // "control.Property" first, then
                                        // "control.Properties.Caption".
                                        string strValue2 = GetInstance().GetMyString(className, strValue + "." + controlProp.Name);

                                        if (strValue2 == "")
                                        {
                                            strValue2 =
                                                GetInstance().GetMyString(className, strValue + ".Properties.Caption");
                                        }

                                        if (strValue2 != "")
                                            controlInfo.SetValue(fildInfo, strValue2.Trim(), null);
                                    }
                                    break;

                                case "Properties":

                                    var controlPropsInfo = controlProp.GetValue(fildInfo, null);

                                    PropertyInfo[] controlPropInfos3 = controlPropsInfo.GetType().GetProperties();
                                    foreach (PropertyInfo controlPropInfo3 in controlPropInfos3)
                                    {
                                        switch (controlPropInfo3.Name)
                                        {
                                            case "Caption":
                                            case "Text":
                                            case "ToolTip":
                                            case "ToolTipTitle":
                                                //변경된 코드
                                                var controlInfo2 =
                                                    controlPropsInfo.GetType().GetProperty(controlPropInfo3.Name);

                                                if (controlProp != null && controlProp.CanWrite &&
                                                    controlProp.PropertyType == typeof(string))
                                                {
                                                    string strValue4 = GetInstance().GetMyString(className, strValue + "." + controlProp.Name);

                                                    if (strValue4 == "")
                                                    {
                                                        strValue4 =
                                                            GetInstance().GetMyString(className, strValue + ".Properties.Caption");
                                                    }

                                                    if (strValue4 != "")
                                                        controlInfo2.SetValue(fildInfo, strValue4.Trim(), null);
                                                }
                                                break;

                                            // Items of the nested settings object are numbered as
                                            // in SetPropertyValue: the first looks up
                                            // "control.Properties.Items", later ones append 1, 2
                                            // and so on.
                                            case "Items":
                                                if (controlPropInfo3.PropertyType.GetInterface("IEnumerable") !=
                                                    null)
                                                {

                                                    IEnumerable collection =
                                                        (IEnumerable)controlPropInfo3.GetValue(controlPropsInfo, null);

                                                    if (collection != null)
                                                    {
                                                        // Counts only items with a writable string
                                                        // Description.
                                                        int j = 0;
                                                        foreach (object element in collection)
                                                        {
                                                            PropertyInfo DescriptionInfo =
                                                                element.GetType().GetProperty("Description");
                                                            if (DescriptionInfo != null)
                                                            {
                                                                string strValue3 =
                                                                    DescriptionInfo.GetValue(element, null).ToString();
                                                                PropertyInfo[] controlPropInfos3_2 =
                                                                    element.GetType().GetProperties();

                                                                if (DescriptionInfo.CanWrite &&
                                                                    DescriptionInfo.PropertyType == typeof(string))
                                                                {
                                                                    string strDesc = "";
                                                                    if (j == 0)
                                                                    {
                                                                        strDesc =
                                                                            GetInstance()
                                                                                .GetMyString(className,
                                                                                             strValue +
                                                                                             ".Properties.Items");
                                                                    }
                                                                    else
                                                                    {
                                                                        strDesc =
                                                                            GetInstance()
                                                                                .GetMyString(className,
                                                                                             strValue
                                                                                             + ".Properties.Items" +
                                                                                             j.ToString());
                                                                    }
                                                                    j++;

                                                                    if (strDesc != "")
                                                                        DescriptionInfo.SetValue(element, strDesc,
                                                                                                 null);
                                                                }
                                                            }
                                                        }
                                                    }

                                                }

                                                break;

                                            default:

                                                break;
                                        }
                                    }
                                    break;
                                default:


                                    break;
                            }

                        }

                    }

                }




            }


        }






        /// <summary>
        /// 언어 처리
        /// </summary>
        /// <param name="Controls"></param>
        /// <param name="className"></param>
        /// <param name="resources"></param>
        public void ControlLanguageChange(Control.ControlCollection Controls, String className, ComponentResourceManager resources)
        {
            // Walks a control tree recursively. Each named control and each named element of its
            // listed collections gets Caption, Text, ToolTip and ToolTipTitle looked up under
            // className, then its child controls are processed the same way.
            foreach (Control c in Controls)
            {
                Type t = c.GetType();
                var frm = c.FindForm();

                // A control with an empty Name is skipped together with all its children.
                if (c.Name != "")
                {
                    PropertyInfo[] controlPropInfos = t.GetProperties();
                    foreach (PropertyInfo controlProp in controlPropInfos)
                    {
                        switch (controlProp.Name)
                        {
                            case "Caption":   
                            case "Text":
                            case "ToolTip":
                            case "ToolTipTitle":
                                // Example key: "MainForm.label1.Text". A found value is written
                                // untrimmed, unlike in SetPropertyValue.
                                var controlInfo2 = c.GetType().GetProperty(controlProp.Name);

                                if (controlInfo2 != null)
                                {
                                    string language = GetInstance().GetMyString(className, c.Name + "." + controlProp.Name);
                                    if (language != "")
                                        controlInfo2.SetValue(c, language, null);
                                }
                                break;

                            case "ContextMenuStip":
                                var controlInfo3 = controlProp.GetValue(c, null);
                                if (controlInfo3 != null)
                                {
                                    continue;
                                };
                                break;

                            // Element collections such as menu items, tab pages or grid columns;
                            // each element with a Name is translated under its own name, for
                            // example "fileMenu.Text". Only elements directly in the collection
                            // are visited here; their own sub-items are not descended into.
                            case "Items":
                            case "DropDownItems":
                            case "Controls":
                            case "OwnedForms":
                            case "Pages":
                            case "Columns":
                                if (controlProp.PropertyType.GetInterface("IEnumerable") != null)
                                {
                                    // A failure in one collection is logged and the remaining
                                    // properties of the control are still processed.
                                    try
                                    {
                                        IEnumerable collection = (IEnumerable)controlProp.GetValue(c, null);

                                        if (collection != null)
                                        {
                                            foreach (object element in collection)
                                            {
                                                PropertyInfo nameInfo = element.GetType().GetProperty("Name");

                                                if (nameInfo != null)
                                                {
                                                    string controlName = nameInfo.GetValue(element, null).ToString();
                                                    PropertyInfo[] controlPropInfos2 =
                                                        element.GetType().GetProperties();


                                                    foreach (PropertyInfo controlProp2 in element.GetType().GetProperties())
                                                    {
                                                        switch (controlProp2.Name)
                                                        {
                                                            case "Caption":
                                                            case "Text":
                                                            case "ToolTip":
                                                            case "ToolTipTitle":
                                                                var controlInfo4 =
                                                                    element.GetType().GetProperty(controlProp2.Name);
                                                                // Only writable properties are set; no type check is
                                                                // made here.
                                                                if (controlInfo4 != null && controlInfo4.CanWrite
                                                                )
                                                                {
                                                                    string language = GetInstance()
                                                                        .GetMyString(className, controlName + "." +
                                                                                                controlProp2.Name);
                                                                    if (language != "")
                                                                        controlInfo4.SetValue(element, language, null);
                                                                }
                                                                break;
                                                        }

                                                    }

                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        LogWriter.WriteLogEntry(ex);
                                    }
                                }
                                break;
                        }
                    }


                    // Inside a UserControl, children are keyed under the UserControl's own type
                    // name, matching the resx of that control; a SearchPanel inside MainForm gives
                    // children keys "SearchPanel.*".
                    UserControl isuserControl = c as UserControl;
                    String classType = className;
                    if (isuserControl != null)
                        classType = t.Name.ToString();

                    // Recursion follows the control tree, passing the class key chosen above to
                    // all descendants until another UserControl changes it.
                    ControlLanguageChange(c.Controls, classType, resources);
                }
            }
        }
    }
}
