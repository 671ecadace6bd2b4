/*
 * Holds one file's metadata (path, upper-cased extension, creation, write and access times, size,
 * owner, and system and error flags) and fills it from the file system through SetFileInfo.
 * SetFileInfo calls the CFileFunc helpers in a fixed order. The constructor calls Initialize,
 * which resets every field to the current time, zero or an empty string. SetFileInfo only raises
 * the flags and never clears them, so a reused instance should go through Initialize first. CopyTo
 * writes each value into another existing instance through its property setters.
 */
using System;

using emFE_com_Trace;
using obroBex;

namespace evteLix
{
    public class CFileInfo
    {
        /// <summary>
        /// Class name handed to CTrace together with the method name to tag trace output.
        /// </summary>
        private const string m_strClassName = "CFileInfo";

        ///-----------------------------------------------------------------------
        /// <summary>
        ///     ストレージ情報定数 </summary>
        ///-----------------------------------------------------------------------
        public const string m_strTimeFormat = "yyyy/MM/dd";


        /// <summary>
        ///     作成日 
        /// </summary>
        private DateTime m_CreateTime;
        public DateTime CreateTime
        {
            get { return (m_CreateTime); }
            set { m_CreateTime = value; }
        }

        /// <summary>
        ///     最終書込日 
        /// </summary>
        private DateTime m_WriteTime;
        public DateTime WriteTime
        {
            get { return (m_WriteTime); }
            set { m_WriteTime = value; }
        }

        /// <summary>
        ///     最終アクセス日 
        /// </summary>
        private DateTime m_AccessTime;
        public DateTime AccessTime
        {
            get { return (m_AccessTime); }
            set { m_AccessTime = value; }
        }

        /// <summary>
        ///     サイズ情報 
        /// </summary>
        private ulong m_nFileSize = 0;
        public ulong FileSize
        {
            get { return (m_nFileSize); }
            set { m_nFileSize = value; }
        }

        /// <summary>
        ///     ファイルフルパス 
        /// </summary>
        private string m_strFilePath = "";
        public string FilePath
        {
            get { return (m_strFilePath); }
            set { m_strFilePath = value; }
        }

        /// <summary>
        ///     拡張子 
        /// </summary>
        private string m_strExt = "";
        public string Ext
        {
            get { return (m_strExt); }
            // The setter upper-cases its input, so "txt" is stored as "TXT" and comparisons
            // against Ext should use upper-case text.
            set {m_strExt = value.ToUpper();}
        }

        /// <summary>
        ///     ファイル所有者 
        /// </summary>
        private string m_strOwner = "";
        public string Owner
        {
            get { return (m_strOwner); }
            set {m_strOwner = value; }
        }

        /// <summary>
        ///     システムファイルフラグ 
        /// </summary>
        private int m_nSystemFlag = 0;
        /// <summary>
        /// Becomes 1 when CS_IsSystemFile reports the file as a system file; otherwise it keeps its
        /// previous value.
        /// </summary>
        public int SystemFlag
        {
            get { return (m_nSystemFlag); }
            set { m_nSystemFlag = value; }
        }

        /// <summary>
        ///     処理不可フラグ 
        /// </summary>
        private int m_nErrorFlag = 0;
        /// <summary>
        /// Set to 1 by SetFileInfo when the time or size lookup returns a negative code.
        /// </summary>
        public int ErrorFlag
        {
            get { return (m_nErrorFlag); }
            set { m_nErrorFlag = value; }
        }

        ///-------------------------------------------------------------
        /// <summary>
        ///     構築関数 </summary>
        ///-------------------------------------------------------------
        public CFileInfo()
        {
            Initialize();
        }

        ///-------------------------------------------------------------
        /// <summary>
        ///     初期化 </summary>
        ///-------------------------------------------------------------
        public void Initialize()
        {
            // Each timestamp reads the clock separately, so the three values can differ slightly.
            CreateTime = DateTime.Now;
            WriteTime = DateTime.Now;
            AccessTime = DateTime.Now;
            FileSize = 0;

            FilePath = "";
            Ext = "";
            Owner = "";
            SystemFlag = 0;
            ErrorFlag = 0;
        }

        ///-------------------------------------------------------------
        /// <summary>
        ///     コピー </summary>
        ///-------------------------------------------------------------
        public void CopyTo(ref CFileInfo CopyOBJ)
        {
            CopyOBJ.CreateTime = CreateTime;
            CopyOBJ.WriteTime = WriteTime;
            CopyOBJ.AccessTime = AccessTime;
            CopyOBJ.FileSize = FileSize;

            CopyOBJ.FilePath = FilePath;
            CopyOBJ.Ext = Ext;
            CopyOBJ.Owner = Owner;
            CopyOBJ.SystemFlag = SystemFlag;
            CopyOBJ.ErrorFlag = ErrorFlag;
        }

        ///-----------------------------------------------------------------------
        /// <summary>
        ///     ファイル情報セット</summary>
        /// <param name="strFilePath">
        ///     (I)  ファイル名</param>
        /// <returns>
        ///     エラーコード</returns>
        ///-----------------------------------------------------------------------
        public int SetFileInfo(string strFilePath)
        {
            CTrace TR = new CTrace(m_strClassName, "SetFileInfo");
            int nRet = 0;

            FilePath = strFilePath;

            // GetExtension keeps the dot, so "b.txt" gives ".txt", which becomes "txt" and then
            // "TXT" through the setter. An empty result is stored as is.
            string strExt = System.IO.Path.GetExtension(strFilePath);
            if (1 < strExt.Length)
            {
                strExt = strExt.Substring(1);
            }
            Ext = strExt;

            DateTime createTime = DateTime.Now;
            DateTime accessTime = DateTime.Now;
            DateTime writeTime = DateTime.Now;
            // If this fails, FilePath and Ext are already updated, but the times, size and owner
            // keep their previous values.
            nRet = CFileFunc.CS_GetFileTime(strFilePath, ref createTime, ref accessTime, ref writeTime);
            if (nRet < 0)
            {
                ErrorFlag = 1;
                
                return nRet;
            }
            CreateTime = createTime;
            AccessTime = accessTime;
            WriteTime = writeTime;

            ulong nFileSize = 0;
            // Reached only after the time lookup succeeded, so a failure here leaves new times
            // alongside the old size.
            nRet = CFileFunc.CS_GetFileSize(strFilePath, out nFileSize);
            if (nRet < 0)
            {
                ErrorFlag = 1;

                return nRet;
            }
            FileSize = nFileSize;

            string strOwner = "";
            string strDomain = "";
            nRet = CFileFunc.CS_GetFileOwner(strFilePath, out strOwner, out strDomain);
            // A failed owner lookup does not stop processing: the process user ID is used instead
            // and ErrorFlag is not set. nRet still holds the negative code and is what the method
            // returns.
            if (nRet < 0)
            {
                TR.Error(String.Format("ファイル所有者を取得できません({0})", strFilePath));
                TR.Status(String.Format("ファイル所有者を({0})とし処理を継続します", CFileOptData.ProcUserID));

                strOwner = CFileOptData.ProcUserID;
                strDomain = CFileOptData.ProcDomain;
            }
            Owner = strOwner;

            // This only sets the flag. For a non-system file, any earlier value stays in place.
            if (CFileFunc.CS_IsSystemFile(strFilePath) == true)
            {
                SystemFlag = 1;
            }

            // The value returned is the owner lookup's code, because the system-file check does
            // not change nRet.
            return nRet;
        }
    }
}
