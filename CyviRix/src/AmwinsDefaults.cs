/*
 * Two public fields: an automatic-quoting opt-out flag and an opting string.
 */
namespace CyviRix
{
    public class AmwinsDefaults
    {
        public bool OptOutOfAutomaticQuoting;
        public string AmwinsQuotingOpting;
    }
}
