namespace KN_Common.Kn_EntityClass
{
    /// <summary>
    /// 风险控制时段配置子表TKn_SubTimeRightDetailDefine
    /// </summary>
    public struct Kn_SubTimeRightDetailDefine
    {
        /// <summary>
        /// preFundRiskParamID
        /// 风险控制时间段参数ID
        /// </summary>
        public int preFundRiskParamID;

        /// <summary>
        /// beginValue
        /// 指定值起始值	
        /// </summary>
        public double beginValue;

        /// <summary>
        /// endValue
        /// 指定值结束值	
        /// </summary>
        public double endValue;

        /// <summary>
        /// adjustPosition
        /// 调整持仓倍数	请参看字典F_
        /// </summary>
        public char adjustPosition;

        /// <summary>
        /// resultParam
        /// 调整结果参数	请参看字典F_
        /// </summary>
        public char resultParam;

        /// <summary>
        /// paramValue
        /// 参数值	
        /// </summary>
        public double paramValue;
    }
}
