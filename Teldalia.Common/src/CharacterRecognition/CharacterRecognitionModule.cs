/*
 * Reads licence plate text from a JPEG through a native recognition library on session 0, which
 * InitModule allocates and configures. StartRecognition loads and then deletes the image, runs up
 * to ten reads with zoom and brightness changed between them, and stops at the first result whose
 * layout CheckCodeCondition accepts. Failing that, it picks a stored result with the fewest 'X'
 * characters, counted by GetFindCharCnt, and masks implausible picks with question marks. It then
 * has the library save the plate image to a time-named JPEG in the temp folder.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using Teldalia.Common.Generic;

namespace Teldalia.Common.CharacterRecognition
{
    public class CharacterRecognitionModule
    {
        //문자열에서 숫자 이면 true 아니면 false 를 돌림
        public static bool IsDigit(char c)
        {
            bool ret = false;
            // Only ASCII '0' to '9' count, so other Unicode digits return false, unlike
            // char.IsDigit.
            if ('0' <= c && c <= '9')
            {
                ret = true;
            }

            return ret;
        }

        //문자열에서 숫자/영문 이면 true 아니면 false 를 돌림
        public static bool IsAlphaNum(char c)
        {
            // The three ranges are checked independently and any match gives true. Characters
            // outside ASCII, such as Hangul, always give false, which is how CheckCodeCondition
            // requires a character other than an ASCII letter or digit at its marked positions.
            bool ret = false;
            if ('A' <= c && c <= 'Z')
            {
                ret = true;
            }

            if ('a' <= c && c <= 'z')
            {
                ret = true;
            }

            if ('0' <= c && c <= '9')
            {
                ret = true;
            }

            return ret;
        }

        //인식된 번호판 조건에 만족하는가 불만족하는가를 검사해서 return
        public static bool CheckCodeCondition(string strCode)
        {
            // Returns true only for lengths 7, 8 or 9 where every position matches its pattern.
            // Here D is an ASCII digit and N is any character that is not an ASCII letter or
            // digit. Length 7 is DDNDDDD, length 8 is NNDDDDDD or NNDNDDDD, chosen by index 3, and
            // length 9 is NNDDNDDDD. For example, "12가3456" passes while "12A3456" fails at index
            // 2.
            int i;
            //불만족
            bool bChecking = true;

            int iStrLen;
            // Both arrays are only scratch space: cCodeArr is replaced by ToCharArray in each
            // branch, and bCondition holds the latest per-position check.
            char[] cCodeArr = new char[101];
            bool[] bCondition = new bool[101];

            iStrLen = strCode.Length;
            if (iStrLen == 7 || iStrLen == 8 || iStrLen == 9)
            {
                //관용 흰색번호판
                if (iStrLen == 7)
                {
                    cCodeArr = strCode.ToCharArray();
                    i = 0; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 1; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 2; bCondition[i] = IsAlphaNum(cCodeArr[i]);
                    if (bCondition[i]) return false;
                    i = 3; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 4; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 5; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 6; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                }

                //비사업 흰색번호판
                if (iStrLen == 8 && IsDigit(strCode[3]))
                {
                    cCodeArr = strCode.ToCharArray();
                    i = 0; bCondition[i] = IsAlphaNum(cCodeArr[i]);
                    if (bCondition[i]) return false;
                    i = 1; bCondition[i] = IsAlphaNum(cCodeArr[i]);
                    if (bCondition[i]) return false;
                    i = 2; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 3; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 4; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 5; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 6; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 7; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                }

                // The two length-8 branches are mutually exclusive on index 3, so a length-8 code
                // is tested against exactly one pattern.
                if (iStrLen == 8 && !IsDigit(strCode[3]))
                {
                    cCodeArr = strCode.ToCharArray();
                    i = 0; bCondition[i] = IsAlphaNum(cCodeArr[i]);
                    if (bCondition[i]) return false;
                    i = 1; bCondition[i] = IsAlphaNum(cCodeArr[i]);
                    if (bCondition[i]) return false;
                    i = 2; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 3; bCondition[i] = IsAlphaNum(cCodeArr[i]);
                    if (bCondition[i]) return false;
                    i = 4; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 5; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 6; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 7; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                }

                if (iStrLen == 9)
                {
                    cCodeArr = strCode.ToCharArray();
                    i = 0; bCondition[i] = IsAlphaNum(cCodeArr[i]);
                    if (bCondition[i]) return false;
                    i = 1; bCondition[i] = IsAlphaNum(cCodeArr[i]);
                    if (bCondition[i]) return false;
                    i = 2; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 3; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 4; bCondition[i] = IsAlphaNum(cCodeArr[i]);
                    if (bCondition[i]) return false;
                    i = 5; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 6; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 7; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                    i = 8; bCondition[i] = IsDigit(cCodeArr[i]);
                    if (!(bCondition[i])) return false;
                }
            }
            else
            {
                // Any other length, including an empty string, is rejected here.
                bChecking = false;
            }

            return bChecking;
        }

        //strFindChar 문자열에 몇 글자가 있는지 strSource 문자열에서 찾습니다.
        public static int GetFindCharCnt(string strSource, string strFindChar)
        {
            // Each one-character substring is compared with strFindChar using culture-sensitive
            // string.CompareTo. For example, "12X34X" with "X" gives 2, and an empty source gives
            // 0.
            int iRet = 0;
            string c;
            int iSrcLen = strSource.Length;
            int i;
            for (i = 0; i < iSrcLen; i++)
            {
                c = strSource.Substring(i, 1);

                if (c != string.Empty)
                {
                    if (c.CompareTo(strFindChar) == 0)
                    {
                        iRet++;
                    }
                }
            }
            return iRet;
        }

        public const int S_GREEN = 1; // 녹색차량 번호판
        public const int S_YELLOW = 2; // 황색차량 번호판    

        [DllImport("InPEG_LPR.dll")]
        //0~4 : maximum concurrent session 5 개까지 -> session 번호를 몇으로 할당할지 정하는 역할, 특별히 정하지 않으면 0
        public static extern bool IplateAllocateSystem(int iMaxChNum);

        [DllImport("InPEG_LPR.dll")]
        public static extern bool IplateInitSystem(int iChNum);

        [DllImport("InPEG_LPR.dll")]
        //0=자동, 1=밝음, 2=어두움
        public static extern void IplateSetBrightnessInfo(int iChNum, int default_parameter, int brightness);

        [DllImport("InPEG_LPR.dll")]
        //0 : no logging, 1 : logging
        public static extern void IplateSetLog(int iChNum, bool isLog);

        [DllImport("InPEG_LPR.dll")]
        public static extern bool IimageLoadJPG(int iChNum, string fileName);

        [DllImport("InPEG_LPR.dll")]
        public static extern bool IimageLoadBMP(int iChNum, string fileName);

        [DllImport("InPEG_LPR.dll")]
        public static extern bool IplateReadPlateNumber(int iChNum);

        /// <summary>
        /// The library writes into the caller's buffer; StartRecognition passes 201 bytes and cuts
        /// the decoded text at the first NUL.
        /// </summary>
        [DllImport("InPEG_LPR.dll")]
        public static extern void IplateGetResult(int iChNum, byte[] szPlateNumber);

        //0=error, 1=green, 2=yellow
        [DllImport("InPEG_LPR.dll")]
        public static extern int IplateGetPlateColorType(int iChNum);

        //사진에 번호판이 여러대 있을 경우 몇대나 있는지 return
        [DllImport("InPEG_LPR.dll")]
        public static extern int IplateFindCandidPlate(int iChNum);

        [DllImport("InPEG_LPR.dll")]
        public static extern bool IplateSavePlateBMP(int iChNum, byte[] szFileName);

        /// <summary>
        /// File names are passed as byte arrays rather than strings, so the caller must encode the
        /// path and append the terminating NUL, as StartRecognition does.
        /// </summary>
        [DllImport("InPEG_LPR.dll")]
        public static extern bool IplateSavePlateJPG(int iChNum, byte[] szFileName);

        [DllImport("InPEG_LPR.dll")]
        public static extern bool IimageLoadMEM(int iChNum, byte[] pData, int width, int height);
        //pData : BGR format(24 bit color/frame) array

        [DllImport("InPEG_LPR.dll")]
        public static extern bool IplateGetPlateRect(int iChNum, int[] sx, int[] sy, int[] ex, int[] ey);

        [DllImport("InPEG_LPR.dll")]
        public static extern bool IplateGetCandidPlateRect(int iChNum, int[] sx, int[] sy, int[] ex, int[] ey);

        /// <summary>
        /// 인식율 조정
        /// </summary>
        /// <param name="iChNum"></param>
        /// <param name="res">
        /// - 0: 일정 크기 UP (default, 속도 개선)
        /// - 1: 일정 크기 down
        /// - 2: Original size(인식율 개선)
        /// </param>
        [DllImport("InPEG_LPR.dll")]
        public static extern void IplateSetZoomInfo(int iChNum, int res);

        [DllImport("InPEG_LPR.dll")]
        public static extern void IplateSetShareInfo(int iChNum, int onOff);

        [DllImport("InPEG_LPR.dll")]
        public static extern void IplateFreeSystem();

        public static bool InitModule()
        {
            // Only one channel is allocated, and session 0 is initialized to match the session
            // number StartRecognition uses. True is returned whenever allocation succeeds, even if
            // IplateInitSystem fails and the settings below are skipped.
            int iMaxChNum = 1;
            //5 개 이내로 32 system 할당 
            if (IplateAllocateSystem(iMaxChNum) == true)
            {
                int session_num;
                session_num = 0;
                if (IplateInitSystem(session_num) == true)
                {
                    // Brightness 0 selects automatic mode and zoom 2 selects original size.
                    // Sharing and logging are both switched on for the session.
                    IplateSetBrightnessInfo(session_num, 0, 0);
                    IplateSetZoomInfo(session_num, 2);
                    IplateSetShareInfo(session_num, 1);
                    IplateSetLog(session_num, true);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 번호판 인식
        /// </summary>
        /// <returns>차량번호</returns>
        public static string StartRecognition(string fileName, ref string carNumberImagePath)
        {
            // Uses session 0, the one InitModule initializes.
            int session_num = 0;
            string OCRResult = string.Empty;

            byte[] szPlateNumber = new byte[201];

            // Each index pairs a zoom value with a brightness value for one of the ten attempts.
            // Brightness is 1 for the first five and 2 for the last five, while the zoom sequence
            // repeats once.
            int[] ZoomResolution = { 2, 4, 3, 5, 1, 2, 4, 3, 5, 1 };
            int[] Default_Parameter = { 1, 1, 1, 1, 1, 2, 2, 2, 2, 2 };
            int runcnt = 10;

            bool isCorrect = false;

            // Stores each attempt's unaccepted result by index, with ChkXCount holding its 'X'
            // count; only the first runcnt slots are used.
            string[] SaveOCRResult = new string[16];
            string retStr;

            // image load
            if (IimageLoadJPG(session_num, fileName))
            {
                // The source JPEG is deleted as soon as it has loaded. If loading fails, the file
                // is kept and an empty string is returned.
                System.IO.File.Delete(fileName);

                int i_x, i_y, i_z;
                int iMinLen, iSelectMinLenIdx;
                int[] ChkXCount = new int[16];

                for (int i = 0; i < runcnt; i++)
                {
                    if (IplateReadPlateNumber(session_num))                 //번호판 읽기
                    {
                        // These settings are applied after read i, so they take effect from the
                        // next read; the first read runs with whatever settings are already in
                        // effect.
                        IplateSetZoomInfo(session_num, ZoomResolution[i]);
                        IplateSetBrightnessInfo(session_num,
                            Default_Parameter[i], Default_Parameter[i]);
                        IplateGetResult(session_num, szPlateNumber);

                        // Decoded with Encoding.Default, the system's default encoding, and cut at
                        // the first NUL so bytes after the terminator are dropped.
                        OCRResult = Encoding.Default.GetString(szPlateNumber, 0, szPlateNumber.Length);

                        if (OCRResult.IndexOf("\0", StringComparison.Ordinal) >= 0)
                        {
                            OCRResult = OCRResult.Substring(0, OCRResult.IndexOf("\0", StringComparison.Ordinal));
                        }
                        // A result containing '?' is discarded entirely and is not stored for the
                        // fallback.
                        if (OCRResult.IndexOf("?", StringComparison.Ordinal) > -1)
                        {
                            continue;
                        }

                        // Results containing 'X' are stored with their count but never validated,
                        // so they can only be chosen in the fallback.
                        i_x = GetFindCharCnt(OCRResult, "X");
                        if (i_x != 0)
                        {
                            SaveOCRResult[i] = OCRResult;
                            ChkXCount[i] = i_x;
                            continue;
                        }

                        int currentLen = OCRResult.Length;

                        int tmpColor = IplateGetPlateColorType(session_num);

                        // Colour code 2 is validated only at lengths 7 or 9, and any other code,
                        // including 0, at 7, 8 or 9. A result that fails validation or has another
                        // length is stored with an X count of 0.
                        if (tmpColor == 2) //yellow
                        {
                            //yellow 인식 잘못되는 경우 skip하는 규칙
                            if (currentLen == 7 || currentLen == 9)
                            {
                                bool bConditionSatisify = CheckCodeCondition(OCRResult);
                                if (bConditionSatisify)
                                {
                                    //1차 번호판이 조건에 만족하므로 반복문 빠져 나가기
                                    isCorrect = true;
                                    // OCRResult still holds the accepted text, which becomes the
                                    // return value.
                                    break;
                                }

                                //1차 번호판이 조건에 만족하지 않으므로 나머지 번호판에서 2차로 선출한다.
                                SaveOCRResult[i] = OCRResult;
                                ChkXCount[i] = i_x;
                            }
                            else
                            {
                                //기본적으로 조건이 만족하지 않는 번호판 들은 X의 개수가 적은 순으로 선출한다.
                                SaveOCRResult[i] = OCRResult;
                                ChkXCount[i] = i_x;
                            }
                        }
                        else             //green
                        {
                            //green 인식 잘못되는 경우 skip하는 규칙
                            if (currentLen == 7 || currentLen == 8 || currentLen == 9)
                            {
                                bool bConditionSatisify = CheckCodeCondition(OCRResult);
                                if (bConditionSatisify)
                                {
                                    //1차 번호판이 조건에 만족하므로 반복문 빠져 나가기
                                    isCorrect = true;
                                    break;
                                }

                                //1차 번호판이 조건에 만족하지 않으므로 나머지 번호판에서 2차로 선출한다.
                                SaveOCRResult[i] = OCRResult;
                                ChkXCount[i] = i_x;
                            }
                            else
                            {
                                //기본적으로 조건이 만족하지 않는 번호판 들은 X의 개수가 적은 순으로 선출한다.
                                SaveOCRResult[i] = OCRResult;
                                ChkXCount[i] = i_x;
                            }
                        }
                    }
                }
                if (isCorrect == true)
                {
                    retStr = OCRResult;
                }
                else
                {
                    //인식결과가 정확하지 않을 경우
                    // 인식 잘 못할시 조건에 맞는것 먼저 출력
                    string tmpOCRResult = string.Empty;
                    // Starting at 12 lets any stored result of length 5 or more with fewer than 12
                    // X characters be chosen, and the strict comparison keeps the earliest index
                    // on ties. With "1X3456X" at index 0 (count 2) and "12가345" at index 4 (count
                    // 0), index 4 is chosen.
                    iMinLen = 12;
                    iSelectMinLenIdx = 0;
                    int currentLen;
                    for (int i = 0; i < runcnt; i++)
                    {
                        if (SaveOCRResult[i] != null)
                        {
                            tmpOCRResult = tmpOCRResult + " / " + SaveOCRResult[i];
                            currentLen = SaveOCRResult[i].Length;
                            if (currentLen >= 5)
                            {
                                if (iMinLen > ChkXCount[i])
                                {
                                    iMinLen = ChkXCount[i];
                                    iSelectMinLenIdx = i;
                                }
                            }
                        }
                    }
                    // If no stored result qualified, index 0 is used regardless. That slot may be
                    // null when attempt 0 was discarded or its read failed, and a null result
                    // skips the image save and is returned as null.
                    retStr = SaveOCRResult[iSelectMinLenIdx];

                    if (retStr != null)
                    {
                        int iLen = retStr.Length;
                        // A pick shorter than 5 characters can only come from the index-0 default,
                        // and it is replaced by twelve '?' characters.
                        if (iLen < 5)
                        {
                            retStr = "????????????";
                        }

                        // A pick made up only of 'X', '1' and '0' is masked too; for example,
                        // "1X0X10" counts 2 + 2 + 2 = 6, equal to its length.
                        i_x = GetFindCharCnt(retStr, "X");
                        i_y = GetFindCharCnt(retStr, "1");
                        i_z = GetFindCharCnt(retStr, "0");

                        if (i_x + i_y + i_z == iLen)
                        {
                            retStr = "????????????";
                        }
                    }
                }

                #region 드래그된 판 이미지 출력

                if (retStr != null)
                {
                    try
                    {
                        // The file name joins the current year, month, day, hour, minute, second
                        // and millisecond without padding or separators.
                        string path = GlobalProperties.TempFolder
                            + @"\Temp"
                            + System.DateTime.Now.Year.ToString()
                            + System.DateTime.Now.Month.ToString()
                            + System.DateTime.Now.Day.ToString()
                            + System.DateTime.Now.Hour.ToString()
                            + System.DateTime.Now.Minute.ToString()
                            + System.DateTime.Now.Second.ToString()
                            + System.DateTime.Now.Millisecond.ToString()
                            + ".jpg";
                        byte[] fileNameByteArray = System.Text.Encoding.Default.GetBytes(path + "\0");
                        if (IplateSavePlateJPG(session_num, fileNameByteArray))
                        {
                            // The caller's path is overwritten only when the save succeeds;
                            // otherwise it keeps its previous value, and exceptions are logged
                            // rather than thrown.
                            carNumberImagePath = path;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }
                }

                #endregion
                // The plate text is returned even when the image save fails.
                return retStr;
            }

            return string.Empty;
        }
    }
}
