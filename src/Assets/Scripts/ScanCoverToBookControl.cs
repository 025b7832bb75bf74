/*
 * Turns scan results into JSON messages for GameInteraction: QR text as type 0, barcode text as
 * type 1, and a recognised book cover as type 2 carrying its book ID. After each message, scanning
 * is switched off. LoadRunRecognitionFile lists the PNG covers in the cover folder except the
 * current book's, numbers them after the caller's markers, trains one recognition file from all
 * paths, loads it and turns scanning on. Cover recognition is acted on only in BookCoverMode, and
 * only for an ID that differs from the last one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using LitJson;
using System.Text;

public class ScanCoverToBookControl:MonoBehaviour
{
    /// <summary>
    /// Last cover ID handled; -1 lets any ID through again after ScanCoverResetParameter.
    /// </summary>
    private int markerId = -1;
    public DreamBookModes dreamBookMode;
    /// <summary>
    /// Null until LoadRunRecognitionFile finds the cover folder; JudgeBookCoverMarker does nothing
    /// while it is null.
    /// </summary>
    private List<BookCoverData> bookCoverDatas;
    public GameObject saoMiao_UI;

    void OnEnable()
    {
        TrackerEvents.WhenReadRecognitionEvent += readRecognitionControl;
        TrackerEvents.WhenQRDecod += ReadQRDecodeControl;
        TrackerEvents.WhenBarcodeDecode += ReadBarcodeDecodeControl;
    }

    void OnDisable()
    {
        TrackerEvents.WhenReadRecognitionEvent -= readRecognitionControl;
        TrackerEvents.WhenReadRecognitionLostEvent -= readRecognitionLostControl;

        TrackerEvents.WhenQRDecod -= ReadQRDecodeControl;
        TrackerEvents.WhenBarcodeDecode -= ReadBarcodeDecodeControl;
    }

    void Start()
    {
    }

    private void readRecognitionLostControl(int RecognitionID)
    {
        Debug.Log("=="+"RecognitionID=="+RecognitionID);
    }

    private void ReadQRDecodeControl(string QRDecode)
    {
        Debug.Log("==" + "ReadQRDecodeControl==" + QRDecode);
        string jsonData = MakeScanJsonData(0, QRDecode);
        ResetDecode(jsonData);
    }

    private void ReadBarcodeDecodeControl(string BarcodeIDdecoded)
    {
        Debug.Log("==" + "ReadBarcodeDecodeControl=="+BarcodeIDdecoded);
        string jsonData = MakeScanJsonData(1, BarcodeIDdecoded);
        ResetDecode(jsonData);

    }

    void ResetDecode(string strDecode)
    {
        GameInteraction.MsgSendScanningData(strDecode);
        ScanCoverOpenOrClose(false);
        return;
    }

    private void readRecognitionControl(int RecognitionID)
    {
        if (dreamBookMode.Equals(DreamBookModes.BookCoverMode))
        {
            // A repeated ID is ignored, so each cover is judged once until the reset, even when it
            // matched nothing.
            if (markerId != RecognitionID)
            {
                Debug.Log("==" + "ScanCoverToBookControl==" + RecognitionID);
                markerId = RecognitionID;
                JudgeBookCoverMarker(RecognitionID);
            }
        }
    }

    //UNICODE之中含有中文
    public static String UnicodeToString(String srcText)
    {
        String dst = String.Empty;
        String temp = srcText;

        int length = srcText.Length / 6;
        for (int i = 0; i <= length - 1; i++)
        {
            String t = String.Empty;
            t = temp.Substring(0, 6).Substring(2);
            temp = temp.Substring(6);
            byte[] bytes = new byte[2];
            bytes[0] = byte.Parse(int.Parse(t.Substring(0, 2), System.Globalization.NumberStyles.HexNumber).ToString());
            bytes[1] = byte.Parse(int.Parse(t.Substring(2, 2), System.Globalization.NumberStyles.HexNumber).ToString());
            dst += Encoding.BigEndianUnicode.GetString(bytes);
        }
        return dst;
    }

    public void JudgeBookCoverMarker(int markerIndex)
    {
        Debug.Log("====" + (bookCoverDatas != null ? bookCoverDatas.Count : 0) + "===" + markerIndex);
        if (bookCoverDatas != null)
        {
            for (int i = 0; i < bookCoverDatas.Count; i++)
            {
                Debug.Log("==" + "JudgeBookCoverMarker==" + bookCoverDatas[i].markerIndex);
                // Scanning is turned off only when an entry matches; an unmatched ID leaves it
                // running.
                if (markerIndex.Equals(bookCoverDatas[i].markerIndex))
                {
                    ScanCoverOpenOrClose(false);
                    string jsonData = MakeScanJsonData(2, bookCoverDatas[i].bookID);
                    GameInteraction.MsgSendScanningData(jsonData);
                    break;
                }
            }
        }
    }

    public void ScanCoverResetParameter()
    {
        markerId = -1;
        bookCoverDatas = null;
        Globals.TrackMgr.RunRecognition = false;
    }

    //打开或关闭扫一扫功能
    public void ScanCoverOpenOrClose(bool isTrue)
    {
        Globals.TrackMgr.RunRecognition = isTrue;
        Globals.TrackMgr.RunQRDecode = isTrue;
        Globals.TrackMgr.RunBarcodeDecode = isTrue;
        saoMiao_UI.SetActive(isTrue);
    }

    public IEnumerator LoadRunRecognitionFile(vecString markerFilePath,string currentBookID)
    {
        string strPath = GameInteraction.MsgGetBookCoverFloder();
        Debug.Log("==" + "LoadRunRecognitionFile==0==" + strPath);

        if (Directory.Exists(strPath))
        {
            bookCoverDatas = new List<BookCoverData>();

            if (markerFilePath == null)
            {
                markerFilePath = new vecString();
            }
            Debug.Log("zzz");
            DirectoryInfo dInfo = new DirectoryInfo(strPath);
            FileInfo[] sourceFilesPath = dInfo.GetFiles("*.png");

            // Cover indices continue after the caller's markers. With three paths already present,
            // the first two covers get 3 and 4, matching their positions in markerFilePath.
            int markerCount = (int)markerFilePath.Count;
            Debug.Log("xxx");
            if (sourceFilesPath != null)
            {
                for (int i = 0; i < sourceFilesPath.Length; i++)
                {
                    FileInfo sourceFilePath = sourceFilesPath[i];
                    string lastDirectory = sourceFilePath.Name.Replace(".png", string.Empty);
                    // The current book's own cover is skipped, so scanning it cannot point back to
                    // the same book.
                    if (lastDirectory.Equals(currentBookID))
                    {
                        continue;
                    }

                    BookCoverData bookCoverData = new BookCoverData();
                    bookCoverData.markerIndex = markerCount;
                    markerCount++;

                    bookCoverData.bookID = lastDirectory;
                    bookCoverDatas.Add(bookCoverData);

                    markerFilePath.Add(sourceFilePath.FullName);
                    Debug.Log("==" + "sourceFilePath.FullName==" + sourceFilePath.FullName);
                    // Each cover is re-encoded before the next one is listed, so the files exist
                    // in their rewritten form before training.
                    yield return StartCoroutine(GetImage(sourceFilePath.FullName));
                }

            }
        }
        else
        {
            // A missing folder is only created; no covers are added, but any paths passed in are
            // still trained below.
            Directory.CreateDirectory(strPath);
        }

        if ((markerFilePath != null) && (markerFilePath.Count > 0))
        {
            string tellalorPath = strPath + "/bookCover.tellalor";
            // Creates or empties the recognition file before passing it to training. The old
            // markers are then cleared and the new file is loaded.
            File.Create(tellalorPath).Dispose();

            Debug.Log("11111");
            yield return 10;
            milpc.MILThread_NFTTrainMarkerForTextRecognition(markerFilePath, tellalorPath);
            Debug.Log("22222");
            yield return 10;
            milpc.Options.Recognizer.clearMarker();
            Debug.Log("33333");

            milpc.Options.Recognizer.loadMarker(tellalorPath);

            Debug.Log("4444");
            yield return 2;

        }

        Debug.Log("55555");
        // Integer division sets the aim to (240, 180).
        milpc.Options.Recognizer.setAim((int)480 / 2, (int)360 / 2);
        Debug.Log("66666");

        // Every path through this coroutine ends with scanning on, even when nothing was trained.
        ScanCoverOpenOrClose(true);

        Debug.Log("77777");
        GameInteraction.MsgRemoveGameLoadingView();
    }

    public string MakeScanJsonData(int type, string content)
    {
        ScanData jsonClass = new ScanData();
        jsonClass.dataType = type;
        jsonClass.dataContent = content;

        string jsonData = JsonMapper.ToJson(jsonClass);
        Debug.Log(jsonData);

        return jsonData;
    }

    //读取本地图片并重新编码保存
    IEnumerator GetImage(string path)
    {
        // Reads the file through WWW, copies its pixels into a new texture and writes JPG bytes
        // back over the same path, which keeps the .png name.
        WWW www = new WWW("file://" + path);
        yield return www;
        if (www != null && string.IsNullOrEmpty(www.error))
        {
            Texture2D texture = new Texture2D(www.texture.width, www.texture.height);
            texture.SetPixels(www.texture.GetPixels());
            byte[] bytes = texture.EncodeToJPG();
            File.WriteAllBytes(path, bytes);
        }
    }

    //加载"扫一扫--封面转绘本功能"的识别文件
    public void loadMarkerRec()
    {
        // Loads the file that LoadRunRecognitionFile produces, without retraining.
        milpc.Options.Recognizer.loadMarker(GameInteraction.MsgGetBookCoverFloder() + "/bookCover.tellalor");
    }
}
