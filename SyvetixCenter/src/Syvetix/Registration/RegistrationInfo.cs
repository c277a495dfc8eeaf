namespace Syvetix.Registration
{
    /// <summary>
    /// The registration that the Center host hands to the core.
    /// </summary>
    public class RegistrationInfo
    {
        public int ParentCompanyID;
    }
}
