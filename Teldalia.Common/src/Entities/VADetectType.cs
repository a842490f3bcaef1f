namespace Teldalia.Common.Entities
{
    public enum VADetectType
    {
        /// <summary>
        /// Values are implicit and match the numbers in the trailing comments.
        /// </summary>
        Disable,        //< Disable = 0 
        Hardware,       //< Hardware = 1 
        SoftwareMotion, //< Software VA (Motion) = 2
        UDPVCAPCOpen,   //< UDP VCA Device PC Open = 3
        Internal,       //< built-in detector of the storage server = 4
        SoftwareObjectTracking //< software object tracking = 5 
    }
}
