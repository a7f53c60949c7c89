namespace NewsApp
{
    /// <summary>
    /// What the customer last asked the dealer for (request type and the chosen locations), kept
    /// on the device for the chat.
    /// </summary>
    public class LocalData
    {
        public string RequestType { get; set; }

        public string DateRequestType { get; set; }

        public string LocationId_TestDrive { get; set; }

        public string LocationId_VehicleRequest { get; set; }
    }

    public class LocalDataStorage : PropertiesJsonStorage<LocalData>
    {
        public LocalData localData
        {
            get { return GetStorage(); }
            set { UpdateStorage(value ?? new LocalData()); }
        }
    }
}
