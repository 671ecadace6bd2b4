// Stand-in for the COM shell link wrapper evteLix.ShellLink (IShellLinkW/IPersistFile), for
// running on Linux/Mono, which has no COM shell. Compiled into evteLix. It writes and reads
// .lnk files in the documented Shell Link binary format (MS-SHLLINK): header, LinkInfo with
// the local base path (ANSI and Unicode), a relative path string and the terminal block.
using System;
using System.IO;
using System.Text;

namespace evteLix
{
    /// <summary>
    /// ショートカット(.lnk)ファイルの作成・読み込み
    /// </summary>
    public class ShellLink : IDisposable
    {
        private const uint HasLinkTargetIDList = 0x01;
        private const uint HasLinkInfo = 0x02;
        private const uint HasName = 0x04;
        private const uint HasRelativePath = 0x08;
        private const uint IsUnicode = 0x80;
        private static readonly byte[] LinkCLSID =
            { 0x01, 0x14, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46 };

        /// <summary>
        /// 空のショートカット
        /// </summary>
        public ShellLink()
        {
            TargetPath = "";
        }

        /// <summary>
        /// 既存のショートカットを読み込む
        /// </summary>
        /// <param name="lnkPath">ショートカットファイルのパス</param>
        public ShellLink(string lnkPath)
        {
            TargetPath = Load(lnkPath);
        }

        /// <summary>
        /// リンク先のパス
        /// </summary>
        public string TargetPath { get; set; }

        /// <summary>
        /// ショートカットファイルを書き出す
        /// </summary>
        /// <param name="lnkPath">ショートカットファイルのパス</param>
        public void Save(string lnkPath)
        {
            string target = Path.GetFullPath(TargetPath);
            string relative = MakeRelative(Path.GetDirectoryName(Path.GetFullPath(lnkPath)), target);
            FileInfo fi = new FileInfo(target);

            using (BinaryWriter w = new BinaryWriter(new FileStream(lnkPath, FileMode.Create, FileAccess.Write)))
            {
                // ShellLinkHeader (76 bytes)
                w.Write(0x4Cu);
                w.Write(LinkCLSID);
                w.Write(HasLinkInfo | HasRelativePath | IsUnicode);
                if (fi.Exists)
                {
                    w.Write((uint)fi.Attributes & 0xFFFFu);
                    w.Write(fi.CreationTimeUtc.ToFileTimeUtc());
                    w.Write(fi.LastAccessTimeUtc.ToFileTimeUtc());
                    w.Write(fi.LastWriteTimeUtc.ToFileTimeUtc());
                    w.Write((uint)fi.Length);
                }
                else
                {
                    w.Write(0u);
                    w.Write(0L);
                    w.Write(0L);
                    w.Write(0L);
                    w.Write(0u);
                }
                w.Write(0);         // IconIndex
                w.Write(1u);        // ShowCommand SW_SHOWNORMAL
                w.Write((ushort)0); // HotKey
                w.Write((ushort)0);
                w.Write(0u);
                w.Write(0u);

                // LinkInfo: header 0x24 (with Unicode offsets), VolumeID, LocalBasePath, suffixes
                byte[] volumeId = new byte[0x11];
                BitConverter.GetBytes(0x11u).CopyTo(volumeId, 0);  // VolumeIDSize
                BitConverter.GetBytes(3u).CopyTo(volumeId, 4);     // DRIVE_FIXED
                BitConverter.GetBytes(0x10u).CopyTo(volumeId, 12); // VolumeLabelOffset ("" follows)
                byte[] basePath = Terminated(Encoding.Default.GetBytes(target), 1);
                byte[] suffix = new byte[1];
                byte[] basePathW = Terminated(Encoding.Unicode.GetBytes(target), 2);
                byte[] suffixW = new byte[2];
                uint volOff = 0x24;
                uint baseOff = volOff + (uint)volumeId.Length;
                uint suffixOff = baseOff + (uint)basePath.Length;
                uint baseWOff = suffixOff + (uint)suffix.Length;
                uint suffixWOff = baseWOff + (uint)basePathW.Length;
                w.Write(suffixWOff + (uint)suffixW.Length); // LinkInfoSize
                w.Write(0x24u);                             // LinkInfoHeaderSize
                w.Write(1u);                                // VolumeIDAndLocalBasePath
                w.Write(volOff);
                w.Write(baseOff);
                w.Write(0u);                                // CommonNetworkRelativeLinkOffset
                w.Write(suffixOff);
                w.Write(baseWOff);
                w.Write(suffixWOff);
                w.Write(volumeId);
                w.Write(basePath);
                w.Write(suffix);
                w.Write(basePathW);
                w.Write(suffixW);

                // StringData: RELATIVE_PATH
                w.Write((ushort)relative.Length);
                w.Write(Encoding.Unicode.GetBytes(relative));

                // ExtraData: TerminalBlock
                w.Write(0u);
            }
        }

        /// <summary>
        /// 解放（COMオブジェクトを持たないため何もしない）
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// ショートカットファイルからリンク先のパスを読み込む
        /// </summary>
        private static string Load(string lnkPath)
        {
            byte[] b = File.ReadAllBytes(lnkPath);
            if (b.Length < 0x4C || BitConverter.ToUInt32(b, 0) != 0x4C)
            {
                throw new InvalidDataException("ショートカットファイルではありません(" + lnkPath + ")");
            }
            uint flags = BitConverter.ToUInt32(b, 0x14);
            int pos = 0x4C;
            if ((flags & HasLinkTargetIDList) != 0)
            {
                pos += 2 + BitConverter.ToUInt16(b, pos);
            }

            string target = null;
            if ((flags & HasLinkInfo) != 0)
            {
                int li = pos;
                uint headerSize = BitConverter.ToUInt32(b, li + 4);
                uint liFlags = BitConverter.ToUInt32(b, li + 8);
                if ((liFlags & 1) != 0)
                {
                    if (0x24 <= headerSize)
                    {
                        target = ReadString(b, li + (int)BitConverter.ToUInt32(b, li + 28), true)
                            + ReadString(b, li + (int)BitConverter.ToUInt32(b, li + 32), true);
                    }
                    else
                    {
                        target = ReadString(b, li + (int)BitConverter.ToUInt32(b, li + 16), false)
                            + ReadString(b, li + (int)BitConverter.ToUInt32(b, li + 24), false);
                    }
                }
                pos += (int)BitConverter.ToUInt32(b, li);
            }

            if (string.IsNullOrEmpty(target) && (flags & HasRelativePath) != 0)
            {
                bool unicode = (flags & IsUnicode) != 0;
                if ((flags & HasName) != 0)
                {
                    pos += 2 + BitConverter.ToUInt16(b, pos) * (unicode ? 2 : 1);
                }
                int n = BitConverter.ToUInt16(b, pos);
                string relative = unicode ? Encoding.Unicode.GetString(b, pos + 2, n * 2) : Encoding.Default.GetString(b, pos + 2, n);
                target = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(lnkPath)), relative));
            }
            return target ?? "";
        }

        /// <summary>
        /// NUL終端の文字列を読む
        /// </summary>
        private static string ReadString(byte[] b, int pos, bool unicode)
        {
            int end = pos;
            if (unicode)
            {
                while (end + 1 < b.Length && (b[end] != 0 || b[end + 1] != 0)) end += 2;
                return Encoding.Unicode.GetString(b, pos, end - pos);
            }
            while (end < b.Length && b[end] != 0) end++;
            return Encoding.Default.GetString(b, pos, end - pos);
        }

        /// <summary>
        /// NUL終端を付ける
        /// </summary>
        private static byte[] Terminated(byte[] s, int nulSize)
        {
            byte[] r = new byte[s.Length + nulSize];
            s.CopyTo(r, 0);
            return r;
        }

        /// <summary>
        /// フォルダから見たリンク先の相対パス
        /// </summary>
        private static string MakeRelative(string fromDir, string target)
        {
            char sep = Path.DirectorySeparatorChar;
            string[] from = fromDir.TrimEnd(sep).Split(sep);
            string[] to = target.Split(sep);
            int common = 0;
            while (common < from.Length && common < to.Length - 1 && from[common] == to[common]) common++;
            StringBuilder sb = new StringBuilder(common < from.Length ? "" : "." + sep);
            for (int i = common; i < from.Length; i++) sb.Append(".." + sep);
            sb.Append(string.Join(sep.ToString(), to, common, to.Length - common));
            return sb.ToString();
        }
    }
}
