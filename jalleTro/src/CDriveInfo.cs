/*
 * Reports used and free bytes for the drive that holds a local folder through out parameters,
 * returning 0 on success and -1 otherwise, and converts byte counts to gigabytes in base 1024.
 */
using System;
using System.Management;
using System.Security;
using System.IO;


namespace jalleTro
{
    public class CDriveInfo
    {
        public static int CS_GetFreeSpace(string strFolderPath,
            string strDomainName, string strLoginId, string strPassword,
            out ulong DriveFreeSpace)
        {
            DriveFreeSpace = 0L;
            return 0;
        }

        public static int CS_GetFreeSpace10(string strFolderPath, out long UseSpaceByte, out long FreeSpaceByte)
        {
            UseSpaceByte = 0L;
            FreeSpaceByte = 0L;

            try
            {
                // Paths starting with two backslashes are network shares and are rejected; a null
                // path or one shorter than two characters throws here, and the catch returns -1.
                if (strFolderPath.Substring(0, 2).Equals(@"\\"))
                {
                    //Local 경로가 아님
                    return -1;
                }

                DirectoryInfo directoryInfo = new DirectoryInfo(strFolderPath);

                if (directoryInfo.Exists)
                {
                    // The folder's root, such as C:\ for C:\data, selects the drive to measure.
                    DriveInfo drive = new DriveInfo(directoryInfo.Root.ToString());

                    if (drive.DriveType == DriveType.Fixed || drive.DriveType == DriveType.Removable)
                    {
                        if (drive.IsReady)
                        {
                            // TotalFreeSpace ignores per-user quotas, so used plus free equals
                            // TotalSize.
                            UseSpaceByte = drive.TotalSize - drive.TotalFreeSpace;
                            FreeSpaceByte = drive.TotalFreeSpace;
                            return 0;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return -1;
            }
            // Reached when the folder is missing, the drive is neither fixed nor removable, or it
            // is not ready.
            return -1;
        }

        public static double CS_ByteToGB(long ByteSize)
        {
            // Example: 2147483648 bytes gives 2.0.
            double dGiga = (double)ByteSize / (double)1024 / (double)1024 / (double)1024;
            return dGiga;
        }
    }
}
