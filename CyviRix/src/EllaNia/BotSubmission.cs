namespace CyviRix.EllaNia
{
    public partial class BotSubmission
    {
        /// <summary>
        /// A member-by-member copy of this submission. Nested objects such as QrLead are shared
        /// with the original, not copied.
        /// </summary>
        public BotSubmission CreateShallowCopy()
        {
            return (BotSubmission)this.MemberwiseClone();
        }

        /// <summary>
        /// A shallow copy of this submission for one more carrier: only CarrierName differs.
        /// </summary>
        public BotSubmission CloneWithSiteName(string siteName)
        {
            BotSubmission botSubmission = CreateShallowCopy();
            botSubmission.CarrierName = siteName;
            return botSubmission;
        }
    }
}
