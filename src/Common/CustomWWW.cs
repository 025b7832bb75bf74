using UnityEngine;
using System.IO;
using System;
namespace Common
{
    /// <summary>
    /// WWW 处理中文路径
    /// 如果真是路径中包含中文，unity的WWW类居然不支持，这里写了个解决方法类
    /// 定义了一个CustomWWW类，使用的时候主要使用的是里面的www对象
    /// </summary>
    public class CustomWWW
    {
        //目标路径是否包含中文
        private bool m_ContainCHS;
        //路径
        private string m_TargetPath;
        //初始化
        public CustomWWW(string path)
        {
            // This stays the caller's URL unless a copy is made below.
            m_TargetPath = path;
            //本地化显示
            if (path.StartsWith("file"))
            {
                string temp = path.Replace("file://", string.Empty);
                if (temp.StartsWith("/"))
                {
                    temp = temp.Substring(1, temp.Length - 1);
                }

                CheckContainCHS(temp);

                //如果路径中包含非法的中文路径
                if (m_ContainCHS)
                {
                    // The copy's name is the extension, a timestamp and a GUID in "N" form, for
                    // example "ogg-<timestamp>-<32 hex digits>.ogg". This keeps it ASCII and
                    // distinct per call.
                    string ext = temp.Substring(temp.LastIndexOf('.') + 1);
                    string filename = ext + "-" + System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + "-" + Guid.NewGuid().ToString("N") + "." + ext;
                    m_TargetPath = Application.persistentDataPath + "/" + filename;
                    File.Copy(temp, m_TargetPath);
                    // The scheme is added back so WWW reads a local file. Dispose strips it again
                    // to find the copy on disk.
                    m_TargetPath = "file:///" + m_TargetPath;
                }
            }
            //WWW赋值前面添加必须要有相应的字符前导
            www = new WWW(m_TargetPath);
        }
        public WWW www { get; private set; }
        public string error { get { return www.error; } }
        public void Dispose()
        {
            www.Dispose();
            // Only the temporary copy is deleted; the caller's original file is never touched.
            if (m_ContainCHS)
            {
                File.Delete(m_TargetPath.Replace("file:///", string.Empty));
            }
        }
        //检查是否包含中文
        private void CheckContainCHS(string path)
        {
            for (int i = 0; i < path.Length; i++)
            {
                // Any character above 127 counts, so accented Latin letters trigger the copy as
                // well as Chinese ones.
                if (path[i] > 127)
                {
                    m_ContainCHS = true;
                    return;
                }
            }
            m_ContainCHS = false;
        }
    }
}
