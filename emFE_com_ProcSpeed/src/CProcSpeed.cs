/*
 * Slows a per-item file loop according to the saved speed setting. The settings live in static
 * fields shared by all instances and are reloaded when the counter is 0 or 1; only the Balance
 * type waits.
 */
using System;
using System.IO;
using System.Threading;

using emFE_api_InterfaceObj;
using emFE_api_Config;

namespace emFE_com_ProcSpeed
{
	/// <summary>
	/// ClassName:  処理速度調整クラス
	/// ファイル処理ループの1件ごとに呼ばれ、設定(CConfig)の処理速度タイプに従って処理を待たせる
	/// </summary>
	public class CProcSpeed
	{
		// 設定値は呼び出しごとに new されるため静的に保持する
		private static CConfig.E_OpeSpeedType m_opeSpeedType = CConfig.E_OpeSpeedType.Normal;
		// ポーリングのスリープタイム(ms)
		private static int m_procTime = 75;
		// ディスクビジーと判断するディスクキュー長
		private static int m_diskQueueLength = 2;
		// ディスクビジー時に待つ最大ポーリング回数（ビジーが続いても処理を止めきらない）
		private const int m_nMaxPolling = 40;

		/// <summary>
		/// 処理速度調整を行う
		/// 負荷軽減速度の場合、1件ごとにスリープし、ディスクがビジーの間はポーリングして待つ
		/// </summary>
		/// <param name="counter">(in)速度調整用カウンタ(1件目で設定を読み込む)</param>
		public void AdjustProcSpeed(UInt64 counter)
		{
			if(counter <= 1)
			{
				LoadSettings();
			}

			if(m_opeSpeedType != CConfig.E_OpeSpeedType.Balance)
			{
				return;
			}

			Thread.Sleep(m_procTime);

			// Busy means the largest in-flight I/O count is at or above the threshold; with
			// defaults of 75 ms and 40 polls, one call waits 75 to 3075 ms.
			for(int ii = 0; ii < m_nMaxPolling && m_diskQueueLength <= GetDiskQueueLength(); ii++)
			{
				Thread.Sleep(m_procTime);
			}
		}

		/// <summary>
		/// 保存されている設定から処理速度の設定を読み込む
		/// </summary>
		private static void LoadSettings()
		{
			CConfig config = null;
			// On a failed read the earlier values stay in effect.
			if(CConfigAccess.CS_GetConfig(ref config) == 0 && config != null)
			{
				m_opeSpeedType		= config.OpeSpeedType;
				m_procTime			= config.ProcTime;
				m_diskQueueLength	= config.DiskQueueLength;
			}
		}

		/// <summary>
		/// 現在のディスクキュー長(処理中のI/O数の最大値)を取得する
		/// </summary>
		/// <returns>キュー長(取得できない場合は0)</returns>
		private static int GetDiskQueueLength()
		{
			int nMax = 0;
			try
			{
				// /proc/diskstats: 3列目がデバイス名、12列目が処理中のI/O数
				foreach(string line in File.ReadAllLines("/proc/diskstats"))
				{
					string[] cols = line.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries);
					int n;
					if(12 <= cols.Length && int.TryParse(cols[11], out n) && nMax < n)
					{
						nMax = n;
					}
				}
			}
			catch(Exception)
			{
			}
			// Returns 0 when the read fails, which ends the polling at once unless the threshold
			// is 0 or less.
			return nMax;
		}
	}
}
