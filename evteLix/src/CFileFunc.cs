/*
 * Wraps System.IO file and folder work, plus Win32 calls made through CFileNaitiveMethod, so that
 * copied or linked files keep their attributes, compression, security and time stamps. Most public
 * CS_ methods return 0 on success and a negative value on error. They log through a CTrace made
 * for each call and turn exceptions into -1. CS_Copy chains the helpers: it saves the source
 * times, builds missing destination folders with CS_CreateDirectory, copies the file, copies
 * security and attributes, and then restores the times. The security copies keep
 * SeRestorePrivilege enabled through CS_EnablePrivilege only while they run. Share paths and UNC
 * paths are converted both ways by asking mapped drives and this computer's share list.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Principal;
using System.Runtime.ConstrainedExecution;
using System.Management;
using Microsoft.Win32.SafeHandles;

namespace evteLix
{
    ///************************************************************
    /// <summary>
    /// CFileFuncクラス
    /// </summary>
    /// <remarks>
    /// ファイル操作関連関数をまとめたもの。
    /// </remarks>
    ///************************************************************
    // CFileFuncクラス
    public class CFileFunc
    {
        // クラス名
        private const string m_strClassName = "CFileFunc";

        ///************************************************************
        /// <summary>
        /// ファイルコピー
        /// </summary>
        /// <param name="strSourceFileName">[in]コピー元ファイル名称</param>
        /// <param name="strDestFileName">[in]コピー先ファイル名称</param>
        /// <param name="bOverWriteFlag">[in]上書きフラグ</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// ファイルをコピーする関数。
        /// コピー先フォルダが存在しない場合には、フォルダ作成も行う。
        /// セキュリティ情報コピーは基本フォルダが、該当フォルダと同一の値とする。
        /// </remarks>
        ///************************************************************
        public static int CS_Copy(string strSourceFileName, string strDestFileName, bool bOverWriteFlag)
        {
            // 基本フォルダを指定しないセキュリティ情報コピーはコピー元と同じとする
            return CS_Copy( strSourceFileName, strDestFileName, bOverWriteFlag, strSourceFileName );
        }
        ///************************************************************
        /// <summary>
        /// ファイルコピー（基本フォルダあり）
        /// </summary>
        /// <param name="strSourceFileName">[in]コピー元ファイル名称</param>
        /// <param name="strDestFileName">[in]コピー先ファイル名称</param>
        /// <param name="bOverWriteFlag">[in]上書きフラグ</param>
        /// <param name="strBaseFilePath">[in]基本ファイル名称</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// ファイルをコピーする関数。
        /// コピー先フォルダが存在しない場合には、フォルダ作成も行う。
        /// 基本フォルダ指定は、作成するフォルダのセキュリティ情報コピーに使われる。
        /// </remarks>
        ///************************************************************
        public static int CS_Copy( string strSourceFileName, string strDestFileName, bool bOverWriteFlag, string strBaseFilePath )
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_Copy");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;
            // bReadOnly only receives the earlier read-only state of an existing destination. That
            // state is never put back here, because the later attribute copy from the source
            // decides the destination's final attributes.
            bool bReadOnly = false;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // コピー元ファイル名存在チェック
                //--------------------------------
                if (strSourceFileName.Length == 0 || strDestFileName.Length == 0)
                {
                    // An empty source or destination name fails before any file is touched. A null
                    // name throws at .Length, and the catch turns that into -1. Returning the
                    // literal -1 leaves nRet at 0, so the finally block does not add its
                    // copy-failed message for these argument errors.
                    tr.Error("ファイル名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // コピー元ファイル存在チェック
                //--------------------------------
                if (File.Exists(strSourceFileName) == false)
                {
                    // Like the empty-name case, this literal return keeps nRet at 0, so only this
                    // specific message is logged and not the general failure line.
                    tr.Error("コピー元ファイルが存在しません(" + strSourceFileName + ")");
                    return -1;
                }

                //--------------------------------
                // コピー先ファイル存在チェック
                //--------------------------------
                if (File.Exists(strDestFileName) == true)
                {
                    // An existing destination with bOverWriteFlag false stops the copy here,
                    // before any folder is created or any attribute is changed. File.Copy later
                    // gets the same flag, so it would refuse the copy as well.
                    if (bOverWriteFlag == false)
                    {
                        tr.Error("コピー先に同一ファイルが存在するためコピーできません(" + strDestFileName + ")");
                        return -1;
                    }

                    // 読取り専用属性設定
                    nRet = CS_SetReadOnlyFlag(strDestFileName, false, out bReadOnly);
                    // Read-only is cleared on the destination first so that File.Copy can
                    // overwrite it, since File.Copy cannot replace a read-only target. A negative
                    // result from CS_SetReadOnlyFlag is returned through nRet, so the finally logs
                    // the copy failure.
                    if (nRet < 0)
                    {
                        return nRet;
                    }
                }

                //-------------------------------
                // ファイルの更新日時を保存する
                //-------------------------------
                DateTime CreateTime = DateTime.Now;
                // The three times start as DateTime.Now only so that they are assigned.
                // CS_GetFileTime overwrites them by ref when it succeeds and leaves them untouched
                // when it fails.
                DateTime AccessTime = DateTime.Now;
                DateTime WriteTime = DateTime.Now;
                int nRet2 = CS_GetFileTime(strSourceFileName, ref CreateTime, ref AccessTime, ref WriteTime);
                if (nRet2 < 0)
                {
                    // A failed time read is logged as status and the copy goes on. nRet2 keeps the
                    // failure, so the times are not applied at the end, which would otherwise
                    // stamp both files with the current time set just above.
                    tr.Status("日付情報取得に失敗しましたが処理を継続します(" + strSourceFileName + ")");
                }

                //-------------------------------
                // フォルダ作成
                //-------------------------------
                string basePath = Path.GetDirectoryName(strSourceFileName);
                // The source and destination folders are passed as a pair. CS_CreateDirectory
                // walks both up one level at a time, so the source tree must mirror the
                // destination tree level for level. Example: copying D:\Data\A\f.txt to
                // E:\Bk\A\f.txt when only E:\Bk exists creates E:\Bk\A and gives it the security
                // of D:\Data\A.
                string destPath = Path.GetDirectoryName(strDestFileName);
                nRet = CS_CreateDirectory(basePath, destPath);
                if (nRet < 0)
                {
                    return nRet;
                }

                //-------------------------------
                // ファイルコピー
                //-------------------------------
                File.Copy(strSourceFileName, strDestFileName, bOverWriteFlag);

                //-------------------------------
                // セキュリティ情報コピー
                //-------------------------------
                nRet = CS_CopyFileSecurityData(strBaseFilePath, strDestFileName);
                // Security comes from strBaseFilePath, which is the source file itself when the
                // three-argument overload is used. This step runs after File.Copy because the
                // target file must already exist.
                if (nRet < 0)
                {
                    tr.Status("セキュリティ情報コピーに失敗しましたが処理を継続します(" + strBaseFilePath + "->" + strDestFileName + ")");
                    // A failed security copy is logged and reset to 0. The caller still sees a
                    // successful copy, and the new file keeps the security it received when it was
                    // created.
                    nRet = 0;
                }

                //-------------------------------
                // ファイルプロパティコピー
                //-------------------------------
                CS_CopyFileAttributes(strSourceFileName, strDestFileName);

                // CS_CopyFileAttributes has run just before this, and its result is ignored. It
                // may set read-only on the destination, which CS_SetFileTime clears and then
                // restores around its writes. The times are applied only when nRet2 shows that
                // they were read.
                if (0 <= nRet2)
                {
                    // 更新日時を維持
                    CS_SetFileTime(strSourceFileName, CreateTime, AccessTime, WriteTime);
                    // Both files get the saved times. The destination gets them so it matches the
                    // source instead of showing the copy time. The source gets them so that any
                    // access time changed by reading it during the copy is put back.
                    CS_SetFileTime(strDestFileName, CreateTime, AccessTime, WriteTime);
                }
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                // Any exception, including a failure inside File.Copy, becomes -1. Work done
                // before it, such as folders already created or a cleared read-only bit, is not
                // undone.
                tr.Exception(e);

            }
            finally
            {
                // Only results stored in nRet reach this log. The early literal returns for bad
                // arguments leave nRet at 0 and skip it.
                if (nRet < 0)
                {
                    tr.Error("ファイルコピーに失敗しました(" + strSourceFileName + "->" + strDestFileName + ")");
                }
            }

            return nRet;
        }
        ///************************************************************
        /// <summary>
        /// ファイル削除
        /// </summary>
        /// <param name="strFileName">[in]削除するファイル名称</param>
        /// <param name="bDelParentDirFlag">[in]親フォルダも削除フラグ</param>
        /// <param name="strBaseDirName">[in]基本フォルダパス</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// ファイルを削除する関数。
        /// 親フォルダは、基本フォルダまでがチェック対象となる。
        /// </remarks>
        ///************************************************************
        public static int CS_Delete(string strFileName, bool bDelParentDirFlag, string strBaseDirName)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_Delete");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;
            // The earlier read-only state does not matter once the file is deleted, so bReadOnly
            // is never read after the call that fills it.
            bool bReadOnly = false;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ファイル名存在チェック
                //--------------------------------
                if (strFileName.Length == 0)
                {
                    // This literal return leaves nRet at 0, so the finally block does not add the
                    // delete-failed message.
                    tr.Error("ファイル名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // 親フォルダ削除指定で基本フォルダ名指定なし
                //--------------------------------
                if (bDelParentDirFlag == true && strBaseDirName.Length == 0)
                {
                    // Deleting parent folders needs a base folder, because CS_DeleteDirectory
                    // stops climbing only at that folder or at a drive root. The &&
                    // short-circuits, so when bDelParentDirFlag is false strBaseDirName is never
                    // read and may be empty or null.
                    tr.Error("基本フォルダ名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // ファイル存在チェック
                //--------------------------------
                if (File.Exists(strFileName) == false)
                {
                    // A missing file counts as success and returns 0 before parent folders are
                    // looked at, so no folder cleanup happens in this case.
                    tr.Status("ファイルが存在しません(" + strFileName + ")");
                    return 0;
                }

                //--------------------------------
                // 読取り専用属性設定
                //--------------------------------
                nRet = CS_SetReadOnlyFlag(strFileName, false, out bReadOnly);
                // Read-only must be cleared first because File.Delete refuses a read-only file.
                if (nRet < 0)
                {
                    return nRet;
                }

                //--------------------------------
                // ファイル削除
                //--------------------------------
                File.Delete(strFileName);

                //--------------------------------
                // フォルダ削除
                //--------------------------------
                if (bDelParentDirFlag == true)
                {
                    // Cleanup starts at the file's own folder. CS_DeleteDirectory removes that
                    // folder only when it is empty and then climbs upward, stopping at
                    // strBaseDirName. Its result becomes this method's result, so a folder cleanup
                    // error reports the whole delete as failed even though the file is already
                    // gone.
                    nRet = CS_DeleteDirectory(Path.GetDirectoryName(strFileName), strBaseDirName);
                }
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                // An exception from File.Delete, for example when the file is open elsewhere,
                // leaves the read-only bit cleared, because it is not restored on this path.
                tr.Exception(e);
            }
            finally
            {
                if (nRet < 0)
                {
                    tr.Error("ファイル削除に失敗しました(" + strFileName + ")");
                }
            }

            return nRet;
        }
        ///************************************************************
        /// <summary>
        /// ファイル読取り専用属性フラグ設定
        /// </summary>
        /// <param name="strFileName">[in]ファイル名称</param>
        /// <param name="bSetReadOnlyFlag">[in]読取り専用指定フラグ</param>
        /// <param name="bFileReadOnly">[out]ファイルの読取り専用状態（変更前）</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// ファイルの読み取り専用フラグを設定する。
        /// </remarks>
        ///************************************************************
        public static int CS_SetReadOnlyFlag(string strFileName, bool bSetReadOnlyFlag, out bool bFileReadOnly)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_SetReadOnlyFlag");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;
            // bFileReadOnly is set to false first so callers always get a defined value. On the
            // early error returns it stays false whatever the file's real state is.
            bFileReadOnly = false;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ファイル名存在チェック
                //--------------------------------
                if (strFileName.Length == 0)
                {
                    tr.Error("ファイル名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // ファイル存在チェック
                //--------------------------------
                if (File.Exists(strFileName) == false)
                {
                    tr.Error("ファイルが存在しません(" + strFileName + ")");
                    return -1;
                }

                //--------------------------------
                // ファイルの読み取り専用属性調査
                //--------------------------------
                if(( File.GetAttributes( strFileName ) & FileAttributes.ReadOnly ) == FileAttributes.ReadOnly )	
                {
                    // 読取り専用は有効
                    bFileReadOnly =true;

                    // 読み取り専用属性解除指定の場合
                    if( bSetReadOnlyFlag == false )
                    {
                        // 設定されている属性は読取り専用属性が付いているのを削除
                        File.SetAttributes( strFileName , File.GetAttributes( strFileName ) & ~FileAttributes.ReadOnly );								
                    }
                }			
                else
                {
                    // 読取り専用は無効
                    bFileReadOnly = false;

                    // 読み取り専用属性指定の場合
                    if (bSetReadOnlyFlag == true)
                    {
                        // 設定されている属性は読み取り属性が付いているのを追加			
                        File.SetAttributes(strFileName, File.GetAttributes(strFileName) | FileAttributes.ReadOnly);
                    }
                }
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                // If SetAttributes throws, bFileReadOnly still reports the state that was read
                // before the change was attempted, and the method returns -1.
                tr.Exception(e);
            }

            // Only the read-only bit changes, and all other attributes are read again and kept.
            // Example: Archive|ReadOnly with bSetReadOnlyFlag false becomes Archive. When the file
            // already has the requested state, nothing is written and 0 is returned.
            return nRet;
        }

        ///************************************************************
        /// <summary>
        /// ファイルプロパティコピー
        /// </summary>
        /// <param name="strSourceFileName">[in]コピー元ファイル名称</param>
        /// <param name="strDestFileName">[in]コピー先ファイル名称</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// ファイルのプロパティをコピーする関数
        /// </remarks>
        ///************************************************************
        public static int CS_CopyFileAttributes(string strSourceFileName, string strDestFileName)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_CopyFileAttributes");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ファイル名存在チェック
                //--------------------------------
                if (strSourceFileName.Length == 0 || strDestFileName.Length == 0)
                {
                    // Like the other argument checks, these literal returns report -1 directly,
                    // and nothing has been written yet.
                    tr.Error("ファイル名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // コピー元ファイル存在チェック
                //--------------------------------
                if (File.Exists(strSourceFileName) == false)
                {
                    tr.Error("コピー元ファイルが存在しません(" + strSourceFileName + ")");
                    return -1;
                }


                //--------------------------------
                // コピー先ファイル存在チェック
                //--------------------------------
                if (File.Exists(strDestFileName) == false)
                {
                    // Both files must exist. After this check the destination's attributes are
                    // replaced in full by the source's, including read-only. This is why the
                    // compressed branch below has to clear read-only again before it opens the
                    // destination for writing.
                    tr.Error("コピー先ファイルが存在しません(" + strDestFileName + ")");
                    return -1;
                }


                //--------------------------------
                // コピー
                //--------------------------------
                File.SetAttributes(strDestFileName, File.GetAttributes(strSourceFileName));

                //--------------------------------
                // 圧縮ファイルの場合は個別対応
                //--------------------------------
                if ((File.GetAttributes(strSourceFileName) & FileAttributes.Compressed) == FileAttributes.Compressed)
                {
                    //--------------------------------
                    // 変数
                    //--------------------------------
                    bool bReadOnly = false;
                    // nUshort carries the compression state. FSCTL_GET_COMPRESSION writes 2 bytes
                    // into it from the source, and the same value is passed with
                    // FSCTL_SET_COMPRESSION to the destination. The destination therefore gets the
                    // source's own state rather than a fixed one.
                    short nUshort = 0;
                    bool bRetB = false;
                    bool bSetResult = false;
                    SafeHandle srcFileHndl = null;
                    SafeHandle dstFileHndl = null;
                    // bSourceFlag and bDestFlag record whether DangerousAddRef succeeded for each
                    // handle. The outer finally then releases exactly the references that were
                    // taken, and no others.
                    bool bSourceFlag = false;
                    bool bDestFlag = false;

                    //--------------------------------
                    // 読取り専用属性設定
                    //--------------------------------
                    nRet = CS_SetReadOnlyFlag(strDestFileName, false, out bReadOnly);
                    // If read-only cannot be cleared, the compression step is skipped and that
                    // negative result is returned. The plain attribute copy above has already been
                    // applied.
                    if (nRet >= 0)
                    {
                        try
                        {
                            // The source is opened for reading only. The destination is opened
                            // ReadWrite for the set-compression call, which is why its read-only
                            // bit was cleared first.
                            FileStream fsSource = new FileStream(strSourceFileName, FileMode.Open, FileAccess.Read);
                            try
                            {
                                FileStream fsDest = new FileStream(strDestFileName, FileMode.Open, FileAccess.ReadWrite);
                                try
                                {
                                    // ファイルハンドル取得
                                    srcFileHndl = fsSource.SafeFileHandle;
                                    dstFileHndl = fsDest.SafeFileHandle;

                                    RuntimeHelpers.PrepareConstrainedRegions();

                                    // 参照の取得
                                    srcFileHndl.DangerousAddRef(ref bSourceFlag);

                                    // ファイル圧縮状態取得
                                    IntPtr intpSrcHan = srcFileHndl.DangerousGetHandle();
                                    // DangerousAddRef runs before DangerousGetHandle so the handle
                                    // cannot be closed while its raw IntPtr is in use by the
                                    // native call. The byte count reported by the call is written
                                    // into nRet, so nRet holds no status from here until it is set
                                    // again further down.
                                    bRetB = CFileNaitiveMethod.GetCompressMode(
                                            intpSrcHan,                    // ファイルハンドル
                                            CFileNaitiveMethod.FSCTL_GET_COMPRESSION,         // 制御コード
                                            IntPtr.Zero,                // 入力データ
                                            0,                          // 入力サイズ
                                            out nUshort,                // 出力取得
                                            2,                          // 出力サイズ
                                            out nRet,               // 出力サイズ
                                            IntPtr.Zero);               // オーバーラップ情報

                                    // 圧縮状態が取得できた場合には処理実行
                                    if (bRetB == true)
                                    {
                                        // 参照の取得
                                        dstFileHndl.DangerousAddRef(ref bDestFlag);

                                        // ファイル圧縮状態設定
                                        IntPtr intpDstHan = dstFileHndl.DangerousGetHandle();
                                        // The destination handle is referenced only when the
                                        // source state was read. Otherwise bDestFlag stays false
                                        // and no release is attempted for it.
                                        bSetResult = CFileNaitiveMethod.SetCompressMode(
                                                intpDstHan,                    // ファイルハンドル
                                                CFileNaitiveMethod.FSCTL_SET_COMPRESSION,     // 制御コード
                                                ref nUshort,                // 入力データ
                                                2,                          // 入力サイズ
                                                IntPtr.Zero,                // 出力データ
                                                0,                          // 出力サイズ
                                                out nRet,               // 出力サイズ
                                                IntPtr.Zero);               // オーバーラップ情報
                                    }

                                    // 圧縮状態の設定に失敗した場合
                                    if (bSetResult == false)
                                    {
                                        // bSetResult starts false and is set only by the set call.
                                        // This branch therefore runs both when setting fails and
                                        // when the source state could not be read. In both cases
                                        // the destination's read-only state is restored and -1 is
                                        // returned.
                                        tr.Error("ファイルの圧縮に失敗しました(" + strDestFileName + ")");
                                        nRet = -1;

                                        // 読取り専用属性を戻す
                                        CS_SetReadOnlyFlag(strDestFileName, bReadOnly, out bReadOnly);
                                        // This return passes through all three finally blocks:
                                        // both streams are disposed first, and then the handle
                                        // references are released.
                                        return nRet;
                                    }
                                }
                                finally
                                {
                                    // Disposing a stream while a reference is still held only
                                    // marks its handle as closed. The real close happens when the
                                    // outer finally drops the last reference.
                                    if (fsDest != null) fsDest.Dispose();
                                }
                            }
                            finally
                            {
                                if (fsSource != null) fsSource.Dispose();
                            }
                        }
                        finally
                        {
                            // This runs after both streams are disposed, so these releases are
                            // what actually close the handles that were referenced.
                            if (bSourceFlag == true)
                            {
                                // 参照の破棄
                                srcFileHndl.DangerousRelease();
                            }
                            if (bDestFlag == true)
                            {
                                // 参照の破棄
                                dstFileHndl.DangerousRelease();
                            }
                        }

                        // 読取り専用属性設定
                        nRet = CS_SetReadOnlyFlag(strDestFileName, bReadOnly, out bReadOnly);
                    }
                }
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                // An exception on the compressed path can leave the destination's read-only bit
                // cleared, because only the non-exception paths restore it.
                tr.Exception(e);

            }

            // On the compressed path, the result comes from the last CS_SetReadOnlyFlag call,
            // which puts back the read-only state recorded before the destination was opened. For
            // uncompressed sources the result is 0 once the attributes are set.
            return nRet;
        }

        ///************************************************************
        /// <summary>
        /// ファイル情報が、システムファイルか判定
        /// </summary>
        /// <param name="strFileName">[in]ファイル名称</param>
        /// <returns>true:システムファイル</returns>
        /// <remarks>
        /// システムファイルかを判定する関数
        /// </remarks>
        ///************************************************************
        public static bool CS_IsSystemFile(string strFileName)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_IsSystemFile");

            //--------------------------------
            // 変数
            //--------------------------------
            bool bRet = false;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ファイル名存在チェック
                //--------------------------------
                if (strFileName.Length == 0)
                {
                    tr.Error("ファイル名が指定されていません。");
                    // Every failure, including a missing name, a missing file or an exception,
                    // returns false. A false result therefore cannot tell "not a system file"
                    // apart from "could not check".
                    return false;
                }

                //--------------------------------
                // ファイル存在チェック
                //--------------------------------
                if( File.Exists( strFileName ) == false )
                {
                    tr.Error("ファイルが存在しません(" + strFileName + ")");
                    return false;
                }

                //--------------------------------
                // ファイルのシステム属性調査
                //--------------------------------
                if( ( File.GetAttributes( strFileName ) & FileAttributes.System ) == FileAttributes.System )
                {
                    // システムファイルの場合は属性で判定
                    bRet = true;
                    // Only the System bit decides the result. Hidden or read-only files without
                    // that bit return false.
                    return bRet;
                }

                return bRet;
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                bRet = false;
                tr.Exception(e);
            }

            return bRet;
        }

        ///************************************************************
        /// <summary>
        /// ディレクトリ作成（基本ディレクトリまで）
        /// </summary>
        /// <param name="strSourceDirName">[in]コピー元ディレクトリ名称</param>
        /// <param name="strDestDirName">[in]コピー先ディレクトリ名称</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// ディレクトリ作成関数。
        /// 引数で指定したディレクトリが存在しない場合は基本ディレクトリまでのフォルダ作成を行う。
        /// 存在しないフォルダのセキュリティ情報は基本ディレクトリと同一にする。
        /// 所有者情報は考慮せず
        /// </remarks>
        ///************************************************************
        // ディレクトリ作成（基本ディレクトリまで）
        public static int CS_CreateDirectory(string strSourceDirName, string strDestDirName)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_CreateDirectory");

            //--------------------------------
            // 引数チェック
            //--------------------------------
            int nRet = 0;
            try
            {
                string strBasePath;
                string strPath;
                // Both names must be non-empty. A null name, which Path.GetDirectoryName returns
                // for a root, throws at .Length and ends as -1 through the catch. This happens
                // when the source side reaches its root before an existing destination folder is
                // found.
                if (strSourceDirName.Length == 0 || strDestDirName.Length == 0)
                {
                    tr.Error("フォルダ名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // 基本ディレクトリ存在チェック
                //--------------------------------
                if (Directory.Exists(CheckDirectory(strSourceDirName)) == false)
                {
                    // The source folder must exist at every level the recursion reaches, because
                    // its security is copied onto the matching destination folder.
                    tr.Error("コピー元フォルダが存在しません(" + strSourceDirName + ")");
                    return -1;
                }

                //--------------------------------
                // フォルダが存在していない場合は、親フォルダから作成
                //--------------------------------
                if (Directory.Exists(CheckDirectory(strDestDirName)) == false)
                {
                    //--------------------------------
                    // 親フォルダパス取得
                    //--------------------------------
                    strBasePath = Path.GetDirectoryName(strSourceDirName);
                    // Both paths step up one level together. Example: with (D:\Data\A\B,
                    // E:\Bk\A\B) and only E:\Bk present, the call recurses to (D:\Data\A, E:\Bk\A)
                    // and then to (D:\Data, E:\Bk), which exists and returns 0. On the way back,
                    // E:\Bk\A is created with the security of D:\Data\A, and then E:\Bk\A\B with
                    // the security of D:\Data\A\B.
                    strPath = Path.GetDirectoryName(strDestDirName);

                    //--------------------------------
                    // 親フォルダを作成
                    //--------------------------------
                    nRet = CS_CreateDirectory(strBasePath, strPath);
                    // Parents are built before the child, so a failure at a parent stops the chain
                    // and no deeper folder is created.
                    if (nRet < 0)
                    {
                        return nRet;
                    }

                    //--------------------------------
                    // 当該フォルダ作成
                    //--------------------------------
                    Directory.CreateDirectory(CheckDirectory(strDestDirName));

                    // ディレクトリのセキュリティ情報をコピーする
                    nRet = CS_CopyDirectorySecurityData(strSourceDirName, strDestDirName);
                    // The security copy runs right after each folder is made, so every folder this
                    // method creates gets the descriptor of its matching source folder. Folders
                    // that already existed are left as they are.
                    if (nRet < 0)
                    {
                        tr.Status("セキュリティ情報コピーに失敗しましたが処理を継続します(" + strSourceDirName + "->" + strDestDirName + ")");
                        // Resetting to 0 keeps a security failure from stopping the remaining
                        // levels or the caller's copy.
                        nRet = 0;
                    }
                }
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                tr.Exception(e);
            }
            finally
            {
                // A failure deep in the chain is logged again at each level on the way back,
                // because each level returns its negative nRet. The literal argument-error returns
                // skip this log.
                if (nRet < 0)
                {
                    tr.Error("フォルダ作成に失敗しました(" + strDestDirName + ")");
                }
            }

            return nRet;
        }
        ///************************************************************
        /// <summary>
        /// ディレクトリ削除
        /// </summary>
        /// <param name="strDirName">[in]削除するディレクトリ名称</param>
        /// <param name="strBaseDirName">[in]基本ディレクトリパス</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// ディレクトリを削除する関数。
        /// 引数に指定されているディレクトリを削除する。
        /// 引数基本ディレクトリ以下に、ファイルが存在している場合は、
        /// エラーとなる。
        /// </remarks>
        ///************************************************************
        public static int CS_DeleteDirectory(string strDirName, string strBaseDirName)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_DeleteDirectory");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ディレクトリ名存在チェック
                //--------------------------------
                if (strDirName.Length == 0 || strBaseDirName.Length == 0)
                {
                    tr.Error("フォルダ名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // ディレクトリ存在チェック
                //--------------------------------
                if (Directory.Exists(CheckDirectory(strDirName)) == false)
                {
                    // A missing folder is an error here, unlike a missing file in CS_Delete.
                    // During the upward recursion each parent exists, because its child did.
                    tr.Error("フォルダが存在しません(" + strDirName + ")");
                    return -1;
                }

                //--------------------------------
                // 親フォルダのパスを取得
                //--------------------------------
                string strParentDir = Path.GetDirectoryName(strDirName);

                //--------------------------------
                // ルートフォルダの場合は、何もせずに終了
                //--------------------------------
                if (strParentDir == null || strParentDir.Length == 0)
                {
                    // Path.GetDirectoryName gives null for a root such as C:\, so the climb ends
                    // at the root without deleting it.
                    return 0;
                }

                //--------------------------------
                // 基本フォルダ的な指定の場合
                //--------------------------------
                if (strBaseDirName.ToUpper().CompareTo(strDirName.ToUpper()) == 0)
                {
                    // バックアップフォルダの親が基本フォルダと同じ場合は、フォルダ削除はしない
                    // （元から存在していたフォルダを削除しなくするため）
                    return 0;
                }

                //--------------------------------
                // 削除実行
                //--------------------------------
                try
                {
                    // Getting here means strDirName is not the base folder. The comparison just
                    // above is an exact, case-insensitive match on the raw strings, so a trailing
                    // backslash on only one side makes them differ. Directory.Delete without
                    // recursion removes only an empty folder. A folder that is not empty or is
                    // locked throws, the empty catch swallows that, and the existence check below
                    // decides.
                    Directory.Delete(CheckDirectory(strDirName));
                }
                catch
                {
                }

                //--------------------------------
                // フォルダが存在している場合はここで終了
                //--------------------------------
                if (Directory.Exists(CheckDirectory(strDirName)) == true)
                {
                    // A folder that is still there is treated as success. The climb stops, because
                    // the folders above it contain it and so cannot be empty either.
                    return 0;
                }

                //--------------------------------
                // 親フォルダ削除
                //--------------------------------
                nRet = CS_DeleteDirectory(strParentDir, strBaseDirName);
                // The recursion continues one level up with the same base. Example: strDirName
                // C:\Bk\A\B with base C:\Bk deletes B, then A if it is now empty, and then reaches
                // C:\Bk, which equals the base and is kept.
                if (nRet < 0)
                {
                    return nRet;
                }
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                tr.Exception(e);
            }
            finally
            {
                if (nRet < 0)
                {
                    // A negative result from a higher level is logged again here, so one failure
                    // can appear once for each level climbed.
                    tr.Error("フォルダ削除に失敗しました(" + strDirName + ")");
                }
            }

            return nRet;
        }

        ///************************************************************
        /// <summary>
        /// アクセス権限設定
        /// </summary>
        /// <param name="strPrivilege">[in]アクセス権限（SE_BACKUP_NAME等）</param>
        /// <param name="bEnable">[in]true 有効 false 無効</param>
        /// <returns>true 成功 false 失敗</returns>
        /// <remarks>
        /// アクセス権限の有効/無効を変更する。
        /// </remarks>
        ///************************************************************
        public static bool CS_EnablePrivilege(string strPrivilege,bool bEnable )
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_EnablePrivilege");

            //--------------------------------
            // 変数
            //--------------------------------
            bool bRet = false;
            // prochandle stays IntPtr.Zero until OpenProcessToken succeeds. This lets the finally
            // close the token only when one was actually opened.
            IntPtr prochandle = IntPtr.Zero;

            //--------------------------------
            // アクセストークンのプロセス権限を一時的に変更して取得
            //--------------------------------
            try{
                // 現プロセスアクセストークン取得

                // http://msdn.microsoft.com/ja-jp/library/cc875823.aspx
                // 権限設定の時は TOKEN_ADJUST_PRIVILEGES と TOKEN_QUERY

                bRet = CFileNaitiveMethod.OpenProcessToken( CFileNaitiveMethod.GetCurrentProcess(),
                    CFileNaitiveMethod.TOKEN_QUERY | CFileNaitiveMethod.TOKEN_ADJUST_PRIVILEGES,
                    out prochandle );
                // プロセストークン取得失敗
                if( bRet == false )
                {
                    // Returning here still runs the finally, which skips the close because no
                    // token was opened.
                    return bRet;
                }

                //--------------------------------
                // アクセスルール取得
                //--------------------------------
                CFileNaitiveMethod.LUID luidValue;
                luidValue.LowPart = 0;
                luidValue.HighPart = 0;

                // A null system name looks the privilege up on the local machine. A privilege name
                // that the system does not know fails here and returns false without changing the
                // token.
                bRet = CFileNaitiveMethod.LookupPrivilegeValue( null, strPrivilege, out luidValue );
                // アクセスルール取得失敗
                if( bRet == false )
                {
                    return bRet;
                }

                //--------------------------------
                // アクセスに指定する値を設定
                //--------------------------------
                CFileNaitiveMethod.TOKEN_PRIVILEGES tkp = new CFileNaitiveMethod.TOKEN_PRIVILEGES();
                // Exactly one privilege changes per call. Its LUID is copied field by field into
                // the single entry of TOKEN_PRIVILEGES.
                tkp.PrivilegeCount = 1;
                tkp.Luid.LowPart = luidValue.LowPart;
                tkp.Luid.HighPart = luidValue.HighPart;
                // 有効設定
                if (bEnable == true)
                {
                    // 有効
                    tkp.Attributes = CFileNaitiveMethod.SE_PRIVILEGE_ENABLED;
                }
                // 無効設定
                else
                {
                    // 有効フラグを外す（SE_PRIVILEGE_ENABLED_BY_DEFAULT）
                    tkp.Attributes = 1;
                }

                //--------------------------------
                // アクセス変更
                //--------------------------------
                bRet = CFileNaitiveMethod.AdjustTokenPrivileges ( prochandle, 
                                                                false , 
                                                                ref tkp, 
                                                                0, 
                                                                IntPtr.Zero, 
                                                                IntPtr.Zero );
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                bRet = false;
                // Any exception returns false. The two security-copy methods treat false from
                // enabling as a hard error and ignore the result of disabling.
                tr.Exception(e);

            }
            finally
            {
                // トークンハンドルを閉じる
                if( prochandle != IntPtr.Zero){
                    // The privilege change belongs to the process token, so it stays in effect
                    // after the handle is closed. Callers turn it off again with a second call
                    // where bEnable is false.
                    CFileNaitiveMethod.CloseHandle( prochandle );
                }
            }
            
	        return bRet;

        }        
        ///************************************************************
        /// <summary>
        /// ファイルのセキュリティ情報コピー
        /// </summary>
        /// <param name="strSourceFileName">[in]コピー元ファイル名称</param>
        /// <param name="strDestFileName">[in]コピー先ファイル名称</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// ファイルのセキュリティ情報コピーを行う。
        /// </remarks>
        ///************************************************************
        public static int CS_CopyFileSecurityData(string strSourceFileName, string strDestFileName)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_CopyFileSecurityData");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;
            // bPrivChange records whether the privilege was turned on. The finally turns it off
            // only in that case, so it never disables a privilege this method did not enable.
            bool bPrivChange = false;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ファイル名存在チェック
                //--------------------------------
                if (strSourceFileName.Length == 0 || strDestFileName.Length == 0)
                {
                    // These literal returns leave bPrivChange false, so the finally has nothing to
                    // undo.
                    tr.Error("ファイル名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // コピー元ファイル存在チェック
                //--------------------------------
                if (File.Exists(strSourceFileName) == false)
                {
                    tr.Error("コピー元ファイルが存在しません(" + strSourceFileName + ")" );
                    return -1;
                }

                //--------------------------------
                // コピー先ファイル存在チェック
                //--------------------------------
                if (File.Exists(strDestFileName) == false)
                {
                    tr.Error("コピー先ファイルが存在しません(" + strDestFileName + ")" );
                    return -1;
                }

                //--------------------------------
                // 所有者情報取得
                //--------------------------------
                string strOwnerName;
                string strDomainName;
                // The owner and domain strings are not used after this call. It only requires that
                // the source owner can be read and resolved to an account name before anything is
                // written.
                nRet = CS_GetFileOwner(strSourceFileName, out strOwnerName, out strDomainName);
                if (nRet < 0)
                {
                    tr.Error("所有者情報が取得できません(" + strSourceFileName + ")");
                    return -1;
                }

                // 所有者を変更する権限を得る
                bPrivChange = CS_EnablePrivilege("SeRestorePrivilege",true);
                // SeRestorePrivilege must be on before SetAccessControl, because the copied
                // descriptor carries the source owner. Setting an owner other than the calling
                // account normally needs this privilege.
                if (bPrivChange == false)
                {
                    tr.Error("プロセス権限変更に失敗しました");
                    return -1;

                }

                //--------------------------------
                // 転送元ファイルのアクセス制御情報取得
                //--------------------------------
                FileInfo fiSource = new FileInfo( strSourceFileName );
                // Both descriptors are read with FileInfo.GetAccessControl, so only the sections
                // it returns take part in the copy.
                FileSecurity securitySource = fiSource.GetAccessControl();

                //--------------------------------
                // 転送先ファイルのアクセス制御情報取得
                //--------------------------------
                FileInfo fiDest = new FileInfo( strDestFileName );
                FileSecurity securityDest = fiDest.GetAccessControl();

                //--------------------------------
                // コピー
                //--------------------------------
                securityDest.SetSecurityDescriptorBinaryForm(securitySource.GetSecurityDescriptorBinaryForm());
                // The destination object takes the source's whole binary descriptor in place of
                // its own, and SetAccessControl then writes it to the destination file. CS_Copy
                // calls this with the base file as source, which is the copied file unless the
                // four-argument overload names another one.
                fiDest.SetAccessControl(securityDest);
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                tr.Exception(e);

            }
            finally
            {
                // 所有者を変更する権限を戻す
                if (bPrivChange == true)
                {
                    // This runs on every path after the privilege was enabled, including
                    // exceptions while reading or writing the descriptors. Its result is ignored.
                    CS_EnablePrivilege("SeRestorePrivilege", false);
                }
            }

            return nRet;        
        }

        ///************************************************************
        /// <summary>
        /// フォルダのセキュリティ情報コピー
        /// </summary>
        /// <param name="strSourceDirName">[in]コピー元ディレクトリ名称</param>
        /// <param name="strDestDirName">[in]コピー先ディレクトリ名称</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// コピー元フォルダのセキュリティ情報をコピー先フォルダに適用する。
        /// </remarks>
        ///************************************************************
        // CS_CopyDirectorySecurityData フォルダのセキュリティ情報をコピー
        public static int CS_CopyDirectorySecurityData(string strSourceDirName, string strDestDirName)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_CopyDirectorySecurityData");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;
            bool bPrivChange = false;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ディレクトリ名存在チェック
                //--------------------------------
                if (strSourceDirName.Length == 0 || strDestDirName.Length == 0)
                {
                    tr.Error("フォルダ名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // コピー元フォルダ存在チェック
                //--------------------------------
                if (Directory.Exists(CheckDirectory(strSourceDirName)) == false)
                {
                    // CheckDirectory adds a trailing backslash before each Directory call. The
                    // names written to the log keep the caller's form.
                    tr.Error("コピー元フォルダが存在しません(" + strSourceDirName + ")");
                    return -1;
                }

                //--------------------------------
                // コピー先フォルダ存在チェック
                //--------------------------------
                if (Directory.Exists(CheckDirectory(strDestDirName)) == false)
                {
                    tr.Error("コピー先フォルダが存在しません(" + strDestDirName + ")" );
                    return -1;
                }

                // 所有者を変更する権限を得る
                bPrivChange = CS_EnablePrivilege("SeRestorePrivilege",true);
                if (bPrivChange == false)
                {
                    tr.Error("プロセス権限変更に失敗しました" );
                    return -1;

                }

                //--------------------------------
                // 転送元フォルダのアクセス制御情報取得
                //--------------------------------
                DirectoryInfo diSource = new DirectoryInfo(CheckDirectory(strSourceDirName));
                // Unlike the file version, no owner lookup is made first. The descriptor, owner
                // included, is copied directly while SeRestorePrivilege is enabled.
                DirectorySecurity securitySource = diSource.GetAccessControl();

                //--------------------------------
                // 転送先フォルダのアクセス制御情報取得
                //--------------------------------
                DirectoryInfo diDest = new DirectoryInfo(CheckDirectory(strDestDirName));
                DirectorySecurity securityDest = diDest.GetAccessControl();

                //--------------------------------
                // コピー
                //--------------------------------
                securityDest.SetSecurityDescriptorBinaryForm(securitySource.GetSecurityDescriptorBinaryForm());
                // CS_CreateDirectory calls this right after it creates each folder. The new
                // folder's descriptor is replaced with that of its mirror folder on the source
                // side.
                diDest.SetAccessControl(securityDest);
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                tr.Exception(e);

            }
            finally
            {
                // 所有者を変更する権限を戻す
                if (bPrivChange == true)
                {
                    CS_EnablePrivilege("SeRestorePrivilege", false);
                }
            }

            return nRet;
        }

        ///************************************************************
        /// <summary>
        /// ファイルの所有者を取得する
        /// </summary>
        /// <param name="strFileNamePath">[in]ファイル名（フルパス）</param>
        /// <param name="strOwner">[out]所有者</param>
        /// <param name="strDomainName">[out]ドメイン名称</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// 指定ファイルの所有者、ドメイン名称を取得する。
        /// </remarks>
        ///************************************************************
        public static int CS_GetFileOwner(string strFileNamePath, out string strOwner, out string strDomainName)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_GetFileOwner");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;
            // Both outputs start empty and stay empty on every error return.
            strOwner = "";
            strDomainName = "";
 
            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ファイル名存在チェック
                //--------------------------------
                if (strFileNamePath.Length == 0)
                {
                    tr.Error("ファイル名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // ファイル存在チェック
                //--------------------------------
                if (File.Exists(strFileNamePath) == false)
                {
                    tr.Error("ファイルが存在しません(" + strFileNamePath + ")");
                    return -1;
                }

                //--------------------------------
                // ファイルアクセス制御情報取得
                //--------------------------------
                FileInfo fi = new FileInfo(strFileNamePath);

                // FileSecurityでアクセス情報を取得する場合は "System.Security.AccessControl"
                FileSecurity security = fi.GetAccessControl();        // アクセス制御情報取得
                // 所有者を取得する場合は System.Security.Principal
                IdentityReference owner = security.GetOwner(typeof(NTAccount));

                // The NTAccount text has the form DOMAIN\name. Example: BUILTIN\Administrators
                // gives strDomainName BUILTIN and strOwner Administrators.
                string[] arrTemp = owner.ToString().Split(new char[] { '\\' });
                if (2 <= arrTemp.Length)
                {
                    strOwner = arrTemp[1];
                }
                // Without a backslash, the whole text goes into strDomainName and strOwner stays
                // empty. If the owner cannot be translated to an NTAccount, GetOwner throws and
                // the method returns -1.
                strDomainName = arrTemp[0];

            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                tr.Exception(e);

            }

            return nRet;
        }
        ///************************************************************
        /// <summary>
        /// ファイル更新日時取得
        /// </summary>
        /// <param name="strFileNamePath">[in]ファイル名称パス</param>
        /// <param name="CreateTime">[out]作成日時</param>
        /// <param name="AccessTime">[out]アクセス日時</param>
        /// <param name="WriteTime">[out]更新日時</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// ファイルの作成日時、アクセス日時、更新日時を取得する。
        /// </remarks>
        ///************************************************************
        public static int CS_GetFileTime(string strFileNamePath, ref DateTime CreateTime, ref DateTime AccessTime, ref DateTime WriteTime)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_GetFileTime");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ファイル名存在チェック
                //--------------------------------
                if (strFileNamePath.Length == 0)
                {
                    tr.Error("ファイル名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // ファイル存在チェック
                //--------------------------------
                if (File.Exists(strFileNamePath) == false)
                {
                    tr.Error("ファイルが存在しません(" + strFileNamePath + ")" );
                    return -1;
                }

                FileInfo fi = new FileInfo(strFileNamePath);
                // The times are read as local time through FileInfo. The ref arguments change only
                // here, so callers keep their own starting values when the method returns -1.
                fi.Refresh();
                CreateTime = fi.CreationTime;       // 作成日時取得
                AccessTime = fi.LastAccessTime;       // 最終アクセス日時取得
                WriteTime = fi.LastWriteTime;       // 最終更新日時取得
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                tr.Exception(e);

            }

            return nRet;
        }
        
        ///************************************************************
        /// <summary>
        /// ファイル更新日時設定
        /// </summary>
        /// <param name="strFileNamePath">[in]ファイル名称パス</param>
        /// <param name="CreateTime">[in]作成日時</param>
        /// <param name="AccessTime">[in]アクセス日時</param>
        /// <param name="WriteTime">[in]更新日時</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// ファイルの作成日時、アクセス日時、更新日時を設定する。
        /// </remarks>
        ///************************************************************
        public static int CS_SetFileTime(string strFileNamePath, DateTime CreateTime, DateTime AccessTime, DateTime WriteTime)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_SetFileTime");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;
            // bFileReadOnly holds the file's read-only state from before this call, so the finally
            // can put it back.
            bool bFileReadOnly = false;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ファイル名存在チェック
                //--------------------------------
                if (strFileNamePath.Length == 0)
                {
                    tr.Error("ファイル名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // ファイル存在チェック
                //--------------------------------
                if (File.Exists(strFileNamePath) == false)
                {
                    tr.Error("ファイルが存在しません(" + strFileNamePath + ")");
                    return -1;
                }

                //--------------------------------
                // 読取り専用属性設定
                //--------------------------------
                nRet = CS_SetReadOnlyFlag(strFileNamePath, false, out bFileReadOnly);
                // Read-only is cleared before the writes so that the time setters can open the
                // file. If this fails, bFileReadOnly is still false, so the finally does nothing.
                if (nRet < 0)
                {
                    return nRet;
                }

                //--------------------------------
                // 転送
                //--------------------------------
                FileInfo fi = new FileInfo(strFileNamePath);
                fi.Refresh();
                // The three values are written one after another. If one throws, the values
                // already written stay applied and the method returns -1.
                fi.CreationTime = CreateTime;       // 作成日時設定
                fi.LastAccessTime = AccessTime;       // 最終アクセス日時設定
                fi.LastWriteTime = WriteTime;       // 最終更新日時設定
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                tr.Exception(e);
            }
            finally
            {
                // Read-only is restored only when every write succeeded. After a failure the bit
                // stays cleared, and the method reports -1.
                if (bFileReadOnly == true)
                {
                    if (0 <= nRet)
                    {
                        // 読取り専用属性設定
                        nRet = CS_SetReadOnlyFlag(strFileNamePath, true, out bFileReadOnly);
                    }
                }
            }

            return nRet;
        }
        
        ///************************************************************
        /// <summary>
        /// ファイルサイズ取得
        /// </summary>
        /// <param name="strFileNamePath">[in]ファイル名称パス</param>
        /// <param name="nSize">[out]ファイルサイズ</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// 指定したファイルの容量を取得する。
        /// 容量はクラスタサイズの倍数で返す。
        /// </remarks>
        ///************************************************************
        public static int CS_GetFileSize(string strFileNamePath, out ulong nSize)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_GetFileSize");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;
            // nSize is 0 on every error return.
            nSize = 0;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ファイル名存在チェック
                //--------------------------------
                if (strFileNamePath.Length == 0)
                {
                    tr.Error("ファイル名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // ファイル存在チェック
                //--------------------------------
                if (File.Exists(strFileNamePath) == false)
                {
                    tr.Error("ファイルが存在しません(" + strFileNamePath + ")");
                    return -1;
                }

                //--------------------------------
                // クラスタサイズ取得
                //--------------------------------
                uint nSectorsPerCluster;
                uint nBytesPerSector;
                uint nFreeClusters;
                uint nTotalClusters;
                long nDiskClusterSize = 0;
                // Path.GetPathRoot gives the drive root, for example C:\, or the \\server\share
                // part of a UNC path, and the disk query is asked about that root. Only the
                // sectors-per-cluster and bytes-per-sector outputs are used.
                bool bRetB = CFileNaitiveMethod.GetDiskFreeSpace(Path.GetPathRoot(strFileNamePath), out nSectorsPerCluster,
                    out nBytesPerSector, out nFreeClusters, out nTotalClusters);

                //--------------------------------
                // ファイルサイズ取得
                //--------------------------------
                FileInfo fi = new FileInfo(strFileNamePath);
                if (bRetB == true)
                {
                    // ファイルサイズはクラスタサイズの倍数で取る（占有領域はクラスタサイズの倍数）
                    nDiskClusterSize = nSectorsPerCluster * nBytesPerSector;
                    nSize = (ulong)fi.Length;
                    // The size is rounded up to whole clusters to report the space the file takes
                    // on disk. Example: 8 sectors of 512 bytes make 4096. A 5000-byte file gives
                    // 5000 / 4096 = 1, plus 1 is 2, times 4096 is 8192. An exact multiple, or a
                    // 0-byte file, is kept as it is.
                    if (nSize % (ulong)nDiskClusterSize != 0)
                    {
                        nSize = (nSize / (ulong)nDiskClusterSize + 1) * (ulong)nDiskClusterSize;
                    }
                }
                else
                {
                    // If the cluster size cannot be read, the plain byte length is returned and
                    // the method still succeeds. Callers therefore cannot tell which form of the
                    // size they received.
                    nSize = (ulong)fi.Length;
                }

            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                tr.Exception(e);

            }

            return nRet;
        }

        ///************************************************************
        /// <summary>
        /// ディレクトリサイズ取得
        /// </summary>
        /// <param name="strDirectoryPath">[in]ディレクトリ名称パス</param>
        /// <param name="nFile">[out]ファイル数</param>
        /// <param name="nDir">[out]フォルダ数</param>
        /// <param name="nSize">[out]ファイルサイズ</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// 指定したフォルダの容量を取得する。
        /// </remarks>
        ///************************************************************
        public static int CS_GetDirectorySize(string strDirectoryPath, ref long nFile, ref long nDir, ref ulong nSize)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_GetDirectorySize");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;
            // The three counters are reset here, so any values passed in are discarded. The ref
            // parameters only carry results out.
            nSize = 0;
            nFile = 0;
            nDir = 0;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // フォルダ名存在チェック
                //--------------------------------
                if (strDirectoryPath.Length == 0)
                {
                    tr.Error("フォルダ名が指定されていません。");
                    return -1;
                }

                //--------------------------------
                // フォルダ存在チェック
                //--------------------------------
                if (Directory.Exists(CheckDirectory(strDirectoryPath)) == false)
                {
                    tr.Error("フォルダが存在しません(" + strDirectoryPath + ")");
                    return -1;
                }

                //--------------------------------
                // ディレクトリサイズ取得
                //--------------------------------
                DirectoryInfo di = new DirectoryInfo(strDirectoryPath);
                // On failure the counters keep the partial totals reached before the failing file
                // or folder.
                nRet = GetDirectorySize(di, ref nFile, ref nDir, ref nSize);

            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                tr.Exception(e);

            }

            return nRet;
        }
        ///************************************************************
        /// <summary>
        ///  フォルダサイズ取得（再帰呼び出し用）
        /// </summary>
        /// <param name="di">[in]フォルダ情報</param>
        /// <param name="nFile">[out]ファイル数</param>
        /// <param name="nDir">[out]フォルダ数</param>
        /// <param name="nSize">[out]フォルダのサイズ</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// 再帰的にフォルダ内の容量を知らべる。
        /// </remarks>
        ///************************************************************
        private static int GetDirectorySize(DirectoryInfo di, ref long nFile, ref long nDir, ref ulong nSize)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "GetDirectorySize");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = 0;

            try
            {
                //--------------------------------
                // 指定フォルダ配下のファイルサイズを取得
                //--------------------------------
                ulong nSubFileSize;
                // Files directly inside this folder are counted, and their cluster-rounded sizes
                // are summed through CS_GetFileSize.
                foreach (FileInfo fi in di.GetFiles())
                {
                    nFile++;

                    // サイズ取得
                    nRet = CS_GetFileSize(fi.FullName, out nSubFileSize);
                    // One file whose size cannot be read ends the whole walk with its negative
                    // result. The totals gathered so far stay in the ref arguments.
                    if (nRet < 0)
                    {
                        return nRet;
                    }

                    // サイズ加算
                    nSize += nSubFileSize;
                }

                //--------------------------------
                // 下のフォルダを再帰的にみる
                //--------------------------------
                ulong nSubDirSize;
                // nFile and nDir are shared by ref through every level. Each subfolder's size is
                // summed in its own nSubDirSize and then added here. Example: a root with two
                // files and one subfolder holding one file ends with nFile 3 and nDir 1. The
                // starting folder itself is not counted.
                foreach (DirectoryInfo diSub in di.GetDirectories())
                {
                    nDir++;

                    // サイズ取得
                    nSubDirSize = 0;
                    // The recursion depth follows the folder depth. If GetDirectories or GetFiles
                    // throws at some level, for example on a folder without access, that level's
                    // catch returns -1 and every level above it passes that result on.
                    nRet = GetDirectorySize(diSub, ref nFile, ref nDir, ref nSubDirSize);
                    if (nRet < 0)
                    {
                        return nRet;
                    }

                    // サイズ加算
                    nSize += nSubDirSize;

                }
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                tr.Exception(e);

            }

            return nRet;
        }

        ///************************************************************
        /// <summary>
        /// ショートカット作成
        /// </summary>
        /// <param name="strFileNamePath">[in]指定するファイル名</param>
        /// <param name="strShortcutFileNamePath">[in]ショートカットファイル名</param>
        /// <param name="strBaseFilePath">[in]基本ファイルパス</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// ショートカットのファイルを作成する。
        /// </remarks>
        ///************************************************************
        public static int CS_CreateShortcutFile(string strFileNamePath, string strShortcutFileNamePath, string strBaseFilePath)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_CreateShortcutFile");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = -1;
            // nRet starts at -1, so each early return reports an error without setting it. sl is
            // disposed in the finally on every path once it has been created.
            ShellLink sl = null;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ファイル名存在チェック
                //--------------------------------
                if (strFileNamePath.Length == 0 || strShortcutFileNamePath.Length == 0)
                {
                    tr.Error("ファイル名が指定されていません。");
                    return nRet;
                }

                //--------------------------------
                // ファイル存在チェック
                //--------------------------------
                if (!File.Exists(strFileNamePath))
                {
                    tr.Error("ファイルが存在しません(" + strFileNamePath + ")");
                    return nRet;
                }

                //--------------------------------
                // リンク作成先に同一ファイルが存在していないか
                //--------------------------------
                if (File.Exists(strShortcutFileNamePath))
                {
                     // An existing file at the shortcut name is never overwritten.
                     tr.Error("既にファイルが存在します(" + strShortcutFileNamePath + ")");
                    return nRet;
                }
                
                //-------------------------------
                // ファイルの更新日時を保存する
                //-------------------------------
                DateTime CreateTime = DateTime.Now;
                DateTime AccessTime = DateTime.Now;
                DateTime WriteTime = DateTime.Now;
                // The target's times are saved before anything is written. At the end they are put
                // back on the target and copied onto the shortcut.
                int nRet2 = CS_GetFileTime(strFileNamePath, ref CreateTime, ref AccessTime, ref WriteTime);
                if (nRet2 < 0)
                {
                    tr.Status("日付情報取得に失敗しましたが処理を継続します(" + strFileNamePath + ")");
                }

                //-------------------------------
                // フォルダ作成
                //-------------------------------
                string basePath = Path.GetDirectoryName(strFileNamePath);
                string destPath = Path.GetDirectoryName(strShortcutFileNamePath);
                // The shortcut's missing folders are built with the target's folder as the mirror
                // source. Where folders are missing, the target's folder tree must match the
                // shortcut's tree level for level.
                nRet = CS_CreateDirectory(basePath, destPath);
                if (nRet < 0)
                {
                    return nRet;
                }

                //-------------------------------
                // ショートカット作成
                //-------------------------------

                // ショートカット作成                
                sl = new ShellLink();
                sl.TargetPath = strFileNamePath;
                // Only TargetPath is set before Save is called with the shortcut name.
                sl.Save(strShortcutFileNamePath);

                nRet = 0;

                //-------------------------------
                // セキュリティ情報コピー
                //-------------------------------
                nRet = CS_CopyFileSecurityData(strBaseFilePath, strShortcutFileNamePath);
                // Security is copied from strBaseFilePath, which has no default here. A failure,
                // including an empty or missing base file, is only logged, and the shortcut still
                // counts as created.
                if (nRet < 0)
                {
                    tr.Status("セキュリティ情報コピーに失敗しましたが処理を継続します(" + strBaseFilePath + "->" + strShortcutFileNamePath + ")");
                    nRet = 0;
                }

                if (0 <= nRet2)
                {
                    // 更新日時を維持
                    CS_SetFileTime(strFileNamePath, CreateTime, AccessTime, WriteTime);
                    // The shortcut gets the target's times, so it shows the target's dates and not
                    // the time it was made.
                    CS_SetFileTime(strShortcutFileNamePath, CreateTime, AccessTime, WriteTime);
                }
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                tr.Exception(e);

            }
            finally
            {
                // sl is set to null after disposing so the object is not used again.
                if (sl != null) { sl.Dispose(); sl = null; }
            }

            return nRet;
        }

        ///************************************************************
        /// <summary>
        /// シンボリックリンク作成
        /// </summary>
        /// <param name="strFileNamePath">[in]指定するファイル名</param>
        /// <param name="strLinkFileNamePath">[in]作成するリンクファイル名</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// シンボリックリンクのファイルを作成する。
        /// デバイス構成管理がバックアップ、リストアの対象に
        /// フォルダ、シンボリックリンクの時間情報も対象としている為、セキュリティ情報、時間情報はコピーしない。
        /// デバイス設定の情報として扱うもののため、セキュリティはコピーしなくて良い。
        /// </remarks>
        ///***********************************************************
        public static int CS_CreateSymbolicLinkFile(string strFileNamePath, string strLinkFileNamePath)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_CreateSymbolicLinkFile");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = -1;

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {
                //--------------------------------
                // ファイル名存在チェック
                //--------------------------------
                if (strFileNamePath.Length == 0 || strLinkFileNamePath.Length == 0)
                {
                    tr.Error("ファイル名が指定されていません。");
                    return nRet;
                }

                //--------------------------------
                // ファイル存在チェック
                //--------------------------------
                if (!File.Exists(strFileNamePath))
                {
                     tr.Error("ファイルが存在しません(" + strFileNamePath + ")");  
                    // File.Exists is false for a folder, so only file targets get past this check.
                    return nRet;
                }

	            //--------------------------------
                // リンク作成先に同一ファイルが存在していないか
                //--------------------------------
                if (File.Exists(strLinkFileNamePath))
                {
                   // An existing file at the link name is never replaced.
                   tr.Error("既にファイルが存在します(" + strLinkFileNamePath + ")");
                    return nRet;
                }
                
                //--------------------------------
                // シンボリックリンク作成
                //--------------------------------

                // シンボリックファイルを作成
                nRet = CFileNaitiveMethod.CreateSymbolicLink(strLinkFileNamePath, strFileNamePath, 0); 
                // The link name comes first and the existing target second. A result of 0 means no
                // link was made, and the Win32 error code is added to the log.
                if (nRet == 0)
                {
                    tr.Error("リンクファイルを作成できません(CODE:" + Marshal.GetLastWin32Error() + " PATH:" + strFileNamePath + ")");
                    // -2 separates a failed link creation from the -1 used for argument checks and
                    // exceptions.
                    return -2;
                }

               // Any nonzero result from the native call counts as success and is changed to 0.
               nRet =  0;
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet =  -1;
                tr.Exception(e);
             }

            return nRet;
        }
        ///************************************************************
        /// <summary>
        ///  ネットワークパスから実際のパスへ変換
        /// </summary>
        /// <param name="strLocalPath">[in]共有フォルダのフルパス名（\\127.0.0.1\FTP のような名称も含む）</param>
        /// <param name="strNetworkPath">[out]変換結果 実際のパス名</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// 指定している共有フォルダ名から実際のパス名を取得する。
        /// 共有フォルダ名でアクセスが可能な場合は　UNC名で返す。
        /// </remarks>
        ///***********************************************************
        public static int CS_ResolveNetworkPath(string strLocalPath, out string strNetworkPath)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_ResolveNetworkPath");

            //--------------------------------
            // 変数
            //--------------------------------
            int nRet = -1;
            // strNetworkPath stays empty unless one of the two lookups succeeds.
            strNetworkPath = "";

            //--------------------------------
            // 引数チェック
            //--------------------------------
            try
            {

                //--------------------------------
                // フォルダ名存在チェック
                //--------------------------------
                if (strLocalPath.Length == 0)
                {
                    tr.Error("フォルダ名が指定されていません。");
                    return nRet;
                }

                //--------------------------------
                // ディレクトリ存在チェック
                //--------------------------------
                if (!Directory.Exists(CheckDirectory(strLocalPath)))
                {
                    tr.Error("フォルダが存在しません(" + strLocalPath + ")");
                    return nRet;
                }

                //--------------------------------
                // 共有パスをUNCパスに変換
                //--------------------------------

                // 接続しているネットワークドライブから取得
                nRet = ResolveUniversalName(strLocalPath, out strNetworkPath);
                // Mapped network drives are tried first. Only if that fails is this computer's
                // share list searched for a share containing the path. Example: with share Data on
                // D:\Data, the path D:\Data\x becomes \\HOST\Data\x, where HOST is this computer's
                // name.
                if( nRet < 0 )
                {
                    // サーバーから共有パス取得
                    nRet = ResolveShareName(strLocalPath, out strNetworkPath);
                }

            }
            catch (Exception e)
            {
                  nRet = -1;
                  tr.Exception(e);
            }

            return nRet;
        }

        ///************************************************************
        /// <summary>
        /// マシンが持つネットワークドライブからUNCパス取得
        /// </summary>
        /// <param name="strLocalName">[in]ログイン中のマシンのネットワークドライブ</param>
        /// <param name="strUnivName">[out]UNCパス</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// 指定している共有フォルダ名(\\127.0.0.1\FTP などのローカルドライブ以外のマシンの共有名等）から実際のUNCパス名を取得する。
        /// </remarks>
        ///************************************************************
        private static int ResolveUniversalName(string strLocalName, out string strUnivName)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "ResolveUniversalName");

            //--------------------------------
            // 変数
            //--------------------------------
            int ret = -1;

            // strUnivName stays empty on every failure.
            strUnivName = "";
            IntPtr ptrNetInfo = IntPtr.Zero;

            //--------------------------------
            // ネットワーク情報取得
            //--------------------------------
            try{
                int chsize = 0;
                StringBuilder sb = new StringBuilder(strLocalName);
                // A pointer-sized nonzero value is passed with chsize 0, so the call cannot write
                // anything and reports the size it needs in chsize.
                ret = CFileNaitiveMethod.WNetGetUniversalName(
                                    sb,
                                    CFileNaitiveMethod.UNIVERSAL_NAME_INFO_LEVEL,
                                    new IntPtr(IntPtr.Size),        // 必要サイズ取得用の仮の値
                                    ref chsize);
                // 失敗
                if( ret !=  CFileNaitiveMethod.ERROR_MORE_DATA )
                {
                    // Any answer other than ERROR_MORE_DATA, such as the one for a path that is
                    // not on a network drive, ends with -1, and the caller then falls back to the
                    // share search.
                    return -1;
                }

                // The buffer gets exactly the reported size. It is freed in the finally, and
                // freeing IntPtr.Zero on the earlier returns does nothing.
                ptrNetInfo = Marshal.AllocCoTaskMem( chsize );
                ret = CFileNaitiveMethod.WNetGetUniversalName(
                                                sb,
                                                CFileNaitiveMethod.UNIVERSAL_NAME_INFO_LEVEL,
                                                ptrNetInfo,
                                                ref chsize    );
                if( ret != CFileNaitiveMethod.ERROR_SUCCESS ){
                    return -1;
                }

                // 取得した情報から文字列を抽出（位置はポインタのサイズ）
                strUnivName = Marshal.PtrToStringAuto( new IntPtr( ptrNetInfo.ToInt64() + IntPtr.Size) );
                // The string above is read one pointer size past the start of the buffer, which
                // skips the leading pointer field of the returned structure.
                ret = CFileNaitiveMethod.NO_ERROR;
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                ret = -1;
                tr.Exception(e);

            }
            finally
            {
                // 領域解放
                Marshal.FreeCoTaskMem( ptrNetInfo );
            }
            return ret;
        }

        ///************************************************************
        /// <summary>
        /// ローカルパス名からUNCパス取得
        /// </summary>
        /// <param name="strLocalName">[in]ログイン中のマシンのローカルドライブ</param>
        /// <param name="strUnivName">[out]UNCパス</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// ローカルパス名の共有名から、共有名（＝UNCパス）を取得する。
        /// </remarks>
        ///************************************************************
        private static int ResolveShareName(string strLocalName, out string strUnivName)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "ResolveShareName");

            //--------------------------------
            // 変数
            //--------------------------------
            int ret = -1;

             strUnivName = "";
            IntPtr ptrShareInfo = IntPtr.Zero;

            //--------------------------------
            // 共有情報取得
            //--------------------------------
            try{
                int intEntriesRead = 0;
                int intTotalEntries = 0;
                int intResumeHandle = 0;
                int intSHareInfoSize = Marshal.SizeOf(typeof(CFileNaitiveMethod.SHARE_INFO_2 ));
                // Shares are listed for this computer by its name, so only local shares are
                // searched.
                StringBuilder ServerName = new StringBuilder( SystemInformation.ComputerName );

                // 情報レベル 2（SHARE_INFO_2）
                int nEnumRet = CFileNaitiveMethod.NetShareEnum(
                    ServerName, 2, ref ptrShareInfo, CFileNaitiveMethod.MAX_PREFERRED_LENGTH,
                    ref intEntriesRead, ref intTotalEntries, ref intResumeHandle);

                // MAX_PREFERRED_LENGTH asks for all entries in one buffer, so intResumeHandle is
                // never used for a follow-up call. Any result other than NO_ERROR falls through to
                // -1.
                if( nEnumRet == CFileNaitiveMethod.NO_ERROR ){
                    IntPtr tmpBuff = ptrShareInfo;
                    string strResultName = "";
                    string strResultRemainPath = "";

                    for( int i = 0; i < intEntriesRead; i++ ){

                        // A disk share matches when its path is a case-insensitive prefix of
                        // strLocalName, compared character by character. The length test runs
                        // first so that Substring stays in range.
                        CFileNaitiveMethod.SHARE_INFO_2 shareInfo = (CFileNaitiveMethod.SHARE_INFO_2)Marshal.PtrToStructure(tmpBuff, typeof(CFileNaitiveMethod.SHARE_INFO_2));
                        // 共有パスがディレクトリ路線上に指定されている場合
                        if( shareInfo.shi2_type == CFileNaitiveMethod.STYPE_DISKTREE &&
                            shareInfo.shi2_path.Length <=strLocalName.Length &&
                            shareInfo.shi2_path.ToUpper().CompareTo( strLocalName.Substring( 0 , shareInfo.shi2_path.Length ).ToUpper() ) == 0 ){
                            // The UNC prefix is built from two backslashes, the computer name, one
                            // backslash and the share name.
                            string strNetworkPath = "\\\\";
                            strNetworkPath += SystemInformation.ComputerName;
                            strNetworkPath += "\\";
                            strNetworkPath += shareInfo.shi2_netname;

                            // 共有パスより下位のフォルダの場合
                            if( shareInfo.shi2_path.Length < strLocalName.Length ){
                                // 差分を取り
                                string strSubfPath = strLocalName.Substring(shareInfo.shi2_path.Length );
                                // 差分が最も短いものを対象
                                if( strResultRemainPath.Length == 0 || strSubfPath.Length < strResultRemainPath.Length )
                                {
                                    // Among the shares that contain the path, the one leaving the
                                    // shortest remainder is kept, which is the deepest share.
                                    // Example: shares D1 at C:\Data and S at C:\Data\Sub, with
                                    // C:\Data\Sub\x, leave the remainders \Sub\x and \x. S wins,
                                    // and the result is \\HOST\S\x.
                                    strResultName = strNetworkPath ;
                                    strResultRemainPath = strSubfPath;
                                }
                            }
                            else{
                                // A share whose path equals strLocalName exactly returns at once,
                                // and entries not yet read are skipped.
                                strUnivName = strNetworkPath;
                                return 0;
                            }
                        }
                        // The pointer moves forward for every entry, matched or not, so the next
                        // structure is read from the right place.
                        tmpBuff = new IntPtr(tmpBuff.ToInt64() + intSHareInfoSize);
                    }
                    // 該当パスがあったら、終了
                    if( 0 < strResultName.Length  )
                    {
                        // The remainder is appended exactly as it was cut from strLocalName.
                        strUnivName  = strResultName;
                        strUnivName += strResultRemainPath;
                        return 0;
                    }
                }
            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                ret = -1;
                tr.Exception(e);

            }
            finally
            {
                // 領域解放
                CFileNaitiveMethod.NetApiBufferFree( ptrShareInfo );
            }
            // ret is never set to success in this method. Success leaves only through the two
            // return 0 statements, so every path that reaches here returns -1.
            return ret;
        }

        ///************************************************************
        /// <summary>
        ///  ネットワークパスから実際のパスへ変換
        /// </summary>
        /// <param name="strUnivName">[in]共有フォルダのUNC名</param>
        /// <param name="strLocalPath">[out]変換結果 実際のパス名</param>
        /// <returns>0:正常終了 以外:エラー</returns>
        /// <remarks>
        /// UNC名からパスで得たパスから本当のローカルパス名を取得する。
        /// 共有フォルダにされていないパスである場合は　strLocalPathが空で返す。
        /// </remarks>
        ///************************************************************
        public static int CS_NetShareGetPath(string strUnivName, out string strLocalPath)
        {
            //--------------------------------
            // トレース
            //--------------------------------
            emFE_com_Trace.CTrace tr = new emFE_com_Trace.CTrace(m_strClassName, "CS_NetShareGetPath");

            //--------------------------------
            // 変数
            //--------------------------------
            IntPtr ptrShareInfo = IntPtr.Zero;
            int nRet = -1;

            // strLocalPath stays empty on every -1 result.
            strLocalPath = "";

            try
            {
                //--------------------------------
                // フォルダ名存在チェック
                //--------------------------------
                if (strUnivName.Length == 0)
                {
                    tr.Error("フォルダ名が指定されていません。");
                    return nRet;
                }

                //--------------------------------
                // ディレクトリ存在チェック
                //--------------------------------
                if (!Directory.Exists(CheckDirectory(strUnivName)))
                {
                    // The UNC folder must be reachable before it is parsed, so a share that cannot
                    // be reached fails here.
                    tr.Error("フォルダが存在しません(" + strUnivName + ")");
                    return nRet;
                }
                //--------------------------------
                // UNCパス解析
                //--------------------------------

                // 名前の最後にバックスラッシュがついていたら、削除しておく
                if( strUnivName[strUnivName.Length-1] == '\\') 
                {
                    // One trailing backslash is removed so that the split below has no empty last
                    // part and the length calculation further down stays correct.
                    strUnivName = strUnivName.Substring(0, strUnivName.Length-1);
                }

                // 名前の解析
                string[] arrPath = strUnivName.Split( new char[] { '\\' } );

                // \\サーバー名\共有名 の形式でない場合は抜ける
                if (arrPath.Length < 4)
                {
                    // Example: \\HOST\Data splits into "", "", HOST and Data, which is four parts.
                    // Fewer than four parts means no share name was given.
                    tr.Error("フォルダ名の指定が誤っています(" + strUnivName + ")");
                    return nRet;
                }

                // 解析したパスが自分かどうか
                // ネットワークパスの場合は、ここで抜ける
                if( arrPath[2].ToUpper().CompareTo( SystemInformation.ComputerName.ToUpper() ) != 0 ){
                    return nRet;
                }
                string strServer  = "\\\\" + arrPath[2];
                string strShareName = arrPath[3];

                //--------------------------------
                // 情報取得
                //--------------------------------
                // パスから共有情報取得（情報レベル 2）
                nRet = CFileNaitiveMethod.NetShareGetInfo(
                                            strServer,
                                            strShareName,
                                            2,
                                            ref ptrShareInfo );
                // 失敗
                if( nRet != CFileNaitiveMethod.NO_ERROR ){
                        // Any status other than NO_ERROR from NetShareGetInfo is changed to -1.
                        nRet = -1;
                        return nRet;
                }

                // 取得したデータよりパス名取得
                CFileNaitiveMethod.SHARE_INFO_2 shareInfo = (CFileNaitiveMethod.SHARE_INFO_2)Marshal.PtrToStructure(ptrShareInfo, typeof(CFileNaitiveMethod.SHARE_INFO_2));
                // shi2_path is the share's folder on this computer.
                strLocalPath = shareInfo.shi2_path;

                //--------------------------------
                // 取得したパスにフォルダが含まれている場合
                //--------------------------------
                // 先頭のバックスラッシュ2文字分を含めた位置
                int nPathLen =2 + arrPath[2].Length + 1 + arrPath[3].Length;
                // nPathLen is the length of the \\server\share part. Example: \\HOST\Data\a\b
                // gives 2 + 4 + 1 + 4 = 11, and Substring(11) is \a\b. With Data at D:\Shared the
                // result is D:\Shared\a\b.
                if( nPathLen < strUnivName.Length )
                {
                    strLocalPath = strLocalPath + strUnivName.Substring( nPathLen );
                }

                nRet = 0;

            }
            catch (Exception e)
            {
                //--------------------------------
                // 例外処理
                //--------------------------------
                nRet = -1;
                tr.Exception(e);

            }
            finally
            {
                 // The buffer is freed only when NetShareGetInfo returned one. The earlier returns
                 // leave ptrShareInfo at zero.
                 if( ptrShareInfo != IntPtr.Zero )
                     CFileNaitiveMethod.NetApiBufferFree( ptrShareInfo );
           }

            return nRet ;
        }

 
        ///************************************************************
        /// <summary>
        /// ディレクトリ情報チェック
        /// </summary>
        /// <param name="strDir">[in]フォルダ名称</param>
        /// <returns>調整後の文字列</returns>
        /// <remarks>
        /// IOを使う時にフォルダの最後に、バックスラッシュの調整をするための関数
        /// </remarks>
        ///************************************************************
        public static string CheckDirectory( string strDir )
        {
            // １文字以上
            if (0 < strDir.Length)
            {
                // One backslash is added when it is missing, so Directory calls get the folder
                // form. C:\A becomes C:\A\, C:\A\ stays as it is, and an empty string stays empty.
                // null throws NullReferenceException, because there is no null check.
                if (strDir[strDir.Length - 1] != '\\')
                {
                    strDir += '\\';
                }
            }

            return strDir;
        }
    }
}
