namespace dalbeRel
{
    /// <summary>
    /// 機能種別。
    /// </summary>
    public enum E_FunctionType 
    {   
        //  処分
        Distinguish = 0,
        //  分析
        Analyze = 1,
        //  強制処分復元
        RestoreForce = 2,
        //  処分振分け
        Arrange = 3,
        //  指定日時終了（スケジュール監視用、キューには投入しない）
        SpecifiedStop = 4,
    };
}
