/*
 * Assigns fixed integer codes to named settings, so other code can refer to a setting by a
 * readable constant instead of a bare number.
 */
namespace Calranex.Unity.Connection.CallHandlerDataDump {
    /// <summary>
    /// These are const fields, so callers in other assemblies copy the values in at compile time,
    /// and changing a number here needs those callers rebuilt too.
    /// </summary>
    public static class Items {
        /// <summary>
        /// Codes rise in file order with many gaps, and no two names share a code; keep any added
        /// value unique.
        /// </summary>
        public const int Busy_Action = 8;
        public const int Caller_Input_Key_Actions = 9;
        public const int Date_of_user_creation = 15;
        public const int Display_Name = 19;
        public const int Greetings_Enabled = 26;
        public const int Language = 27;
        public const int Location_Name = 30;
        public const int Partition_Name = 46;
        public const int Extension = 48;
        public const int Send_Secure_Message_Setting = 52;
        public const int Rings_To_Wait = 53;
        public const int Schedule_Name = 55;
        public const int Switch_Name = 60;
        public const int Transfer_Number = 65;
        public const int Transfer_Type = 67;
        public const int Voice_Name_Recorded = 69;
        public const int Voice_Name_WAV_File_Name = 70;
        public const int Post_Greeting_Recording = 74;
        public const int Owners = 84;
        public const int Message_Recipient = 85;
        public const int After_Message_Action = 86;
        public const int Send_Private_Message_Setting = 87;
        public const int Timezone = 88;
        public const int Send_Urgent_Message_Setting = 89;
        public const int Maximum_Message_Length = 90;
        public const int Allow_Edit_Message = 91;
        public const int Set_For_Dispatch_Delivery = 92;
        public const int Greeting_WAV_Files = 93;
        /// <summary>
        /// 94 is the highest code, and the entries from 84 up run without gaps.
        /// </summary>
        public const int Greeting_After_Action = 94;
    }
}
