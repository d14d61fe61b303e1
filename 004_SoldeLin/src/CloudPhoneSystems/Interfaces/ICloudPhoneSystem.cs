namespace SoldeLin.CloudPhoneSystems.Interfaces
{
    /// <summary>
    /// The phone system the program dials through (UpdateManager.CloudPhoneSystem).
    /// </summary>
    public interface ICloudPhoneSystem
    {
        /// <summary>
        /// Calls the user's phone, then connects it to the number.
        /// </summary>
        void RingOut(string phoneNumber);
    }
}
