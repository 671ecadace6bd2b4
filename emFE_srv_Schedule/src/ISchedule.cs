/*
 * Lets callers start, stop and update a schedule monitor such as CSchedule.
 */
namespace emFE_srv_Schedule
{
    /// <summary>
    /// スケジュール管理インターフェース
    /// </summary>
    public interface ISchedule
    {
        void Run();
        void Stop();
        int UpdateSchedule(emFE_api_InterfaceObj.CConfig config);
    }
}
