namespace ConfigConst {
    /// <summary>
    /// data status from server.
    /// 0:awake,1 foucs on,2 new
    /// </summary>
    public class DataStatusFromServer
    {
        /// <summary>
        /// The server sends these as plain integers, so the values must stay as they are.
        /// </summary>
        public const int STATUS_0 = 0;
        public const int STATUS_1 = 1;
        public const int STATUS_2 = 2;
        public const int STATUS_3 = 2;
    }
}
