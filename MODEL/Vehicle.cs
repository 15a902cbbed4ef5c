namespace model
{
    /// <summary>
    /// Holds only strings; c_stau is free text, so any status check happens outside this class.
    /// </summary>
    public class car
    {
        /// <summary>
        /// 汽车ID
        /// </summary>
        public string c_carID;
        /// <summary>
        /// 汽车类型
        /// </summary>
        public string c_cartype;
        /// <summary>
        /// 司机
        /// </summary>
        public string c_driver;
        /// <summary>
        /// 状态
        /// </summary>
        public string c_stau;
    }
}
