namespace dalbeRel
{
    /// <summary>
    /// 実行方法種別。
    /// </summary>
    public enum E_ExecuteType 
    {   
        //  自動実行
        Schedule = 0,
        //  手動実行
        Immediate = 1
    }
}
