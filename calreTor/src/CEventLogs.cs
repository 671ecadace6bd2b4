/*
 * Returns the supplied file date unchanged; the file path is never read.
 */
using System;

namespace calreTor
{
	public class CEventLogs
	{
		public static DateTime CS_ConvPropDate (string strFilePath, DateTime dtFileDate)
        {
        return (dtFileDate);
        }

	}
}
